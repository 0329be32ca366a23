/*
 * Opens FrmConnect and FrmAbout through FrmMain's menu and toolbar handlers and checks what they
 * change. That covers the chosen collector and ports, the SR830 connection, FrmMain's shown flags
 * and the SysParam.ini file that stores the choices. The dialogs are modal, so Modal<T> works each
 * one from a timer tick while the handler waits for it to close.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _IXTEVEL;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// The connection settings and the About box, opened from FrmMain as the program opens them.
    /// </summary>
    public class ConnectTests
    {
        /// <summary>
        /// Read afresh on each access, so comparing it before and after a dialog shows what the
        /// dialog wrote.
        /// </summary>
        private static string Ini
        {
            get { return File.ReadAllText(Path.Combine(Ui.Folder, "SysParam.ini")); }
        }

        /// <summary>
        /// Raises FrmMain's handler that opens a modal T, and works the open T from a timer tick
        /// inside its modal loop. A dialog the work leaves open is closed, so a fault fails the test
        /// instead of hanging it.
        /// </summary>
        private static void Modal<T>(FrmMain frmMain, string handler, Action<T> work) where T : Form
        {
            // Polls every 100 ms until a visible T exists. The handler called below does not
            // return until that T closes, so this tick is the only place to work it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                work(form);
                // A button that set DialogResult has already ended the modal loop; otherwise the
                // form is closed here.
                if (form.DialogResult == DialogResult.None)
                    form.Close();
            };
            timer.Start();
            Ui.Click(frmMain, handler);
            timer.Stop();
        }

        private static FrmMain Start()
        {
            FrmMain frmMain = new FrmMain();
            frmMain.Show();
            return frmMain;
        }

        [Fact]
        public void NewCollectorAndPortReconnectAndSurviveRestart()
        {
            Ui.Run(() =>
            {
                // The SR830 is set to a port where nothing is plugged; the user picks it and its port.
                MainClass.WriteToIni("Port", "SR830", "9", "SysParam.ini");
                FrmMain frmMain = Start();
                bool BlnShown = false;
                // Collector index 2, which the asserts below show is the SR830, on port 5. OK must
                // connect it and store both in the ini file.
                Modal<FrmConnect>(frmMain, "MnuConnect_Click", frm =>
                {
                    BlnShown = frmMain.frmConnectShow;
                    Ui.Get<ComboBox>(frm, "CboDataCollector").SelectedIndex = 2;
                    Ui.Get<TextBox>(frm, "TxtSR830Port").Text = "5";
                    Ui.Click(frm, "BtnOK_Click");
                });
                Assert.True(BlnShown);
                Assert.False(frmMain.frmConnectShow);
                Assert.Equal(2, frmMain.ShrDataCollector);
                Assert.Equal(5, frmMain.ShrSR830Port);
                Assert.True(frmMain.frmSR830or810.sR830810.ConnectStatus);
                Assert.Equal("830", frmMain.frmSR830or810.sR830810.SRType);
                Assert.False(frmMain.frmSR830or810.sR830810.RealTimeRefresh);
                Assert.Equal("mV", frmMain.CboVoltUnit.Text.Trim());
                Assert.Contains("Index=2", Ini);
                Assert.Contains("SR830=5", Ini);
                frmMain.Close();

                // A fresh FrmMain reads the stored index and port back and connects again without
                // the dialog.
                FrmMain frmRestart = Start();
                Assert.Equal(2, frmRestart.ShrDataCollector);
                Assert.Equal(5, frmRestart.ShrSR830Port);
                Assert.True(frmRestart.frmSR830or810.sR830810.ConnectStatus);
            });
        }

        [Fact]
        public void NonNumericPortIsRefusedAndCancelStoresNothing()
        {
            Ui.Run(() =>
            {
                FrmMain frmMain = Start();
                string StrIni = Ini;
                Modal<FrmConnect>(frmMain, "TolConnect_Click", frm =>
                {
                    Ui.Get<ComboBox>(frm, "CboDataCollector").SelectedIndex = 1;
                    Ui.Get<TextBox>(frm, "TxtIDAPort").Text = "4a";
                    // OK with "4a" only shows the port message and leaves the dialog open; Cancel
                    // then closes it without storing anything.
                    Ui.Click(frm, "BtnOK_Click");
                    Ui.Click(frm, "BtnCancel_Click");
                });
                Assert.Equal(new[] { "7IDA1 port is empty or non-numeric, please modify!" }, Ui.Messages);
                Assert.Equal(StrIni, Ini);
                // The settings loaded at start, collector 4 with the 7IDA port 4, are unchanged.
                Assert.Equal(4, frmMain.ShrDataCollector);
                Assert.Equal(4, frmMain.ShrIDAPort);
                Assert.False(frmMain.frmConnectShow);
            });
        }

        [Fact]
        public void AboutBoxShowsNameAndCloses()
        {
            Ui.Run(() =>
            {
                FrmMain frmMain = Start();
                bool BlnShown = false;
                string StrText = null;
                Modal<FrmAbout>(frmMain, "TolAboutUs_Click", frm =>
                {
                    // The flag is read while the box is open; after OK closes it, the flag must be
                    // clear again.
                    BlnShown = frmMain.frmAboutShow;
                    StrText = frm.Text + "|" + Ui.Get<Label>(frm, "LblName").Text;
                    Ui.Click(frm, "BtnOK_Click");
                });
                Assert.True(BlnShown);
                Assert.Equal("About us|IXTEVEL Monochromator Control Software", StrText);
                Assert.False(frmMain.frmAboutShow);
            });
        }
    }
}
