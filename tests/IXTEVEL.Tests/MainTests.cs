/*
 * Drives FrmMain through its private handlers by name and checks what the messages, chart1, the
 * grids and the saved files show afterwards. The data collector is written to SysParam.ini before
 * each form is built. The scan range is typed into GrdFreqDomain. Runs that would go on are ended
 * from a UI timer that fires the stop handler once a condition on chart1 holds, because the start
 * call returns only when its run ends. Helpers turn the grid and the chart into strings, so the
 * state before a save can be compared with the state after an open. Other helpers map data values
 * to chart pixels, so the curve menu and the drag zoom can be aimed at a chosen point.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using _IXTEVEL;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// FrmMain's own jobs through its handlers, with the 7IDA1 collector (index 1) unless a test
    /// needs the unit boxes. The shipped monochromator shows the zero-order peak at 3 nm.
    /// </summary>
    public class MainTests
    {
        /// <summary>
        /// This is the text each finished run is expected to leave, stopped runs included, so
        /// counting it tells how many runs ended.
        /// </summary>
        private const string Complete = "Scanning sampling is complete!";

        /// <summary>
        /// The index is written before construction so that the new form starts with that
        /// collector; "2" selects the collector whose grid headers carry units and which uses the
        /// unit boxes.
        /// </summary>
        private static FrmMain Start(string collector = "1")
        {
            MainClass.WriteToIni("DataCollector", "Index", collector, "SysParam.ini");
            FrmMain frm = new FrmMain();
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Fills column 1 of the first three rows, which hold start, end and interval in nm, from
        /// values[0..2]. Extra values are ignored, so a whole cases row, with its expected message
        /// at index 3, can be passed.
        /// </summary>
        private static void Range(FrmMain frm, params string[] values)
        {
            for (int i = 0; i < 3; i++)
                frm.GrdFreqDomain.Rows[i].Cells[1].Value = values[i];
        }

        /// <summary>
        /// The data grid as text: the headers, then every cell row by row.
        /// </summary>
        private static string[] Cells(DataGridView grid)
        {
            // A null cell value becomes a null entry rather than an empty string, so the blank
            // cells below a shorter curve compare as null.
            return grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)
                .Concat(grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString())))
                .ToArray();
        }

        private static string[] Curves(Chart chart)
        {
            // Each series becomes Name:x,y;x,y with default double formatting, so two charts
            // compare equal only with the same names, order and values.
            return chart.Series.Select(s => s.Name + ":" + string.Join(";", s.Points.Select(p => p.XValue + "," + p.YValues[0]))).ToArray();
        }

        /// <summary>
        /// Presses the mouse on the chart at the pixel of a point of the series, where the
        /// context menu then acts.
        /// </summary>
        private static void Down(FrmMain frm, Series series, int point)
        {
            // The Same check guards the test itself: if the computed pixel missed the curve, the
            // hit would give another series or none, and the menu action would fall elsewhere.
            Point pixel = Pixel(frm.chart1, series.Points[point]);
            Assert.Same(series, frm.chart1.HitTest(pixel.X, pixel.Y).Series);
            Ui.Call(frm, "chart1_MouseDown", frm.chart1, new MouseEventArgs(MouseButtons.Right, 1, pixel.X, pixel.Y, 0));
        }

        private static Point Pixel(Chart chart, DataPoint point)
        {
            // Finds a value's pixel by linear interpolation between the axis values at pixels 0
            // and 1000. For example, if pixel 0 reads 10 and pixel 1000 reads 20, the value 13
            // gives (13-10)/(20-10)*1000 = 300.
            Func<Axis, double, int> pixel = (axis, value) =>
            {
                double v0 = axis.PixelPositionToValue(0), v1 = axis.PixelPositionToValue(1000);
                return (int)Math.Round((value - v0) / (v1 - v0) * 1000);
            };
            return new Point(pixel(chart.ChartAreas[0].AxisX, point.XValue), pixel(chart.ChartAreas[0].AxisY, point.YValues[0]));
        }

        /// <summary>
        /// The ranges that chart1 shows: its X and Y values at the plot's edges.
        /// </summary>
        private static void Shows(FrmMain frm, double[] range)
        {
            // Plot is in chart pixels, and pixel Y grows downwards, so Bottom gives the Y minimum
            // and Top the Y maximum.
            RectangleF plot = frm.chart1.ComputeLayout().Plot;
            Axis ax = frm.chart1.ChartAreas[0].AxisX, ay = frm.chart1.ChartAreas[0].AxisY;
            double[] shown = { ax.PixelPositionToValue(plot.Left), ax.PixelPositionToValue(plot.Right),
                ay.PixelPositionToValue(plot.Bottom), ay.PixelPositionToValue(plot.Top) };
            // Six decimal places are allowed because the edges are recomputed from pixels, and
            // exact equality would fail on rounding.
            for (int i = 0; i < 4; i++)
                Assert.Equal(range[i], shown[i], 6);
        }

        /// <summary>
        /// Drags across chart1 with this button, between these fractions of its plot's width and
        /// height from the bottom left; returns the X and Y values at the drag's ends beforehand.
        /// </summary>
        private static double[] Drag(FrmMain frm, MouseButtons button, float from, float to)
        {
            RectangleF plot = frm.chart1.ComputeLayout().Plot;
            // The same fraction is used on both axes, so a drag runs along the plot's diagonal:
            // 0.2 to 0.8 goes from near the bottom left to near the top right, while 0.5 to 0.1
            // goes from the middle back towards the bottom left.
            Point a = new Point((int)(plot.Left + plot.Width * from), (int)(plot.Bottom - plot.Height * from));
            Point b = new Point((int)(plot.Left + plot.Width * to), (int)(plot.Bottom - plot.Height * to));
            Axis ax = frm.chart1.ChartAreas[0].AxisX, ay = frm.chart1.ChartAreas[0].AxisY;
            // The values are read before the mouse events, because after a zoom the same pixels
            // map to other values. The order is X at a, X at b, Y at a, Y at b, so the pairs are
            // not sorted into minimum and maximum.
            double[] range = { ax.PixelPositionToValue(a.X), ax.PixelPositionToValue(b.X), ay.PixelPositionToValue(a.Y), ay.PixelPositionToValue(b.Y) };
            // The chart's own OnMouse methods raise its MouseDown, MouseMove and MouseUp events to
            // every subscriber, as a real drag would, so FrmMain's handlers see the drag too.
            Ui.Call(frm.chart1, "OnMouseDown", new MouseEventArgs(button, 1, a.X, a.Y, 0));
            Ui.Call(frm.chart1, "OnMouseMove", new MouseEventArgs(button, 0, b.X, b.Y, 0));
            Ui.Call(frm.chart1, "OnMouseUp", new MouseEventArgs(button, 1, b.X, b.Y, 0));
            return range;
        }

        /// <summary>
        /// Starts a run and stops it from the UI thread once the condition holds.
        /// </summary>
        private static void RunUntil(FrmMain frm, Func<bool> condition, Action meanwhile = null)
        {
            // A Windows Forms timer ticks on the UI thread, so it can only fire while the start
            // handler below lets messages through.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                if (!condition())
                    return;
                timer.Stop();
                // Runs before the stop, while the run is still active, to capture state that
                // stopping resets.
                meanwhile?.Invoke();
                Ui.Click(frm, "TolStop_Click");
            };
            timer.Start();
            Ui.Click(frm, "TolStart_Click");
            // Stopped again in case the run ended on its own before the condition held, so that a
            // stale timer cannot fire the stop handler during a later step.
            timer.Stop();
        }

        private static TimeSpan ScanTime(FrmMain frm)
        {
            TimeSpan time;
            // Label text that does not parse counts as zero, so a condition on the time simply
            // keeps waiting.
            return TimeSpan.TryParse(Ui.Get<ToolStripLabel>(frm, "LblScanTime").Text, out time) ? time : TimeSpan.Zero;
        }

        [Fact]
        public void ScanRefusesBadSettingsAndAMissingMonochromator()
        {
            Ui.Run(() =>
            {
                // With port 9 stored, the form starts with the monochromator unconnected, as the
                // first refusal shows.
                MainClass.WriteToIni("Port", "7IMS", "9", "SysParam.ini");
                FrmMain frm = Start();
                // The wavelength label shows two spaces while nothing is connected.
                Assert.Equal("  ", frm.LblCurrWavelen.Text);
                Ui.Click(frm, "TolStart_Click");
                Assert.Equal(new[] { "Monochromator not connected, please try again after connection!" }, Ui.Messages);

                // Once the monochromator is connected on port 3, the range checks are the only
                // obstacle left. Each case breaks one field of an otherwise valid 0 to 3 nm
                // setting; the last case's 3.5 nm interval exceeds that 3 nm span.
                frm.frm7IMS.IMSU.ConnectPort(3);
                string[][] cases =
                {
                    new[] { "", "3", "1", "Start(nm) is empty or non-numeric!" },
                    new[] { "0", "3x", "1", "End(nm) is empty or non-numeric!" },
                    new[] { "-100.5", "3", "1", "Start(nm) out of range (-100-6553.59)!" },
                    new[] { "0", "6553.6", "1", "End(nm) out of range (-100-6553.59)!" },
                    new[] { "4", "3", "1", "Start(nm) is greater than End(nm)!" },
                    new[] { "0", "3", "3.5", "Interval(nm) setting too large!" },
                };
                foreach (string[] c in cases)
                {
                    Ui.Messages.Clear();
                    Range(frm, c);
                    Ui.Click(frm, "TolStart_Click");
                    // A refused start draws nothing, neither a series nor a grid row, so
                    // validation must come before any curve is created.
                    Assert.Equal(new[] { c[3] }, Ui.Messages);
                    Assert.Empty(frm.chart1.Series);
                    Assert.Equal(0, frm.GrdData.RowCount);
                }
                // None of the refused starts may move the monochromator away from 503 nm.
                Assert.Equal(503, frm.frm7IMS.IMSU.CurrentWaveLen, 6);
            });
        }

        [Fact]
        public void ScanShowsItsTimeAndWavelengthAndStopsMidway()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                Range(frm, "-10", "10", "0.1");
                ToolStripButton TolStart = Ui.Get<ToolStripButton>(frm, "TolStart");
                bool BlnLocked = false;
                string StrShown = null;
                // The run is stopped once at least one second has passed and two points exist. The
                // lock state and the live wavelength are captured before the stop resets them.
                RunUntil(frm, () => ScanTime(frm).TotalSeconds >= 1 && frm.chart1.Series[0].Points.Count >= 2, () =>
                {
                    BlnLocked = !TolStart.Enabled && !frm.GrdFreqDomain.Enabled;
                    StrShown = frm.LblCurrWavelen.Text;
                });

                Assert.Equal(new[] { Complete }, Ui.Messages);
                Assert.True(BlnLocked);
                // The live reading must fall within the configured -10 to 10 nm range.
                Assert.InRange(Convert.ToDouble(StrShown), -10, 10);
                Series series = frm.chart1.Series[0];
                // A full run would give 201 points, since 20 nm at 0.1 nm is 200 steps plus the
                // start, so at most 200 shows that it really stopped midway.
                Assert.InRange(series.Points.Count, 2, 200);
                Assert.Equal(series.Points.Count, frm.GrdData.RowCount);
                Assert.True(TolStart.Enabled && frm.GrdFreqDomain.Enabled);
                Assert.Equal(frm.frm7IMS.IMSU.CurrentWaveLen.ToString("0.##"), frm.LblCurrWavelen.Text);
                // A stop seen after a move leaves the monochromator one interval on, unread.
                Assert.InRange(frm.frm7IMS.IMSU.CurrentWaveLen - series.Points.Last().XValue, -1e-6, 0.1 + 1e-6);
                Assert.True(ScanTime(frm).TotalSeconds >= 1);
                // The settings are kept for the next start.
                Assert.Equal("0.1", MainClass.GetFromIni("Scan", "Interval", "SysParam.ini"));
                Assert.Equal("-10", MainClass.GetFromIni("Scan", "StartWavelen", "SysParam.ini"));
            });
        }

        [Fact]
        public void StabilityRunShowsItsStatisticsUntilStopped()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                Ui.Click(frm, "PicStability_Click");
                RunUntil(frm, () => ScanTime(frm).TotalSeconds >= 1 && frm.chart1.Series[0].Points.Count >= 5);

                Assert.Equal(new[] { Complete }, Ui.Messages);
                Assert.True(ScanTime(frm).TotalSeconds >= 1);
                Series series = frm.chart1.Series[0];
                double[] y = series.Points.Select(p => p.YValues[0]).ToArray();
                // Points of a live stability run are numbered from 0, unlike those loaded from a
                // file, which start at 1.
                Assert.Equal(Enumerable.Range(0, y.Length).Select(i => (double)i), series.Points.Select(p => p.XValue));
                Assert.Equal(y.Select(v => v.ToString()), frm.GrdData.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                // GrdStability column 1 holds maximum, minimum, the mean to three decimals, the
                // last value and (max-min)/(max+min) as a percentage, and the five rows after them
                // must be empty. For example, max 2 and min 1 give 1/3, shown as 33.333%.
                Assert.Equal(new[] { y.Max().ToString(), y.Min().ToString(), y.Average().ToString("0.000"), y.Last().ToString(),
                    ((y.Max() - y.Min()) / (y.Max() + y.Min())).ToString("0.000%"), "", "", "", "", "" },
                    frm.GrdStability.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.True(Ui.Get<ToolStripButton>(frm, "TolStart").Enabled);
            });
        }

        [Fact]
        public void SwitchingPanelsAsksToSaveUnsavedCurves()
        {
            Ui.Run(() =>
            {
                const string Question = "Does the current curve information need to be saved?";
                string file = Path.Combine(Ui.Folder, "MainTests.switch.txt");
                // The file is deleted first so that File.Exists below reflects this run alone.
                File.Delete(file);
                FrmMain frm = Start();
                Range(frm, "-1", "1", "1");
                Ui.Click(frm, "TolStart_Click");

                // No: nothing is saved and the scan's curves go.
                Ui.FileName = file;
                // The file name is set even though the answer is No, so a save that happened
                // anyway would show up as an existing file.
                Ui.Answers.Enqueue(DialogResult.No);
                Ui.Click(frm, "PicStability_Click");
                Assert.Equal(new[] { Complete, Question }, Ui.Messages);
                Assert.False(File.Exists(file));
                Assert.True(frm.GrdStability.Visible && !frm.GrdFreqDomain.Visible);
                Assert.Empty(frm.chart1.Series);
                // Only the No. column is left in the data grid.
                Assert.Equal(1, frm.GrdData.ColumnCount);
                // The elapsed-time label goes back to zero on switching.
                Assert.Equal("00:00:00", Ui.Get<ToolStripLabel>(frm, "LblScanTime").Text);

                // Yes: the save dialog writes the stability curve before the switch clears it.
                RunUntil(frm, () => frm.chart1.Series.Count == 1 && frm.chart1.Series[0].Points.Count >= 3);
                // The grid text and the Y values are captured now, before the switch clears them,
                // so they can be compared with what the saved file opens back to.
                string[] cells = Cells(frm.GrdData);
                double[] y = frm.chart1.Series[0].Points.Select(p => p.YValues[0]).ToArray();
                Ui.FileName = file;
                Ui.Click(frm, "PicFreqDomain_Click");
                // Two more entries: the stability run's completion and the second save question.
                Assert.Equal(new[] { Complete, Question, Complete, Question }, Ui.Messages);
                // The first line records the measurement type, which the open below has to
                // restore.
                Assert.Equal("Stability measurement", File.ReadLines(file).First());
                Assert.True(frm.GrdFreqDomain.Visible && !frm.GrdStability.Visible);
                Assert.Empty(frm.chart1.Series);

                // The saved run opens back on the stability panel; loaded samples count from 1.
                Ui.FileName = file;
                Ui.Click(frm, "MnuOpen_Click");
                Assert.True(frm.GrdStability.Visible && !frm.GrdFreqDomain.Visible);
                Assert.Equal(cells, Cells(frm.GrdData));
                Assert.Equal(y, frm.chart1.Series[0].Points.Select(p => p.YValues[0]));
                // After loading, X starts at 1 rather than 0, so only the X values differ from the
                // live run, while the Y values and the grid cells match.
                Assert.Equal(Enumerable.Range(1, y.Length).Select(i => (double)i), frm.chart1.Series[0].Points.Select(p => p.XValue));
                Assert.Equal("Sampling Counts", frm.chart1.ChartAreas[0].AxisX.Title);

                // Saved curves are not asked about again.
                Ui.Click(frm, "PicFreqDomain_Click");
                // Still four entries: curves that were just opened raise no save question, and no
                // run completed.
                Assert.Equal(4, Ui.Messages.Count);
                Assert.Empty(frm.chart1.Series);
            });
        }

        [Fact]
        public void DataSavesAndOpensBackAndTheChartSavesAsPngAndJpeg()
        {
            Ui.Run(() =>
            {
                string txt = Path.Combine(Ui.Folder, "MainTests.txt");
                string png = Path.Combine(Ui.Folder, "MainTests.png");
                string jpeg = Path.Combine(Ui.Folder, "MainTests.jpeg");
                foreach (string f in new[] { txt, png, jpeg })
                    File.Delete(f);
                FrmMain frm = Start();
                Range(frm, "-3", "3", "1");
                Ui.Click(frm, "TolStart_Click");
                // A shorter channel B curve leaves empty cells below it.
                frm.frm7IDA1.IDAU1.SignalOutput = 1;
                Range(frm, "-1", "1", "1");
                Ui.Click(frm, "TolStart_Click");
                // Captured before saving, so the whole round trip of save, delete-all and open
                // must restore the grid text and every series exactly.
                string[] cells = Cells(frm.GrdData);
                string[] curves = Curves(frm.chart1);

                Ui.FileName = txt;
                Ui.Click(frm, "MnuSave_Click");
                Ui.FileName = png;
                // Both the toolbar and the menu save are used, and the file's format follows the
                // chosen name: .txt gives data, .png and .jpeg give the chart image.
                Ui.Click(frm, "TolSave_Click");
                Ui.FileName = jpeg;
                Ui.Click(frm, "MnuSave_Click");
                Ui.Click(frm, "MnuDeleteAll_Click");
                Ui.FileName = txt;
                Ui.Click(frm, "TolOpen_Click");

                // Only the two run completions appear, so the saves and the open add no message
                // when they succeed.
                Assert.Equal(new[] { Complete, Complete }, Ui.Messages);
                Assert.Equal("Frequency domain measurement", File.ReadLines(txt).First());
                Assert.Equal(cells, Cells(frm.GrdData));
                Assert.Equal(curves, Curves(frm.chart1));
                Assert.Equal("Wavelength(nm)", frm.chart1.ChartAreas[0].AxisX.Title);
                // RawFormat checks the bytes that were written, not just the extension.
                using (Image image = Image.FromFile(png))
                    Assert.Equal(ImageFormat.Png, image.RawFormat);
                using (Image image = Image.FromFile(jpeg))
                    Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
            });
        }

        /// <summary>
        /// With the SR830 a shorter curve saves and opens back with its own points only, and a save
        /// that fails says so and leaves the file free for the next one.
        /// </summary>
        [Fact]
        public void LockInDataSavesShorterCurvesAndSaysWhenASaveFails()
        {
            Ui.Run(() =>
            {
                string txt = Path.Combine(Ui.Folder, "MainTests.lockin.txt");
                string bad = Path.Combine(Ui.Folder, "MainTests.lockin.bad.txt");
                File.Delete(txt);
                File.Delete(bad);
                FrmMain frm = Start("2");
                Range(frm, "-3", "3", "1");
                Ui.Click(frm, "TolStart_Click");
                Range(frm, "-1", "1", "1");
                Ui.Click(frm, "TolStart_Click");
                // Only the X values of each series are compared, so the shorter curve must come
                // back with its 3 points, not padded to the 7 of the -3 to 3 curve.
                Func<string[]> xs = () => frm.chart1.Series.Select(s => string.Join(";", s.Points.Select(p => p.XValue))).ToArray();
                string[] before = xs();
                Ui.FileName = txt;
                Ui.Click(frm, "MnuSave_Click");
                // The last line belongs to the longer curve only, so the two fields after its
                // first two are empty strings rather than zeros.
                Assert.Equal(new[] { "", "" }, File.ReadLines(txt).Last().Split('\t').Skip(2).Take(2));
                Ui.FileName = txt;
                Ui.Click(frm, "MnuOpen_Click");
                Assert.Equal(before, xs());

                // A non-numeric value cell makes the save fail. Putting the cell back and saving
                // to the same path then shows that the failed attempt did not leave the file
                // unwritable.
                frm.GrdData.Rows[0].Cells[2].Value = "x";
                Ui.FileName = bad;
                Ui.Click(frm, "MnuSave_Click");
                Assert.Equal(new[] { Complete, Complete, "File save failed!" }, Ui.Messages);
                frm.GrdData.Rows[0].Cells[2].Value = "1";
                Ui.Call(frm, "SaveTestData", bad);
                // The fourth line's second field reads 0.001 for a grid value of 1, which fits the
                // file being written in V while the grid shows mV.
                Assert.Equal("0.001", File.ReadLines(bad).ElementAt(3).Split('\t')[1]);
            });
        }

        [Fact]
        public void CurveMenuActsOnTheCurveUnderTheMouse()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                Range(frm, "-3", "3", "1");
                Ui.Click(frm, "TolStart_Click");
                frm.frm7IDA1.IDAU1.SignalOutput = 1;
                Ui.Click(frm, "TolStart_Click");
                Series first = frm.chart1.Series[0], second = frm.chart1.Series[1];
                Axis ax = frm.chart1.ChartAreas[0].AxisX, ay = frm.chart1.ChartAreas[0].AxisY;

                // The mouse position is shown in axis values.
                Point pixel = Pixel(frm.chart1, first.Points[6]);
                // Point 6 of the -3 to 3 curve is its last, at X = 3, which is why the reading
                // checked below must lie near 3.
                Ui.Call(frm, "chart1_MouseMove", frm.chart1, new MouseEventArgs(MouseButtons.None, 0, pixel.X, pixel.Y, 0));
                // The label joins the two values with a full-width comma, and both values are
                // formatted with 0.##.
                Assert.Equal("X axis= " + ax.PixelPositionToValue(pixel.X).ToString("0.##") + "，Y axis= " + ay.PixelPositionToValue(pixel.Y).ToString("0.##"),
                    Ui.Get<Label>(frm, "LblCurrPosi").Text);
                Assert.InRange(ax.PixelPositionToValue(pixel.X), 2.9, 3.1);

                Ui.ColorChoice = Color.Orange;
                // The right press over the second curve is what makes the colour handler change
                // that curve alone.
                Down(frm, second, 6);
                Ui.Click(frm, "MnuChangeColor_Click");
                Assert.Equal(Color.Orange.ToArgb(), second.Color.ToArgb());

                double[] y = first.Points.Select(p => p.YValues[0]).ToArray();
                Down(frm, first, 6);
                Ui.Click(frm, "MnuReverse_Click");
                // Reverse negates every Y value of the curve, and the grid's value column for that
                // curve follows.
                Assert.Equal(y.Select(v => -v), first.Points.Select(p => p.YValues[0]));
                Assert.Equal(y.Select(v => -v), frm.GrdData.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[2].Value)));

                Down(frm, second, 6);
                Ui.Click(frm, "MnuDelete_Click");
                // Deleting Series2 drops its two grid columns, leaving No. and Series1's pair.
                Assert.Equal(new[] { "Series1" }, frm.chart1.Series.Select(s => s.Name));
                Assert.Equal(new[] { "No.", "Series1-wavelength(nm)", "Signal value" }, frm.GrdData.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // The freed number goes to the next curve.
                Ui.Click(frm, "TolStart_Click");
                // Number 2 was freed by the delete, so the new curve takes it again.
                Assert.Equal(new[] { "Series1", "Series2" }, frm.chart1.Series.Select(s => s.Name));

                // Away from every curve the menu leaves them alone.
                Ui.Call(frm, "chart1_MouseDown", frm.chart1, new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
                // The press at pixel 2,2 lies in the chart's corner and hits no curve, so this
                // delete has nothing selected.
                Ui.Click(frm, "MnuDelete_Click");
                Assert.Equal(2, frm.chart1.Series.Count);

                Ui.Click(frm, "MnuDeleteAll_Click");
                Assert.Empty(frm.chart1.Series);
                // After delete-all the grid is back to its single No. column, and the numbering
                // restarts at 1.
                Assert.Equal(1, frm.GrdData.ColumnCount);
                Assert.Equal(0, frm.GrdData.RowCount);
                Ui.Click(frm, "TolStart_Click");
                Assert.Equal(new[] { "Series1" }, frm.chart1.Series.Select(s => s.Name));
            });
        }

        /// <summary>
        /// A two-channel scan takes the two lowest free curve numbers, which need not be adjacent.
        /// </summary>
        [Fact]
        public void BothChannelScanTakesTheFreeCurveNumbers()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                Range(frm, "-3", "3", "1");
                Ui.Click(frm, "TolStart_Click");
                Range(frm, "-1", "1", "1");
                Ui.Click(frm, "TolStart_Click");
                // Deleting Series1 leaves Series2 and frees number 1. The two-channel run then
                // takes 1 and 3 and appends them after Series2 in that order.
                Down(frm, frm.chart1.Series[0], 0);
                Ui.Click(frm, "MnuDelete_Click");
                frm.frm7IDA1.IDAU1.SignalOutput = 2;
                Ui.Click(frm, "TolStart_Click");

                Assert.Equal(new[] { Complete, Complete, Complete }, Ui.Messages);
                Assert.Equal(new[] { "Series2", "Series1", "Series3" }, frm.chart1.Series.Select(s => s.Name));
                Assert.Equal(new[] { "No.", "Series2-wavelength(nm)", "Signal value", "Series1-wavelength(nm)", "Signal value", "Series3-wavelength(nm)", "Signal value" },
                    frm.GrdData.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // All three series end up with X values -1, 0 and 1: the new pair uses the last
                // range set, and Series2 keeps its own.
                Assert.All(frm.chart1.Series, s => Assert.Equal(new double[] { -1, 0, 1 }, s.Points.Select(p => p.XValue)));
            });
        }

        /// <summary>
        /// The curve menu on the SR830's stability curves, whose headers carry the unit: a reverse
        /// keeps the grid's full values, a delete takes the curve's column along.
        /// </summary>
        [Fact]
        public void LockInStabilityCurvesReverseAndDeleteWithTheirColumns()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start("2");
                Ui.Click(frm, "PicStability_Click");
                // The two stability runs are stopped so that the second has at least three points
                // more than the first, which gives its last point no partner in the first curve.
                RunUntil(frm, () => frm.chart1.Series.Count == 1 && frm.chart1.Series[0].Points.Count >= 3);
                RunUntil(frm, () => frm.chart1.Series.Count == 2 && frm.chart1.Series[1].Points.Count >= frm.chart1.Series[0].Points.Count + 3);
                // Column 2 is the second curve's, since the stability grid has one column per
                // curve after No.
                Func<double[]> column = () => frm.GrdData.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[2].Value)).ToArray();
                double[] values = column();
                Series second = frm.chart1.Series[1];

                // The last point is used because no point of the shorter curve lies there, so the
                // hit test cannot pick Series1.
                Down(frm, second, second.Points.Count - 1);
                Ui.Click(frm, "MnuReverse_Click");
                Assert.Equal(values.Select(v => -v), column());
                Down(frm, second, second.Points.Count - 1);
                Ui.Click(frm, "MnuDelete_Click");
                Assert.Equal(new[] { "Series1" }, frm.chart1.Series.Select(s => s.Name));
                Assert.Equal(new[] { "No.", "Series1-voltage(mV)" }, frm.GrdData.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            });
        }

        /// <summary>
        /// A left-button drag zooms chart1 to the dragged span, each zoom on the last; Zoom out
        /// undoes one, Auto display all of them.
        /// </summary>
        [Fact]
        public void DragZoomsTheChartAndZoomOutAndAutoGoBack()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                Range(frm, "-3", "3", "1");
                Ui.Click(frm, "TolStart_Click");
                Axis ax = frm.chart1.ChartAreas[0].AxisX, ay = frm.chart1.ChartAreas[0].AxisY;
                // These are the axes' own limits before any zoom, which Auto has to restore.
                double[] full = { ax.Minimum, ax.Maximum, ay.Minimum, ay.Maximum };
                Shows(frm, full);
                // A right-button drag must leave the view unchanged.
                Drag(frm, MouseButtons.Right, 0.2f, 0.8f);
                Shows(frm, full);

                double[] first = Drag(frm, MouseButtons.Left, 0.2f, 0.8f);
                // A 0.2 to 0.8 drag lies strictly inside the full view on both axes.
                Assert.True(first[0] > full[0] && first[1] < full[1] && first[2] > full[2] && first[3] < full[3]);
                Shows(frm, first);
                // The program's own MouseDown handler still sees the press.
                Assert.Equal(MouseButtons.Left, Ui.Get<MouseEventArgs>(frm, "MouCurrArg").Button);
                double[] second = Drag(frm, MouseButtons.Left, 0.5f, 0.1f);
                // This drag runs towards the bottom left, so the values at its end are the lower
                // limits, and each pair is swapped for Shows.
                Shows(frm, new[] { second[1], second[0], second[3], second[2] });
                // The second zoom is measured on the first zoom's view and lies within it.
                Assert.True(second[1] > first[0] && second[0] < first[1]);

                Ui.Click(frm, "MnuZoomOut_Click");
                Shows(frm, first);
                Drag(frm, MouseButtons.Left, 0.3f, 0.6f);
                Ui.Click(frm, "MnuAuto_Click");
                Shows(frm, full);
                // Auto restores the axis settings themselves, not just the visible range.
                Assert.Equal(full, new[] { ax.Minimum, ax.Maximum, ay.Minimum, ay.Maximum });
            });
        }

        [Fact]
        public void LanguageSwitchTranslatesAndIsKeptForTheNextStart()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                Range(frm, "-1", "1", "1");
                Ui.Click(frm, "TolStart_Click");
                Func<FrmMain, string[]> texts = f => new[] { f.Text, Ui.Get<ToolStripMenuItem>(f, "MnuFile").Text,
                    (string)f.GrdFreqDomain.Rows[0].Cells[0].Value, (string)f.GrdStability.Rows[0].Cells[0].Value };

                // The switch must reach the title, the File menu, the first parameter and
                // statistics rows, and also the axis titles, series names and grid headers of
                // curves that already exist.
                Ui.Click(frm, "MnuChinese_Click");
                Assert.Equal(new[] { "7IMSSC单色仪控制软件", "文件", "起始波长(nm)", "通道A-最大值" }, texts(frm));
                Assert.Equal(new[] { "波长(nm)", "信号值" }, new[] { frm.chart1.ChartAreas[0].AxisX.Title, frm.chart1.ChartAreas[0].AxisY.Title });
                Assert.Equal(new[] { "曲线1" }, frm.chart1.Series.Select(s => s.Name));
                Assert.Equal(new[] { "序号", "曲线1-波长(nm)", "信号值" }, frm.GrdData.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // The language goes to the monochromator window as well and is stored as 0, so a
                // fresh FrmMain comes up in it with identical texts.
                Assert.Equal(0, frm.frm7IMS.IMSU.Language);
                Assert.Equal("0", MainClass.GetFromIni("SystemSet", "Language", "SysParam.ini"));
                FrmMain next = new FrmMain();
                next.Show();
                Assert.Equal(0, next.ShrLanguage);
                Assert.Equal(texts(frm), texts(next));
                next.Close();

                Ui.Click(frm, "MnuEnglish_Click");
                Assert.Equal(new[] { "IXTEVEL Monochromator Control Software", "File", "Start(nm)", "A:Max value" }, texts(frm));
                Assert.Equal(new[] { "Wavelength(nm)", "Signal value" }, new[] { frm.chart1.ChartAreas[0].AxisX.Title, frm.chart1.ChartAreas[0].AxisY.Title });
                Assert.Equal(new[] { "Series1" }, frm.chart1.Series.Select(s => s.Name));
                Assert.Equal(new[] { "No.", "Series1-wavelength(nm)", "Signal value" }, frm.GrdData.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // English is stored as 1.
                Assert.Equal("1", MainClass.GetFromIni("SystemSet", "Language", "SysParam.ini"));
            });
        }

        /// <summary>
        /// With the SR830 the unit boxes scale a new curve and a file opened back, which is saved
        /// in V and A.
        /// </summary>
        [Fact]
        public void UnitBoxesScaleNewCurvesAndOpenedFiles()
        {
            Ui.Run(() =>
            {
                string txt = Path.Combine(Ui.Folder, "MainTests.units.txt");
                File.Delete(txt);
                FrmMain frm = Start("2");
                Range(frm, "-1", "1", "1");
                Ui.Click(frm, "TolStart_Click");
                // Input type index 2 makes the second scan read current, which is why the code
                // names its column nA, while the first scan's column reads mV.
                Ui.Get<ComboBox>(frm.frmSR830or810.sR830810, "CboInputType").SelectedIndex = 2;
                Ui.Click(frm, "TolStart_Click");
                Func<int, double[]> column = i => frm.GrdData.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[i].Value)).ToArray();
                double[] mV = column(2), nA = column(4);
                Ui.FileName = txt;
                Ui.Click(frm, "MnuSave_Click");

                // Index 2 in both boxes selects uV and uA, as the headers after the open show.
                frm.CboVoltUnit.SelectedIndex = 2;
                frm.CboCurrUnit.SelectedIndex = 2;
                Ui.FileName = txt;
                Ui.Click(frm, "MnuOpen_Click");
                Assert.Equal(new[] { "Voltage(uV)", "Current(uA)" }, new[] { frm.GrdData.Columns[2].HeaderText, frm.GrdData.Columns[4].HeaderText });
                Assert.Equal("Voltage(uV)", frm.chart1.ChartAreas[0].AxisY.Title);
                double[] uV = column(2), uA = column(4);
                for (int i = 0; i < 3; i++)
                {
                    // mV to uV multiplies by 1000 and nA to uA divides by 1000, so a value of
                    // 0.002 mV comes back as 2 uV.
                    Assert.Equal(mV[i] * 1000, uV[i], 6);
                    Assert.Equal(nA[i] / 1000, uA[i], 9);
                }

                // A new curve reads in the chosen unit.
                Ui.Click(frm, "TolStart_Click");
                // The new curve's header is Current(uA), so it reads current in the unit chosen in
                // the box.
                Assert.Equal(new[] { "No.", "Series1-wavelength(nm)", "Current(uA)" }, frm.GrdData.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                double[] now = column(2);
                // With the instrument unchanged, a new reading must lie within 1% of the opened
                // one in the same unit.
                for (int i = 0; i < 3; i++)
                    Assert.InRange(now[i] / uA[i], 0.99, 1.01);
            });
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            Ui.Run(() =>
            {
                FrmMain frm = Start();
                Ui.Click(frm, "MnuExit_Click");
                // IsDisposed shows that the form was closed, not merely hidden.
                Assert.True(frm.IsDisposed);
            });
        }
    }
}
