/*
 * xUnit tests that check the MCTeeChart control, which is a chart itself, so its series, axes and
 * legend are read straight off the control. Points are fed one at a time through the PointValue
 * setters. The results are checked as series titles and counts, pixel colours in a rendered
 * bitmap, the X-axis length under each curve type, time labels, and the control's location after a
 * simulated drag. The shared CountPixels and Drag helpers come from MultiCurveTests.
 */
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Xunit;

namespace Zenrolor.Controls.Default.Tests
{
    /// <summary>
    /// MCTeeChart: 直接在图表控件上的曲线
    /// </summary>
    public class MCTeeChartTests
    {
        [Fact]
        public void MCTeeChart_draws_two_named_curves_in_different_colours()
        {
            // The form is shown so the docked chart gets a real 500x400 size before points are
            // added and the chart is drawn.
            using (Form form = new Form { ClientSize = new Size(500, 400) })
            {
                MCTeeChart chart = new MCTeeChart { Dock = DockStyle.Fill, Title = "炉温", CurveName1 = "温度", CurveName2 = "压力" };
                form.Controls.Add(chart);
                form.Show();
                for (int i = 0; i < 20; i++)
                {
                    // Each loop pass appends one point to each curve, so both curves end with 20
                    // points.
                    chart.PointValue1 = i;
                    chart.PointValue2 = 20 - i;
                }

                Assert.Equal(new[] { "温度", "压力" }, chart.Series.Select(s => s.Title));
                Assert.All(chart.Series, s => Assert.Equal(20, s.Count));
                Assert.NotEqual(chart.ColorValue1, chart.ColorValue2);
                chart.IsShowLegend = true;
                Assert.True(chart.Legend.Visible);
                // The bitmap is rendered and then counted by exact colour, so each assertion needs
                // more than 20 pixels drawn in that curve's colour and not only a legend entry.
                using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                    Assert.True(MultiCurveTests.CountPixels(bitmap, chart.ColorValue1) > 20);
                    Assert.True(MultiCurveTests.CountPixels(bitmap, chart.ColorValue2) > 20);
                }
            }
        }

        [Fact]
        public void MCTeeChart_Accumulate_grows_Num_and_Pan_keeps_the_last_Num_points()
        {
            // With Num 10, Accumulate is expected to widen the X range to 20 after 15 points while
            // keeping all 15, and Pan keeps only the latest 10.
            MCTeeChart accumulate = new MCTeeChart { Num = 10 };
            MCTeeChart pan = new MCTeeChart { Num = 10, CurveType = MCTeeChart.CurveTypes.Pan };
            for (int i = 0; i < 15; i++)
            {
                accumulate.PointValue1 = i;
                pan.PointValue1 = i;
            }
            // 1001 points against Num 1000 check that the series is capped at 1000 points.
            MCTeeChart full = new MCTeeChart { Num = 1000 };
            for (int i = 0; i < 1001; i++)
            {
                full.PointValue1 = i;
            }

            Assert.Equal(20, accumulate.Num);
            Assert.Equal(20, accumulate.Axes.Bottom.Maximum);
            Assert.Equal(15, accumulate.Series[0].Count);
            Assert.Equal(1000, full.Series[0].Count);
            // Pan fed 0..14 should hold 5..14, the last ten values.
            Assert.Equal(Enumerable.Range(5, 10).Select(i => (double)i), pan.Series[0].YValues);
        }

        [Fact]
        public void MCTeeChart_mix_time_0_clears_time_labels_are_kept_and_a_blank_name_removes_a_curve()
        {
            // Only curve 2 is named, so Series[0] is curve 2's line.
            MCTeeChart chart = new MCTeeChart { IsUseMixTime = true, MixTime = 5, CurveName2 = "压力" };
            chart.PointValue2 = 1;
            // MixTime set to 0 is expected to clear the line when the next point arrives, leaving
            // Count 0.
            chart.MixTime = 0;
            chart.PointValue2 = 2;
            FastLine line = chart.Series[0];
            Assert.Equal(0, line.Count);

            chart.IsUseMixTime = false;
            chart.IsShowTime = true;
            chart.PointValue2 = 3;
            // The label pattern accepts only two-digit hh:mm:ss style text.
            Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d$"), line.Labels[0]);

            // Blanking the only curve name is expected to remove its series.
            chart.CurveName2 = string.Empty;
            Assert.Empty(chart.Series);
        }

        [Fact]
        public void MCTeeChart_is_dragged_by_mouse()
        {
            using (Form form = new Form { ClientSize = new Size(600, 400) })
            {
                MCTeeChart chart = new MCTeeChart();
                form.Controls.Add(chart);
                chart.Bounds = new Rectangle(100, 100, 300, 200);
                form.Show();

                MultiCurveTests.Drag(chart);
                // MCTeeChart moves without any IsMove switch: Drag's offset of (10, 20) takes it
                // from (100, 100) to (110, 120).
                Assert.Equal(new Point(110, 120), chart.Location);
            }
        }
    }
}
