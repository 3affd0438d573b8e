/*
 * Wraps the WinForms progress bar as an IBaseControl. MCValue reads and writes the bar's Value,
 * converting any input through its text form. MCVisible and MCEnabled store the requested flag but
 * force the control visible and enabled while it is sited in design mode. The data-source and
 * database properties only hold values; nothing in this class reads them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenrolor.Controls.Base;
using System;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(ProgressBar))]
    public class MCProgressBar : ProgressBar, IBaseControl
    {
        #region 组件

        private IContainer components = null;

        public MCProgressBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the control to the container lets the container dispose it together with its
        /// other components.
        /// </summary>
        public MCProgressBar(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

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
            components = new Container();
        }

        #endregion

        #region 属性

        public string MCKey { get; set; }

        /// <summary>
        /// The input is turned into text, then into an integer. For example, "42" or 42 sets Value
        /// to 42, and null sets it to 0. Non-numeric text makes Convert.ToInt32 throw a
        /// FormatException. A number outside Minimum..Maximum makes ProgressBar.Value throw an
        /// ArgumentOutOfRangeException.
        /// </summary>
        public object MCValue { get { return Value; } set { Value = value == null ? 0 : Convert.ToInt32(value.ToString()); } }

        public IBaseControl MCRoot { get; set; }

        [TypeConverter(typeof(DataSourceConverter))]
        [Description("数据连接")]
        [Category("Data")]
        public string MCDataSourceID { get; set; }

        public MCDataSource MCDataSource { get; set; }

        #endregion

        #region 数据库

        [Description("是否为数据库控件")]
        [Category("Data")]
        public bool IsDbControl { get; set; }

        [Description("初始化SQL")]
        [Category("Data")]
        public string InitDataSource { get; set; }

        [Description("执行SQL")]
        [Category("Data")]
        public string ActionDataSource { get; set; }

        [Description("绑定数据源")]
        [Category("Data")]
        public object BindDataSource { get; set; }

        [Description("操作类型")]
        [Category("Data")]
        public DbOptionTypes DbOptionType { get; set; }

        #endregion

        #region 外观
        private bool _mcVisible = true;
        [Description("是否可见")]
        [Category("Behavior")]
        public bool MCVisible
        {
            get { return _mcVisible; }
            set
            {
                _mcVisible = value;
                // In a designer the control stays visible whatever was requested. The requested
                // flag is still stored, so the getter returns it rather than the actual Visible
                // state.
                if (Site != null && Site.DesignMode) Visible = true;
                else Visible = _mcVisible;
            }
        }

        private bool _mcEnabled = true;
        [Description("是否可用")]
        [Category("Behavior")]
        public bool MCEnabled
        {
            get { return _mcEnabled; }
            set
            {
                _mcEnabled = value;
                // As with MCVisible, design mode forces Enabled on while _mcEnabled keeps the
                // requested value.
                if (Site != null && Site.DesignMode) Enabled = true;
                else Enabled = _mcEnabled;
            }
        }

        #endregion

        #region 校验

        /// <summary>
        /// Starts true and is only changed through the setter; nothing in this class sets it.
        /// </summary>
        private bool _isValid = true;
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }
        #endregion

    }
}
