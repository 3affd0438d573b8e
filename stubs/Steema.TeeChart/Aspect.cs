// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart
{
    /// <summary>
    /// 视角设置, 只保存设置的值 (不绘制3D)
    /// </summary>
    public class Aspect
    {
        public double ElevationFloat { get; set; }

        public double RotationFloat { get; set; }

        public bool View3D { get; set; }
    }
}
