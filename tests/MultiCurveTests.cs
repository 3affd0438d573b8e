/*
 * xUnit tests for the MultiCurve user control, which hosts a TeeChart chart found through
 * TestHelpers.FindChart rather than exposed directly. Data enters through the PointValue setters,
 * and each test then reads the inner chart's series, axes, legend, context menu and sibling
 * controls to check the chosen behaviour. It covers drawing, the growth and trimming of the X
 * range, mix time, renaming and styling curves, axis strings, zoom, scroll, the right-click menu
 * and mouse dragging. CountPixels and Drag are internal so the MCTeeChart tests can reuse them.
 */
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Xunit;

namespace Zenrolor.Controls.Default.Tests
{
    /// <summary>
    /// MultiCurve: 曲线, 坐标, 缩放, 图例, 拖动, 右键菜单
    /// </summary>
    public class MultiCurveTests
    {
        /// <summary>
        /// Counts pixels whose ARGB value exactly equals the colour; blended edge pixels of a line
        /// do not count, and GetPixel makes this a width times height scan.
        /// </summary>
        internal static int CountPixels(Bitmap bitmap, Color color)
        {
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        [Fact]
        public void MultiCurve_draws_two_named_curves_in_different_colours_with_a_legend()
        {
            using (Form form = new Form { ClientSize = new Size(500, 400) })
            {
                MultiCurve curve = new MultiCurve { Dock = DockStyle.Fill, Title = "炉温", CurveName1 = "温度", CurveName2 = "压力" };
                form.Controls.Add(curve);
                form.Show();
                for (int i = 0; i < 20; i++)
                {
                    curve.PointValue1 = i;
                    curve.PointValue2 = 20 - i;
                }
                // MultiCurve nests its chart inside child controls, so the series and axes are
                // reached through the first TChart found.
                TChart chart = TestHelpers.FindChart(curve);

                Assert.Equal("炉温", chart.Text);
                Assert.Equal(new[] { "温度", "压力" }, chart.Series.Select(s => s.Title));
                Assert.All(chart.Series, s => Assert.Equal(20, s.Count));
                Assert.NotEqual(curve.ColorValue1, curve.ColorValue2);
                // Unlike MCTeeChart, the legend and every series' legend entry are expected to be
                // visible by default here.
                Assert.True(chart.Legend.Visible);
                Assert.All(chart.Series, s => Assert.True(s.ShowInLegend));
                using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                    Assert.True(CountPixels(bitmap, curve.ColorValue1) > 20);
                    Assert.True(CountPixels(bitmap, curve.ColorValue2) > 20);
                }
            }
        }

        [Fact]
        public void MultiCurve_Accumulate_grows_Num_by_10_when_full_and_keeps_the_last_1000_points()
        {
            // DefaultNum 10 is the value that Clear is expected to restore Num to.
            MultiCurve curve = new MultiCurve { Num = 10, DefaultNum = 10, CurveName1 = "温度" };
            for (int i = 0; i < 11; i++)
            {
                curve.PointValue1 = i;
            }
            TChart chart = TestHelpers.FindChart(curve);

            // The 11th point overflows Num 10, so Num and the bottom axis maximum grow by 10 to 20
            // while all 11 points are kept.
            Assert.Equal(20, curve.Num);
            Assert.Equal(20, chart.Axes.Bottom.Maximum);
            Assert.Equal(11, chart.Series[0].Count);
            // Clear is expected to shrink Num and the axis back to DefaultNum, 10.
            curve.Clear();
            Assert.Equal(10, curve.Num);
            Assert.Equal(10, chart.Axes.Bottom.Maximum);

            MultiCurve full = new MultiCurve { Num = 1000 };
            for (int i = 0; i < 1001; i++)
            {
                full.PointValue1 = i;
            }
            // At 1000 Num stops growing, and the 1001st point (value 1000) drops the oldest, so
            // 1000 points remain and the last Y value is 1000.
            Assert.Equal(1000, full.Num);
            Assert.Equal(1000, TestHelpers.FindChart(full).Series[0].Count);
            Assert.Equal(1000, TestHelpers.FindChart(full).Series[0].YValues[999]);
        }

