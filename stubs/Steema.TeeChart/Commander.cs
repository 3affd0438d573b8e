// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using System.Windows.Forms;

namespace Steema.TeeChart
{
    /// <summary>
    /// 图表工具栏 (空的工具栏)
    /// </summary>
    public class Commander : ToolBar
    {
        public TChart Chart { get; set; }

        public bool LabelValues { get; set; }
    }
}
