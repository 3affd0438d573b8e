// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart
{
    /// <summary>
    /// 墙壁设置, 只保存设置的值 (不绘制墙壁)
    /// </summary>
    public class Wall
    {
        public bool AutoHide { get; set; }

        public bool Visible { get; set; }
    }
}
