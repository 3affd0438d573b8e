// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    /// <summary>
    /// 图表的曲线, 按加入的顺序
    /// </summary>
    public class SeriesCollection : Collection<FastLine>
    {
        private readonly TChart _chart;

        internal SeriesCollection(TChart chart)
        {
            _chart = chart;
        }

        protected override void InsertItem(int index, FastLine item)
        {
            if (item.Color.IsEmpty)
            {
                List<Color> used = new List<Color>();
                foreach (FastLine series in this)
                {
                    used.Add(series.Color);
                }
                item.Color = Palette.NextColor(used);
            }
            item.Chart = _chart;
            base.InsertItem(index, item);
            _chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            _chart.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (FastLine series in this)
            {
                series.Chart = null;
            }
            base.ClearItems();
            _chart.Invalidate();
        }
    }
}
