/*
 * Extends the WinForms check box to the same framework contract as the other MC controls. The
 * checked state is exposed both as IsChecked and as a generic MCValue that accepts booleans,
 * boolean text or integers. The control carries action lists for click and checked-changed and
 * stores data-binding settings without acting on them. Visibility and enablement go through
 * MCVisible and MCEnabled, which keep the control shown and usable in a designer. A private
 * component container created at construction is disposed with the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel;
using Zenrolor.Controls.Base;
using System.Drawing.Design;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(CheckBox))]
    public class MCCheckBox : CheckBox, IBaseControl
    {
        /// <summary>
        /// Both action lists start empty rather than null; the setters replace them wholesale and
        /// accept null.
        /// </summary>
        private List<DesignAction> _clickActionList = new List<DesignAction>();
        private List<DesignAction> _checkedChangedActionList = new List<DesignAction>();
        private bool _mcVisible = true;
        private bool _mcEnabled = true;
        private bool _isValid = true;
        private bool _isChecked;
        /// <summary>
        /// Owns the components created in InitializeComponent and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MCCheckBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="container"></param>
        public MCCheckBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Painting is left entirely to the base check box.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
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
        /// 选择变化事件列表
        /// </summary>
        public List<DesignAction> CheckedChangedActionList
        {
            get { return _checkedChangedActionList; }
            set { _checkedChangedActionList = value; }
        }

        #region IBaseControl 成员

        /// <summary>
        /// 控件是否选中
        /// </summary>
        [Description("是否选中")]
        [Category("Behavior")]
        public bool IsChecked
        {
            // IsChecked has no field of its own: reads and writes go straight to Checked, so it
            // stays in step with user clicks and with MCValue.
            get
            {
                return this.Checked;
            }
            set
            {
                this.Checked = value;
            }
        }

        /// <summary>
        /// 键
        /// </summary>
        public string MCKey { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public object MCValue
        {
            // Returns the boxed bool from Checked, not text, so callers get true or false rather
            // than "True".
            get { return this.Checked; }
            set {
                // A null value clears the box; every other value is interpreted through its
                // ToString() form.
                if (value != null)
                {
                    // Boolean text is matched case-insensitively, e.g. "TRUE" and a bool's own
                    // "True" both lower to "true" and convert.
                    if (value.ToString().ToLower() == "true" || value.ToString().ToLower() == "false")
                    {
                        this.Checked = Convert.ToBoolean(value.ToString());
                    }
                    else
                    {
                        // Any other text must parse as an integer: "0" unchecks the box and any
                        // other number, e.g. "2" or "-1", checks it; text such as "yes" fails to
                        // parse and leaves Checked unchanged.
                        int val = 0;
                        if (int.TryParse(value.ToString(), out val))
                            this.Checked = Convert.ToBoolean(val);
                    }
                }
                else
                {
                    this.Checked = false;
                }
            }
        }

        /// <summary>
        /// No parent control is reported: the getter always returns null and the setter ignores its
        /// value.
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
        [Category("数据")]
        public string MCDataSourceID { get; set; }
        /// <summary>
        /// 数据连接
        /// </summary>
        public MCDataSource MCDataSource { get; set; }
        /// <summary>
        /// 是否数据库控件
        /// </summary>
        [Description("是否为数据库控件")]
        [Category("数据")]
        public bool IsDbControl { get; set; }
        /// <summary>
        /// 初始化SQL
        /// </summary>
        [Description("初始化SQL")]
        [Category("数据")]
        public string InitDataSource { get; set; }
        /// <summary>
        /// 执行SQL
        /// </summary>
        [Description("执行SQL")]
        [Category("数据")]
        public string ActionDataSource { get; set; }
        /// <summary>
        /// 绑定的数据源
        /// </summary>
        [Description("绑定数据源")]
        [Category("数据")]
        public object BindDataSource { get; set; }

        /// <summary>
        /// 操作类型 
        /// </summary>
        [Description("操作类型")]
        [Category("数据")]
        public DbOptionTypes DbOptionType { get; set; }
        #endregion

        #region 外观

        /// <summary>
        /// 是否能见
        /// </summary>
        [Description("是否可见")]
        [Category("行为")]
        public bool MCVisible
        {
            get { return _mcVisible; }
            set
            {
                // The requested value is kept even in design mode, so the getter reports it while
                // the control stays shown.
                _mcVisible = value;
                // In a designer the check box is always visible so it can still be edited; at run
                // time Visible follows the stored value.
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
        [Category("行为")]
        public bool MCEnabled
        {
            get { return _mcEnabled; }
            set
            {
                _mcEnabled = value;
                // In a designer the check box stays enabled; at run time Enabled follows the
                // stored value.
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
        /// Owned components are disposed only on an explicit dispose, then the base releases the
        /// control.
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
