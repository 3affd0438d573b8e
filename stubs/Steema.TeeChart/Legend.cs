// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    /// <summary>
    /// 图例: 是否显示和位置
    /// </summary>
    public class Legend
    {
        private readonly TChart _chart;
        private readonly Shadow _shadow = new Shadow();
        private readonly ChartTitle _title = new ChartTitle();
        private bool _visible = true;
        private LegendAlignments _alignment = LegendAlignments.Right;

        internal Legend(TChart chart)
        {
            _chart = chart;
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                _chart.Invalidate();
            }
        }

        public LegendAlignments Alignment
        {
            get { return _alignment; }
            set
            {
                _alignment = value;
                _chart.Invalidate();
            }
        }

        public Shadow Shadow
        {
            get { return _shadow; }
        }

        public ChartTitle Title
        {
            get { return _title; }
        }
    }
}
