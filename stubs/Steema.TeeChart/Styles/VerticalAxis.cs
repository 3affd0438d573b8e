// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart.Styles
{
    /// <summary>
    /// 曲线所用的垂直坐标
    /// </summary>
    public enum VerticalAxis
    {
        Left,
        Right
    }
}
