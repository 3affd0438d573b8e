// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart
{
    /// <summary>
    /// 坐标轴: 自动时在绘制时取其上曲线的范围, 否则用固定的范围
    /// </summary>
    public class Axis
    {
        private readonly TChart _chart;
        private readonly AxisGrid _grid = new AxisGrid();
        private bool _automatic = true;
        private double _minimum = 0;
        private double _maximum = 100;

        internal Axis(TChart chart)
        {
            _chart = chart;
        }

        public bool Automatic
        {
            get { return _automatic; }
            set
            {
                _automatic = value;
                _chart.Invalidate();
            }
        }

        public double Minimum
        {
            get { return _minimum; }
        }

        public double Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                _chart.Invalidate();
            }
        }

        public AxisGrid Grid
        {
            get { return _grid; }
        }

        /// <summary>
        /// 固定范围, 关闭自动
        /// </summary>
        public void SetMinMax(double min, double max)
        {
            _minimum = min;
            _maximum = max;
            Automatic = false;
        }

        /// <summary>
        /// 两端同时移动offset
        /// </summary>
        public void Scroll(double offset, bool checkLimits)
        {
            _chart.AdjustAxes();
            // checkLimits is ignored in this stub, so the range always moves by the full offset;
            // TeeChart uses that argument to stop scrolling past the series' limits.
            SetMinMax(_minimum + offset, _maximum + offset);
        }

        internal void AdjustRange(double min, double max)
        {
            _minimum = min;
            _maximum = max;
        }
    }
}
