/*
 * Tests the lock-in path end to end. Each test writes a data collector index into SysParam.ini,
 * then builds and shows FrmMain. It drives private handlers through Ui and checks the grid, the
 * saved file and the lock-in window against Light. Ui.Run resets Stubs.Bench and restores the
 * shipped settings before each body, so one test's ini write and bench changes do not reach the
 * next. Readings are expected as 0.01 V or 1e-8 A per unit of light, depending on the input type.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _IXTEVEL;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// The SR830/SR810 lock-in as FrmMain joins it: connected at start from SysParam.ini, read by
    /// scans and stability runs, and shown in its window.
    /// </summary>
    public class SR830Tests
    {
        /// <summary>
        /// Index 2 brings FrmMain up with an SR830 and 3 with an SR810; it is written before the
        /// constructor runs because the tests expect the lock-in connected at start.
        /// </summary>
        private static FrmMain Start(string collector)
        {
            MainClass.WriteToIni("DataCollector", "Index", collector, "SysParam.ini");
            FrmMain frmMain = new FrmMain();
            frmMain.Show();
            return frmMain;
        }

        private static double Light(double wavelength)
        {
            // A peak of height 1 with standard deviation 1.5 nm centred at 0 nm, on a background
            // of 0.02: at 0 nm it gives 1.02, and at 30 nm the exponent is -200, leaving about
            // 0.02.
            return 0.02 + Math.Exp(-wavelength * wavelength / (2 * 1.5 * 1.5));
        }

        private static void Near(double expected, double actual)
        {
            // Relative tolerance of 0.5%: expected 0.0102 accepts 0.010149 to 0.010251.
            Assert.InRange(actual, expected * 0.995, expected * 1.005);
        }

        /// <summary>
        /// The lines of the file that FrmMain saves from the grid.
        /// </summary>
        private static string[] Save(FrmMain frmMain)
        {
            string path = Path.Combine(Ui.Folder, "sr830.txt");
            Ui.Call(frmMain, "SaveTestData", path);
            // The tests read a header at index 2 and data rows from index 3 on.
            return File.ReadAllLines(path);
        }

        [Fact]
        public void ConnectsAtStartAsSR830OrSR810AndRefusesAPortWithoutLockIn()
        {
            // Each pair is the collector index written to the ini and the type the lock-in must
            // then report.
            foreach (string[] c in new[] { new[] { "2", "830" }, new[] { "3", "810" } })
            {
                // Each iteration runs on a fresh STA thread from Ui.Run, so the culture set below
                // does not carry into the next one.
                Ui.Run(() =>
                {
                    FrmMain frmMain = Start(c[0]);
                    SR830810s.SR830810 sr = frmMain.frmSR830or810.sR830810;
                    Assert.True(sr.ConnectStatus);
                    Assert.Equal(c[1], sr.SRType);
                    Assert.False(sr.RealTimeRefresh);
                    // A comma culture reads the reply the same.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    double DblValue = 0;
                    // ReadOneValue returns 1 on success, and the value is expected as 0.01 V per
                    // unit of light at the bench's wavelength.
                    Assert.Equal(1, sr.ReadOneValue(3, ref DblValue));
                    Near(0.01 * Light(Stubs.Bench.Wavelength), DblValue);

                    // Nothing answers on COM9: the lock-in is disconnected and a run is refused.
                    sr.ConnectPort(9);
                    Assert.False(sr.ConnectStatus);
                    Assert.Equal(-1, sr.ReadOneValue(3, ref DblValue));
                    Ui.Click(frmMain, "TolStart_Click");
                    Assert.Equal(new[] { "SR" + c[1] + " is not connected, please try again after connecting!" }, Ui.Messages);
                });
            }
        }

        [Fact]
        public void ScanInVoltageInputShowsMillivoltsAndSavesVolts()
        {
            Ui.Run(() =>
            {
                FrmMain frmMain = Start("2");
                // The uncalibrated grating shows a wavelength a little off the one it passes.
                double DblOffset = frmMain.frm7IMS.IMSU.CurrentWaveLen - Stubs.Bench.Wavelength;
                DataGridView GrdFreqDomain = frmMain.GrdFreqDomain;
                // Start -2, end 2 and step 1 nm give five points, -2 to 2, which the row count and
                // the loop below check.
                GrdFreqDomain.Rows[0].Cells[1].Value = "-2";
                GrdFreqDomain.Rows[1].Cells[1].Value = "2";
                GrdFreqDomain.Rows[2].Cells[1].Value = "1";
                Ui.Click(frmMain, "TolStart_Click");

                Assert.Equal(new[] { "Scanning sampling is complete!" }, Ui.Messages);
                DataGridView GrdData = Ui.Get<DataGridView>(frmMain, "GrdData");
                Assert.Equal("Voltage(mV)", GrdData.Columns[2].HeaderText);
                Assert.Equal(5, GrdData.RowCount);
                string[] StrLines = Save(frmMain);
                Assert.Equal("Series1-wavelength(nm)\tVoltage(V)\t", StrLines[2]);
                for (int i = 0; i < 5; i++)
                {
                    // The grid shows the displayed wavelength, so Light is evaluated at it minus
                    // DblOffset, the wavelength the bench actually passes.
                    double DblWavelen = Convert.ToDouble(GrdData.Rows[i].Cells[1].Value);
                    Assert.Equal(i - 2, DblWavelen);
                    // 0.01 V per unit of light, shown in mV and saved in V.
                    Near(10 * Light(DblWavelen - DblOffset), Convert.ToDouble(GrdData.Rows[i].Cells[2].Value));
                    Near(0.01 * Light(DblWavelen - DblOffset), Convert.ToDouble(StrLines[i + 3].Split('\t')[1]));
                }
            });
        }

        [Fact]
        public void StabilityRunInCurrentInputShowsNanoampsAndSavesAmps()
        {
            Ui.Run(() =>
            {
                FrmMain frmMain = Start("2");
                // The input is set to I (1 MOhm) in the lock-in's window.
                ComboBox CboInputType = Ui.Get<ComboBox>(frmMain.frmSR830or810.sR830810, "CboInputType");
                // Index 2 of the combo reads back as input type 2; GetInputType returns 1 on
                // success.
                CboInputType.SelectedIndex = 2;
                short ShrType = 0;
                Assert.Equal(1, frmMain.frmSR830or810.sR830810.GetInputType(ref ShrType));
                Assert.Equal(2, ShrType);

                // Selects a stability run, whose grid has no wavelength column.
                Ui.Click(frmMain, "PicStability_Click");
                DataGridView GrdData = Ui.Get<DataGridView>(frmMain, "GrdData");
                // TolStart_Click returns only when the run ends, so this timer fires while the run
                // pumps messages and clicks Stop once three rows exist.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    if (GrdData.RowCount >= 3)
                    {
                        timer.Stop();
                        Ui.Click(frmMain, "TolStop_Click");
                    }
                };
                timer.Start();
                Ui.Click(frmMain, "TolStart_Click");
                timer.Stop();

                Assert.Equal(new[] { "Scanning sampling is complete!" }, Ui.Messages);
                Assert.Equal("Series1-current(nA)", GrdData.Columns[1].HeaderText);
                Assert.True(GrdData.RowCount >= 3);
                double DblLight = Light(Stubs.Bench.Wavelength);
                string[] StrLines = Save(frmMain);
                // The saved file has one column and each line ends in a tab, hence the TrimEnd
                // below.
                Assert.Equal("Series1-current(A)\t", StrLines[2]);
                for (int i = 0; i < GrdData.RowCount; i++)
                {
                    // 1e-8 A per unit of light, shown in nA and saved in A.
                    Near(10 * DblLight, Convert.ToDouble(GrdData.Rows[i].Cells[1].Value));
                    Near(1e-8 * DblLight, Convert.ToDouble(StrLines[i + 3].TrimEnd('\t')));
                }
            });
        }

        [Fact]
        public void WindowRefreshesTheReadingsWhileShownAndSetsTheInput()
        {
            Ui.Run(() =>
            {
                FrmMain frmMain = Start("2");
                SR830810s.SR830810 sr = frmMain.frmSR830or810.sR830810;
                string[] StrShown = new string[5];
                bool BlnRefresh = false;
                // MnuSR830or810_Click returns only after the lock-in window closes, so the timer
                // polls for that window and takes the readings from its tick.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    FrmSR830or810 frm = Application.OpenForms.OfType<FrmSR830or810>().FirstOrDefault(f => f.Visible);
                    if (frm == null)
                        return;
                    // Stopping before Ui.Pump keeps the pump from re-entering this handler.
                    timer.Stop();
                    BlnRefresh = sr.RealTimeRefresh;
                    // At 0 nm Light is 1.02, so R should read 0.0102 V once refresh ticks run
                    // during the pump.
                    Stubs.Bench.Wavelength = 0;
                    Ui.Pump(1500);
                    StrShown[0] = Ui.Get<Label>(sr, "LblR").Text;
                    StrShown[1] = Ui.Get<Label>(sr, "LblTheta").Text;
                    // The light drops to its background; the next ticks show it.
                    Stubs.Bench.Wavelength = 30;
                    Ui.Pump(1500);
                    StrShown[2] = Ui.Get<Label>(sr, "LblR").Text;
                    StrShown[3] = Ui.Get<Label>(sr, "LblX").Text;
                    // Index 3 switches to a current input; R is read at once with no pump, and
                    // should be 0.02 × 1e-8 A = 2e-10 A.
                    Ui.Get<ComboBox>(sr, "CboInputType").SelectedIndex = 3;
                    StrShown[4] = Ui.Get<Label>(sr, "LblR").Text;
                    // Closing ends the menu click and should turn refreshing off and clear
                    // frmMain.frmSR830or810Show.
                    frm.Close();
                };
                timer.Start();
                Ui.Click(frmMain, "MnuSR830or810_Click");
                timer.Stop();

                Assert.True(BlnRefresh);
                Near(0.0102, Convert.ToDouble(StrShown[0].Replace(" V", "")));
                // The phase reads 12 degrees, so X below is expected as R cos 12°.
                Assert.Equal("12.00 °", StrShown[1]);
                Near(0.0002, Convert.ToDouble(StrShown[2].Replace(" V", "")));
                Near(0.0002 * Math.Cos(12 * Math.PI / 180), Convert.ToDouble(StrShown[3].Replace(" V", "")));
                Near(2e-10, Convert.ToDouble(StrShown[4].Replace(" A", "")));
                Assert.False(frmMain.frmSR830or810Show);
                Assert.False(sr.RealTimeRefresh);
                short ShrType = 0;
                sr.GetInputType(ref ShrType);
                Assert.Equal(3, ShrType);
            });
        }
    }
}
