// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using System.Collections.Generic;
using System.Drawing;

namespace Steema.TeeChart.Functions
{
    /// <summary>
    /// 没有颜色的曲线加入图表时所取的颜色
    /// </summary>
    public static class Palette
    {
        private static readonly Color[] _colors = new Color[] { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

        /// <summary>
        /// 第一个未被其他曲线使用的颜色
        /// </summary>
        public static Color NextColor(ICollection<Color> used)
        {
            foreach (Color color in _colors)
            {
                if (!used.Contains(color))
                {
                    return color;
                }
            }
            return _colors[used.Count % _colors.Length];
        }
    }
}
