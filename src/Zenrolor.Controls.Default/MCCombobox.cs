/*
 * Provides a combo box for the same control framework, filled either from its own ComboboxList of
 * value/display pairs or from a DataTable whose columns are named by DisplayFiled and ValueFiled.
 * Assigning BindDataSource chooses between those two sources and sets the member names before the
 * data source. MCValue reads and writes the selected value, and OnKeyPress can restrict typing to
 * prefixes of existing items. When empty input is disallowed, OnLostFocus checks for empty text
 * and records the outcome in IsValid and an ErrorProvider. The ErrorProvider lives in a private
 * component container that is disposed with the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default
{
    /// <summary>
    /// 下拉框集合元素
    /// </summary>
    [Serializable]   
    public class ComboboxItems
    {
        private string cmbValue;
        /// <summary>
        /// 值
        /// </summary>
        public string CmbValue
        {
            get { return cmbValue; }
            set { cmbValue = value; }
        }

        private string cmbDisplay;
        /// <summary>
        /// 显示
        /// </summary>
        public string CmbDisplay
        {
            get { return cmbDisplay; }
            set { cmbDisplay = value; }
        }
    }

    [ToolboxBitmap(typeof(ComboBox))]
    public class MCCombobox : ComboBox, IBaseControl
    {
        private bool isTextCorrect;
        private string _displayFiled;
        private string _valueFiled;
        private ErrorProvider errorProvider1;
        private bool _mcVisible = true;
        private bool _mcEnabled = true;
        private bool _isValid = true;
        /// <summary>
        /// True means empty text is allowed; only when this is false does OnLostFocus check for and
        /// flag an empty box.
        /// </summary>
        private bool _isEmpty = true;
        private Color _borderColor = Color.FromArgb(107, 191, 111);
        /// <summary>
        /// When false, OnKeyPress swallows printable keys that would not form the prefix of an
        /// existing item.
        /// </summary>
        private bool allowTypeAllSymbols = true;
        private List<ComboboxItems> _comboboxList = new List<ComboboxItems>();
        private List<DesignAction> _selectedChanged = new List<DesignAction>(); 
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MCCombobox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="container"></param>
        public MCCombobox(IContainer container)
        {
            // The combo box is added to the given container first, so disposing that container
            // disposes it; a null container throws NullReferenceException here.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// 是否允许输入额外字符
        /// </summary>
        [Browsable(true), Description("是否可输入额外字符"),Category("Behavior")]
        public bool AllowTypeAllSymbols
        {
            get { return allowTypeAllSymbols; }
            set { allowTypeAllSymbols = value; }
        }

        /// <summary>
        /// 下拉框选项
        /// </summary>
        [Description("组合框选项"),Category("Data")]
        public List<ComboboxItems> ComboboxList
        {
            get { return _comboboxList; }
            set { _comboboxList = value; }
        }

        /// <summary>
        /// 是否允许为空
        /// </summary>
        [Description("是否允许为空"),Category("Behavior")]
        public bool IsEmpty
        {
            get { return _isEmpty; }
            set { _isEmpty = value; }
        }

        /// <summary>
        /// 验证是否有效
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        public List<DesignAction> SelectedChanged
        {
            get { return _selectedChanged; }
            set { _selectedChanged = value; }
        }

        /// <summary>
        /// The base handler runs at most once per key. In the restricted branch it runs only for
        /// accepted printable keys. In the final check it runs for every key when typing is
        /// unrestricted, and for control keys such as Backspace otherwise.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!allowTypeAllSymbols)
            {
                isTextCorrect = false;
                if (!Char.IsControl(e.KeyChar))
                {
                    //create a string to found. if the value not found we ignore the key pressed.
                    string stringToVerify = this.Text.Substring(0, SelectionStart) + e.KeyChar.ToString();
                    int found = FindString(stringToVerify);
                    //is there any result?
                    if (found > -1)
                    {
                        isTextCorrect = true;
                        base.OnKeyPress(e);
                    }
                    else
                        e.Handled = true;
                }
            }
            if (allowTypeAllSymbols || Char.IsControl(e.KeyChar))
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// The body is empty and there is no call to base, so the KeyUp event is not raised for
        /// handlers attached to this control.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
        }

        #region IBaseControl 成员
        public string MCKey { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public object MCValue
        {
            // Returns the selected value as text, or an empty string when nothing is selected, so
            // callers never get null.
            get { return this.SelectedValue == null ? "" : this.SelectedValue.ToString(); }
            set
            {
                if (value != null)
                {
                    // Selection is made by value, so this relies on ValueMember having been set
                    // through BindDataSource beforehand.
                    this.SelectedValue = value;
                }
                else
                {
                    // A null value falls back to the first item; with no items the current
                    // selection is left as it is.
                    if (this.Items.Count > 0)
                    {
                        this.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 显示字段
        /// </summary>
        [Description("文本字段"),Category("Data")]
        public string DisplayFiled
        {
            get { return _displayFiled; }
            set { _displayFiled = value; }
        }

        /// <summary>
        /// 保存值的字段
        /// </summary>
        [Description("值字段"),Category("Data")]
        public string ValueFiled
        {
            get { return _valueFiled; }
            set { _valueFiled = value; }
        }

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
        [Description("数据连接"), Category("Data")]
        public string MCDataSourceID { get; set; }
        /// <summary>
        /// 数据连接
        /// </summary>
        public MCDataSource MCDataSource { get; set; }
        /// <summary>
        /// 是否数据库控件
        /// </summary>
        [Description("是否为数据库控件"), Category("Data")]
        public bool IsDbControl { get; set; }
        /// <summary>
        /// 初始化SQL
        /// </summary>
        [Description("初始化SQL"), Category("Data")]
        public string InitDataSource { get; set; }
        /// <summary>
        /// 执行SQL
        /// </summary>
        [Description("执行SQL"), Category("Data")]
        public string ActionDataSource { get; set; }
        /// <summary>
        /// 绑定的数据源
        /// </summary>
        [Description("绑定数据源"), Category("Data")]
        public object BindDataSource
        {
            get { return this.DataSource; }
            set
            {
                // The built-in list is used when given a List<ComboboxItems>, or a DataTable while
                // neither field name is set. In both cases the items bound are this control's own
                // ComboboxList, not the object passed in.
                if ((value is List<ComboboxItems>) || (value is DataTable && DisplayFiled == null && ValueFiled == null))
                {
                    this.DisplayMember = "CmbDisplay";
                    this.ValueMember = "CmbValue";
                    this.DataSource = this.ComboboxList;
                    
                }
                else
                {
                    // DataSource is cleared first so that DisplayMember and ValueMember can change
                    // without being checked against the previous source, which could reject column
                    // names that only the new table has.
                    this.DataSource = null;

                    //基于数据表加载
                    this.DisplayMember = DisplayFiled;
                    this.ValueMember = ValueFiled; 
                    // Null binds an empty table, which clears the list; any value that is neither
                    // null nor a DataTable makes the cast throw InvalidCastException.
                    this.DataSource = value == null ? new DataTable() : (DataTable)value;
                    // Typed text is completed from the display texts of the bound items.
                    this.AutoCompleteSource = AutoCompleteSource.ListItems;
                    this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                }
            }
        }

        /// <summary>
        /// 操作类型 
        /// </summary>
        [Description("操作类型"), Category("Data")]
        public DbOptionTypes DbOptionType { get; set; }
        #endregion

        #region 外观
        /// <summary>
        /// 是否能见
        /// </summary>
        [Description("是否可见"),Category("Behavior")]
        public bool MCVisible
        {
            get { return _mcVisible; }
            set
            {
                _mcVisible = value;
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
        [Description("是否可用"),Category("Behavior")]
        public bool MCEnabled
        {
            get { return _mcEnabled; }
            set
            {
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
        #endregion

        protected override void OnLostFocus(EventArgs e)
        {
            // The check only runs when empty text is disallowed; otherwise IsValid keeps whatever
            // value it already had.
            if (!_isEmpty)
            {
                // In DropDownList style an empty text is not flagged and falls through to the
                // valid branch.
                if (this.Text == string.Empty && this.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    this._borderColor = Color.Red;
                    errorProvider1.SetIconAlignment(this, ErrorIconAlignment.MiddleRight);
                    errorProvider1.SetError(this, "不允许为空！");
                    this._isValid = false;
                }
                else
                {
                    errorProvider1.SetIconAlignment(this, ErrorIconAlignment.MiddleRight);
                    // An empty message clears the error icon shown next to the box.
                    errorProvider1.SetError(this, "");
                    this._isValid = true;
                }
            }
            // The control is repainted whatever the outcome, and then the base raises LostFocus.
            this.Invalidate();
            base.OnLostFocus(e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ErrorProvider is created inside components, so Dispose releases it together with the
        /// combo box.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new ErrorProvider(components);
            ((ISupportInitialize)errorProvider1).BeginInit();
            ((ISupportInitialize)errorProvider1).EndInit();
        }
}
}
