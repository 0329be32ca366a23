/*
 * Runs FrmMain with collector index 1 and checks what the 7IDA1 gives the program. It covers
 * connection at load and refusal on wrong ports, the channel choice made in its window and kept by
 * the collector, scans and stability runs that plot one series per channel read, and the
 * calibration scan. SignalOutput picks what is read: 0 for channel A, 1 for channel B and 2 for
 * both, the last adding two series per run. Channel A reads about 5/3 of channel B throughout.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using _IXTEVEL;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// The 7IDA1 collector as the program joins it: FrmMain_Load connects it (collector index 1),
    /// scans and stability runs read its channels, and the grating calibration finds the peak
    /// through it.
    /// </summary>
    public class IDA1Tests
    {
        /// <summary>
        /// Writing the index before FrmMain exists makes FrmMain_Load connect the 7IDA1.
        /// </summary>
        private static FrmMain Start()
        {
            MainClass.WriteToIni("DataCollector", "Index", "1", "SysParam.ini");
            FrmMain frm = new FrmMain();
            frm.Show();
            return frm;
        }

        private static string[] Headers(DataGridView grid)
        {
            return grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
        }

        /// <summary>
        /// The point's first y value; the charts here hold one y per point.
        /// </summary>
        private static double Y(Series series, int point)
        {
            return series.Points[point].YValues[0];
        }

        /// <summary>
        /// Runs a stability measurement and stops it from the UI thread once the newest series has
        /// the given number of points.
        /// </summary>
        private static void Stability(FrmMain frm, short output, int seriesCount, int points)
        {
            // Sets the channel choice before the start. TolStart_Click blocks until the run stops,
            // so the stop comes from the timer tick.
            frm.frm7IDA1.IDAU1.SignalOutput = output;
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // seriesCount is the total after this run: one more for a single channel, two more
                // for both. The tick therefore waits for this run's series before counting the
                // newest one's points.
                if (frm.chart1.Series.Count == seriesCount && frm.chart1.Series[seriesCount - 1].Points.Count >= points)
                {
                    timer.Stop();
                    Ui.Click(frm, "TolStop_Click");
                }
            };
            timer.Start();
            Ui.Click(frm, "TolStart_Click");
            timer.Stop();
        }

        /// <summary>
        /// Right-clicks the chart on a point of the series, as the context menu expects.
        /// </summary>
        private static void PointAt(FrmMain frm, Series series, int point)
        {
            // The axes are taken as linear. Values at pixels 0 and 1000 give each scale, which is
            // inverted to find the point's pixel. For example, with x = -2 at pixel 0 and 2 at
            // pixel 1000, a point at 1 lies at (1 + 2) / 4 × 1000 = 750.
            Axis ax = frm.chart1.ChartAreas[0].AxisX, ay = frm.chart1.ChartAreas[0].AxisY;
            double x0 = ax.PixelPositionToValue(0), x1 = ax.PixelPositionToValue(1000);
            double y0 = ay.PixelPositionToValue(0), y1 = ay.PixelPositionToValue(1000);
            int x = (int)Math.Round((series.Points[point].XValue - x0) / (x1 - x0) * 1000);
            int y = (int)Math.Round((Y(series, point) - y0) / (y1 - y0) * 1000);
            // The handler is called directly with a right-button event at those pixels. That lets
            // it pick the point that the menu clicks then act on, without showing the menu.
            Ui.Call(frm, "chart1_MouseDown", frm.chart1, new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
        }

        [Fact]
        public void ConnectsAtStartAndRefusesPortsWithoutTheCollector()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                IDA1U.IDA1 ida = frm.frm7IDA1.IDAU1;
                Assert.True(ida.ConnectStatus);
                long a = 0, b = 0;
                // Sampling returns 1 and fills both channel readings while connected.
                Assert.Equal(1, ida.Sampling(ref a, ref b));
                Assert.True(a > 0 && b > 0);

                // Ports 9 and 3 have no collector: each reconnect fails, and Sampling then gives
                // -1.
                ida.ConnectPort(9);
                Assert.False(ida.ConnectStatus);
                Assert.Equal(-1, ida.Sampling(ref a, ref b));
                ida.ConnectPort(3);
                Assert.False(ida.ConnectStatus);

                // With the collector disconnected, starting a scan only shows the message.
                Ui.Click(frm, "TolStart_Click");
                Assert.Equal(new[] { "7IDA1 is not connected, please try again after connecting!" }, Ui.Messages);
            });
        }

        [Fact]
        public void WindowChoosesTheOutputOnTheCollectorAndReadsBothChannels()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                IDA1U.IDA1 ida = frm.frm7IDA1.IDAU1;
                string chlA = null, chlB = null;
                Timer timer = new Timer { Interval = 50 };
                // Mnu7IDA1_Click shows the 7IDA1 window modally, so the tick works it. Picking
                // channel B sets SignalOutput to 1, and BtnRead fills both channel labels.
                timer.Tick += (s, e) =>
                {
                    if (!frm.frm7IDA1.Visible)
                        return;
                    timer.Stop();
                    Ui.Get<RadioButton>(ida, "OptChannelB").PerformClick();
                    Ui.Get<Button>(ida, "BtnRead").PerformClick();
                    chlA = Ui.Get<Label>(ida, "LblChlAValue").Text;
                    chlB = Ui.Get<Label>(ida, "LblChlBValue").Text;
                    frm.frm7IDA1.Close();
                };
                timer.Start();
                Ui.Click(frm, "Mnu7IDA1_Click");

                Assert.False(frm.frm7IDA1Show);
                Assert.Equal(1, ida.SignalOutput);
                // A/B must lie within 2 % of 5/3.
                Assert.InRange(double.Parse(chlA) / double.Parse(chlB), 5 / 3.0 * 0.98, 5 / 3.0 * 1.02);
                Assert.Empty(Ui.Messages);
                // The collector keeps the mode: a new connection reads it back.
                ida.ConnectPort(4);
                Assert.True(ida.ConnectStatus);
                Assert.Equal(1, ida.SignalOutput);
            });
        }

        [Fact]
        public void ScansPlotChannelAChannelBAndBothChannels()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                // -2 to 2 at 1 gives five points, indices 0 to 4. Outputs 0, 1 and 2 then add one,
                // one and two series, four in all.
                frm.GrdFreqDomain.Rows[0].Cells[1].Value = "-2";
                frm.GrdFreqDomain.Rows[1].Cells[1].Value = "2";
                frm.GrdFreqDomain.Rows[2].Cells[1].Value = "1";
                for (short output = 0; output <= 2; output++)
                {
                    frm.frm7IDA1.IDAU1.SignalOutput = output;
                    Ui.Click(frm, "TolStart_Click");
                }

                Assert.Equal(Enumerable.Repeat("Scanning sampling is complete!", 3), Ui.Messages);
                Assert.Equal(new[] { "Series1", "Series2", "Series3", "Series4" }, frm.chart1.Series.Select(s => s.Name));
                Assert.Equal(new[] { "No.", "Series1-wavelength(nm)", "Signal value", "Series2-wavelength(nm)", "Signal value",
                    "Series3-wavelength(nm)", "Signal value", "Series4-wavelength(nm)", "Signal value" }, Headers(frm.GrdData));
                foreach (Series series in frm.chart1.Series)
                {
                    Assert.Equal(new double[] { -2, -1, 0, 1, 2 }, series.Points.Select(p => p.XValue));
                    // The peak lies above the scan, so the light grows along it.
                    Assert.True(Y(series, 4) > 10 * Y(series, 0));
                }
                // Channel A reads 5/3 of channel B, alone and together.
                Assert.InRange(Y(frm.chart1.Series[0], 4) / Y(frm.chart1.Series[1], 4), 1.62, 1.72);
                Assert.InRange(Y(frm.chart1.Series[2], 4) / Y(frm.chart1.Series[3], 4), 1.62, 1.72);
                // Each series adds a wavelength and a signal column after No., so series 3 and 4
                // keep their signals in columns 6 and 8.
                Assert.Equal(Y(frm.chart1.Series[2], 4).ToString(), frm.GrdData.Rows[4].Cells[6].Value);
                Assert.Equal(Y(frm.chart1.Series[3], 4).ToString(), frm.GrdData.Rows[4].Cells[8].Value);
            });
        }

        [Fact]
        public void StabilityRunsReadTheChosenChannelsAndBothCurvesCanBeReversedAndDeleted()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                // Switches the main window to stability runs, whose grid has one signal column per
                // series.
                Ui.Click(frm, "PicStability_Click");
                // Rows 0 to 4 hold channel A's statistics, rows 5 to 9 channel B's.
                Func<int, bool> shown = row => (string)frm.GrdStability.Rows[row].Cells[1].Value != "";
                // One series after output 0, two after output 1, four after output 2. Each run
                // shows only its own channels' statistics, row 3 for A and row 8 for B.
                Stability(frm, 0, 1, 5);
                Assert.True(shown(3) && !shown(8));
                Stability(frm, 1, 2, 5);
                Assert.True(!shown(3) && shown(8));
                Stability(frm, 2, 4, 5);

                Assert.Equal(Enumerable.Repeat("Scanning sampling is complete!", 3), Ui.Messages);
                Assert.Equal(new[] { "Series1", "Series2", "Series3", "Series4" }, frm.chart1.Series.Select(s => s.Name));
                Assert.Equal(new[] { "No.", "Series1-signal value", "Series2-signal value", "Series3-signal value", "Series4-signal value" }, Headers(frm.GrdData));
                Assert.True(frm.chart1.Series.All(s => s.Points.Count >= 5 && s.Points.All(p => p.YValues[0] > 0)));
                // After the two-channel run both rows are filled, so their ratio is again near
                // 5/3.
                double chlA = Convert.ToDouble(frm.GrdStability.Rows[3].Cells[1].Value);
                double chlB = Convert.ToDouble(frm.GrdStability.Rows[8].Cells[1].Value);
                Assert.InRange(chlA / chlB, 1.62, 1.72);

                // The channel B curve of the two-channel run: reversed, then deleted.
                Series second = frm.chart1.Series[3];
                double before = Y(second, 2);
                // The right-click selects Series4 for the menu. Reversing negates its values in
                // the chart and in its grid column 4.
                PointAt(frm, second, 2);
                Ui.Click(frm, "MnuReverse_Click");
                Assert.Equal(-before, Y(second, 2));
                Assert.Equal(-before, Convert.ToDouble(frm.GrdData.Rows[2].Cells[4].Value));
                // Deleting drops the series and its grid column, leaving three of each.
                PointAt(frm, second, 2);
                Ui.Click(frm, "MnuDelete_Click");
                Assert.Equal(new[] { "Series1", "Series2", "Series3" }, frm.chart1.Series.Select(s => s.Name));
                Assert.Equal(new[] { "No.", "Series1-signal value", "Series2-signal value", "Series3-signal value" }, Headers(frm.GrdData));
            });
        }

        [Fact]
        public void CalibrationFindsTheZeroOrderPeakAndEndsOnTheEndWavelength()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                // Built directly rather than from the menu, so it is not modal and the test can
                // click it.
                FrmCalibration cali = new FrmCalibration(frm);
                cali.Show();
                // Both channels: channel B is the second, blue curve; the peak is channel A's.
                frm.frm7IDA1.IDAU1.SignalOutput = 2;
                // The default -10 to 10 at 1 gives 21 points per curve, and the peak at 3 is
                // channel A's.
                Ui.Click(cali, "TolStart_Click");
                Assert.Equal("3", Ui.Get<ToolStripTextBox>(cali, "TxtCaliWavelen").Text);
                Assert.Equal(21, cali.GrdData.Rows.Count);
                Assert.Equal(new[] { 21, 21 }, cali.chart1.Series.Select(c => c.Points.Count));
                Assert.Equal(Color.Blue, cali.chart1.Series[1].Color);

                // -2 to 2 at 0.7: six steps, then the end itself, never past it.
                cali.GrdScan.Rows[0].Cells[1].Value = "-2";
                cali.GrdScan.Rows[1].Cells[1].Value = "2";
                cali.GrdScan.Rows[2].Cells[1].Value = "0.7";
                Ui.Click(cali, "TolStart_Click");
                Assert.Equal(new[] { "-2", "-1.3", "-0.6", "0.1", "0.8", "1.5", "2" },
                    cali.GrdData.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                // The grating is left at the end wavelength, 2, not past it.
                Assert.Equal(2, frm.frm7IMS.IMSU.CurrentWaveLen, 2);
                Assert.Equal(new[] { 7, 7 }, cali.chart1.Series.Select(c => c.Points.Count));
            });
        }
    }
}
