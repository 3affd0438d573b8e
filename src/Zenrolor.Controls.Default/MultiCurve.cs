/*
 * Shows up to 12 live trend curves in a TeeChart chart, each held as a FastLine in a fixed array
 * whose slots are filled only when first needed. Callers push one sample at a time through the
 * PointValue properties, and SetPointValue creates the series if needed, then keeps it within Num
 * points by widening the window or dropping the oldest point, depending on CurveType. The
 * CurveName setters create or remove series. The VertAxis and ColorValue setters only change a
 * series that already exists, so for each index the name or a first sample must come first. The
 * right-click menu toggles the legend, the series list and drag mode, and drag mode attaches mouse
 * handlers to the chart. The Grid region stores axis ranges as "min,max" text, applies them when
 * set, and applies them again in Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Zenrolor.Controls.Base;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(MultiCurve), "ICONS.TraceLine.bmp")]
    public partial class MultiCurve : UserControl
    {
        /// <summary>
        /// Chooses how SetPointValue bounds each series. Accumulate keeps a fixed bottom axis and
        /// widens it by 10 each time a series fills it. Pan leaves the bottom axis automatic and
        /// drops the oldest point once a series holds Num points.
        /// </summary>
        public enum CurveTypes
        {
            Accumulate,
            Pan
        }

        /// <summary>
        /// Only two positions exist: MouseSizeNone, which is 0 by default, and MouseDrag, which is
        /// 9. MousePointPosition picks one, and MultiCurve_MouseMove moves the control only while
        /// the stored value is MouseDrag.
        /// </summary>
        private enum EnumMousePointPosition
        {
            MouseSizeNone,
            MouseDrag = 9
        }

        //控件拖动
        private const int LINENUM = 12;
        /// <summary>
        /// Margin used by MousePointPosition. A point closer than this to any edge of the chart
        /// counts as MouseSizeNone rather than MouseDrag.
        /// </summary>
        private const int Band = 5;      // 拉伸宽度5个像素
        /// <summary>
        /// Lower bound applied again to the width of the control that raised the event, after every
        /// left-button move while dragging.
        /// </summary>
        private const int MinWidth = 50; // 最小宽度
        private const int MinHeight = 60; // 最小高度
        /// <summary>
        /// Window size that Clear restores. With this value, a cleared chart in Accumulate mode
        /// starts again with a bottom axis maximum of 180.
        /// </summary>
        private int _defaultNum = 180;
        /// <summary>
        /// Number of points a series may hold before SetPointValue trims or widens it, and also the
        /// bottom axis maximum in Accumulate mode. The Num setter keeps it between 10 and 1000, but
        /// Clear copies _defaultNum into it directly.
        /// </summary>
        private int _num = 200;
        private CurveTypes _curveType = CurveTypes.Accumulate;
        private bool _isShowTime = false;
        private bool _isShowLegend = true;
        private LegendAlignments _legendPosition = LegendAlignments.Right;
        private bool _isShowChartList = false;
        private bool _isShowCommander = false;
        private int _charListWidth = 100;
        /// <summary>
        /// Format applied to DateTime.Now when IsShowTime is on, so each new point gets a label
        /// such as 14:05:09.
        /// </summary>
        private string _timeFormat = "{0:HH:mm:ss}";
        /// <summary>
        /// One slot per curve index, 0 to 11. A slot stays null until SetCurveName or SetPointValue
        /// creates its FastLine and adds it to tChart1. It goes back to null when that curve's name
        /// is set blank.
        /// </summary>
        private FastLine[] _curves = new FastLine[LINENUM];
        /// <summary>
        /// When this is on, _mixTime becomes the x value of each new point, and a _mixTime of 0
        /// clears every curve instead of adding a point.
        /// </summary>
        private bool _isUseMixTime = false;
        private int _mixTime = 0;
        private string _mixTimeName = string.Empty;
        /// <summary>
        /// Tracks whether the drag handlers are attached to tChart1. The context menu reads it to
        /// enable either mnuMove or mnuUnMove.
        /// </summary>
        private bool _isMove = false;
        private int _lineWidth = 1;
        /// <summary>
        /// Last hover result from MousePointPosition. It is recomputed only while no mouse button
        /// is held, so a drag keeps the result from the last move made before the button went down.
        /// </summary>
        private EnumMousePointPosition _mousePointPosition;
        private bool _bHaveAction;
        /// <summary>
        /// Where the last button press happened, in chart coordinates. Each drag move offsets the
        /// control by the pointer's distance from this point.
        /// </summary>
        private Point _mouseDownPoint = new Point();
        //计算器感知功能支持
        public bool bHaveAction
        {
            get { return _bHaveAction; }
            set { _bHaveAction = value; }
        }

        #region "属性"

        /// <summary>
        /// ID重命名
        /// </summary>
        [TypeConverter(typeof(DataSourceConverter))]
        public string MCDataSourceID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Description("曲线的标题，可修改.")]
        [Category("Appearance")]
        public string Title
        {
            get
            {
                return this.tChart1.Text;
            }
            set
            {
                // A null title is stored as an empty string, so the chart text never becomes null.
                this.tChart1.Text = value==null?string.Empty:value;
            }
        }

        /// <summary>
        /// 是否显示时间
        /// </summary>
        [Description("是否显示时间")]
        [Category("Appearance")]
        public bool IsShowTime
        {
            get
            {
                return _isShowTime;
            }
            set
            {
                // Only SetPointValue reads this, so a change affects later points and leaves
                // existing labels as they are.
                _isShowTime = value;
            }
        }

        /// <summary>
        /// 显示图例
        /// </summary>
        [Description("显示图例")]
        [Category("Appearance")]
        public bool IsShowLegend
        {
            get
            {
                return _isShowLegend;
            }
            set
            {
                // Applies the flag to every existing series. Series created later pick it up in
                // SetPointValue or SetCurveName. Only each series' ShowInLegend changes;
                // tChart1.Legend.Visible stays as InitMethod set it.
                _isShowLegend = value;
                foreach (var item in _curves)
                {
                    if (item != null)
                    {
                        item.ShowInLegend = _isShowLegend;
                    }
                }
            }
        }

        /// <summary>
        /// 图例位置
        /// </summary>
        [Description("图例位置")]
        [Category("Appearance")]
        public LegendAlignments LegendPosition
        {
            get
            {
                return _legendPosition;
            }
            set
            {
                _legendPosition = value;
                // Moves the chart legend right away; InitMethod places it on the right at startup.
                tChart1.Legend.Alignment = _legendPosition;
            }
        }

        /// <summary>
        /// 图例列表控件
        /// </summary>
        [Description("显示图例列表控件")]
        [Category("Appearance")]
        public bool IsShowChartList
        {
            get
            {
                return _isShowChartList;
            }
            set
            {
                _isShowChartList = value;
                // The field and the list box visibility change together, but the context menu
                // reads chartListBox1.Visible directly.
                this.chartListBox1.Visible = value;
            }
        }

        /// <summary>
        /// 图例列表宽度
        /// </summary>
        [Description("图例列表宽度")]
        [Category("Appearance")]
        public int CharListWidth
        {
            get
            {
                return _charListWidth;
            }
            set
            {
                _charListWidth = value;
                // The width goes straight to the list box, which is docked to the left of the
                // chart with splitter1 between them.
                this.chartListBox1.Width = value;
            }
        }

        /// <summary>
        /// 工具栏
        /// </summary>
        [Description("是否显示工具栏")]
        [Category("Behavior")]
        public bool IsShowCommander
        {
            get
            {
                return _isShowCommander;
            }
            set
            {
                _isShowCommander = value;
                // commander1 is the TeeChart toolbar docked above the chart panel, and it is bound
                // to tChart1.
                this.commander1.Visible = value;
            }
        }

        /// <summary>
        /// 拖拽
        /// </summary>
        [Description("是否允许拖拽")]
        [Category("Behavior")]
        public bool IsMove
        {
            get
            {
                return _isMove;
            }
            set
            {
                _isMove = value;
                // Setting true attaches the three drag handlers to tChart1, and setting false
                // detaches them. Detaching with new delegate objects still works, because
                // delegates to the same method of the same instance compare equal.
                if (_isMove)
                {
                    this.tChart1.MouseDown += new MouseEventHandler(MultiCurve_MouseDown);
                    this.tChart1.MouseLeave += new EventHandler(MultiCurve_MouseLeave);
                    this.tChart1.MouseMove += new MouseEventHandler(MultiCurve_MouseMove);
                }
                else
                {
                    this.tChart1.MouseDown -= new MouseEventHandler(MultiCurve_MouseDown);
                    this.tChart1.MouseLeave -= new EventHandler(MultiCurve_MouseLeave);
                    this.tChart1.MouseMove -= new MouseEventHandler(MultiCurve_MouseMove);
                }
            }
        }
        
        /// <summary>
        /// 默认显示数量
        /// </summary>
        [Description("默认点数")]
        [Category("Appearance")]
        public int DefaultNum
        {
            get
            {
                return _defaultNum;
            }
            set
            {
                // Takes effect only at the next Clear, which copies it into _num and into the
                // bottom axis maximum.
                _defaultNum = value;
            }
        }

        /// <summary>
        /// 显示数量
        /// </summary>
        [Description("保持的点数")]
        [Category("Appearance")]
        public int Num
        {
            get
            {
                return _num;
            }
            set
            {
                _num = value;
                // Out-of-range values are clamped, so 5 becomes 10 and 2000 becomes 1000. The
                // clamped value always goes to the bottom axis maximum, in Pan mode too.
                if (_num < 10)
                {
                    _num = 10;
                }
                if (_num > 1000)
                {
                    _num = 1000;
                }
                this.tChart1.Axes.Bottom.Maximum = _num;
            }
        }

        /// <summary>
        /// 线条的宽度
        /// </summary>
        [Description("线条宽度")]
        [Category("Appearance")]
        public int LineWidth 
        {
            get
            {
                return _lineWidth;
            }
            set
            {
                _lineWidth = value;
                // The width is stored for series created later and also pushed to each existing
                // series' LinePen.
                foreach (FastLine item in _curves)
                {
                    if (item != null)
                    {
                        item.LinePen.Width = _lineWidth;
                    }
                }
            }
        }

        /// <summary>
        /// 曲线类型
        /// </summary>
        [Description("曲线状态")]
        [Category("Appearance")]
        public CurveTypes CurveType
        {
            get
            {
                return _curveType;
            }
            set
            {
                _curveType = value;
                // Pan returns the bottom axis to automatic scaling, so it follows the sliding
                // window of points. Accumulate fixes the axis and sets its maximum to the current
                // _num.
                if (_curveType == CurveTypes.Pan)
                {
                    this.tChart1.Axes.Bottom.Automatic = true;
                }
                else
                {
                    this.tChart1.Axes.Bottom.Automatic = false;
                    this.tChart1.Axes.Bottom.Maximum = _num;
                }
            }
        }
        /// <summary>
        /// 使用密炼时间
        /// </summary>
        [Description("关联密炼时间")]
        [Category("Behavior")]
        public bool IsUseMixTime
        {
            get
            {
                return _isUseMixTime;
            }
            set
            {
                // Checked at every SetPointValue, so switching it on makes the next sample either
                // clear the chart or use MixTime as its x value.
                _isUseMixTime = value;
            }
        }
        /// <summary>
        /// 密炼时间
        /// </summary>
        [Description("密炼时间")]
        [Category("Behavior")]
        public int MixTime
        {
            get
            {
                return _mixTime;
            }
            set
            {
                // Read by SetPointValue. With IsUseMixTime on, 0 clears the chart and any other
                // value becomes the x of the next point.
                _mixTime = value;
            }
        }

        /// <summary>
        /// 曲线1
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName1
        {
            get
            {
                // CurveName1 to CurveName12 all work the same way. The getter returns an empty
                // name while the slot has no series, and the setter passes creation, renaming or
                // removal to SetCurveName with a zero-based index.
                return _curves[0]==null?string.Empty: _curves[0].Title;
            }
            set
            {
                SetCurveName(value,0);
            }
        }

        /// <summary>
        /// 曲线2
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName2
        {
            get
            {
                return _curves[1]==null?string.Empty: _curves[1].Title;
            }
            set
            {
                SetCurveName(value, 1);
            }
        }
        /// <summary>
        /// 曲线3
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName3
        {
            get
            {
                return (_curves[2] == null) ? string.Empty : _curves[2].Title;
            }
            set
            {
                SetCurveName(value, 2);
            }
        }

        /// <summary>
        /// 曲线4
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName4
        {
            get
            {
                return (_curves[3] == null) ? string.Empty : _curves[3].Title;
            }
            set
            {
                SetCurveName(value, 3);
            }
        }
        /// <summary>
        /// 曲线5
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName5
        {
            get
            {
                return (_curves[4] == null) ? string.Empty : _curves[4].Title;
            }
            set
            {
                SetCurveName(value, 4);
            }
        }
        /// <summary>
        /// 曲线6
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName6
        {
            get
            {
                return (_curves[5] == null) ? string.Empty : _curves[5].Title;
            }
            set
            {
                SetCurveName(value, 5);
            }
        }

        /// <summary>
        /// 曲线7
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName7
        {
            get
            {
                return (_curves[6] == null) ? string.Empty : _curves[6].Title;
            }
            set
            {
                SetCurveName(value, 6);
            }
        }
        /// <summary>
        /// 曲线8
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName8
        {
            get
            {
                return (_curves[7] == null) ? string.Empty : _curves[7].Title;
            }
            set
            {
                SetCurveName(value, 7);
            }
        }
        /// <summary>
        /// 曲线9
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName9
        {
            get
            {
                return (_curves[8] == null) ? string.Empty : _curves[8].Title;
            }
            set
            {
                SetCurveName(value, 8);
            }
        }

        /// <summary>
        /// 曲线10
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName10
        {
            get
            {
                return (_curves[9] == null) ? string.Empty : _curves[9].Title;
            }
            set
            {
                SetCurveName(value, 9);
            }
        }

        /// <summary>
        /// 曲线11
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName11
        {
            get
            {
                return (_curves[10] == null) ? string.Empty : _curves[10].Title;
            }
            set
            {
                SetCurveName(value, 10);
            }
        }

        /// <summary>
        /// 曲线12
        /// </summary>
        [Category("Data")]
        [Description("曲线的名称，可修改.")]
        public string CurveName12
        {
            get
            {
                return (_curves[11] == null) ? string.Empty : _curves[11].Title;
            }
            set
            {
                SetCurveName(value, 11);
            }
        }

        /// <summary>
        /// 垂直坐标1
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标1，可修改.")]
        public VerticalAxis VertAxis1
        {
            get
            {
                // Returns Left while slot 0 is empty. The setter is ignored until the series
                // exists, so CurveName1 or a first PointValue1 must come before VertAxis1 for the
                // choice to stick. VertAxis2 to VertAxis12 follow the same rule for their own
                // slots.
                return _curves[0] == null ? VerticalAxis.Left : _curves[0].VertAxis;
            }
            set
            {
                if (_curves[0] != null)
                {
                    _curves[0].VertAxis = value;
                }
            }
        }
        /// <summary>
        /// 垂直坐标2
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标2，可修改.")]
        public VerticalAxis VertAxis2
        {
            get
            {
                return _curves[1] == null ? VerticalAxis.Left : _curves[1].VertAxis;
            }
            set
            {
                if (_curves[1] != null)
                {
                    _curves[1].VertAxis = value;
                }
            }
        }
        /// <summary>
        /// 垂直坐标3
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标3，可修改.")]
        public VerticalAxis VertAxis3
        {
            get
            {
                return _curves[2] == null ? VerticalAxis.Left : _curves[2].VertAxis;
            }
            set
            {
                if (_curves[2] != null)
                {
                    _curves[2].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标4
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标1，可修改.")]
        public VerticalAxis VertAxis4
        {
            get
            {
                return _curves[3] == null ? VerticalAxis.Left : _curves[3].VertAxis;
            }
            set
            {
                if (_curves[3] != null)
                {
                    _curves[3].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标5
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标5，可修改.")]
        public VerticalAxis VertAxis5
        {
            get
            {
                return _curves[4] == null ? VerticalAxis.Left : _curves[4].VertAxis;
            }
            set
            {
                if (_curves[4] != null)
                {
                    _curves[4].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标6
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标6，可修改.")]
        public VerticalAxis VertAxis6
        {
            get
            {
                return _curves[5] == null ? VerticalAxis.Left : _curves[5].VertAxis;
            }
            set
            {
                if (_curves[5] != null)
                {
                    _curves[5].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标7
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标7，可修改.")]
        public VerticalAxis VertAxis7
        {
            get
            {
                return _curves[6] == null ? VerticalAxis.Left : _curves[6].VertAxis;
            }
            set
            {
                if (_curves[6] != null)
                {
                    _curves[6].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标8
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标8，可修改.")]
        public VerticalAxis VertAxis8
        {
            get
            {
                return _curves[7] == null ? VerticalAxis.Left : _curves[7].VertAxis;
            }
            set
            {
                if (_curves[7] != null)
                {
                    _curves[7].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标9
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标9，可修改.")]
        public VerticalAxis VertAxis9
        {
            get
            {
                return _curves[8] == null ? VerticalAxis.Left : _curves[8].VertAxis;
            }
            set
            {
                if (_curves[8] != null)
                {
                    _curves[8].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标10
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标10，可修改.")]
        public VerticalAxis VertAxis10
        {
            get
            {
                return _curves[9] == null ? VerticalAxis.Left : _curves[9].VertAxis;
            }
            set
            {
                if (_curves[9] != null)
                {
                    _curves[9].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标11
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标11，可修改.")]
        public VerticalAxis VertAxis11
        {
            get
            {
                return _curves[10] == null ? VerticalAxis.Left : _curves[10].VertAxis;
            }
            set
            {
                if (_curves[10] != null)
                {
                    _curves[10].VertAxis = value;
                }
            }
        }

        /// <summary>
        /// 垂直坐标12
        /// </summary>
        [Category("Data")]
        [Description("垂直坐标12，可修改.")]
        public VerticalAxis VertAxis12
        {
            get
            {
                return _curves[11] == null ? VerticalAxis.Left : _curves[11].VertAxis;
            }
            set
            {
                if (_curves[11] != null)
                {
                    _curves[11].VertAxis = value;
                }
            }
        }

        public string MixTimeName
        {
            get
            {
                return _mixTimeName;
            }
            set
            {
                // Stored and returned as it is; nothing else in this class reads it.
                _mixTimeName = value;
            }
        }

        /// <summary>
        /// 缺少的关联点位
        /// </summary>
        public string PointName1
        {
            get
            {
                // Backed by _pointName[0] and null until a value is assigned. PointName2 to
                // PointName12 map to indexes 1 to 11 the same way.
                return _pointName[0];
            }
            set
            {
                _pointName[0] = value;
            }
        }

        public string PointName2
        {
            get
            {
                return _pointName[1];
            }
            set
            {
                _pointName[1] = value;
            }
        }

        public string PointName3
        {
            get
            {
                return _pointName[2];
            }
            set
            {
                _pointName[2] = value;
            }
        }

        public string PointName4
        {
            get
            {
                return _pointName[3];
            }
            set
            {
                _pointName[3] = value;
            }
        }

        public string PointName5
        {
            get
            {
                return _pointName[4];
            }
            set
            {
                _pointName[4] = value;
            }
        }

        public string PointName6
        {
            get
            {
                return _pointName[5];
            }
            set
            {
                _pointName[5] = value;
            }
        }

        public string PointName7
        {
            get
            {
                return _pointName[6];
            }
            set
            {
                _pointName[6] = value;
            }
        }

        public string PointName8
        {
            get
            {
                return _pointName[7];
            }
            set
            {
                _pointName[7] = value;
            }
        }

        public string PointName9
        {
            get
            {
                return _pointName[8];
            }
            set
            {
                _pointName[8] = value;
            }
        }

        public string PointName10
        {
            get
            {
                return _pointName[9];
            }
            set
            {
                _pointName[9] = value;
            }
        }

        public string PointName11
        {
            get
            {
                return _pointName[10];
            }
            set
            {
                _pointName[10] = value;
            }
        }

        public string PointName12
        {
            get
            {
                return _pointName[11];
            }
            set
            {
                _pointName[11] = value;
            }
        }
        #endregion

        /// <summary>
        /// Adds one sample to curve i; every PointValue setter goes through here. The order
        /// matters: the mix-time reset check comes first, then the series is created if needed,
        /// then it is bounded by CurveType, and only then is the point added.
        /// </summary>
        private void SetPointValue(double value, int i)
        {
            // With mix time in use, a MixTime of 0 clears all curves and drops this value.
            if (_isUseMixTime && _mixTime == 0)
            {
                Clear();
            }
            else
            {
                // Creates the series on first use with the current legend flag, line width and the
                // colour for its index, then adds it to the chart.
                if (_curves[i] == null)
                {
                    _curves[i] = new FastLine();
                    _curves[i].ShowInLegend = _isShowLegend;
                    _curves[i].LinePen.Width = _lineWidth;
                    _curves[i].Color = GetDefaultColor(i);
                    this.tChart1.Series.Add(_curves[i]);
                }
                if (_curveType == CurveTypes.Pan)
                {
                    // Pan example: with _num at 200 and a series already holding 200 points, index
                    // 0 is deleted before the new point is added, so the count stays at 200.
                    if (_curves[i].Count >= _num)
                    {
                        _curves[i].Delete(0, 1, true);
                    }
                }
                else
                {
                    // In Accumulate mode a full series widens the window through Num, which clamps
                    // the value and moves the axis. Example: with _num at 200 and 200 points, Num
                    // becomes 210, the next check fails, and the point is added, giving 201.
                    if (_curves[i].Count >= _num)
                    {
                        Num += 10;
                    }
                    // This is only true once Num is held at 1000. Then the oldest point is
                    // removed, so the series stays at 1000 points.
                    if (_curves[i].Count >= _num)
                    {
                        _curves[i].Delete(0, 1, true);
                    }
                }
                // Chooses the x arrangement of the new point: a time label, MixTime as the x
                // value, or the next sequential index. IsShowTime takes priority over IsUseMixTime
                // when both are set.
                if (_isShowTime)
                {
                    _curves[i].Add(value, string.Format(_timeFormat, DateTime.Now));
                }
                else if (_isUseMixTime)
                {
                    _curves[i].Add(_mixTime, value);
                }
                else
                {
                    _curves[i].Add(value);
                }
            }
        }

        private Color GetDefaultColor(int i)
        {
            Color[] colors = new Color[] { Color.Red, Color.Green, Color.Purple, Color.Blue,Color.Black,Color.FromArgb(0x7B,0x68,0xEE),Color.FromArgb(205, 92, 92), 
                Color.FromArgb(219,112,147), Color.FromArgb(95,158,160), Color.FromArgb(221,160,221), Color.FromArgb(144,238,144),
                Color.FromArgb(255,0,255), Color.FromArgb(72,209,204)
            };
            // Thirteen colours are listed. Indexes 0 to 11 each get their own entry, and any index
            // of 12 or more returns red.
            if (i >= (colors.Length - 1))
            {
                return Color.Red;
            }
            else
                return colors[i];
        }

        /// <summary>
        /// Empties every existing series but leaves it in the chart with its name, colour and axis.
        /// In Accumulate mode _num goes back to _defaultNum. In Pan mode _num is kept, but the axis
        /// maximum is still set to _defaultNum.
        /// </summary>
        public void Clear()
        {
            foreach (FastLine item in _curves)
            {
                if (item != null) item.Clear();
            }
            if (_curveType != CurveTypes.Pan)
            {
                _num = _defaultNum;
            }
            this.tChart1.Axes.Bottom.Maximum = _defaultNum;
        }

        /// <summary>
        /// 点1
        /// </summary>
        public double PointValue1
        {
            set
            {
                // Write-only. Each assignment is a new sample, so assigning the same value twice
                // adds two points; PointValue2 to PointValue12 feed indexes 1 to 11.
                SetPointValue(value, 0);
            }
        }

        /// <summary>
        /// 点2
        /// </summary>
        public double PointValue2
        {
            set
            {
                SetPointValue(value, 1);
            }
        }

        /// <summary>
        /// 点3
        /// </summary>
        public double PointValue3
        {
            set
            {
                SetPointValue(value, 2);
            }
        }
        /// <summary>
        /// 点4
        /// </summary>
        public double PointValue4
        {
            set
            {
                SetPointValue(value, 3);
            }
        }

        /// <summary>
        /// 点5
        /// </summary>
        public double PointValue5
        {
            set
            {
                SetPointValue(value, 4);
            }
        }

        /// <summary>
        /// 点6
        /// </summary>
        public double PointValue6
        {
            set
            {
                SetPointValue(value, 5);
            }
        }
        /// <summary>
        /// 点7
        /// </summary>
        public double PointValue7
        {
            set
            {
                SetPointValue(value, 6);
            }
        }

        /// <summary>
        /// 点8
        /// </summary>
        public double PointValue8
        {
            set
            {
                SetPointValue(value, 7);
            }
        }

        /// <summary>
        /// 点9
        /// </summary>
        public double PointValue9
        {
            set
            {
                SetPointValue(value, 8);
            }
        }

        /// <summary>
        /// 点10
        /// </summary>
        public double PointValue10
        {
            set
            {
                SetPointValue(value, 9);
            }
        }

        /// <summary>
        /// 点11
        /// </summary>
        public double PointValue11
        {
            set
            {
                SetPointValue(value, 10);
            }
        }

        /// <summary>
        /// 点12
        /// </summary>
        public double PointValue12
        {
            set
            {
                SetPointValue(value, 11);
            }
        }


        #region "曲线颜色"

        /// <summary>
        /// 曲线1颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue1
        {
            get
            {
                // Returns the index's default colour while the series does not exist, and a colour
                // set before then is lost. The setter writes LinePen.Color, while SetPointValue
                // sets the series Color. ColorValue2 to ColorValue12 behave the same for their own
                // slots.
                if (_curves[0] != null) return _curves[0].LinePen.Color; else return GetDefaultColor(0);
            }
            set
            {
                if (_curves[0] != null)
                {
                    _curves[0].LinePen.Color = value;
                }
            }
        }
        /// <summary>
        /// 曲线2颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue2
        {
            get
            {
                if (_curves[1] != null) return _curves[1].LinePen.Color; else return GetDefaultColor(1);
            }
            set
            {
                if (_curves[1] != null)
                {
                    _curves[1].LinePen.Color = value;
                }
            }
        }
        /// <summary>
        /// 曲线3颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue3
        {
            get
            {
                if (_curves[2] != null) return _curves[2].LinePen.Color; else return GetDefaultColor(2);
            }
            set
            {
                if (_curves[2] != null)
                {
                    _curves[2].LinePen.Color = value;
                }
            }
        }

        /// <summary>
        /// 曲线4颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue4
        {
            get
            {
                if (_curves[3] != null) return _curves[3].LinePen.Color; else return GetDefaultColor(3);
            }
            set
            {
                if (_curves[3] != null)
                {
                    _curves[3].LinePen.Color = value;
                }
            }
        }
        /// <summary>
        /// 曲线5颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue5
        {
            get
            {
                if (_curves[4] != null) return _curves[4].LinePen.Color; else return GetDefaultColor(4);
            }
            set
            {
                if (_curves[4] != null)
                {
                    _curves[4].LinePen.Color = value;
                }
            }
        }
        /// <summary>
        /// 曲线6颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue6
        {
            get
            {
                if (_curves[5] != null) return _curves[5].LinePen.Color; else return GetDefaultColor(5);
            }
            set
            {
                if (_curves[5] != null)
                {
                    _curves[5].LinePen.Color = value;
                }
            }
        }

        /// <summary>
        /// 曲线7颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue7
        {
            get
            {
                if (_curves[6] != null) return _curves[6].LinePen.Color; else return GetDefaultColor(6);
            }
            set
            {
                if (_curves[6] != null)
                {
                    _curves[6].LinePen.Color = value;
                }
            }
        }
        /// <summary>
        /// 曲线8颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue8
        {
            get
            {
                if (_curves[7] != null) return _curves[7].LinePen.Color; else return GetDefaultColor(7);
            }
            set
            {
                if (_curves[7] != null)
                {
                    _curves[7].LinePen.Color = value;
                }
            }
        }
        /// <summary>
        /// 曲线9颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue9
        {
            get
            {
                if (_curves[8] != null) return _curves[8].LinePen.Color; else return GetDefaultColor(8);
            }
            set
            {
                if (_curves[8] != null)
                {
                    _curves[8].LinePen.Color = value;
                }
            }
        }

        /// <summary>
        /// 曲线10颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue10
        {
            get
            {
                if (_curves[9] != null) return _curves[9].LinePen.Color; else return GetDefaultColor(9);
            }
            set
            {
                if (_curves[9] != null)
                {
                    _curves[9].LinePen.Color = value;
                }
            }
        }

        /// <summary>
        /// 曲线11颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue11
        {
            get
            {
                if (_curves[10] != null) return _curves[10].LinePen.Color; else return GetDefaultColor(10);
            }
            set
            {
                if (_curves[10] != null)
                {
                    _curves[10].LinePen.Color = value;
                }
            }
        }

        /// <summary>
        /// 曲线12颜色
        /// </summary>
        [Category("Data")]
        [Description("曲线颜色，可修改.")]
        public Color ColorValue12
        {
            get
            {
                if (_curves[11] != null) return _curves[11].LinePen.Color; else return GetDefaultColor(11);
            }
            set
            {
                if (_curves[11] != null)
                {
                    _curves[11].LinePen.Color = value;
                }
            }
        }
        #endregion

        public MultiCurve()
        {
            // InitMethod must run after InitializeComponent because it overrides designer
            // settings: it turns the chart legend on and fixes the bottom axis that the designer
            // left automatic.
            InitializeComponent();
            InitMethod();
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitMethod()
        {
            // Removes every series from the chart; the _curves slots are not changed here.
            this.tChart1.Series.Clear();
            //设置图例
            this.tChart1.Legend.Alignment = LegendAlignments.Right;
            this.tChart1.Legend.Visible = true;
            //设置坐标
            this.tChart1.Axes.Bottom.Automatic = false;
            // Matches the default Accumulate mode, where the bottom axis spans 0 to _num instead
            // of scaling itself.
            this.tChart1.Axes.Bottom.Maximum = _num;
            //设置可视化
            this.chartListBox1.Visible = _isShowChartList;
            this.commander1.Visible = _isShowCommander;
        }

        /// <summary>
        /// A null, empty or whitespace name removes the series from the chart, disposes it and
        /// empties the slot; a later sample for that index creates a fresh one. Any other name
        /// creates the series if needed, without setting its colour here, then sets its title and
        /// makes it visible.
        /// </summary>
        private void SetCurveName(string value, int i)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                if (_curves[i] != null)
                {
                    this.tChart1.Series.Remove(_curves[i]);
                    _curves[i].Dispose();
                    _curves[i] = null;
                }
            }
            else
            {
                if (_curves[i] == null)
                {
                    _curves[i] = new FastLine();
                    _curves[i].ShowInLegend = this._isShowLegend;
                    _curves[i].LinePen.Width = _lineWidth;
                    this.tChart1.Series.Add(_curves[i]);
                }
                _curves[i].Title = value;
                _curves[i].Visible = true;
            }
        }

        /// <summary>
        /// Holds the PointName1 to PointName12 values, with one entry per curve index, the same
        /// length as _curves.
        /// </summary>
        private string[] _pointName = new string[LINENUM];

        /// <summary>
        /// Attached to tChart1 only while IsMove is true, so sender is the chart and e is in chart
        /// coordinates.
        /// </summary>
        private void MultiCurve_MouseMove(object sender, MouseEventArgs e)
        {
            Control ctrl = sender as Control;
            // 未按下左键时，改变鼠标光标形状；
            // 按下左键时，拖动控件位置。
            if (e.Button == MouseButtons.Left)
            {
                switch (_mousePointPosition)
                {
                    case EnumMousePointPosition.MouseDrag:
                        //根据鼠标移动距离调整位置
                        if (this.Left > 930)
                        {
                            this.Left = 929;
                            return;
                        }
                        if (this.Top > 374)
                        {
                            this.Top = 373;
                            return;
                        }
                        // Offsets the control by the pointer's distance from the press point.
                        // Example: pressed at (50,40) with the pointer now at (60,35), Left grows
                        // by 10 and Top shrinks by 5. Because the control moves with the pointer,
                        // later events again report points near the press point.
                        this.Left = this.Left + e.X - _mouseDownPoint.X;
                        this.Top = this.Top + e.Y - _mouseDownPoint.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeNone:
                    default:
                        break;
                }
                // 调整控件尺寸时，应注意其不能小于控件最小允许尺寸。
                if (ctrl.Width < MinWidth) ctrl.Width = MinWidth;
                if (ctrl.Height < MinHeight) ctrl.Height = MinHeight;
            }
            else
            {
                // Without the left button held, only the hover result and the cursor change; the
                // cursor is set on the user control itself.
                _mousePointPosition = MousePointPosition(ctrl.Size, e);
                switch (_mousePointPosition)
                {
                    case EnumMousePointPosition.MouseSizeNone:
                        this.Cursor = Cursors.Arrow;      // 光标
                        break;
                    case EnumMousePointPosition.MouseDrag:
                        this.Cursor = Cursors.SizeAll;      // 光标
                        break;
                }
            }
        }

        private void MultiCurve_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the chart clears the hover result. A move that comes back with the left
            // button already held then does nothing until a move without the left button
            // classifies the point again.
            _mousePointPosition = EnumMousePointPosition.MouseSizeNone;
            this.Cursor = Cursors.Arrow;
        }

        private void MultiCurve_MouseDown(object sender, MouseEventArgs e)
        {
            // Recorded on any button press, not only the left one.
            _mouseDownPoint.X = e.X; _mouseDownPoint.Y = e.Y;
        }

        //判断鼠标位置，该居控件本身的坐标，从左上角开始计算
        //距边缘5个像素以内为无操作，其他均为鼠标左键拖动控件
        private EnumMousePointPosition MousePointPosition(Size size, MouseEventArgs e)
        {
            // Returns MouseDrag only when the point is at least Band pixels inside all four edges.
            // Example: for a 282 by 196 chart, x from 5 to 277 and y from 5 to 191 qualify, so
            // (100,100) is MouseDrag and (3,100) is MouseSizeNone.
            if (e.X >= -Band || e.X <= size.Width ||
                e.Y >= -Band || e.Y <= size.Height)
            {
                if (e.X >= Band)
                {
                    if (e.X <= -Band + size.Width)
                    {
                        if (e.Y >= Band)
                        {
                            if (e.Y <= -Band + size.Height)
                            {
                                return EnumMousePointPosition.MouseDrag;
                            }
                        }
                    }
                }
            }
            return EnumMousePointPosition.MouseSizeNone;
        }

        void tChart1_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        #region TeeChart右键功能
        private void cmsTeeChart_VisibleChanged(object sender, EventArgs e)
        {
            // Runs each time the menu opens or closes. For each pair of items, it enables only the
            // one that would change the current state.
            mnuMove.Enabled = !this._isMove;
            mnuUnMove.Enabled = this._isMove;
            mnuHideLegend.Enabled = this._isShowLegend;
            mnuShowLegend.Enabled = !this._isShowLegend;
            mnuHideSerials.Enabled = this.chartListBox1.Visible;
            mnuShowSerials.Enabled = !this.chartListBox1.Visible;
        }

        private void mnuResetAxes_Click(object sender, EventArgs e)
        {
            // Undoes any zoom and then applies the stored axis ranges again.
            this.Reset();
        }

        private void mnuShowLegend_Click(object sender, EventArgs e)
        {
            // Goes through the property so every existing series updates.
            this.IsShowLegend = true;
        }

        private void mnuHideLegend_Click(object sender, EventArgs e)
        {
            this.IsShowLegend = false;
        }

        private void mnuShowTools_Click(object sender, EventArgs e)
        {
            // mnuShowTools and mnuHideTools start hidden in the designer; their handlers toggle
            // commander1 through IsShowCommander.
            this.IsShowCommander = true;
        }

        private void mnuHideTools_Click(object sender, EventArgs e)
        {
            this.IsShowCommander = false;
        }

        private void mnuShowSerials_Click(object sender, EventArgs e)
        {
            // Uses the property so the field and the list box visibility stay in step.
            this.IsShowChartList = true;
        }

        private void mnuHideSerials_Click(object sender, EventArgs e)
        {
            this.IsShowChartList = false;
        }

        private void mnuMove_Click(object sender, EventArgs e)
        {
            // Goes through IsMove so the drag handlers are actually attached to the chart.
            this.IsMove = true;
        }

        private void mnuUnMove_Click(object sender, EventArgs e)
        {
            this.IsMove = false;
        }

        private void mnuPropertySetting_Click(object sender, EventArgs e)
        {
            // Raises PropertySet only when a handler is subscribed. The menu item starts hidden in
            // the designer.
            if (this.PropertySet != null)
            {
                PropertySet(this,e);
            }
        }

        /// <summary>
        /// Raised with this control as the sender when the property-setting menu item is clicked.
        /// </summary>
        public event EventHandler PropertySet;

        #endregion
        #region "Grid"

        /// <summary>
        /// 是否自动
        /// </summary>
        public bool AxesAuto
        {
            get;set;
        }
        /// <summary>
        /// Bottom axis range written as "min,max", kept so that Reset can apply it again.
        /// </summary>
        string _buttomAxes = string.Empty;
        /// <summary>
        /// 设置底部刻度
        /// </summary>
        public string ButtomAxes
        {
            get
            {
                return _buttomAxes;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _buttomAxes = value;
                    if (_buttomAxes.Split(new char[] { ',' }).Length == 2)
                        this.tChart1.Axes.Bottom.SetMinMax(Convert.ToDouble(_buttomAxes.Split(new char[] { ',' })[0]),
                            Convert.ToDouble(_buttomAxes.Split(new char[] { ',' })[1]));

                }
            }
        }

        /// <summary>
        /// 设置左部刻度
        /// </summary>
        string _leftAxes = string.Empty;
        public string LeftAxes
        {
            get
            {
                return _leftAxes;
            }
            set
            {
                // Same rules as ButtomAxes, applied to the left axis.
                if (!string.IsNullOrEmpty(value))
                {
                    _leftAxes = value;
                    if (_leftAxes.Split(new char[] { ',' }).Length == 2)
                        this.tChart1.Axes.Left.SetMinMax(Convert.ToDouble(_leftAxes.Split(new char[] { ',' })[0]),
                            Convert.ToDouble(_leftAxes.Split(new char[] { ',' })[1]));

                }
            }
        }
        string _rightAxes = string.Empty;
        /// <summary>
        /// 设置右部刻度
        /// </summary>
        public string RightAxes
        {
            get
            {
                return _rightAxes;
            }
            set
            {
                // Same rules as ButtomAxes, applied to the right axis.
                if (!string.IsNullOrEmpty(value))
                {
                    _rightAxes = value;
                    if (_rightAxes.Split(new char[] { ',' }).Length == 2)
                        this.tChart1.Axes.Right.SetMinMax(Convert.ToDouble(_rightAxes.Split(new char[] { ',' })[0]),
                            Convert.ToDouble(_rightAxes.Split(new char[] { ',' })[1]));

                }
            }
        }

        public void Reset()
        {
            // The zoom is undone first, then each axis that has a stored two-part range gets it
            // again. Axes without a stored range stay where Undo left them.
            this.tChart1.Zoom.Undo();
            if (!string.IsNullOrEmpty(_buttomAxes))
            {
                if (_buttomAxes.Split(new char[] { ',' }).Length == 2)
                    this.tChart1.Axes.Bottom.SetMinMax(Convert.ToDouble(_buttomAxes.Split(new char[] { ',' })[0]),
                        Convert.ToDouble(_buttomAxes.Split(new char[] { ',' })[1]));
            }

            if (!string.IsNullOrEmpty(_leftAxes))
            {
                if (_leftAxes.Split(new char[] { ',' }).Length == 2)
                    this.tChart1.Axes.Left.SetMinMax(Convert.ToDouble(_leftAxes.Split(new char[] { ',' })[0]),
                        Convert.ToDouble(_leftAxes.Split(new char[] { ',' })[1]));

            }
            if (!string.IsNullOrEmpty(_rightAxes))
            {
                if (_rightAxes.Split(new char[] { ',' }).Length == 2)
                    this.tChart1.Axes.Right.SetMinMax(Convert.ToDouble(_rightAxes.Split(new char[] { ',' })[0]),
                        Convert.ToDouble(_rightAxes.Split(new char[] { ',' })[1]));

            }
        }

        /// <summary>
        /// 坐标缩放
        /// </summary>
        /// <param name="action"></param>
        public void Tzoom(string action)
        {
            //放大
            if (action == "+")
                this.tChart1.Zoom.ZoomPercent(110);
            //缩小
            if (action == "-")
                this.tChart1.Zoom.ZoomPercent(90);
        }

        public void AxesScroll(string direction)
        {
            // Moves the visible range by 10.0. "Left" and "Right" scroll the bottom axis by −10
            // and +10. "Top" and "Bottom" scroll both vertical axes together, by +10 and −10, so
            // they stay aligned. Any other string, including different letter case, does nothing.
            switch (direction)
            {
                case "Left":
                    this.tChart1.Axes.Bottom.Scroll(-10.0,false);
                    break;
                case "Right":
                    this.tChart1.Axes.Bottom.Scroll(10.0, false);
                    break;
                case "Top":
                    this.tChart1.Axes.Left.Scroll(10.0, false);
                    this.tChart1.Axes.Right.Scroll(10.0, false);
                    break;
                case "Bottom":
                    this.tChart1.Axes.Left.Scroll(-10.0, false);
                    this.tChart1.Axes.Right.Scroll(-10.0, false);
                    break;
            }
        }
        #endregion

    }
}