        [Fact]
        public void MultiCurve_Pan_keeps_the_last_Num_points()
        {
            MultiCurve curve = new MultiCurve { Num = 10, CurveType = MultiCurve.CurveTypes.Pan };
            for (int i = 0; i < 15; i++)
            {
                curve.PointValue1 = i;
            }
            FastLine line = TestHelpers.FindChart(curve).Series[0];

            Assert.Equal(10, curve.Num);
            // Pan keeps Y values 5..14 but renumbers X as 0..9, so the window always starts at X
            // 0.
            Assert.Equal(Enumerable.Range(5, 10).Select(i => (double)i), line.YValues);
            Assert.Equal(Enumerable.Range(0, 10).Select(i => (double)i), line.XValues);
        }

        [Fact]
        public void MultiCurve_mix_time_places_points_and_0_clears_them_and_time_labels_are_kept()
        {
            MultiCurve curve = new MultiCurve { IsUseMixTime = true, MixTime = 5 };
            curve.PointValue1 = 3;
            FastLine line = TestHelpers.FindChart(curve).Series[0];
            // With mix time 5 the first point is placed at X 5 instead of X 0.
            Assert.Equal(5, line.XValues[0]);

            // MixTime 0 is expected to empty the series on the next point and set the bottom axis
            // maximum back to DefaultNum.
            curve.MixTime = 0;
            curve.PointValue1 = 4;
            Assert.Equal(0, line.Count);
            Assert.Equal(curve.DefaultNum, TestHelpers.FindChart(curve).Axes.Bottom.Maximum);

            curve.IsUseMixTime = false;
            // Only after mix time is switched off are time-of-day labels expected on new points.
            curve.IsShowTime = true;
            curve.PointValue1 = 6;
            Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d$"), line.Labels[0]);
        }

        [Fact]
        public void MultiCurve_CurveName_blank_removes_a_curve_and_ColorValue_and_VertAxis_set_it()
        {
            MultiCurve curve = new MultiCurve { CurveName1 = "温度", CurveName2 = "压力" };
            TChart chart = TestHelpers.FindChart(curve);
            curve.ColorValue2 = Color.Green;
            curve.VertAxis2 = VerticalAxis.Right;
            // A whitespace-only name is stored as an empty string and removes curve 1, while curve
            // 2 keeps the colour and right axis set beforehand.
            curve.CurveName1 = " ";

            Assert.Equal(string.Empty, curve.CurveName1);
            FastLine line = Assert.Single(chart.Series);
            Assert.Equal("压力", line.Title);
            Assert.Equal(Color.Green, line.Color);
            Assert.Equal(VerticalAxis.Right, line.VertAxis);
            // LineWidth is set and a point is then added to curve 3, after which every series in
            // the chart is expected to have a 3-pixel pen.
            curve.LineWidth = 3;
            curve.PointValue3 = 1;
            Assert.All(chart.Series, s => Assert.Equal(3, s.LinePen.Width));
        }

        [Fact]
        public void MultiCurve_axes_strings_zoom_reset_and_scroll()
        {
            // Axis strings are "min,max" pairs; setting them turns off automatic scaling on the
            // bottom axis.
            MultiCurve curve = new MultiCurve { ButtomAxes = "0,50", LeftAxes = "0,100", RightAxes = "-5,5" };
            Axes axes = TestHelpers.FindChart(curve).Axes;
            Assert.False(axes.Bottom.Automatic);
            Assert.Equal(new[] { 0.0, 50, 0, 100, -5, 5 }, new[] { axes.Bottom.Minimum, axes.Bottom.Maximum, axes.Left.Minimum, axes.Left.Maximum, axes.Right.Minimum, axes.Right.Maximum });

            // Zoom in keeps the centre 25 and divides the half-width 25 by 1.1, giving about 2.273
            // to 47.727.
            curve.Tzoom("+");
            Assert.Equal(25 - 25 / 1.1, axes.Bottom.Minimum, 6);
            Assert.Equal(25 + 25 / 1.1, axes.Bottom.Maximum, 6);
            // Zoom out divides the current half-width by 0.9: 22.727 / 0.9 is about 25.253, so the
            // minimum becomes about -0.253.
            curve.Tzoom("-");
            Assert.Equal(25 - 25 / 1.1 / 0.9, axes.Bottom.Minimum, 6);

            // Reset is expected to return to the bounds from ButtomAxes, 0 to 50.
            curve.Reset();
            Assert.Equal(0, axes.Bottom.Minimum);
            Assert.Equal(50, axes.Bottom.Maximum);

            // Each scroll step moves the axes by 10: Left gives -10..40, and two Rights then give
            // 10..60.
            curve.AxesScroll("Left");
            Assert.Equal(new[] { -10.0, 40 }, new[] { axes.Bottom.Minimum, axes.Bottom.Maximum });
            curve.AxesScroll("Right");
            curve.AxesScroll("Right");
            Assert.Equal(10, axes.Bottom.Minimum);
            // Top moves both vertical axes up by 10: left 0..100 becomes 10..110, and right -5..5
            // becomes 5..15; Bottom then moves left back to 0.
            curve.AxesScroll("Top");
            Assert.Equal(new[] { 10.0, 110, 5, 15 }, new[] { axes.Left.Minimum, axes.Left.Maximum, axes.Right.Minimum, axes.Right.Maximum });
            curve.AxesScroll("Bottom");
            Assert.Equal(0, axes.Left.Minimum);
        }

