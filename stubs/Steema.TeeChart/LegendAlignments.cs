// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart
{
    /// <summary>
    /// 图例位置
    /// </summary>
    public enum LegendAlignments
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
