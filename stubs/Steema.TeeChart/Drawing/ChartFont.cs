// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart.Drawing
{
    /// <summary>
    /// 字体设置, 只保存设置的值
    /// </summary>
    public class ChartFont
    {
        public bool Bold { get; set; }
    }
}