        [Fact]
        public void MultiCurve_right_click_menu_is_the_charts_and_hides_the_legend_and_shows_the_series_list()
        {
            using (Form form = new Form())
            {
                MultiCurve curve = new MultiCurve { CurveName1 = "温度", CurveName2 = "压力" };
                form.Controls.Add(curve);
                form.Show();
                TChart chart = TestHelpers.FindChart(curve);
                // The menu items are taken from the inner chart's ContextMenuStrip and found by
                // their Chinese text: hide legend, show list and show toolbar.
                ToolStripItem[] items = chart.ContextMenuStrip.Items.Cast<ToolStripItem>().ToArray();

                // Hiding the legend is expected to clear both IsShowLegend and every series'
                // ShowInLegend flag.
                items.First(i => i.Text == "隐藏图例").PerformClick();
                Assert.False(curve.IsShowLegend);
                Assert.All(chart.Series, s => Assert.False(s.ShowInLegend));

                items.First(i => i.Text == "显示列表").PerformClick();
                // The series list is a ChartListBox that sits beside the chart in the chart's
                // parent.
                ListBox list = (ListBox)chart.Parent.Controls.Cast<Control>().First(c => c is ChartListBox);
                Assert.True(list.Visible);
                Assert.True(curve.IsShowChartList);
                items.First(i => i.Text == "显示工具栏").PerformClick();
                Assert.True(curve.IsShowCommander);
                // The list is expected to hold the curve titles in curve order.
                Assert.Equal(new[] { "温度", "压力" }, list.Items.Cast<string>());
            }
        }

        [Fact]
        public void MultiCurve_legend_position_series_list_and_toolbar_follow_their_properties()
        {
            using (Form form = new Form())
            {
                MultiCurve curve = new MultiCurve { CurveName1 = "温度" };
                form.Controls.Add(curve);
                form.Show();
                TChart chart = TestHelpers.FindChart(curve);
                // Both the chart's parent and the MultiCurve's own controls are collected, so the
                // list and toolbar are found wherever they sit.
                Control[] parts = chart.Parent.Controls.Cast<Control>().Concat(curve.Controls.Cast<Control>()).ToArray();

                curve.LegendPosition = LegendAlignments.Bottom;
                curve.IsShowChartList = true;
                curve.IsShowCommander = true;

                Assert.Equal(LegendAlignments.Bottom, chart.Legend.Alignment);
                Assert.True(parts.OfType<ChartListBox>().Single().Visible);
                Assert.Equal("温度", parts.OfType<ChartListBox>().Single().Items[0]);
                Assert.True(parts.OfType<Commander>().Single().Visible);
            }
        }

        [Fact]
        public void MultiCurve_is_dragged_by_mouse_only_with_IsMove()
        {
            using (Form form = new Form { ClientSize = new Size(600, 400) })
            {
                MultiCurve curve = new MultiCurve { Location = new Point(100, 100), Size = new Size(300, 200) };
                form.Controls.Add(curve);
                form.Show();
                TChart chart = TestHelpers.FindChart(curve);

                // Without IsMove, the drag should leave the control at (100, 100).
                Drag(chart);
                Assert.Equal(new Point(100, 100), curve.Location);

                curve.IsMove = true;
                Drag(chart);
                // With IsMove, the drag on the inner chart moves the outer MultiCurve by (10, 20).
                Assert.Equal(new Point(110, 120), curve.Location);
            }
        }

        /// <summary>
        /// 鼠标移到控件中间, 按下左键, 向右10向下20拖动
        /// </summary>
        internal static void Drag(Control control)
        {
            // The first move at (50, 50) with no button gives the control a start point, so the
            // later move at (60, 70) counts as a (10, 20) drag.
            TestHelpers.Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));
            TestHelpers.Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));
            TestHelpers.Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 70, 0));
        }
    }
}
