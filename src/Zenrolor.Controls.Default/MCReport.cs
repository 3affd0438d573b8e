/*
 * Wraps a FastReport report as a control of this framework, so it carries the key, visibility,
 * permission, validation and database settings described by IPurviewControl and IBaseControl. Data
 * reaches the report through MCValue, which registers a DataTable under the name in SourceName and
 * reads it back by that same name, so SourceName must be set before a value is assigned. Most
 * other properties only hold their values.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default
{
    /// <summary>
    /// 报表
    /// </summary>
    [ToolboxBitmap(typeof(System.Diagnostics.PerformanceCounter))]
    public class MCReport : FastReport.Report, IPurviewControl, IBaseControl
    {
        private System.ComponentModel.IContainer components = null;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public MCReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds this report to the given container before initializing, so the container can
        /// dispose it; a null container throws at the Add call.
        /// </summary>
        public MCReport(IContainer container)
            : base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 控件Key
        /// </summary>
        public string MCKey
        {
            get;
            set;
        }

        /// <summary>
        /// Backing field for FilePath; the setter only stores the path, and nothing in this class
        /// loads the report from it.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// 报表文件路径
        /// </summary>
        [DefaultValue(""), Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("报表路径"), System.ComponentModel.Category("Data")]
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// 数据源属性
        /// </summary>
        public IBaseControl MCRoot
        {
            // Always returns null, and the setter discards its value, so this report never exposes
            // a root control.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Starts empty rather than null; MCValue registers and looks up data under whatever name
        /// this holds at the time of the call.
        /// </summary>
        private string _sourceName = string.Empty;

        [Description("数据源名称"), Category("Data")]
        /// <summary>
        /// 数据源名称
        /// </summary>
        public string SourceName
        {
            get { return _sourceName; }
            set { _sourceName = value; }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public object MCValue
        {
            // Looks the source up by the current SourceName, so renaming SourceName after
            // assignment makes the getter search under the new name, not the one the table was
            // registered with.
            get { return this.GetDataSource(SourceName); }
            set
            {
                // Null is replaced by an empty DataTable, so a source is still registered; a
                // non-null value that is not a DataTable makes the cast throw
                // InvalidCastException. Example: with SourceName "Orders", assigning a table
                // registers it as "Orders", and reading MCValue returns the source found under
                // that name.
                RegisterData(value == null ? new DataTable() : (DataTable)value, this.SourceName);
            }
        }
        /// <summary>
        /// 数据连接ID
        /// </summary>
        [TypeConverter(typeof(DataSourceConverter))]
        [Description("数据连接"), Category("Data")]
        public string MCDataSourceID
        {
            get;
            set;
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public MCDataSource MCDataSource
        {
            get;
            set;
        }

        /// <summary>
        /// 是否属于数据库控件
        /// </summary>
        [Description("是否为数据库控件"), Category("Data")]
        public bool IsDbControl
        { get; set; }

        /// <summary>
        /// 初始化sql
        /// </summary>
        [Description("初始化SQL"), Category("Data")]
        public string InitDataSource
        { get; set; }

        /// <summary>
        /// 执行SQL
        /// </summary>
        [Description("执行SQL"), Category("Data")]
        public string ActionDataSource
        { get; set; }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        [Description("绑定数据源"), Category("Data")]
        public object BindDataSource
        { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        [Description("操作类型"), Category("Data")]
        public DbOptionTypes DbOptionType
        { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool MCVisible
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool MCEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// 是否有权限
        /// </summary>
        public bool MCPurview
        {
            get;
            set;
        }

        /// <summary>
        /// Validation defaults to on, while the auto-implemented bool flags start false.
        /// </summary>
        private bool _isValid = true;
        /// <summary>
        /// 是否开启数据验证
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal; the base report is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
