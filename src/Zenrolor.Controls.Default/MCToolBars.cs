/*
 * A user control hosting a single 150 by 25 tool strip at its top-left corner; it also carries a
 * CustomDropDownItem list that is stored but not applied to that strip.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace Zenrolor.Controls.Default
{
    public class MCToolBars : UserControl 
    {
        private ToolStrip toolStrip1;
        List<CustomDropDownItem> _dropDownItems = new List<CustomDropDownItem>();

        public MCToolBars()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the whole list; null is accepted.
        /// </summary>
        public List<CustomDropDownItem> DropDownItems
        {
            get { return _dropDownItems; }
            set
            {
                _dropDownItems = value;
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

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(150, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // MCToolBars
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Name = "MCToolBars";
            this.Size = new Size(150, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
