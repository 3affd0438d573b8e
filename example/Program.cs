/*
 * Builds one window holding each control of the library, gives each a starting value, and runs it
 * as the application's message loop. The labels and the text box are placed through XValue and
 * YValue, and the other controls through Location. The tab index is set only after the controls
 * join the form, and the combo box value only once the form is first shown, after its table was
 * bound. On each timer tick one handler computes two values and pushes each of them into both
 * curve controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Zenrolor.Controls.Default.Example
{
    /// <summary>
    /// 示例: 宿主程序把每种控件放到一个窗体上并设置它们的值, 定时器每秒给两个曲线控件加点
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Form form = new Form { Text = "Zenrolor.Controls.Default", ClientSize = new Size(1000, 720) };

            // TextValue is a string, and string.Format applies a pattern like 0.00 only to numeric
            // arguments, so showing 36.57 depends on the label converting the text first.
            MCLabel label = new MCLabel { Format = "{0:0.00}", TextValue = "36.5678", FillColorValue = 1 };
            label.XValue = 10;
            label.YValue = 10;
            ReplaceLabel replaceLabel = new ReplaceLabel { AutoSize = true, ReplaceExpress = "1:Run|0:Stop", TextValue = "1", FillColorValue = 0 };
            replaceLabel.XValue = 120;
            replaceLabel.YValue = 10;
            // TextBox and ToolStripPanel resolve to the types in Zenrolor.Controls.Default because
            // enclosing namespaces are searched before the using directives; the Windows Forms
            // types with those names have no Format or Show(control, x, y).
            TextBox textBox = new TextBox { Format = "温度 {0} ℃" };
            textBox.TextValue = "25";
            textBox.XValue = 230;
            textBox.YValue = 10;
            MCButton button = new MCButton { Location = new Point(10, 50), MCValue = "下拉面板" };
            MCPictureBox pictureBox = new MCPictureBox { Location = new Point(120, 50), Size = new Size(100, 24), BackColor = Color.LightBlue, MCValue = "图片" };
            PLCButton plcButton = new PLCButton { Location = new Point(230, 50), Alarmvalue = 50 };
            plcButton.MCValue = 80;
            MCCheckBox checkBox = new MCCheckBox { Location = new Point(10, 90), Text = "运行", MCValue = "1" };
            MCRadioButton radioButton = new MCRadioButton { Location = new Point(120, 90), Text = "自动", MCValue = "true" };

            // Columns added by name alone hold strings, so Id is "1" and "2" as text, and the "2"
            // set on Shown matches the Id of the 自动 row.
            DataTable modes = new DataTable();
            modes.Columns.Add("Id");
            modes.Columns.Add("Name");
            modes.Rows.Add("1", "手动");
            modes.Rows.Add("2", "自动");
            MCCombobox combobox = new MCCombobox { Location = new Point(230, 90), DisplayFiled = "Name", ValueFiled = "Id" };
            combobox.BindDataSource = modes;
            MCDateTimePicker datePicker = new MCDateTimePicker { Location = new Point(10, 130), MCValue = new DateTime(2026, 12, 10) };
            MCProgressBar progressBar = new MCProgressBar { Location = new Point(230, 130), MCValue = 60 };
            MCTabControl tabControl = new MCTabControl { Location = new Point(500, 10), Size = new Size(300, 100) };
            tabControl.TabPages.Add("第一页");
            tabControl.TabPages.Add("第二页");
            MCToolBar toolBar = new MCToolBar { Dock = DockStyle.None, Location = new Point(10, 170) };
            MCToolBars toolBars = new MCToolBars { Location = new Point(230, 170) };
            ToolStripPanel dropDownPanel = new ToolStripPanel();
            dropDownPanel.Items.Add("打开");
            dropDownPanel.Items.Add("保存");
            // The panel is never added to the form and appears only from this handler; with the
            // button's height as the vertical offset, it opens just beneath the button if
            // coordinates are taken relative to it.
            button.Click += (sender, e) => dropDownPanel.Show(button, 0, button.Height);
            MCReportDesigner reportDesigner = new MCReportDesigner { Location = new Point(820, 10), Size = new Size(170, 100), BorderStyle = BorderStyle.FixedSingle };
            MCReport report = new MCReport { SourceName = "Modes" };
            report.MCValue = modes;

            MultiCurve multiCurve = new MultiCurve { Location = new Point(10, 300), Size = new Size(485, 410), Title = "MultiCurve", Num = 30, CurveName1 = "温度", CurveName2 = "压力" };
            MCTeeChart teeChart = new MCTeeChart { Location = new Point(505, 300), Size = new Size(485, 410), Title = "MCTeeChart", Num = 30, CurveName1 = "温度", CurveName2 = "压力" };

            form.Controls.AddRange(new Control[] { label, replaceLabel, textBox, button, pictureBox, plcButton, checkBox, radioButton, combobox, datePicker, progressBar, tabControl, toolBar, toolBars, reportDesigner, multiCurve, teeChart });
            tabControl.CurrentTabIndex = 1;
            form.Shown += (sender, e) => combobox.MCValue = "2";

            int tick = 0;
            MCTimer timer = new MCTimer { MCValue = 1000 };
            timer.Tick += (sender, e) =>
            {
                tick++;
                // The chained assignment gives both charts the same number, for example 50 +
                // 40·sin(1/3) ≈ 63.09 at tick 1; values swing between 10 and 90 over about 18.8
                // ticks, and dividing by 3.0 avoids integer steps.
                multiCurve.PointValue1 = teeChart.PointValue1 = 50 + 40 * Math.Sin(tick / 3.0);
                // The cosine works the same way: at tick 1, 40 + 30·cos(0.2) ≈ 69.40, and values
                // range from 10 to 70 over about 31.4 ticks.
                multiCurve.PointValue2 = teeChart.PointValue2 = 40 + 30 * Math.Cos(tick / 5.0);
            };
            timer.MCEnabled = true;

            Application.Run(form);
        }
    }
}
