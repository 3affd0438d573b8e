// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart
{
    /// <summary>
    /// 坐标网格设置, 只保存设置的值 (不绘制网格)
    /// </summary>
    public class AxisGrid
    {
        public double ZPosition { get; set; }
    }
}
