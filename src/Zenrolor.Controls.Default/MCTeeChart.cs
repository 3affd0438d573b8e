/*
 * Extends a TeeChart control into a chart of up to twelve fast line series. Values arrive one at a
 * time through the PointValue properties, and the CurveName and ColorValue properties name, color
 * and remove the series. Each series in _curves is created lazily on its first name or value and
 * added to Series, and a blank name disposes it again. SetPointValue trims or widens the visible
 * window according to CurveType and Num, and can stamp each point with the current time. Both
 * constructors run InitializeComponent and then InitMethod, whose settings override the designer
 * defaults. Mouse handlers let the user drag the whole control by its interior and keep it above a
 * minimum size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart;
using System.Windows.Forms;
using System.ComponentModel;
using Steema.TeeChart.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using Zenrolor.Controls.Base;


namespace Zenrolor.Controls.Default
{
    /// <summary>
    /// The numbered property families below all address the same slots 0 to 11 of _curves and
    /// _pointName.
    /// </summary>
    [ToolboxBitmap(typeof(TChart), "Images.TChart.bmp")]
    public class MCTeeChart : TChart
    {

        #region "变量定义"

        /// <summary>
        /// Only read and written through bHaveAction; nothing in this class acts on it.
        /// </summary>
        private bool _bHaveAction = false;

        //默认保持的点数
        private int _num = 180;

        /// <summary>
        /// Sizes both _curves and _pointName; the numbered properties address slots 0 to 11, so
        /// changing this alone adds no properties.
        /// </summary>
        private const int LINENUM = 12;

        /// <summary>
        /// Starts as Accumulate, matching InitMethod's fixed bottom axis of _num points; switching
        /// to Pan through CurveType lets the axis scale itself.
        /// </summary>
        private CurveTypes _curveType = CurveTypes.Accumulate;


        /// <summary>
        /// 鼠标拖动/大小调整鼠标样式
        /// </summary>
        private EnumMousePointPosition _mousePointPosition;

        /// <summary>
        /// 鼠标拖动/大小调整对话框边沿
        /// </summary>
        private const Int32 Band = 5;

        /// <summary>
        /// 控件最小宽度
        /// </summary>
        private const Int32 MinWidth = 50;

        /// <summary>
        /// 控件最小高度
        /// </summary>
        private const Int32 MinHeight = 60;

        /// <summary>
        /// 拖动时控件左边界的最大值
        /// </summary>
        private const Int32 MAX_LEFT = 930;

        /// <summary>
        /// 拖动时控件上边界的最大值
        /// </summary>
        private const Int32 MAX_TOP = 374;

        #endregion

        #region "属性方法"

        public bool bHaveAction
        {
            get { return _bHaveAction; }
            set { _bHaveAction = value; }
        }

        /// <summary>
        /// 绑定数据源的ID信息.
        /// </summary>
        [TypeConverter(typeof(DataSourceConverter))]
        public string MCDataSourceID { get; set; }


        /// <summary>
        /// 曲线的标题.
        /// </summary>
        [Description("曲线的标题，可修改."), Category("Appearance")]
        public string Title
        {
            get { return this.Text; }
            // A null assignment is stored as an empty string.
            set { this.Text = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// 是否显示时间.
        /// </summary>
        [Description("是否显示时间"), Category("Appearance")]
        public bool IsShowTime
        {
            get { return _isShowTime; }
            set
            {
                // Only points added after the change get or lose a time label; existing points
                // keep theirs.
                _isShowTime = value;
            }
        }

        /// <summary>
        /// 显示图例
        /// </summary>
        [Description("显示图例"), Category("Appearance")]
        public bool IsShowLegend
        {
            get { return _isShowLegend; }
            set
            {
                // Applies the flag to the legend and to every series that already exists; series
                // created later read _isShowLegend when they are made, so the setting holds for
                // them too.
                _isShowLegend = value;
                this.Legend.Visible = _isShowLegend;
                foreach (FastLine item in _curves)
                {
                    if (item != null)
                    {
                        item.ShowInLegend = _isShowLegend;
                    }
                }
            }
        }

        /// <summary>
        /// 显示几个点.
        /// </summary>
        [Description("保持的点数"), Category("Appearance")]
        public int Num
        {
            get { return _num; }
            set
            {
                // Clamps to 10..1000 before touching the axis, e.g. 5 becomes 10 and 1500 becomes
                // 1000; the bottom axis maximum follows the clamped value, so SetPointValue's Num
                // += 10 can widen the axis but never past 1000.
                _num = value;
                if (_num < 10)
                {
                    _num = 10;
                }
                if (_num > 1000)
                {
                    _num = 1000;
                }
                Axes.Bottom.Maximum = _num;
            }
        }

        /// <summary>
        /// 曲线的状态.
        /// </summary>
        [Description("曲线状态"), Category("Appearance")]
        public CurveTypes CurveType
        {
            get { return _curveType; }
            set
            {
                _curveType = value;

                //如果是滚动曲线图则，获取当前曲线长度自动修改X轴的长度
                if (_curveType == CurveTypes.Pan)
                {
                    // Pan hands the bottom axis to automatic scaling so it follows the series as
                    // old points drop off.
                    Axes.Bottom.Automatic = true;
                }
                else
                {
                    // Accumulate pins the axis again and restores its maximum to the current point
                    // count window.
                    Axes.Bottom.Automatic = false;
                    Axes.Bottom.Maximum = _num;
                }
            }
        }

        /// <summary>
        /// Together with _mixTime this gates SetPointValue: while it is true and _mixTime is 0,
        /// every incoming value clears all series instead of being plotted.
        /// </summary>
        private bool _isUseMixTime = false;

        /// <summary>
        /// 是否关联密炼时间.
        /// </summary>
        [Description("关联密炼时间"), Category("Behavior")]
        public bool IsUseMixTime
        {
            get { return _isUseMixTime; }
            set { _isUseMixTime = value; }
        }

        /// <summary>
        /// Only compared with zero in this class; any non-zero value lets points through when
        /// IsUseMixTime is on.
        /// </summary>
        private int _mixTime = 0;

        /// <summary>
        /// 密炼时间.
        /// </summary>
        [Description("密炼时间"), Category("Data")]
        public int MixTime
        {
            get { return _mixTime; }
            set { _mixTime = value; }
        }

        /// <summary>
        /// 曲线名称.
        /// </summary>
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName1
        {
            // Each CurveNameN reads slot N-1 and returns an empty string for an absent series; the
            // setter goes through SetCurveName, so a blank name removes that series and its
            // points.
            get { return _curves[0] == null ? string.Empty : _curves[0].Title; }
            set
            {
                SetCurveName(value, 0);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName2
        {
            get { return _curves[1] == null ? string.Empty : _curves[1].Title; }
            set
            {
                SetCurveName(value, 1);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName3
        {
            get { return _curves[2] == null ? string.Empty : _curves[2].Title; }
            set
            {
                SetCurveName(value, 2);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName4
        {
            get { return _curves[3] == null ? string.Empty : _curves[3].Title; }
            set
            {
                SetCurveName(value, 3);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName5
        {
            get { return _curves[4] == null ? string.Empty : _curves[4].Title; }
            set
            {
                SetCurveName(value, 4);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName6
        {
            get { return _curves[5] == null ? string.Empty : _curves[5].Title; }
            set
            {
                SetCurveName(value, 5);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName7
        {
            get { return _curves[6] == null ? string.Empty : _curves[6].Title; }
            set
            {
                SetCurveName(value, 6);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName8
        {
            get { return _curves[7] == null ? string.Empty : _curves[7].Title; }
            set
            {
                SetCurveName(value, 7);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName9
        {
            get { return _curves[8] == null ? string.Empty : _curves[8].Title; }
            set
            {
                SetCurveName(value, 8);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName10
        {
            get { return _curves[9] == null ? string.Empty : _curves[9].Title; }
            set
            {
                SetCurveName(value, 9);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName11
        {
            get { return _curves[10] == null ? string.Empty : _curves[10].Title; }
            set
            {
                SetCurveName(value, 10);
            }
        }
        [Category("Data"), Description("曲线的名称，可修改.")]
        public string CurveName12
        {
            get { return _curves[11] == null ? string.Empty : _curves[11].Title; }
            set
            {
                SetCurveName(value, 11);
            }
        }

        /// <summary>
        /// 密炼时间曲线的名称
        /// </summary>
        private string _mixTimeName = string.Empty;

        /// <summary>
        /// Stored only; no code in this class reads it.
        /// </summary>
        public string MixTimeName
        {
            get { return _mixTimeName; }
            set { _mixTimeName = value; }
        }


        /// <summary>
        /// Holds the PointName1..12 strings by slot; nothing in this class reads them, so they
        /// neither label nor affect the series.
        /// </summary>
        private String[] _pointName = new string[LINENUM];



        /// <summary>
        /// 当前点的名称.
        /// </summary>
        public string PointName1
        {
            get { return _pointName[0]; }
            set { _pointName[0] = value; }
        }
        public string PointName2
        {
            get { return _pointName[1]; }
            set { _pointName[1] = value; }
        }
        public string PointName3
        {
            get { return _pointName[2]; }
            set { _pointName[2] = value; }
        }
        public string PointName4
        {
            get { return _pointName[3]; }
            set { _pointName[3] = value; }
        }
        public string PointName5
        {
            get { return _pointName[4]; }
            set { _pointName[4] = value; }
        }
        public string PointName6
        {
            get { return _pointName[5]; }
            set { _pointName[5] = value; }
        }
        public string PointName7
        {
            get { return _pointName[6]; }
            set { _pointName[6] = value; }
        }
        public string PointName8
        {
            get { return _pointName[7]; }
            set { _pointName[7] = value; }
        }
        public string PointName9
        {
            get { return _pointName[8]; }
            set { _pointName[8] = value; }
        }
        public string PointName10
        {
            get { return _pointName[9]; }
            set { _pointName[9] = value; }
        }
        public string PointName11
        {
            get { return _pointName[10]; }
            set { _pointName[10] = value; }
        }
        public string PointName12
        {
            get { return _pointName[11]; }
            set { _pointName[11] = value; }
        }

        /// <summary>
        /// Appends one value to series i. Pan drops the oldest point once the series holds _num
        /// points, so the line slides at constant length. Accumulate first widens the window
        /// through Num by 10, and only drops the oldest point once Num is pinned at 1000.
        /// </summary>
        private void SetPointValue(double value, int i)
        {
            // While mix-time linking is on and MixTime is still 0, the value is discarded and
            // every series is emptied, so plotting restarts from empty once MixTime becomes
            // non-zero.
            if (_isUseMixTime && _mixTime == 0)
            {
                Clear();
            }
            else
            {
                if (_curves[i] == null)
                {
                    // Created here with the current legend flag and its slot's default color,
                    // which SetCurveName does not assign; the ColorValue setters only take effect
                    // once this or SetCurveName has made the series.
                    _curves[i] = new FastLine();
                    _curves[i].ShowInLegend = _isShowLegend;
                    _curves[i].Color = GetDefaultColor(i);
                    this.Series.Add(_curves[i]);
                }
                //滚动曲线先删除最左边的值后添加
                if (_curveType == CurveTypes.Pan)
                {
                    if (_curves[i].Count >= _num)
                    {
                        // Removes the single oldest point before the add, so the count stays at
                        // _num; e.g. with _num 180 and 180 points the series goes 180 to 179 and
                        // back to 180.
                        _curves[i].Delete(0, 1, true);
                    }
                }
                else   //累加式曲线，增加保持的点数
                {
                    if (_curves[i].Count >= _num)
                    {
                        // Example: _num 180 and 180 points: Num becomes 190, the next check fails
                        // and the point is appended as the 181st. At _num 1000 the setter clamps
                        // 1010 back to 1000, so the check below still holds.
                        Num += 10;
                    }
                    //已到最多点数时删除最左边的值
                    if (_curves[i].Count >= _num)
                    {
                        // Reached only when Num could not grow past 1000, turning the accumulating
                        // curve into a 1000-point sliding window.
                        _curves[i].Delete(0, 1, true);
                    }

                }

                if (_isShowTime)
                {
                    // Each point gets a label of the moment it arrives, formatted with
                    // _timeFormat, e.g. 14:05:09.
                    _curves[i].Add(value, String.Format(_timeFormat, DateTime.Now));
                }
                else
                {
                    _curves[i].Add(value);
                }
            }
        }


        /// <summary>
        /// 当前点的值(也是曲线中的值).
        /// </summary>
        public double PointValue1
        {
            // Write-only: each PointValueN feeds slot N-1 through SetPointValue; the value lives
            // only in the series, so there is no getter.
            set { SetPointValue(value, 0); }
        }
        public double PointValue2
        {
            set { SetPointValue(value, 1); }
        }
        public double PointValue3
        {
            set { SetPointValue(value, 2); }
        }
        public double PointValue4
        {
            set { SetPointValue(value, 3); }
        }
        public double PointValue5
        {
            set { SetPointValue(value, 4); }
        }
        public double PointValue6
        {
            set { SetPointValue(value, 5); }
        }
        public double PointValue7
        {
            set { SetPointValue(value, 6); }
        }
        public double PointValue8
        {
            set { SetPointValue(value, 7); }
        }
        public double PointValue9
        {
            set { SetPointValue(value, 8); }
        }
        public double PointValue10
        {
            set { SetPointValue(value, 9); }
        }
        public double PointValue11
        {
            set { SetPointValue(value, 10); }
        }
        public double PointValue12
        {
            set { SetPointValue(value, 11); }
        }


        /// <summary>
        /// 曲线的颜色.
        /// </summary>
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue1
        {
            // Reads the live line color, or the slot's default when no series exists; a color set
            // before the series exists is ignored and is not kept for a series created later.
            get { return _curves[0] != null ? _curves[0].LinePen.Color : GetDefaultColor(0); }
            set
            {
                if (_curves[0] != null)
                {
                    _curves[0].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue2
        {
            get { return _curves[1] != null ? _curves[1].LinePen.Color : GetDefaultColor(1); }
            set
            {
                if (_curves[1] != null)
                {
                    _curves[1].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue3
        {
            get { return _curves[2] != null ? _curves[2].LinePen.Color : GetDefaultColor(2); }
            set
            {
                if (_curves[2] != null)
                {
                    _curves[2].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue4
        {
            get { return _curves[3] != null ? _curves[3].LinePen.Color : GetDefaultColor(3); }
            set
            {
                if (_curves[3] != null)
                {
                    _curves[3].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue5
        {
            get { return _curves[4] != null ? _curves[4].LinePen.Color : GetDefaultColor(4); }
            set
            {
                if (_curves[4] != null)
                {
                    _curves[4].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue6
        {
            get { return _curves[5] != null ? _curves[5].LinePen.Color : GetDefaultColor(5); }
            set
            {
                if (_curves[5] != null)
                {
                    _curves[5].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue7
        {
            get { return _curves[6] != null ? _curves[6].LinePen.Color : GetDefaultColor(6); }
            set
            {
                if (_curves[6] != null)
                {
                    _curves[6].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue8
        {
            get { return _curves[7] != null ? _curves[7].LinePen.Color : GetDefaultColor(7); }
            set
            {
                if (_curves[7] != null)
                {
                    _curves[7].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue9
        {
            get { return _curves[8] != null ? _curves[8].LinePen.Color : GetDefaultColor(8); }
            set
            {
                if (_curves[8] != null)
                {
                    _curves[8].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue10
        {
            get { return _curves[9] != null ? _curves[9].LinePen.Color : GetDefaultColor(9); }
            set
            {
                if (_curves[9] != null)
                {
                    _curves[9].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue11
        {
            get { return _curves[10] != null ? _curves[10].LinePen.Color : GetDefaultColor(10); }
            set
            {
                if (_curves[10] != null)
                {
                    _curves[10].LinePen.Color = value;
                }
            }
        }
        [Category("Data"), Description("曲线颜色，可修改.")]
        public Color ColorValue12
        {
            get { return _curves[11] != null ? _curves[11].LinePen.Color : GetDefaultColor(11); }
            set
            {
                if (_curves[11] != null)
                {
                    _curves[11].LinePen.Color = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// One slot per line; a null entry means that series does not exist. SetCurveName or
        /// SetPointValue fill a slot, a blank name through SetCurveName empties it, and a filled
        /// slot's series is also added to Series.
        /// </summary>
        private FastLine[] _curves = new FastLine[LINENUM];

        #region "曲线绘制"

        /// <summary>
        /// 曲线状态
        /// </summary>
        public enum CurveTypes
        {
            /// <summary>
            /// The window grows by 10 points each time a series fills it, up to 1000, then slides.
            /// </summary>
            Accumulate,
            /// <summary>
            /// A fixed window of Num points that slides left as new values arrive.
            /// </summary>
            Pan
        }

        /// <summary>
        /// 曲线显示属性
        /// </summary>
        private bool _isShowTime = false;


        /// <summary>
        /// Starts true even though InitMethod leaves the legend hidden; new series take this flag
        /// as ShowInLegend.
        /// </summary>
        private bool _isShowLegend = true;


        /// <summary>
        /// 鼠标的位置
        /// </summary>
        private enum EnumMousePointPosition
        {
            /// <summary>
            /// Returned for points within Band pixels of an edge or outside the control; a
            /// left-button move then does nothing.
            /// </summary>
            MouseSizeNone = 0,
            /// <summary>
            /// Returned for points at least Band pixels inside every edge; left-button moves then
            /// move the whole control.
            /// </summary>
            MouseDrag = 9
        }


        /// <summary>
        /// 时间格式
        /// </summary>
        private string _timeFormat = "{0:HH:mm:ss}";

        /// <summary>
        /// InitMethod must run after InitializeComponent, since it overrides that method's axis,
        /// header and legend settings and attaches the mouse handlers.
        /// </summary>
        public MCTeeChart()
        {
            InitializeComponent();
            InitMethod();


        }

        /// <summary>
        /// Registers with the container first, then runs the same initialization as the
        /// parameterless constructor.
        /// </summary>
        public MCTeeChart(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            InitMethod();

        }




        /// <summary>
        /// Resets the chart to an empty 2D line chart: it removes all series, fixes the bottom axis
        /// maximum at _num and lets the other axes scale themselves. It is public, and each call
        /// attaches another set of mouse handlers, so repeated calls make each mouse event run the
        /// handlers once per call.
        /// </summary>
        public void InitMethod()
        {
            Series.Clear();
            this.Legend.Alignment = LegendAlignments.Right;
            this.Legend.Visible = true;
            this.Axes.Bottom.Automatic = false;
            this.Axes.Bottom.Maximum = _num;
            this.Aspect.ElevationFloat = 345;
            this.Aspect.RotationFloat = 345;
            this.Aspect.View3D = false;
            this.Axes.Bottom.Grid.ZPosition = 0;
            this.Axes.Depth.Automatic = true;
            this.Axes.Depth.Grid.ZPosition = 0;
            this.Axes.DepthTop.Automatic = true;
            this.Axes.DepthTop.Grid.ZPosition = 0;
            this.Axes.Left.Automatic = true;
            this.Axes.Left.Grid.ZPosition = 0;
            this.Axes.Right.Automatic = true;
            this.Axes.Right.Grid.ZPosition = 0;
            this.Axes.Top.Automatic = true;
            this.Axes.Top.Grid.ZPosition = 0;
            this.Cursor = Cursors.Default;
            // Replaces the designer's "TeeChart" header with one empty line.
            this.Header.Lines = new string[] { "" };
            this.Legend.Shadow.Visible = true;
            this.Legend.Title.Font.Bold = true;
            this.Legend.Title.Pen.Visible = false;
            // This overrides the earlier Visible = true, so the legend starts hidden; setting
            // IsShowLegend makes it visible again.
            this.Legend.Visible = false;
            // Places the control at (100, 0) in its parent every time this runs.
            this.Location = new System.Drawing.Point(100, 0);
            this.Walls.Back.AutoHide = false;
            this.Walls.Bottom.AutoHide = false;
            this.Walls.Left.AutoHide = false;
            this.Walls.Right.AutoHide = false;
            this.Walls.Right.Visible = true;
            this.MouseDown += new MouseEventHandler(MCTeeChart_MouseDown);
            this.MouseLeave += new EventHandler(MCTeeChart_MouseLeave);
            this.MouseMove += new MouseEventHandler(MCTeeChart_MouseMove);
        }


        /// <summary>
        /// A null, empty or whitespace name removes series i from the chart, disposes it and frees
        /// the slot, losing its points; any other name creates the series if needed, retitles it
        /// and makes it visible.
        /// </summary>
        private void SetCurveName(String value, int i)
        {
            if (String.IsNullOrWhiteSpace(value))
            {
                if (_curves[i] != null)
                {
                    Series.Remove(_curves[i]);
                    _curves[i].Dispose();
                    _curves[i] = null;
                }
            }
            else
            {
                if (_curves[i] == null)
                {
                    _curves[i] = new FastLine();
                    _curves[i].ShowInLegend = _isShowLegend;
                    Series.Add(_curves[i]);

                }
                _curves[i].Title = value;
                _curves[i].Visible = true;
            }
        }

        /// <summary>
        /// 当鼠标放在控件上的时候判断要执行的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MCTeeChart_MouseMove(object sender, MouseEventArgs e)
        {
            // sender is this chart itself, since only its own events are subscribed.
            Control ctrl = sender as Control;

            // With the left button held, the mode chosen while hovering decides what happens; it
            // is not recomputed during the drag, so leaving the interior mid-drag keeps dragging.
            if (e.Button == MouseButtons.Left)
            {
                switch (_mousePointPosition)
                {
                    case EnumMousePointPosition.MouseSizeNone:
                        break;
                    case EnumMousePointPosition.MouseDrag://鼠标可以拖动整个控件
                        // Past MAX_LEFT or MAX_TOP the control is set one pixel inside the limit
                        // and this event's movement is skipped; negative Left or Top values are
                        // not limited here.
                        if (this.Left > MAX_LEFT)
                        {
                            this.Left = MAX_LEFT - 1;
                            return;
                        }
                        if (this.Top > MAX_TOP)
                        {
                            this.Top = MAX_TOP - 1;
                            return;
                        }
                        // e is relative to the control, which moves with the mouse, so e minus the
                        // press point is the distance moved; e.g. a press at (20,10) and a move to
                        // (35,12) shift the control 15 right and 2 down.
                        this.Left = this.Left + e.X - _mouseDownPoint.X;
                        this.Top = this.Top + e.Y - _mouseDownPoint.Y;
                        break;
                    default:
                        break;
                }
                // Keeps the control at least 50 by 60 pixels after any move.
                if (ctrl.Width < MinWidth)
                    ctrl.Width = MinWidth;

                if (ctrl.Height < MinHeight)
                    ctrl.Height = MinHeight;
            }
            else
            {
                //设置鼠标样式
                _mousePointPosition = MousePointPosition(ctrl.Size, e);

                // On hover the cursor shows the mode: four-way arrows over the interior, a plain
                // arrow in the edge band.
                switch (_mousePointPosition)
                {
                    case EnumMousePointPosition.MouseSizeNone:
                        this.Cursor = Cursors.Arrow;
                        break;
                    case EnumMousePointPosition.MouseDrag:
                        this.Cursor = Cursors.SizeAll;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 当鼠标离开的时候光标设置为Arrow状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MCTeeChart_MouseLeave(object sender, EventArgs e)
        {
            // Resetting the mode means that if the mouse re-enters with the button held, nothing
            // is dragged until it hovers without a button.
            _mousePointPosition = EnumMousePointPosition.MouseSizeNone;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 记录鼠标的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MCTeeChart_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the press point for every button, in control coordinates; MouseMove measures
            // each drag step from it.
            _mouseDownPoint.X = e.X;
            _mouseDownPoint.Y = e.Y;
        }

        /// <summary>
        /// 当发生 MouseMove 事件时决定鼠标的样式
        /// </summary>
        /// <param name="size">控件的大小属性</param>
        /// <param name="e">动作</param>
        /// <returns></returns>
        private EnumMousePointPosition MousePointPosition(Size size, MouseEventArgs e)
        {
            if (e.X >= -Band | e.X <= size.Width | e.Y >= -Band | e.Y <= size.Height)
            {
                // The nested checks decide the result: MouseDrag when X is in [Band, Width - Band]
                // and Y in [Band, Height - Band], otherwise MouseSizeNone; e.g. for a 200 by 100
                // control, (5, 5) and (195, 95) drag while (4, 50) does not.
                if (e.X >= Band)
                {
                    if (e.X <= (-Band + size.Width))
                    {
                        if (e.Y >= Band)
                        {
                            if (e.Y <= (-Band + size.Height))
                            {
                                return EnumMousePointPosition.MouseDrag;
                            }
                            return EnumMousePointPosition.MouseSizeNone;
                        }
                    }
                }
            }
            else
            {
                return EnumMousePointPosition.MouseSizeNone;
            }
            return EnumMousePointPosition.MouseSizeNone;
        }


        /// <summary>
        /// 鼠标按下的位置
        /// </summary>
        private Point _mouseDownPoint;

        #endregion


        #region "属性"

        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            // Empties the points of every existing series but keeps the series, titles and colors,
            // so names set through CurveName survive; SetPointValue calls this while the mix time
            // is 0.
            for (int i = 0; i < _curves.Length; i++)
            {
                if (_curves[i] != null)
                    _curves[i].Clear();
            }
        }

        private Color GetDefaultColor(int i)
        {
            // Slots 0 to 11 each map to their table entry, e.g. slot 3 gets blue; any index of 12
            // or more returns red.
            Color[] colors = new Color[] {Color.Red,Color.Green,Color.Purple,Color.Blue,Color.Black,Color.FromArgb(123, 104, 238),
Color.FromArgb(205, 92, 92),Color.FromArgb(219, 112, 147),Color.FromArgb(95, 158, 160),Color.FromArgb(221, 160, 221),Color.FromArgb(144, 238, 144),Color.FromArgb(255, 0, 255),Color.FromArgb(72, 209, 204)};
            if (i >= colors.Length - 1)
            {
                return Color.Red;
            }
            else
                return colors[i];
        }
        #endregion

        #region "组件设计器生成的代码"

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is never assigned in this class, so only the base TChart disposal does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults; InitMethod runs right after this and overrides the bottom axis
        /// scaling and the header text.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Aspect.ElevationFloat = 345;
            this.Aspect.RotationFloat = 345;
            this.Axes.Bottom.Automatic = true;
            this.Axes.Bottom.Grid.ZPosition = 0;
            this.Axes.Depth.Automatic = true;
            this.Axes.Depth.Grid.ZPosition = 0;
            this.Axes.DepthTop.Automatic = true;
            this.Axes.DepthTop.Grid.ZPosition = 0;
            this.Axes.Left.Automatic = true;
            this.Axes.Left.Grid.ZPosition = 0;
            this.Axes.Right.Automatic = true;
            this.Axes.Right.Grid.ZPosition = 0;
            this.Axes.Top.Automatic = true;
            this.Axes.Top.Grid.ZPosition = 0;
            this.Header.Lines = new string[] { "TeeChart" };
            this.Legend.Shadow.Visible = true;
            this.Legend.Title.Font.Bold = true;
            this.Legend.Title.Pen.Visible = false;
            this.Walls.Back.AutoHide = false;
            this.Walls.Bottom.AutoHide = false;
            this.Walls.Left.AutoHide = false;
            this.Walls.Right.AutoHide = false;
            this.ResumeLayout(false);
        }

        #endregion

    }
}
