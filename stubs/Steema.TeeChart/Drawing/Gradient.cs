// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using System.Drawing;

namespace Steema.TeeChart.Drawing
{
    /// <summary>
    /// 渐变设置, 只保存设置的值 (不绘制渐变)
    /// </summary>
    public class Gradient
    {
        public Color StartColor { get; set; }

        public bool Visible { get; set; }
    }
}
