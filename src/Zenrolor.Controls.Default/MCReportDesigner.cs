/*
 * Wraps the FastReport standard designer control so it carries the same key, visibility,
 * permission, validation and database settings as the framework's other controls. Unlike the
 * report wrapper, MCValue here is a plain stored value with no link to any data source, and MCRoot
 * always reads as null. Construction builds a components container, and Dispose releases it before
 * disposing the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default
{
    /// <summary>
    /// 报表编辑器
    /// </summary>
    [ToolboxBitmap(typeof(FastReport.Design.StandardDesigner.DesignerControl))]
    public class MCReportDesigner : FastReport.Design.StandardDesigner.DesignerControl, IPurviewControl, IBaseControl
    {
        private System.ComponentModel.IContainer components = null;

        #region 构造函数

        public MCReportDesigner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers this designer with the given container before initialization so the container
        /// disposes it along with its other components; passing null throws at the Add call.
        /// </summary>
        public MCReportDesigner(System.ComponentModel.IContainer container)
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
        /// 值
        /// </summary>
        public object MCValue
        {
            // Only stores the object; nothing in this class passes it to the designer or to a
            // report.
            get;
            set;
        }

        /// <summary>
        /// 根节点
        /// </summary>
        public IBaseControl MCRoot
        {
            // Always null, and assignments are discarded.
            get { return null; }
            set { }
        }
        /// <summary>
        /// 数据连接ID
        /// </summary>
        [TypeConverter(typeof(DataSourceConverter))]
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
        public bool IsDbControl
        { get; set; }

        /// <summary>
        /// 初始化sql
        /// </summary>
        public string InitDataSource
        { get; set; }

        /// <summary>
        /// 执行SQL
        /// </summary>
        public string ActionDataSource
        { get; set; }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        public object BindDataSource
        { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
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
        /// Validation defaults to on; MCVisible, MCEnabled and MCPurview default to false.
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
            // The container is disposed only on explicit disposal and only if InitializeComponent
            // has created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called by both constructors; creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
