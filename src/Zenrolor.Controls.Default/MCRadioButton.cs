/*
 * Wraps the WinForms radio button as an IBaseControl whose MCValue is the Checked state. Writes to
 * MCValue accept "true"/"false" text in any letter case or an integer, and ignore other input.
 * IsChecked is a designer-visible alias for Checked. MCVisible and MCEnabled keep the requested
 * flag but force the control visible and enabled while it is sited in design mode. ClickActionList
 * holds DesignAction entries; this class never runs them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(RadioButton))]
    public class MCRadioButton : RadioButton, IBaseControl
    {
        #region 组件

        private IContainer components = null;

        /// <summary>
        /// Starts as an empty list, so readers get a non-null list unless a caller assigns null
        /// through the setter.
        /// </summary>
        private List<DesignAction> _clickActionList = new List<DesignAction>();
        public List<DesignAction> ClickActionList
        {
            get { return _clickActionList; }
            set { _clickActionList = value; }
        }

        public MCRadioButton()
        {
            InitializeComponent();
        }

        public MCRadioButton(IContainer container)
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

        [Description("是否选中")]
        [Category("Behavior")]
        public bool IsChecked { get { return Checked; } set { Checked = value; } }

        public string MCKey { get; set; }

        public object MCValue
        {
            // Returns a boxed bool, even though the setter also accepts strings and integers.
            get { return Checked; }
            set
            {
                // A null value leaves Checked unchanged instead of clearing it.
                if (value != null)
                {
                    // The comparison lowercases the text first. "True" and "FALSE" therefore match
                    // this branch, and Convert.ToBoolean parses them.
                    if (value.ToString().ToLower() == "true" || value.ToString().ToLower() == "false")
                    {
                        Checked = Convert.ToBoolean(value.ToString());
                    }
                    else
                    {
                        int isBool = 0;
                        // Text that is not an integer, such as "yes" or "1.5", fails TryParse and
                        // leaves Checked as it was.
                        if (int.TryParse(value.ToString(), out isBool))
                        {
                            // Any non-zero integer becomes true and zero becomes false. For
                            // example, "1" and "-3" check the button, and "0" unchecks it.
                            Checked = Convert.ToBoolean(isBool);
                        }
                    }
                }
            }
        }
        public IBaseControl MCRoot { get; set; }

        [TypeConverter(typeof(DataSourceConverter))]
        [Description("数据连接")]
        [Category("数据")]
        public string MCDataSourceID { get; set; }

        public MCDataSource MCDataSource { get; set; }

        #endregion

        #region 数据库

        [Description("是否为数据库控件")]
        [Category("数据")]
        public bool IsDbControl { get; set; }

        [Description("初始化SQL")]
        [Category("数据")]
        public string InitDataSource { get; set; }

        [Description("执行SQL")]
        [Category("数据")]
        public string ActionDataSource { get; set; }

        [Description("绑定数据源")]
        [Category("数据")]
        public object BindDataSource { get; set; }

        [Description("操作类型")]
        [Category("数据")]
        public DbOptionTypes DbOptionType { get; set; }

        #endregion

        #region 外观
        private bool _mcVisible = true;
        [Description("是否可见")]
        [Category("行为")]
        public bool MCVisible
        {
            get { return _mcVisible; }
            set
            {
                _mcVisible = value;
                // In a designer the control stays visible regardless of the request. The getter
                // still returns the stored flag.
                if (Site != null && Site.DesignMode) Visible = true;
                else Visible = _mcVisible;
            }
        }

        private bool _mcEnabled = true;
        [Description("是否可用")]
        [Category("行为")]
        public bool MCEnabled
        {
            get { return _mcEnabled; }
            set
            {
                _mcEnabled = value;
                // Same pattern as MCVisible: Enabled is forced on in design mode, while _mcEnabled
                // keeps the requested value.
                if (Site != null && Site.DesignMode) Enabled = true;
                else Enabled = _mcEnabled;
            }
        }

        #endregion

        #region 校验

        private bool _isValid = true;
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }
        #endregion

    }
}
