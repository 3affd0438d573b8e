// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using System.Drawing;

namespace Steema.TeeChart.Drawing
{
    /// <summary>
    /// 画笔: 颜色, 宽度, 是否可见
    /// </summary>
    public class ChartPen
    {
        private int _width = 1;
        private bool _visible = true;

        public Color Color { get; set; }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
    }
}
