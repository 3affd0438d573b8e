using System.Windows.Forms;

namespace Zenrolor.Controls.Default
{
    /// <summary>
    /// 工具栏按钮
    /// </summary>
    public class MCToolStripButton : ToolStripButton
    {
    }
}
