// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    /// <summary>
    /// 列出图表曲线标题的列表框
    /// </summary>
    public class ChartListBox : ListBox
    {
        private TChart _chart;

        public ChartListBox(IContainer container)
        {
            container.Add(this);
        }

        public TChart Chart
        {
            get { return _chart; }
            set
            {
                _chart = value;
                FillSeries();
            }
        }

        public object OtherItems { get; set; }

        /// <summary>
        /// This stub only stores ShowSeriesIcon, and FillSeries lists plain titles. TeeChart's
        /// ChartListBox draws a series icon when ShowSeriesIcon is true.
        /// </summary>
        public bool ShowSeriesIcon { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                FillSeries();
            }
        }

        private void FillSeries()
        {
            Items.Clear();
            if (_chart != null)
            {
                foreach (FastLine series in _chart.Series)
                {
                    Items.Add(series.Title ?? string.Empty);
                }
            }
        }
    }
}
