/*
 * Checks the 7IMS monochromator control as FrmMain uses it. Each test starts a new FrmMain, whose
 * start-up connects the control. The test then drives it through public methods, menu and button
 * handlers invoked by name, and a hand-built window message. Results are read from the control's
 * properties and text boxes, the main window's wavelength label, Ui.Messages and the simulated
 * position in Stubs.Bench. The restore test uses a timer to act while a move is still in progress.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using _IXTEVEL;
using IMSUs;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// The 7IMS monochromator as the program drives it: the IMSU control hosted in Frm7IMS, which
    /// FrmMain creates and connects in its Load (shipped SysParam.ini: 7IMS on COM3, English).
    /// The shipped monochromator stands at 503 nm on its displayed scale, speed 5, zero offset
    /// 19700 steps, calibration value 0.
    /// </summary>
    public class IMSUTests
    {
        /// <summary>
        /// Only shows the window; the connection the tests assert comes from FrmMain's own
        /// start-up.
        /// </summary>
        private static FrmMain Start()
        {
            FrmMain main = new FrmMain();
            main.Show();
            return main;
        }

        [Fact]
        public void ConnectsAtStartAndRefusesPortsWithoutMonochromator()
        {
            Ui.Run(() =>
            {
                FrmMain main = Start();
                IMSU imsu = main.frm7IMS.IMSU;
                Assert.True(imsu.ConnectStatus);
                Assert.Equal("503", main.LblCurrWavelen.Text);
                // 0.01 per step is the factor the calibration test uses to turn a wavelength into
                // a step count.
                Assert.Equal(0.01, imsu.MinStep);
                Assert.Equal(5, imsu.CurrentSpeed);
                // Type, year and number are joined with a "0" between year and number to form the
                // expected identifier.
                Assert.Equal("IMS300-2107", imsu.MonochromatorType + "-" + imsu.MonochromatorYear + "0" + imsu.MonochromatorNo);

                // COM4 opens but another instrument answers; COM9 does not exist.
                foreach (short port in new short[] { 4, 9 })
                {
                    // A failed connect clears ConnectStatus, and RunToWaveLen then refuses with -1
                    // instead of moving.
                    imsu.ConnectPort(port);
                    Assert.False(imsu.ConnectStatus);
                    Assert.Equal(-1, imsu.RunToWaveLen(10));
                }
                // A comma culture reads the parameters the same.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // Reconnecting under the German culture, whose decimal separator is a comma, must
                // still read MinStep as 0.01.
                imsu.ConnectPort(3);
                Assert.True(imsu.ConnectStatus);
                Assert.Equal(0.01, imsu.MinStep);
            });
        }

        [Fact]
        public void SevenIMSWindowMovesAndSetsSpeedAndHidesOnClose()
        {
            Ui.Run(() =>
            {
                FrmMain main = Start();
                Frm7IMS frm = main.frm7IMS;
                // The toolbar handler shows the window and sets the main form's flag.
                Ui.Click(main, "Tol7IMS_Click");
                Assert.True(frm.Visible);
                Assert.True(main.frm7IMSShow);

                // The speed combo box applies at once: index 1 gives speed 2.
                Ui.Get<ComboBox>(frm.IMSU, "CboSpeed").SelectedIndex = 1;
                Assert.Equal(2, frm.IMSU.CurrentSpeed);

                // BtnRun is clicked for real so its handler reads the text box. The main label
                // then shows the position without trailing zeros, and the control's label with two
                // decimals.
                Ui.Get<TextBox>(frm.IMSU, "TxtWaveLen").Text = "450.5";
                Ui.Get<Button>(frm.IMSU, "BtnRun").PerformClick();
                Assert.Equal(450.5, frm.IMSU.CurrentWaveLen, 6);
                Assert.Equal("450.5", main.LblCurrWavelen.Text);
                Assert.Equal("450.50", Ui.Get<Label>(frm.IMSU, "LblWaveLen").Text);
                Assert.Empty(Ui.Messages);

                // Beyond the travel the monochromator refuses the move: reported, position kept.
                Ui.Get<TextBox>(frm.IMSU, "TxtWaveLen").Text = "5000";
                Ui.Get<Button>(frm.IMSU, "BtnRun").PerformClick();
                Assert.Equal(new[] { "The monochromator failed to run!" }, Ui.Messages);
                Assert.Equal("450.5", main.LblCurrWavelen.Text);

                // Closing only hides the form, so the same instance is shown again from the menu.
                frm.Close();
                Assert.False(frm.IsDisposed);
                Assert.False(frm.Visible);
                Assert.False(main.frm7IMSShow);
                Ui.Click(main, "Mnu7IMS_Click");
                Assert.True(frm.Visible);
            });
        }

        [Fact]
        public void ScanMovesTheMonochromatorPointByPoint()
        {
            Ui.Run(() =>
            {
                FrmMain main = Start();
                DataGridView grid = Ui.Get<DataGridView>(main, "GrdFreqDomain");
                // Three grid values drive the scan. The test expects it to end at 4 with the label
                // updated, one completion message and the monochromator no longer busy.
                grid.Rows[0].Cells[1].Value = "0";
                grid.Rows[1].Cells[1].Value = "4";
                grid.Rows[2].Cells[1].Value = "1";
                Ui.Click(main, "TolStart_Click");
                Assert.Equal(new[] { "Scanning sampling is complete!" }, Ui.Messages);
                Assert.Equal(4, main.frm7IMS.IMSU.CurrentWaveLen, 6);
                Assert.Equal("4", main.LblCurrWavelen.Text);
                Assert.False(main.frm7IMS.IMSU.Busy);
            });
        }

        [Theory]
        [InlineData("MnuExpoPara_Click", "MnuImpoPara_Click")]
        [InlineData("MnuExpoOldPara_Click", "MnuImpoOldPara_Click")]
        public void BackupAndRestoreBringTheParametersBack(string backup, string restore)
        {
            Ui.Run(() =>
            {
                FrmMain main = Start();
                IMSU imsu = main.frm7IMS.IMSU;
                // Each theory case deletes the file first, so the File.Exists check proves its own
                // backup wrote it.
                string file = Path.Combine(Ui.Folder, "IMSUTests.bak");
                File.Delete(file);
                // Start value 1.5 moves the displayed 503 to 501.5 before the backup.
                imsu.SetStartWaveLen(1.5f);
                Ui.FileName = file;
                Ui.Click(main, backup);
                Assert.True(File.Exists(file));

                // After the backup, the zero offset and speed change. The display moves to 511.5,
                // 10 nm from 501.5, which is 1000 steps at MinStep 0.01.
                imsu.SetZeroOffset(-1000);
                imsu.CurrentSpeed = 2;
                Assert.Equal(511.5, imsu.CurrentWaveLen, 6);

                // Ui.FileName is set again before the restore handler runs.
                Ui.FileName = file;
                Ui.Click(main, restore);
                // A restore shows exactly one message, a warning, and brings back position, speed
                // and start value.
                Assert.Single(Ui.Messages);
                Assert.StartsWith("Warning!", Ui.Messages[0]);
                Assert.Equal(501.5, imsu.CurrentWaveLen, 6);
                Assert.Equal(5, imsu.CurrentSpeed);
                Assert.Equal("1.5", Ui.Get<TextBox>(imsu, "TxtStartWaveLen").Text);

                // A restore is written into the monochromator: a new connection reads it back.
                imsu.ConnectPort(3);
                // The zero offset read back after reconnecting is the shipped 19700, so the −1000
                // change did not survive the restore.
                Assert.Equal(501.5, imsu.CurrentWaveLen, 6);
                Assert.Equal("19700", Ui.Get<TextBox>(imsu, "TxtZeroOffset").Text);
            });
        }

        [Fact]
        public void RestoreIsRefusedWhileTheMonochromatorMoves()
        {
            Ui.Run(() =>
            {
                FrmMain main = Start();
                IMSU imsu = main.frm7IMS.IMSU;
                bool BlnSeenBusy = false;
                // The 30 ms tick fires while RunToWaveLen(-10), started at speed 1, is still
                // moving, which needs the run to process messages. Both restore handlers are
                // clicked then and must do nothing.
                Timer timer = new Timer { Interval = 30 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    BlnSeenBusy = imsu.Busy;
                    Ui.Click(main, "MnuImpoPara_Click");
                    Ui.Click(main, "MnuImpoOldPara_Click");
                };
                imsu.CurrentSpeed = 1;
                timer.Start();
                Assert.Equal(1, imsu.RunToWaveLen(-10));
                Assert.True(BlnSeenBusy);
                // No message at all is expected from the two refused restores; the run still
                // completes with 1 and Busy clears.
                Assert.Empty(Ui.Messages);
                Assert.False(imsu.Busy);
            });
        }

        [Fact]
        public void CalibrationModeShowsTheCalibrationValues()
        {
            Ui.Run(() =>
            {
                FrmMain main = Start();
                IMSU imsu = main.frm7IMS.IMSU;
                GroupBox part = Ui.Get<GroupBox>(imsu, "GrpCalibration");
                // The calibration group starts detached, with no parent.
                Assert.Null(part.Parent);

                // 0x0312 is WM_HOTKEY. WndProc is called directly with hotkey id 11, which
                // attaches the group to the control and makes the Calibration menu available; id
                // 12 undoes both.
                Message m = Message.Create(main.Handle, 0x0312, (IntPtr)11, IntPtr.Zero);
                Ui.Call(main, "WndProc", m);
                Assert.Same(imsu, part.Parent);
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "MnuCalibration").Available);
                Assert.Equal("19700", Ui.Get<TextBox>(imsu, "TxtZeroOffset").Text);
                Assert.Equal("0", Ui.Get<TextBox>(imsu, "TxtStartWaveLen").Text);

                m = Message.Create(main.Handle, 0x0312, (IntPtr)12, IntPtr.Zero);
                Ui.Call(main, "WndProc", m);
                Assert.Null(part.Parent);
                Assert.False(Ui.Get<ToolStripMenuItem>(main, "MnuCalibration").Available);
            });
        }

        /// <summary>
        /// The shipped monochromator shows the zero order (true 0 nm on the bench) at 3 nm.
        /// Calibrating puts it at 0, and a Save afterwards folds the calibration value into the
        /// zero offset, keeping the scale.
        /// </summary>
        [Fact]
        public void CalibrationPutsTheZeroOrderAtZero()
        {
            Ui.Run(() =>
            {
                FrmMain main = Start();
                IMSU imsu = main.frm7IMS.IMSU;
                // On the bench the zero order lies at displayed 3, so the simulated Wavelength is
                // 0 there.
                imsu.RunToWaveLen(3);
                Assert.Equal(0, Stubs.Bench.Wavelength, 6);

                // FrmCalibration's TolCalibration: the zero order reads 3, then run to zero.
                Assert.Equal(1, imsu.SetStartWaveLen(3f));
                Assert.Equal(0, imsu.CurrentWaveLen, 6);
                // RunToZero goes back from 100 to the bench's 0.
                imsu.RunToWaveLen(100);
                Assert.Equal(1, imsu.RunToZero());
                Assert.Equal(0, Stubs.Bench.Wavelength, 6);

                // TolSaveCali after a new scan found the peak at 0: the calibration value goes into
                // the zero offset and the scale stays.
                Assert.Equal(1, imsu.SetZeroOffset(Convert.ToInt64(0f / imsu.MinStep)));
                Assert.Equal("20000", Ui.Get<TextBox>(imsu, "TxtZeroOffset").Text);
                Assert.Equal("0", Ui.Get<TextBox>(imsu, "TxtStartWaveLen").Text);
                Assert.Equal(0, imsu.CurrentWaveLen, 6);
            });
        }
    }
}
