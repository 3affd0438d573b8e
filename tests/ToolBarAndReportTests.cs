/*
 * xUnit smoke tests for the toolbar, toolbar panel and report controls. The toolbars must hide
 * their grip through either constructor and keep the DropDownItems list they are given. MCReport
 * is checked through IBaseControl, where setting MCValue stores a table for its SourceName and
 * reading it returns that table. MCReportDesigner must accept a file name as its value, take a
 * purview flag and show on a form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Xunit;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default.Tests
{
    /// <summary>
    /// MCToolBar, MCToolBars, ToolStripPanel, MCReport, MCReportDesigner
    /// </summary>
    public class ToolBarAndReportTests
    {
        [Fact]
        public void Toolbars_hide_the_grip_and_hold_their_DropDownItems()
        {
            // One list is shared by both toolbars; for MCToolBars the exact same instance is
            // expected back.
            List<CustomDropDownItem> items = new List<CustomDropDownItem> { new CustomDropDownItem { Name = "打开" } };
            MCToolBar toolBar = new MCToolBar { DropDownItems = items };
            MCToolBars toolBars = new MCToolBars { DropDownItems = items };
            using (Form form = new Form())
            using (ToolStripPanel panel = new ToolStripPanel())
            {
                form.Controls.Add(toolBar);
                form.Controls.Add(toolBars);
                form.Show();
                panel.Show(form, 0, 0);

                Assert.Equal(ToolStripGripStyle.Hidden, toolBar.GripStyle);
                // The container constructor is checked as well, so both constructors are expected
                // to hide the grip.
                Assert.Equal(ToolStripGripStyle.Hidden, new MCToolBar(new Container()).GripStyle);
                Assert.Equal("打开", toolBar.DropDownItems[0].Name);
                Assert.Same(items, toolBars.DropDownItems);
                Assert.True(panel.Visible);
            }
        }

        [Fact]
        public void MCReport_registers_its_value_under_SourceName_and_reads_it_back()
        {
            DataTable table = new DataTable("Orders");
            MCReport report = new MCReport { SourceName = "Orders" };
            IBaseControl control = report;
            // The DataTable stored through MCValue is expected to come back as the same instance.
            control.MCValue = table;
            Assert.Same(table, control.MCValue);

            // Setting null is expected to give back a different, empty DataTable rather than null.
            control.MCValue = null;
            Assert.NotSame(table, control.MCValue);
            Assert.Equal(0, ((DataTable)control.MCValue).Rows.Count);
        }

        [Fact]
        public void MCReportDesigner_stands_on_a_form_with_the_IBaseControl_surface()
        {
            using (Form form = new Form())
            {
                MCReportDesigner designer = new MCReportDesigner { Dock = DockStyle.Fill };
                IBaseControl control = designer;
                // The designer's value is a report file name string, and it is expected to read
                // back unchanged after the form is shown.
                control.MCValue = "report.frx";
                ((IPurviewControl)designer).MCPurview = true;
                form.Controls.Add(designer);
                form.Show();

                Assert.True(designer.Visible);
                Assert.Equal("report.frx", control.MCValue);
                Assert.True(designer.MCPurview);
            }
        }
    }
}
