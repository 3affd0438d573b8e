/*
 * Wraps a Windows Forms timer in the IBaseControl contract so the control framework can bind data
 * and design actions to it. MCValue and MCEnabled forward to the timer's own Interval and Enabled.
 * The remaining members only store what the framework assigns, and MCInterval is kept apart from
 * Interval.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default
{
    [ToolboxBitmap(typeof(Timer))]
    public class MCTimer : Timer, IBaseControl
    {
        /// <summary>
        /// Actions for each tick as configured at design time; this class only holds the list,
        /// which starts empty and may be replaced, including with null.
        /// </summary>
        public List<DesignAction> OnTickActionList
        {
            get { return _onTickActionList; }
            set { _onTickActionList = value; }
        }
        List<DesignAction> _onTickActionList = new List<DesignAction>();

        public MCTimer()
        {
            InitializeComponent();
        }

        public MCTimer(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Separate from Interval: setting it does not change the tick rate.
        /// </summary>
        public int MCInterval
        {
            get
            {
                return _mcinterval;
            }
            set
            {
                _mcinterval = value;
            }
        }

        public string MCKey { get; set; }

        public object MCValue
        {
            get
            {
                return Interval;
            }
            set
            {
                // Takes any value Convert.ToInt32 accepts, e.g. "500" or 500.0 gives 500 ms; a
                // result below 1 makes the Interval setter throw ArgumentOutOfRangeException, and
                // non-numeric text throws FormatException.
                Interval = System.Convert.ToInt32(value);
            }
        }

        public bool IsDbControl
        {
            get;
            set;
        }

        public IBaseControl MCRoot
        {
            get;
            set;
        }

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

        public string InitDataSource
        {
            get;
            set;
        }

        public object BindDataSource
        {
            get;
            set;
        }

        public string ActionDataSource
        {
            get;
            set;
        }

        private int _mcinterval = 0;

        public DbOptionTypes DbOptionType
        {
            get;
            set;
        }

        public bool MCVisible
        {
            get;
            set;
        }

        public bool MCEnabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        private bool _isValid = true;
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

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
