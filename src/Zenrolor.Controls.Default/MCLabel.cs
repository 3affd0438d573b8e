/*
 * Extends a label so external code can drive it through pairs of properties. Each name property
 * only stores a string, while setting the matching value property at run time pushes the value
 * into the label's text, position, size or background colour. TextValue runs its text through
 * ExecFormat whenever Format is not blank. ExecFormat guesses whether the text is a date, a
 * decimal, a boolean or an integer before applying Format. In design mode every value is stored
 * but the label itself is left untouched, and MCValue maps straight to Text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenrolor.Controls.Base;
using System.Drawing;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(Label))]
    public class MCLabel : Label, IBaseControl
    {
        #region Field Members
        bool _mcVisible = true;	//默认显示
        bool _mcEnabled = true;	//默认可用
        bool _isValid = true;	//默认通过验证

        /// <summary>
        /// Each nullable value starts as null, meaning no position, size or fill has been pushed
        /// yet; the two fill colours default to red for positive values and dark grey otherwise.
        /// </summary>
        bool _bHaveAction = false;
        string _format = string.Empty;
        string _textName = null;
        string _textValue = string.Empty;
        string _xName = null;
        int? _xValue = null;
        string _yName = null;
        int? _yValue = null;
        string _widthName = null;
        int? _widthValue = null;
        string _heightName = null;
        int? _heightValue = null;
        Color _newFillColor = Color.Red;
        Color _oldFillColor = Color.DarkGray;
        string _fillColorName = null;
        int? _fillColorValue = null;
        private System.ComponentModel.IContainer components = null;
        #endregion
        public MCLabel()
        {
            InitializeComponent();
            this.AutoSize = true;
        }

        #region 扩展控件的代码区 > Methods
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        public bool bHaveAction
        {
            get
            {
                return _bHaveAction;
            }
            set
            {
                _bHaveAction = value;
            }
        }
        [Description("格式化")]
        [Category("Data")]
        public string Format
        {
            get
            {
                return _format;
            }
            set
            {
                _format = value;
            }
        }
        public string TextName
        {
            get
            {
                return _textName;
            }
            set
            {
                _textName = value;
            }
        }
        public string TextValue
        {
            get
            {
                return _textValue;
            }
            set
            {
                _textValue = value;
                // The raw value is kept even in design mode. At run time, a blank or
                // whitespace-only Format shows the value unchanged; otherwise the formatted result
                // is shown, and any exception leaves Text as it was.
                if (!this.DesignMode)
                {
                    if (string.IsNullOrWhiteSpace(_format))
                    {
                        this.Text = _textValue;
                    }
                    else
                    {
                        try
                        {
                            this.Text = ExecFormat(_format, _textValue);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        public string XName
        {
            get
            {
                return _xName;
            }
            set
            {
                _xName = value;
            }
        }
        public int? XValue
        {
            get
            {
                return _xValue;
            }
            set
            {
                _xValue = value;
                // A null value leaves Left unchanged, so clearing XValue does not move the label
                // back; YValue, WidthValue and HeightValue follow the same rule for Top, Width and
                // Height.
                if (!this.DesignMode)
                {
                    if (_xValue != null)
                    {
                        this.Left = (int)_xValue;
                    }
                }
            }
        }
        public string YName
        {
            get
            {
                return _yName;
            }
            set
            {
                _yName = value;
            }
        }
        public int? YValue
        {
            get
            {
                return _yValue;
            }
            set
            {
                _yValue = value;
                if (!this.DesignMode)
                {
                    if (_yValue != null)
                    {
                        this.Top = (int)_yValue;
                    }
                }
            }
        }
        public string WidthName
        {
            get
            {
                return _widthName;
            }
            set
            {
                _widthName = value;
            }
        }
        public int? WidthValue
        {
            get
            {
                return _widthValue;
            }
            set
            {
                _widthValue = value;
                if (!this.DesignMode)
                {
                    if (_widthValue != null)
                    {
                        this.Width = (int)_widthValue;
                    }
                }
            }
        }
        public string HeightName
        {
            get
            {
                return _heightName;
            }
            set
            {
                _heightName = value;
            }
        }
        public int? HeightValue
        {
            get
            {
                return _heightValue;
            }
            set
            {
                _heightValue = value;
                if (!this.DesignMode)
                {
                    if (_heightValue != null && !this.DesignMode)
                    {
                        this.Height = (int)_heightValue;
                    }
                }
            }
        }

        [Description("背景色(2)")]
        [Category("Appearance")]
        public Color NewFillColor
        {
            get
            {
                return _newFillColor;
            }
            set
            {
                _newFillColor = value;
            }
        }
        [Description("背景色(1)")]
        [Category("Appearance")]
        public Color OldFillColor
        {
            get
            {
                return _oldFillColor;
            }
            set
            {
                _oldFillColor = value;
            }
        }
        public string FillColorName
        {
            get
            {
                return _fillColorName;
            }
            set
            {
                _fillColorName = value;
            }
        }
        public int? FillColorValue
        {
            get
            {
                return _fillColorValue;
            }
            set
            {
                _fillColorValue = value;
                // Only the sign matters: any positive value such as 3 picks NewFillColor, zero or
                // a negative value picks OldFillColor, and null leaves BackColor as it is.
                // Changing either colour later does not repaint until FillColorValue is set again.
                if (!this.DesignMode)
                {
                    if (_fillColorValue != null)
                    {
                        if (_fillColorValue > 0)
                        {
                            this.BackColor = this.NewFillColor;
                        }
                        else
                        {
                            this.BackColor = this.OldFillColor;
                        }
                    }
                }
            }
        }

        #endregion
        #region IBaseControl 成员
        public string MCKey
        {
            get;
            set;
        }

        public object MCValue
        {
            get
            {
                // Reads and writes Text directly, bypassing Format; null becomes an empty string
                // and any other object its ToString result.
                return this.Text;
            }
            set
            {
                this.Text = value == null ? "" : value.ToString();
            }
        }
        public IBaseControl MCRoot
        {
            get;
            set;
        }
        [Description("数据连接")]
        [Category("Data")]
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
        [Category("Data")]
        public bool IsDbControl
        {
            get;
            set;
        }
        [Description("初始化SQL")]
        [Category("Data")]
        public string InitDataSource
        {
            get;
            set;
        }
        [Description("执行SQL")]
        [Category("Data")]
        public string ActionDataSource
        {
            get;
            set;
        }
        [Description("绑定数据源")]
        [Category("Data")]
        public object BindDataSource
        {
            get;
            set;
        }
        [Description("操作类型")]
        [Category("Data")]
        public DbOptionTypes DbOptionType
        {
            get;
            set;
        }
        [Description("是否可见")]
        [Category("Behavior")]
        public bool MCVisible
        {
            get
            {
                return _mcVisible;
            }
            set
            {
                _mcVisible = value;
                // As in the date picker, design mode keeps the label shown whatever the stored
                // flag is; the same holds for MCEnabled below.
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
        [Category("Behavior")]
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
        #region 方法
        /// <summary>
        /// Format is a composite format string applied to argument 0, for example "{0:N2}"; a
        /// format without a placeholder yields its own literal text. The first matching test below
        /// decides the type, and if that type's parse fails the raw text is returned without trying
        /// later tests. Any exception, including NullReferenceException for a null value or
        /// FormatException for a malformed format, returns the input unchanged.
        /// </summary>
        public string ExecFormat(string format, string strValue)
        {
            try
            {
                string strResult = strValue;

                DateTime dtValue = DateTime.Now;
                bool bValue = false;
                byte btValue = 0;
                short stValue = 0;
                int iValue = 0;
                decimal mValue = 0;
                double dValue = 0;

                // A dash or colon after the first character marks a date or time such as "12:30".
                // A leading dash, as in "-5", gives index 0 and falls through, so "-5" later
                // parses as a short.
                if (strValue.IndexOf("-") > 0 || strValue.IndexOf(":") > 0)
                {
                    if (DateTime.TryParse(strValue, out dtValue))
                    {
                        strResult = string.Format(format, dtValue);
                    }
                }
                else if (strValue.IndexOf(".") > 0)
                {
                    // A dot after the first character selects this path: "1234.5" with "{0:N2}"
                    // gives "1,234.50" under a culture with comma grouping. Double is tried next
                    // and accepts exponent forms such as "1.5E+300" that decimal parsing rejects.
                    // A leading dot, as in ".5", skips this path and ends up as raw text.
                    if (decimal.TryParse(strValue, out mValue))
                    {
                        strResult = string.Format(format, mValue);
                    }
                    else if (double.TryParse(strValue, out dValue))
                    {
                        strResult = string.Format(format, dValue);
                    }
                }
                else if (bool.TryParse(strValue, out bValue))
                {
                    // Text "true" or "false" in any letter case is formatted as a boolean.
                    strResult = string.Format(format, bValue);
                }
                else if (byte.TryParse(strValue, out btValue))
                {
                    // The integer tests run from the narrowest type: 200 is formatted as a byte,
                    // 300 as a short and 70000 as an int. Anything beyond int range, or any other
                    // text, falls back to the raw string.
                    strResult = string.Format(format, btValue);
                }
                else if (short.TryParse(strValue, out stValue))
                {
                    strResult = string.Format(format, stValue);
                }
                else if (int.TryParse(strValue, out iValue))
                {
                    strResult = string.Format(format, iValue);
                }
                else
                {
                    strResult = strValue;
                }
                return strResult;
            }
            catch
            {
                return strValue;
            }
        }
        #endregion

        /// <summary>
        /// Releases the container created by InitializeComponent before the base label is disposed.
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
