// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart
{
    /// <summary>
    /// 图表的四面墙壁
    /// </summary>
    public class Walls
    {
        private readonly Wall _back = new Wall();
        private readonly Wall _bottom = new Wall();
        private readonly Wall _left = new Wall();
        private readonly Wall _right = new Wall();

        public Wall Back
        {
            get { return _back; }
        }

        public Wall Bottom
        {
            get { return _bottom; }
        }

        public Wall Left
        {
            get { return _left; }
        }

        public Wall Right
        {
            get { return _right; }
        }
    }
}
