// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
namespace Steema.TeeChart.Tools
{
    /// <summary>
    /// 缩放: 围绕中点缩放底部, 左, 右坐标, 可撤销
    /// </summary>
    public class Zoom
    {
        private readonly TChart _chart;
        private double[] _saved;
        private bool[] _savedAutomatic;

        internal Zoom(TChart chart)
        {
            _chart = chart;
        }

        private Axis[] ZoomAxes
        {
            get { return new Axis[] { _chart.Axes.Bottom, _chart.Axes.Left, _chart.Axes.Right }; }
        }

        /// <summary>
        /// percent大于100放大(范围变窄), 小于100缩小
        /// </summary>
        public void ZoomPercent(double percent)
        {
            _chart.AdjustAxes();
            Axis[] axes = ZoomAxes;
            if (_saved == null)
            {
                _saved = new double[axes.Length * 2];
                _savedAutomatic = new bool[axes.Length];
                for (int i = 0; i < axes.Length; i++)
                {
                    _saved[i * 2] = axes[i].Minimum;
                    _saved[i * 2 + 1] = axes[i].Maximum;
                    _savedAutomatic[i] = axes[i].Automatic;
                }
            }
            foreach (Axis axis in axes)
            {
                double middle = (axis.Minimum + axis.Maximum) / 2;
                double half = (axis.Maximum - axis.Minimum) / 2 * 100 / percent;
                axis.SetMinMax(middle - half, middle + half);
            }
        }

        /// <summary>
        /// 恢复第一次缩放之前的范围
        /// </summary>
        public void Undo()
        {
            if (_saved == null)
            {
                return;
            }
            Axis[] axes = ZoomAxes;
            for (int i = 0; i < axes.Length; i++)
            {
                axes[i].SetMinMax(_saved[i * 2], _saved[i * 2 + 1]);
                axes[i].Automatic = _savedAutomatic[i];
            }
            _saved = null;
        }
    }
}
