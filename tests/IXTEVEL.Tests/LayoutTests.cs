/*
 * Walks every visible control of the main window, each device window and a host holding an IDA4U
 * control, and records any child whose bounds leave its parent's client rectangle. Windows opened
 * by a handler are checked from a 50 ms timer while that handler is still running, and are then
 * closed. Each tab page is selected before its controls are measured. One assertion at the end
 * lists every recorded overflow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using _IXTEVEL;
using IDA4Us;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// Every visible control of the device windows, and of the IDA4U control as the README's
    /// example hosts it, lies inside its parent's client area.
    /// </summary>
    public class LayoutTests
    {
        /// <summary>
        /// Walks depth-first; a hidden control is skipped with its whole subtree, so nothing on a
        /// hidden panel is ever reported.
        /// </summary>
        private static void Outside(Control parent, List<string> found)
        {
            foreach (Control control in parent.Controls)
            {
                if (!control.Visible)
                    continue;
                // Bounds are in the parent's client coordinates, and Contains needs the whole
                // rectangle inside, so a control one pixel over any edge counts.
                if (!parent.ClientRectangle.Contains(control.Bounds))
                    found.Add(parent.Name + "/" + control.Name + " " + control.Bounds + " in " + parent.ClientSize);
                Outside(control, found);
            }
        }

        /// <summary>
        /// Opens a modal window from its menu handler and checks it, and each page of its tab
        /// controls, before closing it.
        /// </summary>
        private static void Check(FrmMain frm, Form window, string handler, List<string> found)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks that come before the window appears do nothing, and the timer keeps
                // waiting.
                if (!window.Visible)
                    return;
                // The timer is stopped first so that no later tick can check and close the window
                // a second time.
                timer.Stop();
                CheckPages(window, found);
                window.Close();
            };
            timer.Start();
            Ui.Click(frm, handler);
        }

        private static void CheckPages(Control window, List<string> found)
        {
            Outside(window, found);
            foreach (TabControl tabs in Tabs(window))
            {
                foreach (TabPage page in tabs.TabPages)
                {
                    // The page is made current so that its controls are measured in the layout
                    // they have when shown.
                    tabs.SelectedTab = page;
                    Ui.Pump(50);
                    Outside(page, found);
                }
            }
        }

        private static IEnumerable<TabControl> Tabs(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TabControl)
                    yield return (TabControl)control;
                foreach (TabControl tabs in Tabs(control))
                    yield return tabs;
            }
        }

        [Fact]
        public void DeviceWindowsAndTheIDA4UExampleFitTheirControls()
        {
            Ui.Run(() =>
            {
                List<string> found = new List<string>();
                FrmMain frm = new FrmMain();
                frm.Show();
                // Hands the form a WM_HOTKEY message (0x0312) with id 11 through WndProc, before
                // any window is opened.
                Ui.Call(frm, "WndProc", Message.Create(frm.Handle, 0x0312, (IntPtr)11, IntPtr.Zero));
                Ui.Click(frm, "Mnu7IMS_Click");
                Ui.Pump(100);
                Outside(frm.frm7IMS, found);
                frm.frm7IMS.Close();
                Check(frm, frm.frm7IDA1, "Mnu7IDA1_Click", found);
                Check(frm, frm.frmSR830or810, "MnuSR830or810_Click", found);
                Check(frm, frm.frm7IDA4, "Mnu7IDA4_Click", found);

                // The README's example: a form the size of the control, with all tabs shown.
                Form host = new Form();
                IDA4U ida4u = new IDA4U();
                host.ClientSize = ida4u.Size;
                host.Controls.Add(ida4u);
                ida4u.Language = 1;
                ida4u.Calibration = true;
                ida4u.K2400Visible = true;
                host.Show();
                Ui.Pump(100);
                CheckPages(host, found);
                Assert.True(found.Count == 0, string.Join("\n", found));
            });
        }
    }
}
