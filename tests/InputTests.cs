/*
 * Checks the input controls through IBaseControl. For MCCombobox it covers filling from a bound
 * DataTable or from the designer's ComboboxList, filtering key presses and validating when focus
 * is lost. For MCDateTimePicker, MCProgressBar, MCTabControl and MCTimer it covers how MCValue or
 * index properties map onto their WinForms counterparts. Modes supplies the same two-row table to
 * every combobox case. Cases that need a window put the control on a shown form inside using, so
 * the form is disposed at the end, and protected handlers are fired by name through
 * TestHelpers.Raise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default.Tests
{
    /// <summary>
    /// MCCombobox, MCDateTimePicker, MCProgressBar, MCTabControl, MCTimer
    /// </summary>
    public class InputTests
    {
        /// <summary>
        /// Both columns are strings. The combobox cases show Name and use Id as the value, so "2"
        /// maps to "Valve".
        /// </summary>
        private static DataTable Modes()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id");
            table.Columns.Add("Name");
            table.Rows.Add("1", "Pump");
            table.Rows.Add("2", "Valve");
            return table;
        }

        [Fact]
        public void MCCombobox_shows_a_DataTable_by_its_fields_and_selects_by_MCValue()
        {
            using (Form form = new Form())
            {
                MCCombobox combobox = new MCCombobox { DisplayFiled = "Name", ValueFiled = "Id" };
                form.Controls.Add(combobox);
                IBaseControl control = combobox;
                control.BindDataSource = Modes();
                form.Show();

                control.MCValue = "2";
                Assert.Equal("Valve", combobox.Text);
                Assert.Equal("2", control.MCValue);
                // Null does not leave the box empty: the test expects the first row's value, "1".
                control.MCValue = null;
                Assert.Equal("1", control.MCValue);
            }
        }

        [Fact]
        public void MCCombobox_without_fields_shows_the_designers_ComboboxList()
        {
            using (Form form = new Form())
            {
                MCCombobox combobox = new MCCombobox();
                combobox.ComboboxList = new List<ComboboxItems>
                {
                    new ComboboxItems { CmbValue = "A", CmbDisplay = "Auto" },
                    new ComboboxItems { CmbValue = "M", CmbDisplay = "Manual" }
                };
                form.Controls.Add(combobox);
                // No DisplayFiled or ValueFiled is set, so although Modes is bound, the test
                // expects only the two ComboboxList items, and "M" shows "Manual".
                combobox.BindDataSource = Modes();
                form.Show();

                combobox.MCValue = "M";
                Assert.Equal("Manual", combobox.Text);
                Assert.Equal(2, combobox.Items.Count);
            }
        }

        [Fact]
        public void MCCombobox_with_AllowTypeAllSymbols_off_refuses_keys_that_start_no_item()
        {
            using (Form form = new Form())
            {
                MCCombobox combobox = new MCCombobox { DisplayFiled = "Name", ValueFiled = "Id", AllowTypeAllSymbols = false };
                int pressed = 0;
                combobox.KeyPress += (sender, e) => pressed++;
                form.Controls.Add(combobox);
                combobox.BindDataSource = Modes();
                form.Show();
                // The caret is at 0, so a key is judged as the first character of an entry. 'x'
                // starts neither Pump nor Valve and is expected to be refused. 'V' starts Valve
                // and is expected to pass.
                combobox.SelectionStart = 0;

                KeyPressEventArgs refused = new KeyPressEventArgs('x');
                TestHelpers.Raise(combobox, "OnKeyPress", refused);
                KeyPressEventArgs accepted = new KeyPressEventArgs('V');
                TestHelpers.Raise(combobox, "OnKeyPress", accepted);
                TestHelpers.Raise(combobox, "OnKeyPress", new KeyPressEventArgs('\b'));
                combobox.AllowTypeAllSymbols = true;
                TestHelpers.Raise(combobox, "OnKeyPress", refused);

                Assert.True(refused.Handled);
                Assert.False(accepted.Handled);
                // Four key presses are raised but three KeyPress events are expected, so one press
                // in this sequence does not reach the handlers.
                Assert.Equal(3, pressed);
            }
        }

        [Fact]
        public void MCCombobox_with_IsEmpty_off_is_invalid_when_left_empty_and_valid_when_filled()
        {
            using (Form form = new Form())
            {
                // IsEmpty false makes the box required. The check runs in OnLostFocus, which still
                // raises LostFocus, as the count of 1 shows.
                MCCombobox combobox = new MCCombobox { IsEmpty = false };
                int left = 0;
                combobox.LostFocus += (sender, e) => left++;
                form.Controls.Add(combobox);
                form.Show();

                combobox.Text = string.Empty;
                TestHelpers.Raise(combobox, "OnLostFocus", EventArgs.Empty);
                Assert.False(combobox.IsValid);
                Assert.Equal(1, left);
                combobox.Text = "Pump";
                TestHelpers.Raise(combobox, "OnLostFocus", EventArgs.Empty);
                Assert.True(combobox.IsValid);
            }
        }

        [Fact]
        public void MCDateTimePicker_reads_the_date_through_CustomFormat_and_null_sets_now()
        {
            IBaseControl picker = new MCDateTimePicker();
            // While CustomFormat is unset, the string is parsed and MCValue returns a DateTime.
            // Once CustomFormat is set, MCValue returns the date as a string in that format.
            picker.MCValue = "2026-12-10 08:30";
            Assert.Equal(new DateTime(2026, 12, 10, 8, 30, 0), picker.MCValue);

            ((MCDateTimePicker)picker).CustomFormat = "yyyy/MM/dd";
            Assert.Equal("2026/12/10", picker.MCValue);

            picker.MCValue = null;
            // Null sets the picker to the current time. A one-minute tolerance lets the check pass
            // even though time moves on during the test.
            Assert.True((DateTime.Now - ((MCDateTimePicker)picker).Value).Duration() < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void MCProgressBar_MCValue_sets_and_reads_Value()
        {
            IBaseControl progressBar = new MCProgressBar();
            // The string "40" sets Value to 40, and MCValue reads back the int, not the string.
            progressBar.MCValue = "40";
            Assert.Equal(40, ((MCProgressBar)progressBar).Value);
            Assert.Equal(40, progressBar.MCValue);
        }

        [Fact]
        public void MCTabControl_CurrentTabIndex_selects_the_page_when_it_exists()
        {
            using (Form form = new Form())
            {
                MCTabControl tabControl = new MCTabControl();
                tabControl.TabPages.Add("A");
                tabControl.TabPages.Add("B");
                form.Controls.Add(tabControl);
                form.Show();

                // Index 1 exists and is selected. Index 2 is past the two pages and leaves the
                // selection at 1. CurrentTabIndex also follows a SelectedIndex that is set
                // directly.
                tabControl.CurrentTabIndex = 1;
                Assert.Equal(1, tabControl.SelectedIndex);
                tabControl.CurrentTabIndex = 2;
                Assert.Equal(1, tabControl.SelectedIndex);
                tabControl.SelectedIndex = 0;
                Assert.Equal(0, tabControl.CurrentTabIndex);
            }
        }

        [Fact]
        public void MCTimer_MCValue_is_its_Interval_and_MCEnabled_starts_and_stops_it()
        {
            MCTimer timer = new MCTimer();
            IBaseControl control = timer;
            // MCValue is the Interval and accepts an int or a numeric string. MCEnabled starts and
            // stops the timer with no form present.
            control.MCValue = 500;
            Assert.Equal(500, control.MCValue);
            control.MCValue = "250";
            Assert.Equal(250, timer.Interval);

            control.MCEnabled = true;
            Assert.True(timer.Enabled);
            control.MCEnabled = false;
            Assert.False(timer.Enabled);
        }
    }
}
