// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart
{
    /// <summary>
    /// 图表的坐标轴
    /// </summary>
    public class Axes
    {
        private readonly Axis _bottom;
        private readonly Axis _left;
        private readonly Axis _right;
        private readonly Axis _top;
        private readonly Axis _depth;
        private readonly Axis _depthTop;

        internal Axes(TChart chart)
        {
            _bottom = new Axis(chart);
            _left = new Axis(chart);
            _right = new Axis(chart);
            _top = new Axis(chart);
            _depth = new Axis(chart);
            _depthTop = new Axis(chart);
        }

        public Axis Bottom
        {
            get { return _bottom; }
        }

        public Axis Left
        {
            get { return _left; }
        }

        public Axis Right
        {
            get { return _right; }
        }

        public Axis Top
        {
            get { return _top; }
        }

        public Axis Depth
        {
            get { return _depth; }
        }

        public Axis DepthTop
        {
            get { return _depthTop; }
        }
    }
}
