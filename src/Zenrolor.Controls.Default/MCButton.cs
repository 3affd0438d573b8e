/*
 * Wraps a standard WinForms button so it can take part in the control framework through
 * IBaseControl and IPurviewControl. Its caption is exposed as a generic value, and it carries
 * lists of design actions for click and key-down. The data-binding settings are stored here and
 * nothing more is done with them. Visibility and enablement go through MCVisible and MCEnabled,
 * which remember the requested state but keep the button shown and usable while a designer hosts
 * it. A private component container is created at construction and released in Dispose.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Zenrolor.Controls.Base;
using System.Drawing.Design;
using System.Drawing;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(Button))]
    public class MCButton : Button, IPurviewControl, IBaseControl
    {
        /// <summary>
        /// Both action lists start empty rather than null, so callers can add to them straight
        /// away; the setters accept any list, null included.
        /// </summary>
        private List<DesignAction> _clickActionList = new List<DesignAction>();
        private List<DesignAction> _keyDownActionList = new List<DesignAction>();
        private bool _mcVisible = true;
        private bool _mcEnabled = true;
        private bool _isValid = true;
        /// <summary>
        /// Holds the child components created in InitializeComponent; it is disposed together with
        /// the button in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MCButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button is added to the given container before initialisation, so disposing that
        /// container also disposes the button; a null container throws NullReferenceException at
        /// this call.
        /// </summary>
        public MCButton(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// 单击事件列表
        /// </summary>
        public List<DesignAction> ClickActionList
        {
            get { return _clickActionList; }
            set { _clickActionList = value; }
        }
        /// <summary>
        /// 键盘事件列表
        /// </summary>
        public List<DesignAction> KeyDownActionList
        {
            get { return _keyDownActionList; }
            set { _keyDownActionList = value; }
        }

        #region IBaseControl 成员
        /// <summary>
        /// 键
        /// </summary>
        public string MCKey { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public object MCValue
        {
            // The value is the caption text; the setter turns null into an empty string and any
            // other object into its ToString() result, e.g. 42 becomes "42".
            get { return this.Text; }
            set { this.Text = value == null ? "" : value.ToString(); }
        }

        /// <summary>
        /// No parent control is reported: the getter always returns null and the setter discards
        /// what it is given.
        /// </summary>
        public IBaseControl MCRoot
        {
            get { return null; }
            set { }
        }

        #region 数据属性
        /// <summary>
        /// 数据连接
        /// </summary>
        [TypeConverter(typeof(DataSourceConverter))]
        [Description("数据连接")]
        [Category("Data")]
        public string MCDataSourceID { get; set; }
        /// <summary>
        /// 数据连接
        /// </summary>
        public MCDataSource MCDataSource { get; set; }
        /// <summary>
        /// 是否数据库控件
        /// </summary>
        [Description("是否为数据库控件")]
        [Category("Data")]
        public bool IsDbControl { get; set; }
        /// <summary>
        /// 初始化SQL
        /// </summary>
        [Description("初始化SQL")]
        [Category("Data")]
        public string InitDataSource { get; set; }
        /// <summary>
        /// 执行SQL
        /// </summary>
        [Description("执行SQL")]
        [Category("Data")]
        public string ActionDataSource { get; set; }
        /// <summary>
        /// 绑定的数据源
        /// </summary>
        [Description("绑定数据源")]
        [Category("Data")]
        public object BindDataSource { get; set; }
        /// <summary>
        /// 操作类型 
        /// </summary>
        [Description("操作类型")]
        [Category("Data")]
        public DbOptionTypes DbOptionType { get; set; }
        #endregion

        #region 外观

        /// <summary>
        /// 是否能见
        /// </summary>
        [Description("是否可见")]
        [Category("Behavior")]
        public bool MCVisible
        {
            get { return _mcVisible; }
            set
            {
               // The requested state is stored even in design mode, so the getter keeps reporting
               // it while the visible state differs.
               _mcVisible = value;
                // Site is non-null with DesignMode true only while a designer hosts the control;
                // there it is forced visible so it can still be selected and edited, and otherwise
                // the stored value is applied.
                if (this.Site != null && this.Site.DesignMode)
                {
                    this.Visible = true;
                }
                else
                {
                    this.Visible = _mcVisible;
                }
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        [Description("是否可用")]
        [Category("Behavior")]
        public bool MCEnabled
        {
            get { return _mcEnabled; }
            set
            {
                // Follows the same pattern as MCVisible: in a designer the button stays enabled,
                // and at run time Enabled follows the stored value.
                _mcEnabled = value;
                if (this.Site != null && this.Site.DesignMode)
                {
                    this.Enabled = true;
                }
                else
                {
                    this.Enabled = _mcEnabled;
                }
            }
        }
        /// <summary>
        /// 是否收权限控制
        /// </summary>
        [Description("是否控制权限")]
        [Category("Behavior")]
        public bool MCPurview { get; set; }
        #endregion

        /// <summary>
        /// 验证是否有效
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                _isValid = value;
            }
        }

        #endregion

        /// <summary>
        /// Owned components are disposed only on an explicit dispose and not on the finaliser path;
        /// the base call then releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
