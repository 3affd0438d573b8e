/*
 * Extends the WinForms picture box with the designer-facing members of IPurviewControl and
 * IBaseControl: per-event lists of DesignAction, a value mapped onto Text, data-connection
 * settings, and permission and picture-jump settings. Nothing in the class runs the stored actions
 * or reads the data settings; they are plain storage for other code. MCVisible and MCEnabled are
 * the only setters with side effects, pushing their flag into Visible and Enabled unless the
 * control is sited in a designer. A private Container is created by each constructor and released
 * in Dispose.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Zenrolor.Controls.Base;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace Zenrolor.Controls.Default
{
    /// <summary>
    /// 图片控件
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.PictureBox))]
    public class MCPictureBox : PictureBox, IPurviewControl, IBaseControl
    {
        /// <summary>
        /// Action lists start empty rather than null, so a new control can be enumerated at once;
        /// the setters below store whatever list is passed, null included, without copying it.
        /// </summary>
        private List<DesignAction> _clickActionList = new List<DesignAction>();
        private bool _mcVisible = true;
        private bool _mcEnabled = true;
        private bool _isValid = true;
        private List<DesignAction> _mouseDown = new List<DesignAction>();
        private List<DesignAction> _mouseup = new List<DesignAction>();
        private List<DesignAction> _mousemove = new List<DesignAction>();
        private IContainer components = null;
        public MCPictureBox()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the control with the given container before building its own components; a
        /// null container makes the Add call throw a NullReferenceException.
        /// </summary>
        public MCPictureBox(IContainer container)
            : base()
        {
            ///Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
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
        /// 鼠标按下
        /// </summary>
        public List<DesignAction> MouseDown
        {
            // This property has the same name as the MouseDown event inherited from Control and
            // hides it, so event subscriptions must go through a Control-typed reference; the same
            // holds for MouseUp and MouseMove below.
            get
            {
                return this._mouseDown;
            }
            set
            {
                this._mouseDown = value;
            }

        }

        /// <summary>
        /// 鼠标释放
        /// </summary>
        public List<DesignAction> MouseUp
        {
            get
            {
                return this._mouseup;
            }
            set
            {
                this._mouseup = value;
            }

        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        public List<DesignAction> MouseMove
        {
            get
            {
                return this._mousemove;
            }
            set
            {
                this._mousemove = value;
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
            // Reads back the Text string, not the object last assigned: setting 5 stores "5" and
            // the getter returns the string "5"; null is stored as an empty string.
            get { return this.Text; }
            set { this.Text = value == null ? "" : value.ToString(); }
        }


        /// <summary>
        /// 根控件
        /// </summary>
        public IBaseControl MCRoot
        {
            get
            {
                // No root is tracked: the getter returns null and the setter discards its value.
                return null;
            }
            set
            {

            }
        }

        /// <summary>
        /// The ID is edited through DataSourceConverter in the property grid and is kept separately
        /// from MCDataSource; nothing here links the two.
        /// </summary>
        [TypeConverter(typeof(DataSourceConverter)), Description("数据连接"), Category("数据")]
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
        [Description("是否为数据库控件"), Category("数据")]
        public bool IsDbControl { get; set; }


        /// <summary>
        /// 初始化SQL
        /// </summary>
        [Description("初始化SQL"), Category("数据")]
        public string InitDataSource { get; set; }

        /// <summary>
        /// 绑定动作
        /// </summary>
        [Description("执行SQL"), Category("数据")]
        public string ActionDataSource { get; set; }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        [Description("绑定数据源"), Category("数据")]
        public object BindDataSource { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        [Description("操作类型"), Category("数据")]
        public DbOptionTypes DbOptionType { get; set; }

        /// <summary>
        /// 控件是否可见(在运行环境中，如果这个值设置为false，则控件不可见）
        /// </summary>
        [Description("是否可见"), Category("行为")]
        public bool MCVisible
        {
            get
            {
                return this._mcVisible;
            }
            set
            {
                this._mcVisible = value;
                // Site.DesignMode keeps the control visible while it is laid out in a designer, so
                // false hides it only outside one; the check runs only when the value is set, so a
                // value assigned before the control is sited goes straight to Visible.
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
        [Description("是否可用"), Category("行为")]
        public bool MCEnabled
        {
            get
            {
                return this._mcEnabled;
            }
            set
            {
                this._mcEnabled = value;
                // Same rule as MCVisible: in a designer Enabled stays true, elsewhere it follows
                // MCEnabled.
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
        [Description("是否控制权限"), Category("行为")]
        public bool MCPurview { get; set; }

        /// <summary>
        /// 图片跳转的类型
        /// </summary>
        [Description("图片类型"),Category("图片跳转")]
        public string PictureType { get; set; }

        /// <summary>
        /// 图片页码
        /// </summary>
        [Description("图片页码"),Category("图片跳转")]
        public int PictureNum { get; set; }

        public string MachineType { get; set; }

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
            // The component container is disposed only on explicit disposal; base.Dispose runs in
            // both cases.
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
