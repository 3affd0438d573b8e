/*
 * Wraps the standard date picker so it can be driven through the IBaseControl members. MCValue
 * reads and writes the picked date, applying CustomFormat when one is set. MCVisible and MCEnabled
 * store the requested visibility and availability, but keep the control shown and usable whenever
 * it is sited in a designer. The data-related properties only store values, and ValueChangedList
 * holds a replaceable list of DesignAction entries. A private component container is created in
 * the constructor and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Zenrolor.Controls.Base;
using System.Collections.Generic;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(DateTimePicker))]
    //尽可能不要改动这里
    public class MCDateTimePicker : DateTimePicker, IBaseControl
    {
        #region Field Members
        /// <summary>
        /// These flags back MCVisible, MCEnabled and IsValid; the first two keep the requested
        /// state even while design mode overrides the real Visible and Enabled.
        /// </summary>
        bool _mcVisible = true;	//默认显示
        bool _mcEnabled = true;	//默认可用
        bool _isValid = true;	//默认通过验证
        /// <summary>
        /// Starts as an empty list so callers can add entries without a null check; the setter may
        /// swap in another list, or null.
        /// </summary>
        List<DesignAction> _valueChangedList = new List<DesignAction>();
        private System.ComponentModel.IContainer components = null;
        #endregion
        public MCDateTimePicker()
        {
            InitializeComponent();
        }

        public MCDateTimePicker(System.ComponentModel.IContainer container)
        {
            // The control registers itself with the supplied container before its own components
            // are created; a null container throws NullReferenceException here.
            container.Add(this);
            InitializeComponent();
        }
        #region 扩展控件的代码区 > Properties
        public List<DesignAction> ValueChangedList
        {
            get
            {
                return _valueChangedList;
            }
            set
            {
                _valueChangedList = value;
            }
        }
        #endregion
        #region IBaseControl 成员

        public string MCKey
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a DateTime when CustomFormat is empty and, when formatting succeeds, a string
        /// otherwise, so callers must handle both types; with CustomFormat "HH:mm" and a time of
        /// 14:30 the result is "14:30".
        /// </summary>
        public object MCValue
        {
            get
            {
                if (string.IsNullOrEmpty(this.CustomFormat))
                {
                    return this.Value;
                }
                else
                {
                    DateTime dtTest = DateTime.Now;
                    if (DateTime.TryParse(this.Value.ToString(), out dtTest))
                    {
                        try
                        {
                            // Wrapping CustomFormat as "{0:...}" applies it as a date format
                            // specifier; a format that breaks the composite syntax, such as one
                            // holding a brace, throws FormatException and the raw DateTime is
                            // returned instead.
                            return string.Format("{0:" + this.CustomFormat + "}", dtTest);
                        }
                        catch
                        {
                            return this.Value;
                        }
                    }
                    else
                    {
                        return this.Value;
                    }
                }
            }
            set
            {
                // Null resets the picker to the current time; Convert.ToDateTime throws on text it
                // cannot parse, and DateTimePicker rejects dates outside MinDate and MaxDate with
                // ArgumentOutOfRangeException.
                this.Value = value == null ? DateTime.Now : Convert.ToDateTime(value);
            }
        }

        public IBaseControl MCRoot
        {
            get;
            set;
        }
        [Description("数据连接")]
        [Category("数据")]
        [TypeConverter(typeof(DataSourceConverter))]
        public string MCDataSourceID
        {
            get;
            set;
        }
        public MCDataSource MCDataSource
        {
            get;
            set;
        }
        [Description("是否为数据库控件")]
        [Category("数据")]
        public bool IsDbControl
        {
            get;
            set;
        }
        [Description("初始化SQL")]
        [Category("数据")]
        public string InitDataSource
        {
            get;
            set;
        }
        [Description("执行SQL")]
        [Category("数据")]
        public string ActionDataSource
        {
            get;
            set;
        }
        [Description("绑定数据源")]
        [Category("数据")]
        public object BindDataSource
        {
            get;
            set;
        }

        [Description("操作类型")]
        [Category("数据")]
        public DbOptionTypes DbOptionType
        {
            get;
            set;
        }

        [Description("是否可见")]
        [Category("行为")]
        public bool MCVisible
        {
            get
            {
                return _mcVisible;
            }
            set
            {
                _mcVisible = value;
                // While sited in a designer the control is always shown regardless of the flag,
                // which the getter still reports; outside a designer the flag is applied directly.
                // MCEnabled below follows the same rule for Enabled.
                if (this.Site != null && this.Site.DesignMode == true)//设计器状态下全部始终显示控件
                {
                    this.Visible = true;
                }
                else
                {
                    this.Visible = _mcVisible;
                }
            }
        }
        [Description("是否可用")]
        [Category("行为")]
        public bool MCEnabled
        {
            get
            {
                return _mcEnabled;
            }
            set
            {
                _mcEnabled = value;
                if (this.Site != null && this.Site.DesignMode == true)//设计器状态下全部可用
                {
                    this.Enabled = true;
                }
                else
                {
                    this.Enabled = _mcEnabled;
                }
            }
        }
        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
            }
        }
        #endregion

        /// <summary>
        /// Releases the container created by InitializeComponent before the base picker is
        /// disposed.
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
