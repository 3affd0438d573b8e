/*
 * Helpers for the WinForms tests: one raises a control's protected OnXxx event method through
 * reflection, and one walks a control tree to the first TeeChart chart. The assembly attribute
 * turns off parallel test runs, so all the forms in these tests run one after another.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Steema.TeeChart;
using Xunit;

// WinForms 控件只在一个线程上测试
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenrolor.Controls.Default.Tests
{
    /// <summary>
    /// 测试辅助: 引发控件受保护的事件方法, 查找用户控件里的图表
    /// </summary>
    internal static class TestHelpers
    {
        /// <summary>
        /// 调用控件受保护的 OnXxx 方法, 如同窗体把事件交给控件
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            // The lookup matches on the runtime type of args, so a MouseEventArgs selects
            // OnMouseMove(MouseEventArgs); because the method is virtual, Invoke runs the
            // control's override.
            MethodInfo info = typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { args.GetType() }, null);
            info.Invoke(control, new object[] { args });
        }

        public static TChart FindChart(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                // The search is depth-first in Controls order and returns the first chart found;
                // the parent itself is never checked, and null comes back when no chart exists.
                TChart chart = child as TChart ?? FindChart(child);
                if (chart != null)
                {
                    return chart;
                }
            }
            return null;
        }
    }
}
