// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    /// <summary>
    /// 图表背景面板设置, 只保存设置的值
    /// </summary>
    public class ChartPanel
    {
        private readonly Gradient _gradient = new Gradient();
        private readonly ChartPen _pen = new ChartPen();

        public Gradient Gradient
        {
            get { return _gradient; }
        }

        public ChartPen Pen
        {
            get { return _pen; }
        }

        public double MarginBottom { get; set; }

        public double MarginLeft { get; set; }

        public double MarginRight { get; set; }

        public double MarginTop { get; set; }
    }
}
