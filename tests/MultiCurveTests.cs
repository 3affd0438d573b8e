using System;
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
        private static int CountPixels(Bitmap bitmap, Color color)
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
                TChart chart = TestHelpers.FindChart(curve);

                Assert.Equal("炉温", chart.Text);
                Assert.Equal(new[] { "温度", "压力" }, chart.Series.Select(s => s.Title));
                Assert.All(chart.Series, s => Assert.Equal(20, s.Count));
                Assert.NotEqual(curve.ColorValue1, curve.ColorValue2);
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
    }
}
