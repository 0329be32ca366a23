/*
 * Drives FrmCalibration's scan, calibration and file handlers through the Ui helpers, then checks
 * the grid, chart, peak box, monochromator fields and messages they leave. Each test writes the
 * collector index to SysParam.ini before building FrmMain, opens the calibration window on it and
 * runs a scan with TolStart_Click before working the other buttons. Handlers that show a modal
 * window are worked from a timer tick inside that window's loop. Confirmations are answered from
 * Ui.Answers, and the messages shown are collected in Ui.Messages for the final asserts.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _IXTEVEL;
using IMSUs;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// FrmCalibration's jobs with the 7IDA1 collector: its default scan (-10 to 10 at 1 nm) finds
    /// the zero-order peak, which the shipped monochromator shows at 3 nm.
    /// </summary>
    public class CalibrationTests
    {
        /// <summary>
        /// The index is written before FrmMain is built so that its load picks the collector. "1"
        /// is the 7IDA1 of the class summary, and "4" is the 7IDA4 that the refused-move test
        /// checks.
        /// </summary>
        private static FrmMain Start(string collector = "1")
        {
            MainClass.WriteToIni("DataCollector", "Index", collector, "SysParam.ini");
            FrmMain frm = new FrmMain();
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Builds the calibration window on FrmMain and shows it modelessly, so its handlers can be
        /// clicked directly.
        /// </summary>
        private static FrmCalibration Open(FrmMain frm)
        {
            FrmCalibration cali = new FrmCalibration(frm);
            cali.Show();
            return cali;
        }

        /// <summary>
        /// The peak the last scan found, as shown in the TxtCaliWavelen box; a stopped scan leaves
        /// "0".
        /// </summary>
        private static string Peak(FrmCalibration cali)
        {
            return Ui.Get<ToolStripTextBox>(cali, "TxtCaliWavelen").Text;
        }

        /// <summary>
        /// Flattens the grid headers, then the cells row by row, then the first chart series as x,y
        /// pairs, so a scan and a reopened file compare with one Equal. For the 21-point default
        /// scan that is 3 + 63 + 21 entries.
        /// </summary>
        private static string[] Data(FrmCalibration cali)
        {
            return cali.GrdData.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)
                .Concat(cali.GrdData.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString())))
                .Concat(cali.chart1.Series[0].Points.Select(p => p.XValue + "," + p.YValues[0]))
                .ToArray();
        }

        /// <summary>
        /// Calibrate from the menu of calibration mode: the window is modal, so a timer works it.
        /// </summary>
        [Fact]
        public void CalibrateAsksFirstThenPutsThePeakAtZero()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                IMSU imsu = frm.frm7IMS.IMSU;
                // Delivers WM_HOTKEY (0x0312) with id 11 straight to FrmMain's WndProc, as a
                // pressed hot key would, before the menu is used.
                Ui.Call(frm, "WndProc", Message.Create(frm.Handle, 0x0312, (IntPtr)11, IntPtr.Zero));
                string[] seen = null;
                // MnuCalibration_Click shows the window modally and does not return until it
                // closes, so all the work happens in this tick. The tick waits for a visible
                // FrmCalibration, then stops itself.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    FrmCalibration cali = Application.OpenForms.OfType<FrmCalibration>().FirstOrDefault(f => f.Visible);
                    if (cali == null)
                        return;
                    timer.Stop();
                    Ui.Click(cali, "TolStart_Click");
                    string found = Peak(cali);
                    // The first confirmation is refused. The grating stays at 10, where the
                    // default scan ended, and the start wavelength stays 0.
                    Ui.Answers.Enqueue(DialogResult.No);
                    Ui.Click(cali, "TolCalibration_Click");
                    string kept = imsu.CurrentWaveLen + "," + Ui.Get<TextBox>(imsu, "TxtStartWaveLen").Text;
                    // This confirmation is not refused. The current wavelength is relabelled 0
                    // while the bench grating still sits at the 3 nm peak, so the next scan finds
                    // its peak at 0.
                    Ui.Click(cali, "TolCalibration_Click");
                    string moved = imsu.CurrentWaveLen + "," + Math.Round(Stubs.Bench.Wavelength, 6) + "," + Ui.Get<TextBox>(imsu, "TxtStartWaveLen").Text;
                    Ui.Click(cali, "TolStart_Click");
                    seen = new[] { found, kept, moved, Peak(cali) };
                    cali.Close();
                };
                timer.Start();
                Ui.Click(frm, "MnuCalibration_Click");

                Assert.Equal(new[] { "3", "10,0", "0,0,3", "0" }, seen);
                Assert.Equal(new[] { "Are you sure to calibrate the zero-order position?", "Are you sure to calibrate the zero-order position?",
                    "Calibration completed." }, Ui.Messages);
                // Closing the window from the tick clears the flag FrmMain keeps while it is
                // shown.
                Assert.False(frm.frmCalibrationShow);
            });
        }

        [Fact]
        public void SaveCalibrationAsksFirstThenPutsThePeakAtZero()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                IMSU imsu = frm.frm7IMS.IMSU;
                FrmCalibration cali = Open(frm);
                Ui.Click(cali, "TolStart_Click");
                Assert.Equal("3", Peak(cali));

                // Refused: the zero offset keeps its loaded 19700 and the grating stays at 10, the
                // end of the scan.
                Ui.Answers.Enqueue(DialogResult.No);
                Ui.Click(cali, "TolSaveCali_Click");
                Assert.Equal("19700", Ui.Get<TextBox>(imsu, "TxtZeroOffset").Text);
                Assert.Equal(10, imsu.CurrentWaveLen, 6);
                // Accepted: the offset goes from 19700 to 20000, and the current wavelength drops
                // by the 3 nm peak, from 10 to 7. A rescan then finds the peak at 0.
                Ui.Click(cali, "TolSaveCali_Click");
                Assert.Equal("20000", Ui.Get<TextBox>(imsu, "TxtZeroOffset").Text);
                Assert.Equal(7, imsu.CurrentWaveLen, 6);

                Ui.Click(cali, "TolStart_Click");
                Assert.Equal("0", Peak(cali));
                const string Question = "The zero position offset will be redefined and the calibration test value will be cleared. Are you sure to continue?";
                Assert.Equal(new[] { Question, Question, "Set completed." }, Ui.Messages);
            });
        }

        [Fact]
        public void ScanStopsMidway()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                FrmCalibration cali = Open(frm);
                ToolStripButton TolStart = Ui.Get<ToolStripButton>(cali, "TolStart");
                bool BlnLocked = false;
                // TolStart_Click blocks until its scan ends, so the stop comes from this tick once
                // three points are plotted. Before stopping, the tick records that Start, the scan
                // grid and Calibrate are all disabled during the scan.
                Timer timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    if (cali.chart1.Series[0].Points.Count < 3)
                        return;
                    timer.Stop();
                    BlnLocked = !TolStart.Enabled && !cali.GrdScan.Enabled && !Ui.Get<ToolStripButton>(cali, "TolCalibration").Enabled;
                    Ui.Click(cali, "TolStop_Click");
                };
                timer.Start();
                Ui.Click(cali, "TolStart_Click");
                timer.Stop();

                Assert.True(BlnLocked);
                // At least the three points seen and fewer than the 21 of a full default scan, so
                // the stop took effect midway.
                Assert.InRange(cali.chart1.Series[0].Points.Count, 3, 20);
                Assert.Equal(cali.chart1.Series[0].Points.Count, cali.GrdData.RowCount);
                // A stopped scan reports no peak.
                Assert.Equal("0", Peak(cali));
                Assert.True(TolStart.Enabled && cali.GrdScan.Enabled && frm.BlnIMSStopCommand);
                Assert.Empty(Ui.Messages);
            });
        }

        /// <summary>
        /// A grating move that the monochromator refuses (beyond its travel) ends the scan and
        /// stops the 7IDA4's sampling.
        /// </summary>
        [Fact]
        public void ARefusedGratingMoveEndsTheScanAndStopsThe7IDA4Sampling()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start("4");
                FrmCalibration cali = Open(frm);
                // A 2000 to 2010 scan at 5 lies beyond the grating's travel, so the first move is
                // refused and no row is added.
                cali.GrdScan.Rows[0].Cells[1].Value = "2000";
                cali.GrdScan.Rows[1].Cells[1].Value = "2010";
                cali.GrdScan.Rows[2].Cells[1].Value = "5";
                Ui.Click(cali, "TolStart_Click");
                // Busy being false shows that the 7IDA4 sampling was stopped when the scan ended.
                Assert.False(frm.frm7IDA4.IDAU4.Busy);
                Assert.Equal(0, cali.GrdData.RowCount);
            });
        }

        /// <summary>
        /// The lock-in's values are shown and saved in mV here, and open back in mV.
        /// </summary>
        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        public void DataSavesAsTextAndPngAndOpensBackAndZoomKeepsTheAxes(string collector)
        {
            Ui.Run(() =>
            {
                string txt = Path.Combine(Ui.Folder, "CalibrationTests.txt");
                string png = Path.Combine(Ui.Folder, "CalibrationTests.png");
                File.Delete(txt);
                File.Delete(png);
                FrmMain frm = Start(collector);
                FrmCalibration cali = Open(frm);
                Ui.Click(cali, "TolStart_Click");
                string[] data = Data(cali);
                // 21 points of the -10 to 10 scan: 3 headers, 21 rows of 3 cells and 21 chart
                // points.
                Assert.Equal(21 * 3 + 3 + 21, data.Length);

                // The axes as fitted by the scan; the zoom-out and auto buttons and menu items
                // must leave them unchanged.
                var axes = new Func<double[]>(() => new[] { cali.chart1.ChartAreas[0].AxisX.Minimum, cali.chart1.ChartAreas[0].AxisX.Maximum,
                    cali.chart1.ChartAreas[0].AxisY.Minimum, cali.chart1.ChartAreas[0].AxisY.Maximum });
                double[] fitted = axes();
                foreach (string handler in new[] { "TolZoomOut_Click", "TolAuto_Click", "MnuZoomOut_Click", "MnuAuto_Click" })
                    Ui.Click(cali, handler);
                Assert.Equal(fitted, axes());

                // Ui.FileName answers the save dialog; the .txt and .png names give a text file
                // and a PNG image.
                Ui.FileName = txt;
                Ui.Click(cali, "TolSave_Click");
                Ui.FileName = png;
                Ui.Click(cali, "TolSave_Click");
                cali.Close();

                FrmCalibration again = Open(frm);
                Ui.FileName = txt;
                // Opening the text file in a new window must give back the same headers, cells and
                // points, in mV as saved.
                Ui.Click(again, "TolOpen_Click");
                Assert.Equal(data, Data(again));
                Assert.Equal("Wavelength(nm)", again.chart1.ChartAreas[0].AxisX.Title);
                using (Image image = Image.FromFile(png))
                    Assert.Equal(ImageFormat.Png, image.RawFormat);
                Assert.Empty(Ui.Messages);
            });
        }
    }
}
