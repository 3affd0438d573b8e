// 替身 (stand-in): FastReport 的报表设计器控件. 设计器是 FastReport 自己的程序, 这里不重建:
// 只是一个空的 UserControl, 让 MCReportDesigner 能放到窗体上.
using System.Windows.Forms;

namespace FastReport.Design.StandardDesigner
{
    /// <summary>
    /// 报表设计器控件 (空的替身)
    /// </summary>
    public class DesignerControl : UserControl
    {
    }
}
