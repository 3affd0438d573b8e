// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    /// <summary>
    /// 标题 (图表标题和图例标题), 只保存设置的值
    /// </summary>
    public class ChartTitle
    {
        private readonly ChartFont _font = new ChartFont();
        private readonly ChartPen _pen = new ChartPen();

        public string[] Lines { get; set; }

        public ChartFont Font
        {
            get { return _font; }
        }

        public ChartPen Pen
        {
            get { return _pen; }
        }
    }
}
