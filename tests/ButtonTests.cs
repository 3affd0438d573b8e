/*
 * Exercises the button-like controls through IBaseControl, checking how each one converts a value
 * written to MCValue and what it reads back. The cases cover text buttons and picture boxes, the
 * alarm colouring and the bit range of PLCButton, the parsing of check and radio buttons, and the
 * run-time effect of MCVisible and MCEnabled. Each fact builds fresh controls, so no state passes
 * between them. Only the last fact shows a form, because in WinForms a control's Visible reads
 * back true only while its parent is shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default.Tests
{
    /// <summary>
    /// MCButton, MCPictureBox, PLCButton, MCCheckBox, MCRadioButton, 以及各控件的 MCVisible/MCEnabled
    /// </summary>
    public class ButtonTests
    {
        [Fact]
        public void MCButton_and_MCPictureBox_take_MCValue_as_text_and_keep_MCPurview()
        {
            // Both controls are typed as IBaseControl, so the assignments go through the interface
            // the host uses.
            IBaseControl button = new MCButton();
            IBaseControl pictureBox = new MCPictureBox();
            button.MCValue = "启动";
            pictureBox.MCValue = 3;
            ((IPurviewControl)button).MCPurview = true;

            Assert.Equal("启动", ((Control)button).Text);
            // The int 3 reads back as the string "3", and null reads back as an empty string, so
            // the picture box keeps MCValue as text.
            Assert.Equal("3", pictureBox.MCValue);
            Assert.True(((IPurviewControl)button).MCPurview);
            pictureBox.MCValue = null;
            Assert.Equal(string.Empty, pictureBox.MCValue);
        }

        [Fact]
        public void PLCButton_shows_its_value_and_turns_red_at_the_alarm_value()
        {
            PLCButton button = new PLCButton();
            button.BackColor = Color.Yellow;
            // Alarmvalue is 50, and the test expects red at 50 and at 51. At 49 it expects the
            // yellow set earlier, so the alarm colour holds for any value at or above Alarmvalue.
            button.Alarmvalue = 50;

            ((IBaseControl)button).MCValue = 50;
            Assert.Equal("50", button.Text);
            Assert.Equal(Color.Red, button.BackColor);
            button.MCValue = 51;
            Assert.Equal(Color.Red, button.BackColor);
            button.MCValue = 49;
            Assert.Equal(Color.Yellow, button.BackColor);
            // The value reads back as the int 49, not as the shown text "49".
            Assert.Equal(49, button.MCValue);
            Assert.True(new PLCButton(new Container()).WriteSelf);
        }

        [Fact]
        public void PLCButton_writebit_over_16_becomes_0()
        {
            PLCButton button = new PLCButton();
            // 16 is kept and 17 reads back as 0, so the accepted range ends at 16 and a larger
            // value is replaced with 0 rather than clamped.
            button.writebit = 16;
            Assert.Equal(16, button.writebit);
            button.writebit = 17;
            Assert.Equal(0, button.writebit);
        }

        [Fact]
        public void MCCheckBox_takes_true_1_0_and_null()
        {
            IBaseControl checkBox = new MCCheckBox();
            // "True", "0", the int 1 and null are each expected to read back as a bool, and null
            // gives false.
            checkBox.MCValue = "True";
            Assert.Equal(true, checkBox.MCValue);
            checkBox.MCValue = "0";
            Assert.Equal(false, checkBox.MCValue);
            checkBox.MCValue = 1;
            Assert.Equal(true, checkBox.MCValue);
            checkBox.MCValue = null;
            Assert.Equal(false, checkBox.MCValue);
        }

        [Fact]
        public void MCRadioButton_takes_true_1_and_0_and_ignores_null()
        {
            IBaseControl radioButton = new MCRadioButton();
            radioButton.MCValue = "true";
            Assert.Equal(true, radioButton.MCValue);
            radioButton.MCValue = "0";
            Assert.Equal(false, radioButton.MCValue);
            radioButton.MCValue = "1";
            // "1" is set first and then null, and the value stays true, so unlike MCCheckBox the
            // radio button ignores null.
            radioButton.MCValue = null;
            Assert.Equal(true, radioButton.MCValue);
        }

        [Fact]
        public void MCVisible_and_MCEnabled_false_hide_and_disable_the_controls_at_run_time()
        {
            // Each control starts visible only because the form is shown. The type name is passed
            // as the assert message, so a failure names the control.
            Control[] controls = { new MCLabel(), new MCButton(), new MCPictureBox(), new PLCButton(), new MCCheckBox(), new MCRadioButton(), new MCCombobox(), new MCDateTimePicker(), new MCProgressBar() };
            using (Form form = new Form())
            {
                form.Controls.AddRange(controls);
                form.Show();
                foreach (Control control in controls)
                {
                    Assert.True(control.Visible);
                    ((IBaseControl)control).MCVisible = false;
                    ((IBaseControl)control).MCEnabled = false;
                    Assert.False(control.Visible, control.GetType().Name);
                    Assert.False(control.Enabled, control.GetType().Name);
                }
            }
        }
    }
}
