/*
 * Extends the standard tab control with a CurrentTabIndex kept in step with the selection in both
 * directions: setting it selects the matching page when one exists, and every selection change
 * writes the new index back. CurrentTabIndexName is only stored and is not tied to the selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Zenrolor.Controls.Default
{
    /// <summary>
    /// Tab控件
    /// </summary>
    [ToolboxBitmap(typeof(TabControl))]
    public class MCTabControl : TabControl
    {
        private System.ComponentModel.IContainer components = null;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public MCTabControl()
        {
            InitializeComponent();
        }

        public MCTabControl(IContainer container)
            : base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        #endregion

        #region 属性

        private int _currentTabIndex = 0;
        /// <summary>
        /// 当前选中的Tab
        /// </summary>
        public int CurrentTabIndex
        {
            get { return _currentTabIndex; }
            set
            {
                _currentTabIndex = value;
                // Out-of-range indexes are stored but not applied: with three pages, setting 5
                // keeps the current selection, and the getter returns 5 until the selection next
                // changes.
                if (_currentTabIndex < TabPages.Count)
                {
                    // When the index differs, this raises OnSelectedIndexChanged, which writes the
                    // same index back to the field.
                    this.SelectedIndex = _currentTabIndex;
                }
            }
        }

        private string _currentTabIndexName = string.Empty;
        /// <summary>
        /// 当前选中的Tab名称
        /// </summary>
        public string CurrentTabIndexName
        {
            get { return _currentTabIndexName; }
            set { _currentTabIndexName = value; }
        }

        #endregion

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Updates the field before the base raises SelectedIndexChanged, so handlers already
            // read the new CurrentTabIndex.
            _currentTabIndex = this.SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
