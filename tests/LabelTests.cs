/*
 * Checks MCLabel, ReplaceLabel and TextBox, which are driven by separate value properties rather
 * than by Text directly. Each case sets TextValue, position, size and FillColorValue, then reads
 * Text, Bounds and BackColor. FillColorValue 1 is expected to pick NewFillColor and 0 to pick
 * OldFillColor. ExecFormat is also called directly to show which inputs it formats and which it
 * returns unchanged. TextBox here is not the WinForms class, since System.Windows.Forms is not
 * imported.
 */
using System.Drawing;
using Xunit;
using Zenrolor.Controls.Base;

namespace Zenrolor.Controls.Default.Tests
{
    /// <summary>
    /// MCLabel, ReplaceLabel, TextBox
    /// </summary>
    public class LabelTests
    {
        [Fact]
        public void MCLabel_shows_TextValue_through_Format_moves_sizes_and_fills()
        {
            MCLabel label = new MCLabel();
            // Format is a composite format string applied to TextValue. "3.14159" is read as a
            // number, so "{0:0.00}" gives "3.14", which MCValue returns.
            label.Format = "{0:0.00}";
            label.TextValue = "3.14159";
            label.XValue = 12;
            label.YValue = 34;
            label.WidthValue = 56;
            label.HeightValue = 21;
            label.FillColorValue = 1;

            Assert.Equal("3.14", ((IBaseControl)label).MCValue);
            Assert.Equal(new Rectangle(12, 34, 56, 21), label.Bounds);
            Assert.Equal(label.NewFillColor, label.BackColor);
        }

        [Fact]
        public void MCLabel_ExecFormat_formats_dates_numbers_and_flags_and_leaves_other_values()
        {
            MCLabel label = new MCLabel();

            // A date string takes a date format, and numeric strings take a numeric one: 2.5 gives
            // "2.50" and 70000 gives "70000.00". "true" becomes the Boolean True, shown as "True".
            // Values that are neither, such as "Run", "A-01" or "1.2.3", come back as they were.
            Assert.Equal("2026/12/10", label.ExecFormat("{0:yyyy/MM/dd}", "2026-12-10 08:30:00"));
            Assert.Equal("2.50", label.ExecFormat("{0:0.00}", "2.5"));
            Assert.Equal("42.00", label.ExecFormat("{0:0.00}", "42"));
            Assert.Equal("70000.00", label.ExecFormat("{0:0.00}", "70000"));
            Assert.Equal("状态 True", label.ExecFormat("状态 {0}", "true"));
            Assert.Equal("Run", label.ExecFormat("{0:0.00}", "Run"));
            Assert.Equal("A-01", label.ExecFormat("{0:yyyy/MM/dd}", "A-01"));
            Assert.Equal("1.2.3", label.ExecFormat("{0:0.00}", "1.2.3"));
        }

        [Fact]
        public void MCLabel_fills_OldFillColor_at_zero_and_MCValue_is_its_text()
        {
            MCLabel label = new MCLabel();
            label.FillColorValue = 5;
            // Setting 5 and then 0 shows that 0 returns BackColor to OldFillColor after a non-zero
            // value. An int written to MCValue becomes the Text "17".
            label.FillColorValue = 0;
            ((IBaseControl)label).MCValue = 17;

            Assert.Equal(label.OldFillColor, label.BackColor);
            Assert.Equal("17", label.Text);
        }

        [Fact]
        public void ReplaceLabel_turns_a_code_into_its_text_moves_and_fills()
        {
            ReplaceLabel label = new ReplaceLabel();
            // ReplaceExpress holds code:text pairs separated by '|', so the code "0" shows "Stop".
            label.ReplaceExpress = "1:Run|0:Stop";
            label.TextValue = "0";
            label.XValue = 5;
            label.YValue = 6;
            label.WidthValue = 70;
            label.HeightValue = 20;
            label.FillColorValue = 1;

            Assert.Equal("Stop", label.Text);
            Assert.Equal(new Rectangle(5, 6, 70, 20), label.Bounds);
            Assert.Equal(label.NewFillColor, label.BackColor);
        }

        [Fact]
        public void ReplaceLabel_shows_nothing_for_unknown_or_blank_codes_and_the_code_without_expression()
        {
            ReplaceLabel label = new ReplaceLabel();
            label.ReplaceExpress = "1:Run|0:Stop";
            // An unknown code ("7") and a blank one (" ") both show empty text. Setting "1" in
            // between shows that a blank code clears text that was already shown.
            label.TextValue = "7";
            Assert.Equal(string.Empty, label.Text);
            label.TextValue = "1";
            label.TextValue = " ";
            Assert.Equal(string.Empty, label.Text);
            label.FillColorValue = 0;
            Assert.Equal(label.OldFillColor, label.BackColor);

            ReplaceLabel plain = new ReplaceLabel();
            // With no ReplaceExpress, the code is shown as it is.
            plain.TextValue = "1";
            Assert.Equal("1", plain.Text);
        }

        [Fact]
        public void TextBox_shows_TextValue_through_Format_moves_sizes_and_fills()
        {
            TextBox textBox = new TextBox();
            // Format "T={0}" wraps the value. The final lines show that an empty Format displays
            // TextValue unchanged.
            textBox.Format = "T={0}";
            textBox.TextValue = "25";
            textBox.XValue = 3;
            textBox.YValue = 4;
            textBox.WidthValue = 80;
            textBox.FillColorValue = 0;

            Assert.Equal("T=25", textBox.Text);
            Assert.Equal(new Point(3, 4), textBox.Location);
            Assert.Equal(80, textBox.Width);
            Assert.Equal(textBox.OldFillColor, textBox.BackColor);

            textBox.Format = string.Empty;
            textBox.TextValue = "26";
            Assert.Equal("26", textBox.Text);
        }
    }
}
