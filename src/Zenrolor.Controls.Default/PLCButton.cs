/*
 * Extends the WinForms button with the same designer-facing storage as the picture box (action
 * lists, data-connection settings, MCVisible/MCEnabled and permission flags) plus alarm colouring
 * and write settings. Assigning MCValue is the one path with logic: it shows the value as Text,
 * converts it to an int and compares it with Alarmvalue, switching BackColor to red at or above
 * the threshold and back to a remembered colour below it. That colour lives in _normalBackColor,
 * seeded by the constructors and refreshed when an alarm starts. NextPage, ControlName, WriteBybit
 * and writebit are only stored here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using Zenrolor.Controls.Base;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(System.Windows.Forms.Button))]
    public class PLCButton : Button, IPurviewControl, IBaseControl
    {
        private string _mckey = null;
        private object _mcvalue;
        /// <summary>
        /// Defaults to 0, so until Alarmvalue is set any non-negative MCValue counts as an alarm
        /// and turns the button red.
        /// </summary>
        private int _alarmvalue;
        /// <summary>
        /// Colour restored when MCValue drops below the alarm value; it holds the BackColor seen at
        /// construction until an alarm starts while the button is not already red and captures the
        /// colour current at that moment.
        /// </summary>
        private Color _normalBackColor;
        private string _nextpage = null;
        private int _writebit = 0;
        private List<DesignAction> _clickActionList = new List<DesignAction>();
        private List<DesignAction> _keyDownActionList = new List<DesignAction>();
        private bool _mcVisible = true;
        private bool _mcEnabled = true;
        private bool _isValid = true;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 画面切换按钮
        /// </summary>
        public PLCButton() : base()
        {
            InitializeComponent();
            // Read after InitializeComponent so it holds the default BackColor; WriteSelf starts
            // true unless changed later.
            _normalBackColor = this.BackColor;
            this.WriteSelf = true;
        }


        /// <summary>
        /// Same setup as the parameterless constructor, after registering with the container; a
        /// null container throws at the Add call.
        /// </summary>
        public PLCButton(IContainer container)
            : base()
        {
            
            ///Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
            _normalBackColor = this.BackColor;
            this.WriteSelf = true;
        }

        /// <summary>
        /// 点击事件列表
        /// </summary>
        public List<DesignAction> ClickActionList
        {
            get
            {
                return this._clickActionList;
            }
            set
            {
                this._clickActionList = value;
            }

        }

        /// <summary>
        /// 键盘事件列表
        /// </summary>
        public List<DesignAction> KeyDownActionList
        {
            get
            {
                return this._keyDownActionList;
            }
            set
            {
                this._keyDownActionList = value;
            }

        }

        /// <summary>
        /// PLC关键字描述信息
        /// </summary>
        public string MCKey { get; set; }

        /// <summary>
        /// 控件当前状态关键描述字段值
        /// </summary>
        public object MCValue
        {
            get
            {
                return this._mcvalue;
            }
            set
            {
                // ToString and Convert.ToInt32 run on the raw value, so null throws
                // NullReferenceException before anything is stored, and a non-numeric string such
                // as "abc" throws FormatException after Text and _mcvalue have already changed.
                this.Text = value.ToString();
                this._mcvalue = value;
                // Example with Alarmvalue 100 and a grey button: 120 saves grey and turns red; 130
                // finds red already set, so the saved grey is kept; 50 restores grey. The
                // Color.Red check stops red from overwriting the saved colour. A double such as
                // 99.6 is rounded by Convert.ToInt32 to 100 and so already alarms.
                if (Convert.ToInt32(value) >= this._alarmvalue)
                {
                    if (this.BackColor != Color.Red)
                    {
                        this._normalBackColor = this.BackColor;
                    }
                    this.BackColor = Color.Red;
                }
                else
                {
                    // A below-threshold value always reassigns BackColor, so a colour set after
                    // construction is replaced by the stored one unless an alarm has captured it
                    // first.
                    this.BackColor = this._normalBackColor;
                 }
            }
        }

        /// <summary>
        /// 根控件
        /// </summary>
        public IBaseControl MCRoot
        {
            get
            {
                // No root is tracked; the getter returns null and the setter ignores its value.
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Property-grid editing of the ID goes through DataSourceConverter; it is stored
        /// separately from MCDataSource.
        /// </summary>
        [TypeConverter(typeof(DataSourceConverter)), Description("数据连接"), Category("Data")]
        public string MCDataSourceID { get; set; }

        private MCDataSource _mcDataSource;
        /// <summary>
        /// 连接属性
        /// </summary>
        public MCDataSource MCDataSource
        {
            get
            {
                return _mcDataSource;
            }
            set
            {
                this._mcDataSource = value;
            }
        }

        /// <summary>
        /// 是否为数据库控件
        /// </summary>
        [Description("是否为数据库控件"), Category("Data")]
        public bool IsDbControl { get; set; }


        /// <summary>
        /// 初始化SQL
        /// </summary>
        [Description("初始化SQL"), Category("Data")]
        public string InitDataSource { get; set; }

        /// <summary>
        /// 绑定动作
        /// </summary>
        [Description("执行SQL"), Category("Data")]
        public string ActionDataSource { get; set; }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        [Description("绑定数据源"), Category("Data")]
        public object BindDataSource { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        [Description("操作类型"), Category("Data")]
        public DbOptionTypes DbOptionType { get; set; }

        /// <summary>
        /// 控件是否可见(在运行环境中，如果这个值设置为false，则控件不可见）
        /// </summary>
        [Description("是否可见"), Category("Behavior")]
        public bool MCVisible
        {
            get
            {
                return this._mcVisible;
            }
            set
            {
                this._mcVisible = value;
                // In a sited designer the button stays visible whatever MCVisible holds; elsewhere
                // Visible follows the flag. The design-mode check happens only when the value is
                // set.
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
        /// 控件是否可用(在运行环境中，如果这个值设置为false，则控件不可用）
        /// </summary>
        [Description("是否可用"), Category("Behavior")]
        public bool MCEnabled
        {
            get
            {
                return this._mcEnabled;
            }
            set
            {
                this._mcEnabled = value;
                // Mirrors MCVisible: Enabled is forced true in a designer and follows MCEnabled
                // otherwise.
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
        /// 是否受权限控制
        /// </summary>
        [Description("是否控制权限"), Category("Behavior")]
        public bool MCPurview { get; set; }

        /// <summary>
        /// 报警值
        /// </summary>
        public int Alarmvalue
        {
            get
            {
                return this._alarmvalue;
            }
            set
            {
                this._alarmvalue = value;
            }
        }

        /// <summary>
        /// 下一页的画面名称
        /// </summary>
        public string NextPage
        {
            get
            {
                return this._nextpage;
            }
            set
            {
                this._nextpage = value;
            }
        }

        /// <summary>
        /// 点动控件是否为触发控件
        /// </summary>
        public bool WriteSelf
        {
            get;
            set;
        }

        /// <summary>
        /// 点动写控件UDW名称
        /// </summary>
        public string ControlName
        {
            get;
            set;
        }

        /// <summary>
        /// 是否按位写
        /// </summary>
        public bool WriteBybit
        {
            get;
            set;
        }

        /// <summary>
        /// 位值
        /// </summary>
        public int writebit
        {
            get
            {
                return this._writebit;
            }
            set
            {
                // Only values above 16 are reset: 17 becomes 0, while 16, 0 and negatives such as
                // -1 are stored unchanged.
                if (value > 16)
                {
                    this._writebit = 0;
                }
                else
                {
                    this._writebit = value;
                }
            }
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this._isValid;
            }
            set
            {
                this._isValid = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true; base.Dispose runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

   
}
