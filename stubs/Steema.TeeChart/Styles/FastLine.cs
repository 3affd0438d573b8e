// 替身 (stand-in): Steema TeeChart 的一部分, 本机的包源不提供 TeeChart; 只有本库调用到的成员.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    /// <summary>
    /// 折线曲线: 按顺序保存的点 (x, y, 标签)
    /// </summary>
    public class FastLine : Component
    {
        private readonly ChartPen _linePen = new ChartPen();
        private readonly List<double> _xValues = new List<double>();
        private readonly List<double> _yValues = new List<double>();
        private readonly List<string> _labels = new List<string>();
        private string _title;
        private bool _visible = true;
        private bool _showInLegend = true;
        private VerticalAxis _vertAxis = VerticalAxis.Left;

        internal TChart Chart { get; set; }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                Changed();
            }
        }

        public bool ShowInLegend
        {
            get { return _showInLegend; }
            set
            {
                _showInLegend = value;
                Changed();
            }
        }

        public VerticalAxis VertAxis
        {
            get { return _vertAxis; }
            set
            {
                _vertAxis = value;
                Changed();
            }
        }

        public ChartPen LinePen
        {
            get { return _linePen; }
        }

        /// <summary>
        /// 曲线颜色, 即画笔的颜色
        /// </summary>
        public Color Color
        {
            get { return _linePen.Color; }
            set
            {
                _linePen.Color = value;
                Changed();
            }
        }

        public int Count
        {
            get { return _yValues.Count; }
        }

        public List<double> XValues
        {
            get { return _xValues; }
        }

        public List<double> YValues
        {
            get { return _yValues; }
        }

        public List<string> Labels
        {
            get { return _labels; }
        }

        /// <summary>
        /// 在下一个x (点数) 处加点
        /// </summary>
        public int Add(double y)
        {
            return Add(Count, y, null);
        }

        /// <summary>
        /// 在下一个x处加带标签的点
        /// </summary>
        public int Add(double y, string label)
        {
            return Add(Count, y, label);
        }

        /// <summary>
        /// 在x处加点
        /// </summary>
        public int Add(double x, double y)
        {
            return Add(x, y, null);
        }

        private int Add(double x, double y, string label)
        {
            _xValues.Add(x);
            _yValues.Add(y);
            _labels.Add(label);
            Changed();
            return Count - 1;
        }

        /// <summary>
        /// 从start起删除count个点; removeGap时后面的点左移, 补上删去的x距离
        /// </summary>
        public void Delete(int start, int count, bool removeGap)
        {
            if (removeGap && start + count < Count)
            {
                double gap = _xValues[start + count] - _xValues[start];
                for (int i = start + count; i < Count; i++)
                {
                    _xValues[i] -= gap;
                }
            }
            _xValues.RemoveRange(start, count);
            _yValues.RemoveRange(start, count);
            _labels.RemoveRange(start, count);
            Changed();
        }

        public void Clear()
        {
            _xValues.Clear();
            _yValues.Clear();
            _labels.Clear();
            Changed();
        }

        private void Changed()
        {
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }
    }
}
