// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
// 绘制很简单: 顶部的标题, 每条可见曲线的折线, 图例; 不绘制3D, 墙壁, 渐变, 网格和标记.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    /// <summary>
    /// 图表控件
    /// </summary>
    public class TChart : Control
    {
        private const int Gap = 6;
        private const int Swatch = 16;
        private readonly SeriesCollection _series;
        private readonly Legend _legend;
        private readonly Axes _axes;
        private readonly Aspect _aspect = new Aspect();
        private readonly ChartTitle _header = new ChartTitle();
        private readonly Walls _walls = new Walls();
        private readonly ChartPanel _panel = new ChartPanel();
        private readonly Zoom _zoom;

        public TChart()
        {
            _series = new SeriesCollection(this);
            _legend = new Legend(this);
            _axes = new Axes(this);
            _zoom = new Zoom(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #region 属性

        public SeriesCollection Series
        {
            get { return _series; }
        }

        public Legend Legend
        {
            get { return _legend; }
        }

        public Axes Axes
        {
            get { return _axes; }
        }

        public Aspect Aspect
        {
            get { return _aspect; }
        }

        public ChartTitle Header
        {
            get { return _header; }
        }

        public Walls Walls
        {
            get { return _walls; }
        }

        public ChartPanel Panel
        {
            get { return _panel; }
        }

        public Zoom Zoom
        {
            get { return _zoom; }
        }

        #endregion

        #region 坐标范围

        /// <summary>
        /// 自动的坐标取其上可见曲线的点的范围; 没有点时保持原范围
        /// </summary>
        internal void AdjustAxes()
        {
            AdjustAxis(_axes.Bottom, null, true);
            AdjustAxis(_axes.Left, VerticalAxis.Left, false);
            AdjustAxis(_axes.Right, VerticalAxis.Right, false);
        }

        private void AdjustAxis(Axis axis, VerticalAxis? vertAxis, bool useX)
        {
            if (!axis.Automatic)
            {
                return;
            }
            double min = double.MaxValue;
            double max = double.MinValue;
            foreach (FastLine series in _series)
            {
                if (series.Visible && (vertAxis == null || series.VertAxis == vertAxis))
                {
                    foreach (double value in useX ? series.XValues : series.YValues)
                    {
                        min = Math.Min(min, value);
                        max = Math.Max(max, value);
                    }
                }
            }
            if (min <= max)
            {
                axis.AdjustRange(min, max);
            }
        }

        private static float Scale(Axis axis, double value, float start, float length)
        {
            double span = axis.Maximum - axis.Minimum;
            return start + (float)(span == 0 ? length / 2 : (value - axis.Minimum) / span * length);
        }

        #endregion

        #region 绘制

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            AdjustAxes();
            Graphics g = e.Graphics;
            RectangleF plot = new RectangleF(Gap, Gap, Width - 2 * Gap, Height - 2 * Gap);
            if (!string.IsNullOrEmpty(Text))
            {
                SizeF size = g.MeasureString(Text, Font);
                g.DrawString(Text, Font, Brushes.Black, (Width - size.Width) / 2, Gap);
                plot.Y += size.Height + Gap;
                plot.Height -= size.Height + Gap;
            }

            List<FastLine> entries = new List<FastLine>();
            foreach (FastLine series in _series)
            {
                if (_legend.Visible && series.ShowInLegend)
                {
                    entries.Add(series);
                }
            }
            plot = PaintLegend(g, entries, plot);

            // Only a gray frame marks the plot area; the stub draws no axis lines, ticks or
            // labels, which TeeChart shows by default.
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
            foreach (FastLine series in _series)
            {
                if (!series.Visible || series.Count < 2)
                {
                    continue;
                }
                Axis vertical = series.VertAxis == VerticalAxis.Right ? _axes.Right : _axes.Left;
                PointF[] points = new PointF[series.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new PointF(Scale(_axes.Bottom, series.XValues[i], plot.Left, plot.Width),
                        Scale(vertical, series.YValues[i], plot.Bottom, -plot.Height));
                }
                using (Pen pen = new Pen(series.Color, series.LinePen.Width))
                {
                    g.SetClip(plot);
                    g.DrawLines(pen, points);
                    g.ResetClip();
                }
            }
        }

        /// <summary>
        /// 在图例位置那一边画出图例, 返回剩下的绘图区
        /// </summary>
        private RectangleF PaintLegend(Graphics g, List<FastLine> entries, RectangleF plot)
        {
            if (entries.Count == 0)
            {
                return plot;
            }
            bool vertical = _legend.Alignment == LegendAlignments.Left || _legend.Alignment == LegendAlignments.Right;
            float lineHeight = Font.Height;
            float[] widths = new float[entries.Count];
            float total = 0;
            for (int i = 0; i < entries.Count; i++)
            {
                widths[i] = Swatch + g.MeasureString(entries[i].Title ?? string.Empty, Font).Width;
                total = vertical ? Math.Max(total, widths[i]) : total + widths[i] + Gap;
            }

            PointF at;
            switch (_legend.Alignment)
            {
                case LegendAlignments.Left:
                    at = new PointF(plot.Left, plot.Top);
                    plot = RectangleF.FromLTRB(plot.Left + total + Gap, plot.Top, plot.Right, plot.Bottom);
                    break;
                case LegendAlignments.Top:
                    at = new PointF(plot.Left, plot.Top);
                    plot = RectangleF.FromLTRB(plot.Left, plot.Top + lineHeight + Gap, plot.Right, plot.Bottom);
                    break;
                case LegendAlignments.Bottom:
                    at = new PointF(plot.Left, plot.Bottom - lineHeight);
                    plot = RectangleF.FromLTRB(plot.Left, plot.Top, plot.Right, plot.Bottom - lineHeight - Gap);
                    break;
                default:
                    at = new PointF(plot.Right - total, plot.Top);
                    plot = RectangleF.FromLTRB(plot.Left, plot.Top, plot.Right - total - Gap, plot.Bottom);
                    break;
            }

            // Each entry is drawn as a bare swatch line and title; TeeChart's default legend also
            // surrounds its entries with a frame and background box, which this stub leaves out.
            for (int i = 0; i < entries.Count; i++)
            {
                using (Pen pen = new Pen(entries[i].Color, 2))
                using (Brush brush = new SolidBrush(entries[i].Color))
                {
                    g.DrawLine(pen, at.X, at.Y + lineHeight / 2, at.X + Swatch - 4, at.Y + lineHeight / 2);
                    g.DrawString(entries[i].Title ?? string.Empty, Font, brush, at.X + Swatch, at.Y);
                }
                if (vertical)
                {
                    at.Y += lineHeight;
                }
                else
                {
                    at.X += widths[i] + Gap;
                }
            }
            return plot;
        }

        #endregion
    }
}
