/*
 * A drop-down strip that creates its own MCToolStripButton and subscribes mcsButton_Click to that
 * button's Click event in the constructor, plus a components container disposed with the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Zenrolor.Controls.Default
{
    public class ToolStripPanel : ToolStripDropDown
    {
        public ToolStripPanel() : base()
        {
            InitializeComponent();
            mcsButton.Click += new EventHandler(mcsButton_Click);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so mcsButton already exists when the
        /// handler is attached.
        /// </summary>
        private MCToolStripButton mcsButton = new MCToolStripButton();

        void mcsButton_Click(object sender, EventArgs e)
        {
        }

        private IContainer components = null;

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
            components = new Container();
        }
    }
}
