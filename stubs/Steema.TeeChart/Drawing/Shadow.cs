// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart.Drawing
{
    /// <summary>
    /// 阴影设置, 只保存设置的值 (不绘制阴影)
    /// </summary>
    public class Shadow
    {
        public bool Visible { get; set; }
    }
}
