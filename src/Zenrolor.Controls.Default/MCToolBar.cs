/*
 * Provides a tool strip with its grip hidden and an editable list of CustomDropDownItem entries,
 * plus the serializable item type that list holds. Both constructors set up the same state. The
 * list is stored as given and is not turned into strip items here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Zenrolor.Controls.Default
{
    public class MCToolBar : ToolStrip 
    {
        ToolStripDropDownButton DropDownButton;
        List<CustomDropDownItem> _dropDownItems = new List<CustomDropDownItem>();
        public MCToolBar()
        {
            InitializeComponent();
            // The grip is hidden and its paint handler below is empty, so no grip is drawn.
            this.GripStyle = ToolStripGripStyle.Hidden;
            PaintGrip += new PaintEventHandler(MCToolBar_PaintGrip);
        }

        void MCToolBar_Click(object sender, EventArgs e)
        {
            MessageBox.Show("ss");
        }

        public MCToolBar(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.GripStyle = ToolStripGripStyle.Hidden;
            PaintGrip += new PaintEventHandler(MCToolBar_PaintGrip);
        }

        void MCToolBar_PaintGrip(object sender, PaintEventArgs e)
        {
        }

        protected override ToolStripItemCollection DisplayedItems 
        { 
            get
            {
                return base.DisplayedItems;
            } 
        }

        public List<CustomDropDownItem> DropDownItems
        {
            get { return _dropDownItems; }
            set
            {
                // Accepts any list, including null, which the getter then returns as is.
                _dropDownItems = value;
                if (value == null)
                {
                }
            }
        }

        private void DropDown_Opening(object sender, CancelEventArgs e)
        {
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
            components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// Holds one entry's itemtype and name; both are plain stored values that serialization can
    /// carry.
    /// </summary>
    [Serializable]
    public class CustomDropDownItem
    {
        private itemtype itemtype;
        private String name;

        public itemtype Itemtype
        {
            get { return itemtype; }
            set { itemtype = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
