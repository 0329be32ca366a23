/*
 * Drives a spectrometer through a wavelength scan, reads one value per step from the data
 * collector that FrmMain selects, and shows each reading as a chart point and as a grid row.
 * TolStart_Click checks the devices and the three scan-grid rows, locks the inputs through
 * RunningLimit, and calls Sampling. Sampling moves the grating, reads, plots and refits the axes
 * through FitToRange point by point. A completed scan writes the peak or lowest-reading wavelength
 * into TxtCaliWavelen, which TolCalibration_Click and TolSaveCali_Click send to the spectrometer
 * as a start wavelength or a zero offset. FrmMain's BlnIMSStopCommand is the shared state: it is
 * false while a scan runs, the scan loop polls it, and file open and save refuse to run while it
 * is false. SaveTestData and OpenTestData write and read a tab-separated text layout with a size
 * line, an English header line and one line per grid row.
 */
using IDA1U;
using IDA4Us;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static Microsoft.VisualBasic.Conversion;

namespace _IXTEVEL
{
    /// <summary>
    /// Grating calibration window. It scans a wavelength range on the spectrometer, reads the
    /// chosen data collector at each step, and plots and tabulates the readings. It picks a peak or
    /// edge wavelength and applies it as the zero position or zero offset.
    /// </summary>
    public class FrmCalibration : Form
    {
        /// <summary>
        /// fMain is used by almost every handler for language, collector choice and device access,
        /// so it must not be null.
        /// </summary>
        public FrmCalibration(FrmMain fMain)
        {
            // The Load handler, which is the first code here to read frmMain, runs only once the
            // form is shown, so storing fMain after InitializeComponent is enough.
            InitializeComponent();
            frmMain = fMain;
        }

        /// <summary>
        /// Registers the form as open with FrmMain before anything that can throw. Sets the scan
        /// defaults, overrides them from SysParam.ini, and picks unit defaults per collector.
        /// </summary>
        private void FrmCalibration_Load(object sender, EventArgs e)
        {
            // An exception anywhere below skips the rest of the setup, including the unit
            // defaults, ChangeLanguage and the chart setup, and the catch discards it without a
            // message.
            try
            {
                frmMain.frmCalibrationShow = true;

                // The scan grid always has exactly three rows: start, end and interval. Every
                // other method reads them by these indices.
                GrdScan.RowCount = 3;
                GrdScan.Rows[0].Cells[0].Selected = false;
                // Fallback values of -10, 10 and 1 are written first. The three ini reads below
                // then replace them.
                GrdScan.Rows[0].Cells[1].Value = "-10";
                GrdScan.Rows[1].Cells[1].Value = "10";
                GrdScan.Rows[2].Cells[1].Value = "1";

                // Whatever GetFromIni returns replaces the fallback outright. The fallbacks
                // survive only if one of these reads throws, and in that case the rest of Load is
                // skipped as well.
                GrdScan.Rows[0].Cells[1].Value = MainClass.GetFromIni("CaliScan", "StartWavelen", "SysParam.ini");
                GrdScan.Rows[1].Cells[1].Value = MainClass.GetFromIni("CaliScan", "EndWavelen", "SysParam.ini");
                GrdScan.Rows[2].Cells[1].Value = MainClass.GetFromIni("CaliScan", "Interval", "SysParam.ini");

                // For collectors 2 and 3 the defaults are "mV" and "nA". For collector 4 they are
                // "V" and "uA". Other collectors disable both combos and leave them empty.
                switch (frmMain.ShrDataCollector)
                {
                    case 2:
                    case 3:
                        // The indices refer to the designer item lists: V, mV, uV for voltage and
                        // A, mA, uA, nA for current, so 1 is "mV" and 3 is "nA".
                        this.CboVoltUnit.SelectedIndex = 1;
                        this.CboCurrUnit.SelectedIndex = 3;
                        this.CboVoltUnit.Enabled = true;
                        this.CboCurrUnit.Enabled = true;
                        break;
                    case 4:
                        // Index 0 is "V" and index 2 is "uA" in the same item lists.
                        this.CboVoltUnit.SelectedIndex = 0;
                        this.CboCurrUnit.SelectedIndex = 2;
                        this.CboVoltUnit.Enabled = true;
                        this.CboCurrUnit.Enabled = true;
                        break;
                    default:
                        // The disabled combos keep no selection, so their Text stays empty and the
                        // unit switches in Sampling and OpenTestData match no case.
                        this.CboVoltUnit.Enabled = false;
                        this.CboCurrUnit.Enabled = false;
                        break;
                }

                // ChangeLanguage runs after the grid has its three rows, because it writes their
                // label cells in column 0 and would fail on a grid with fewer rows.
                ChangeLanguage();
                // chart1 is handed to FrmMain.ChartNewShow only after its axis titles are in the
                // current language.
                frmMain.ChartNewShow(chart1);
            }
            catch (Exception ex)
            { ex.Equals(null); }
        }

        /// <summary>
        /// Centres each item by prefixing spaces. Example: 50 usable pixels, an item 10 wide and a
        /// space 4 wide give (50 - 10) / 2 / 4 = 5, and one less is used, so 4 spaces.
        /// </summary>
        private void ComboboxMiddle(ref ComboBox CBox)
        {
            short i;

            // 18 pixels are taken off the box width before centring, which leaves the usable width
            // that the summary example works with.
            float Boxwidth = CBox.Width - 18;
            // The Graphics object comes from the form, not from the combo box, and is used here
            // only for measuring text.
            Graphics imageRef = CreateGraphics();
            // The width of a single space decides how many spaces fit into half of the free width.
            SizeF CharWidth = imageRef.MeasureString(" ", CBox.Font);

            try
            {
                for (i = 0; i < CBox.Items.Count; i++)
                {
                    SizeF ItemWidth = imageRef.MeasureString(CBox.Items[i].ToString().Trim(), CBox.Font);
                    // The item is trimmed for measuring only. The stored text keeps any spaces it
                    // already had.
                    int LeftSpacingLength = (int)(((Boxwidth - ItemWidth.Width) / 2) / CharWidth.Width);

                    StringBuilder LeftSpacing = new StringBuilder();
                    // The loop appends LeftSpacingLength - 1 spaces. A count of 1 or less, for
                    // example from an item as wide as or wider than the box, appends none, and the
                    // item keeps its text.
                    for (int ii = 0; ii < LeftSpacingLength - 1; ii++)
                    {
                        LeftSpacing.Append(" ");
                    }

                    LeftSpacing.Append(CBox.Items[i].ToString());
                    // Replacing an item in place keeps its index, so the outer loop still visits
                    // each item once.
                    CBox.Items[i] = LeftSpacing.ToString();
                }
            }
            catch (Exception ex)
            { ex.Equals(null); }
        }

        /// <summary>
        /// Clears the flag set in Load, so FrmMain stops treating the window as open.
        /// </summary>
        private void FrmCalibration_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.frmCalibrationShow = false;
        }

        /// <summary>
        /// Sets all visible text for ShrLanguage 0, which is Chinese, or for any other value, which
        /// is English. Units in parentheses and the numeric suffix of series names are kept.
        /// </summary>
        private void ChangeLanguage()
        {
            try
            {
                string strTemp;
                short ii;

                // Both branches set the same controls, so a later call with the other language
                // overwrites every text set here.
                if (frmMain.ShrLanguage == 0)
                {
                    Text = "光栅校正";
                    TolOpen.ToolTipText = "打开数据文件";
                    TolSave.ToolTipText = "保存数据文件";
                    TolStart.Text = "开始运行";
                    TolStop.Text = "停止运行";
                    TolZoomOut.ToolTipText = "缩小显示";
                    TolAuto.ToolTipText = "自动显示";
                    MnuZoomOut.Text = "缩小显示";
                    MnuAuto.Text = "自动显示";

                    LblScan.Text = "扫描设置";
                    GrdScan.Rows[0].Cells[0].Value = "起 始 波 长(nm)";
                    GrdScan.Rows[1].Cells[0].Value = "终 止 波 长(nm)";
                    GrdScan.Rows[2].Cells[0].Value = "扫 描 间 隔(nm)";

                    LblCurrWavelen.Text = "标  准  波  长(nm)";
                    LblCaliWavelen.Text = "校  正  波  长(nm)";
                    TolCalibration.ToolTipText = "校正";
                    TolSaveCali.ToolTipText = "保存";

                    chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                    // Only the words in the Y title are translated, so a unit suffix such as
                    // "(mV)" set by Sampling survives.
                    strTemp = chart1.ChartAreas[0].AxisY.Title;
                    strTemp = strTemp.Replace("Signal value", "信号值");
                    strTemp = strTemp.Replace("signal value", "信号值");
                    // String.Replace is case-sensitive, so only the lower-case words change here.
                    // A title such as "Voltage(mV)" keeps its English word in this branch.
                    strTemp = strTemp.Replace("voltage", "电压");
                    strTemp = strTemp.Replace("current", "电流");
                    chart1.ChartAreas[0].AxisY.Title = strTemp;

                    for (ii = 0; ii < chart1.Series.Count; ii++)
                    {
                        if (chart1.Series[ii].Name.IndexOf("Series") != -1)
                        {
                            // "Series" has six characters, so "Series2" becomes "曲线2". The English
                            // branch cuts two characters to reverse this.
                            chart1.Series[ii].Name = "曲线" + chart1.Series[ii].Name.Substring(6);
                        }
                    }

                    // The second tab is labelled "数据" here, while the designer starts it as
                    // "测试数据"; after this call the designer text is no longer shown.
                    tabPage1.Text = "曲线图";
                    tabPage2.Text = "数据";
                    GrdData.Columns[0].HeaderText = "序号";
                }
                else
                {
                    Text = "Grating Calibration";
                    TolOpen.ToolTipText = "Open Data File";
                    TolSave.ToolTipText = "Save Data File";
                    TolStart.Text = "Run";
                    TolStop.Text = "Stop";
                    TolZoomOut.ToolTipText = "Narrow display";
                    TolAuto.ToolTipText = "Automatic display";
                    MnuZoomOut.Text = "Narrow display";
                    MnuAuto.Text = "Automatic display";

                    LblScan.Text = "Scan Settings";
                    GrdScan.Rows[0].Cells[0].Value = "Start(nm)";
                    GrdScan.Rows[1].Cells[0].Value = "End(nm)";
                    GrdScan.Rows[2].Cells[0].Value = "Interval(nm)";

                    LblCurrWavelen.Text = "Standard wavelength(nm)";
                    LblCaliWavelen.Text = "Calibration wavelength(nm)";
                    TolCalibration.ToolTipText = "Calibrate";
                    TolSaveCali.ToolTipText = "Save";

                    chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                    strTemp = chart1.ChartAreas[0].AxisY.Title;
                    // The English branch writes capitalised words. "信号值" becomes "Signal value",
                    // which the Chinese branch above can map back.
                    strTemp = strTemp.Replace("信号值", "Signal value");
                    strTemp = strTemp.Replace("电压", "Voltage");
                    strTemp = strTemp.Replace("电流", "Current");
                    chart1.ChartAreas[0].AxisY.Title = strTemp;

                    for (ii = 0; ii < chart1.Series.Count; ii++)
                    {
                        if (chart1.Series[ii].Name.IndexOf("曲线") != -1)
                        {
                            chart1.Series[ii].Name = "Series" + chart1.Series[ii].Name.Substring(2);
                        }
                    }

                    tabPage1.Text = "Graph";
                    tabPage2.Text = "Test data";
                    GrdData.Columns[0].HeaderText = "No.";
                }

                // The grid headers copy the axis titles, so the saved header line matches what the
                // chart shows.
                GrdData.Columns[1].HeaderText = chart1.ChartAreas[0].AxisX.Title;
                GrdData.Columns[2].HeaderText = chart1.ChartAreas[0].AxisY.Title;
            }
            catch (Exception ex)
            { ex.Equals(null); }
        }

        /// <summary>
        /// Checks the spectrometer and the chosen collector, validates the scan settings, runs the
        /// scan with the controls locked, and then saves the settings.
        /// </summary>
        private void TolStart_Click(object sender, EventArgs e)
        {
            // An exception from the checks, the device calls or the ini writes ends in the catch
            // at the bottom, which unlocks the form and marks it idle again.
            try
            {
                // i indexes the three scan-grid rows in the validation loop below.
                short i = 0;

                // The spectrometer checks come first. Returning here leaves the grid, the chart
                // and the stop flag untouched.
                if (!frmMain.frm7IMS.IMSU.ConnectStatus)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer not connected, please try again after connection!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                else if (frmMain.frm7IMS.IMSU.Busy)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪通讯中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer communication, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                else
                {
                    // ShrDataCollector picks the collector: 0 means none, 1 and 4 are the IDA
                    // units, 2 and 3 are the two lock-in types. A value outside 0 to 4 matches no
                    // case and passes without a check.
                    switch (frmMain.ShrDataCollector)
                    {
                        case 0:
                            if (frmMain.ShrLanguage == 0)
                            {
                                MessageBox.Show("未连接数采设备，不能扫描！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Not connected to data acquisition equipment, cannot scan!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // Collector 0 is refused outright, before the scan grid is read or
                            // anything is cleared.
                            return;
                        case 1:
                            // Collector 1 needs its IDA1 connection. The other collectors below
                            // each test their own device object.
                            if (!frmMain.frm7IDA1.IDAU1.ConnectStatus)
                            {
                                if (frmMain.ShrLanguage == 0)
                                {
                                    MessageBox.Show("7IDA1未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("7IDA1 is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                            break;
                        case 2:
                            // This returns only when the unit is disconnected and its type is
                            // "830". The "810" case below uses the same pattern.
                            if (!frmMain.frmSR830or810.sR830810.ConnectStatus && frmMain.frmSR830or810.sR830810.SRType == "830")
                            {
                                if (frmMain.ShrLanguage == 0)
                                {
                                    MessageBox.Show("SR830未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("SR830 is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                            break;
                        case 3:
                            if (!frmMain.frmSR830or810.sR830810.ConnectStatus && frmMain.frmSR830or810.sR830810.SRType == "810")
                            {
                                if (frmMain.ShrLanguage == 0)
                                {
                                    MessageBox.Show("SR810未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("SR810 is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                            break;
                        case 4:
                            // Collector 4 needs its IDA4 connection, since the parameters are sent
                            // to it before the scan.
                            if (!frmMain.frm7IDA4.IDAU4.ConnectStatus)
                            {
                                if (frmMain.ShrLanguage == 0)
                                {
                                    MessageBox.Show("7IDA4未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("7IDA4 is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                            break;
                    }
                }

                // Commits a cell that is still being edited, so the checks below read the typed
                // text and not the previous value.
                GrdScan.EndEdit();

                // Focus moves to the chart, and the data grid and both curves are emptied before
                // validation. A scan that is then refused therefore still leaves the chart and
                // grid blank.
                chart1.Focus();
                GrdData.Rows.Clear();
                chart1.Series[0].Points.Clear();
                chart1.Series[1].Points.Clear();
                // The first curve is painted red again, because FitToRange ignores transparent
                // series and would otherwise leave the axes unscaled.
                chart1.Series[0].Color = Color.Red;

                // Rows 0, 1 and 2 are start, end and interval. All three, including the interval,
                // must lie between -100 and 6553.59.
                for (i = 0; i < 3; i++)
                {
                    if (!frmMain.IsNumber(GrdScan.Rows[i].Cells[1].Value.ToString()))
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show(GrdScan.Rows[i].Cells[0].Value.ToString() + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(GrdScan.Rows[i].Cells[0].Value.ToString() + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        GrdScan.Rows[i].Cells[1].Selected = true;
                        return;
                    }

                    if (Convert.ToDouble(GrdScan.Rows[i].Cells[1].Value) < -100 || Convert.ToDouble(GrdScan.Rows[i].Cells[1].Value) > 6553.59)
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show(GrdScan.Rows[i].Cells[0].Value.ToString() + "的数据超范围（-100-6553.59）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(GrdScan.Rows[i].Cells[0].Value.ToString() + " out of range (-100-6553.59)!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        GrdScan.Rows[i].Cells[1].Selected = true;
                        return;
                    }
                }

                //终止波长需大于起始波长
                if (Convert.ToDouble(GrdScan.Rows[0].Cells[1].Value) > Convert.ToDouble(GrdScan.Rows[1].Cells[1].Value))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(GrdScan.Rows[0].Cells[0].Value.ToString() + "大于" + GrdScan.Rows[1].Cells[0].Value.ToString() + "!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(GrdScan.Rows[0].Cells[0].Value.ToString() + " is greater than " + GrdScan.Rows[1].Cells[0].Value.ToString() + "!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // The start cell is selected, since its value is the one that exceeds the end.
                    GrdScan.Rows[0].Cells[1].Selected = true;
                    return;
                }

                //扫描间隔需小于波长范围，起始与终止波长相同时只扫描该点
                if (Convert.ToDouble(GrdScan.Rows[2].Cells[1].Value) > (Convert.ToDouble(GrdScan.Rows[1].Cells[1].Value) - Convert.ToDouble(GrdScan.Rows[0].Cells[1].Value)) && Convert.ToDouble(GrdScan.Rows[1].Cells[1].Value) != Convert.ToDouble(GrdScan.Rows[0].Cells[1].Value))
                {
                    // Example: start 0, end 5 and interval 6 is refused here. Start 5, end 5 and
                    // interval 6 passes, because equal start and end skip this test and give a
                    // single point.
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(GrdScan.Rows[2].Cells[0].Value.ToString() + "设置过大!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(GrdScan.Rows[2].Cells[0].Value.ToString() + " setting too large!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    GrdScan.Rows[2].Cells[1].Selected = true;
                    return;
                }

                //扫描间隔需大于0
                if (Convert.ToDouble(GrdScan.Rows[2].Cells[1].Value) <= 0)
                {
                    // An interval of 0 or a negative one is never larger than end minus start once
                    // start is not above end, so it passes the test above and is refused here
                    // instead.
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(GrdScan.Rows[2].Cells[0].Value.ToString() + "设置过小!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(GrdScan.Rows[2].Cells[0].Value.ToString() + " setting too small!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    GrdScan.Rows[2].Cells[1].Selected = true;
                    return;
                }

                // False marks a scan in progress. TolOpen_Click and TolSave_Click refuse to run
                // while it is false, and TolStop_Click sets it back to true to end the loop.
                frmMain.BlnIMSStopCommand = false;
                // The inputs are locked before any device command, so the scan grid and the
                // calibration buttons cannot change or run while the scan is in progress.
                RunningLimit(false);

                // IDA4 must have its parameters sent and sampling started before Sampling reads
                // from it.
                if (frmMain.ShrDataCollector == 4)
                {
                    frmMain.frm7IDA4.IDAU4.DownParam();
                    frmMain.frm7IDA4.IDAU4.DownParam();
                    frmMain.frm7IDA4.IDAU4.StartSample();
                }

                // Sampling catches its own exceptions. Controls are restored below whether the
                // scan finished, was stopped or failed.
                Sampling();

                RunningLimit(true);

                // The scan settings are stored even after a stopped scan, so the next Load shows
                // them. They have passed the checks above.
                MainClass.WriteToIni("CaliScan", "StartWavelen", GrdScan.Rows[0].Cells[1].Value.ToString(), "SysParam.ini");
                MainClass.WriteToIni("CaliScan", "EndWavelen", GrdScan.Rows[1].Cells[1].Value.ToString(), "SysParam.ini");
                MainClass.WriteToIni("CaliScan", "Interval", GrdScan.Rows[2].Cells[1].Value.ToString(), "SysParam.ini");

                // The flag goes back to true only after the ini writes, so open and save stay
                // refused until the settings are stored.
                frmMain.BlnIMSStopCommand = true;
            }
            catch (Exception ex)
            {
                ex.Equals(null);

                // Restores the controls and the idle flag so a failed start does not leave the
                // form locked.
                RunningLimit(true);
                frmMain.BlnIMSStopCommand = true;
                return;
            }
        }

        /// <summary>
        /// Runs one scan with the grid values that TolStart_Click has already checked. It builds
        /// the wavelength list, sets the Y title and the data column for the collector, then for
        /// each wavelength moves the grating, reads one value, writes it to the chart and grid, and
        /// refits the axes. It returns early on a move result of -1 or on BlnIMSStopCommand. Only a
        /// scan that reaches the end writes the chosen wavelength into TxtCaliWavelen. Exceptions
        /// are caught here and reported with a message, and the caller restores the controls.
        /// </summary>
        private void Sampling()
        {
            try
            {
                double[] WaveLenAry;

                // SStart, SEnd and SIntv are the start, end and interval read from the three
                // scan-grid rows.
                double SStart = 0.0;
                double SEnd = 0.0;
                double SIntv = 0.0;
                // MaxdipW and MaxdipE hold the wavelength and value of the highest reading so far.
                // MinEdgeW and MinEdgeE hold the wavelength and value of the lowest, starting from
                // a very large value that any real reading replaces.
                double MaxdipW = 0.0;
                double MaxdipE = 0.0;
                double MinEdgeW = 999999999999999.0;
                double MinEdgeE = 999999999999999.0;

                int Cnt;
                int ii;

                // ShrResult receives the result of each grating move. VoltValid receives the
                // lock-in input type, which decides between voltage and current scaling.
                short ShrResult = 0;
                short VoltValid = 0;

                // ReadChlA and ReadChlB receive the two IDA1 channel readings of one step.
                long ReadChlA = 0;
                long ReadChlB = 0;
                // uCoef and iCoef are the voltage and current scale factors, set from the unit
                // combos just below.
                long uCoef = 0;
                long iCoef = 0;

                // CurrData holds the IDA1 value used for the grid and the peak search. Temp holds
                // the lock-in or IDA4 value of the current step.
                double CurrData = 0;
                double Temp = 0;

                // The unit factors multiply readings into the chosen unit, for example 1000 for
                // "mV". With the combos disabled and nothing selected, both stay 0. Collectors 0
                // and 1 never use them.
                switch (CboVoltUnit.Text)
                {
                    case "V":
                        uCoef = 1;
                        break;
                    case "mV":
                        // Math.Pow returns a double, which is converted to a whole factor, here
                        // 1000.
                        uCoef = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uV":
                        uCoef = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                }

                switch (CboCurrUnit.Text)
                {
                    case "A":
                        iCoef = 1;
                        break;
                    case "mA":
                        iCoef = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uA":
                        iCoef = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    case "nA":
                        // 10 to the ninth power fits easily in a long, so the nA factor is exact.
                        iCoef = Convert.ToInt64(Math.Pow(10, 9));
                        break;
                }

                // Val reads the leading number of the cell text. These values have already passed
                // the numeric and range checks in TolStart_Click.
                SStart = Val(GrdScan.Rows[0].Cells[1].Value);
                SEnd = Val(GrdScan.Rows[1].Cells[1].Value);
                SIntv = Val(GrdScan.Rows[2].Cells[1].Value);

                // The point count comes from range / interval. An exact quotient is used as it
                // is; otherwise it is rounded down and one more step is added. Example: -10 to 10
                // at 1 gives 20; 0 to 10 at 3 gives 3.33, which becomes 3 + 1 = 4. Equal start and
                // end give 0, a single point. TolStart_Click refuses an interval of 0 or less.
                if ((SEnd - SStart) / SIntv == Convert.ToInt32((SEnd - SStart) / SIntv))
                {
                    Cnt = Convert.ToInt32((SEnd - SStart) / SIntv);
                }
                else
                {
                    Cnt = Convert.ToInt32(Math.Floor((SEnd - SStart) / SIntv)) + 1;
                }

                // The array holds Cnt + 1 wavelengths, and the loop below visits indices 0 to Cnt
                // inclusive. For 0 to 10 at 3 the wavelengths are 0, 3, 6, 9, 10.
                WaveLenAry = new double[Cnt + 1];
                // WaveLenAry[0] is the start even when Cnt is 0. In that case the end assignment
                // below overwrites the same slot with the equal end value, so the scan has one
                // point.
                WaveLenAry[0] = SStart;

                // Entries 1 to Cnt - 1 step by the interval, and the loop body does not run when
                // Cnt is 1 or less. Repeated addition can drift in the last bits; the plotted and
                // listed wavelengths are rounded to two decimals.
                for (ii = 1; ii < Cnt; ii++)
                {
                    WaveLenAry[ii] = WaveLenAry[ii - 1] + SIntv;
                }

                // The last entry is forced to the end wavelength, so the scan finishes on it even
                // when the interval does not divide the range evenly.
                WaveLenAry[Cnt] = SEnd;

                // FitToRange skips series whose colour is Transparent. The second curve starts
                // hidden and out of the legend, so it does not stretch the axes unless a branch
                // below makes it visible.
                chart1.Series[chart1.Series.Count - 1].Color = Color.Transparent;
                chart1.Series[chart1.Series.Count - 1].IsVisibleInLegend = false;

                // The Y title, the data column header and its width are set for the collector
                // before any point is added, so the chart and the grid show the unit of the
                // readings that follow.
                switch (frmMain.ShrDataCollector)
                {
                    // Collectors 0 and 1 share this branch, although TolStart_Click refuses to
                    // scan with collector 0.
                    case 0:
                    case 1:
                        if (frmMain.ShrLanguage == 0)
                        {
                            GrdData.Columns[2].HeaderText = "信号值";
                            chart1.ChartAreas[0].AxisY.Title = "信号值";

                            GrdData.Columns[2].Width = 80;
                        }
                        else
                        {
                            GrdData.Columns[2].HeaderText = "Signal value";
                            chart1.ChartAreas[0].AxisY.Title = "Signal value";

                            GrdData.Columns[2].Width = 100;
                        }
                        // A SignalOutput above 1 makes the second curve blue and shows it in the
                        // legend, so FitToRange includes it.
                        if (frmMain.frm7IDA1.IDAU1.SignalOutput > 1)
                        {
                            chart1.Series[chart1.Series.Count - 1].Color = Color.Blue;
                            chart1.Series[chart1.Series.Count - 1].IsVisibleInLegend = true;
                        }
                        break;
                    case 2:
                    case 3:
                        // GetInputType fills VoltValid with the unit's input type. It is read
                        // again for every point in the loop.
                        frmMain.frmSR830or810.sR830810.GetInputType(ref VoltValid);

                        // A value of 1 or less means voltage and anything higher means current.
                        // The same test scales each reading in the loop.
                        if (VoltValid <= 1)
                        {
                            if (frmMain.ShrLanguage == 0)
                            {
                                GrdData.Columns[2].HeaderText = "电压(" + CboVoltUnit.Text + ")";
                                chart1.ChartAreas[0].AxisY.Title = "电压(" + CboVoltUnit.Text + ")";

                                GrdData.Columns[2].Width = 120;
                            }
                            else
                            {
                                GrdData.Columns[2].HeaderText = "Voltage(" + CboVoltUnit.Text + ")";
                                chart1.ChartAreas[0].AxisY.Title = "Voltage(" + CboVoltUnit.Text + ")";

                                GrdData.Columns[2].Width = 170;
                            }
                        }
                        else
                        {
                            if (frmMain.ShrLanguage == 0)
                            {
                                GrdData.Columns[2].HeaderText = "电流(" + CboCurrUnit.Text + ")";
                                chart1.ChartAreas[0].AxisY.Title = "电流(" + CboCurrUnit.Text + ")";

                                GrdData.Columns[2].Width = 120;
                            }
                            else
                            {
                                GrdData.Columns[2].HeaderText = "Current(" + CboCurrUnit.Text + ")";
                                chart1.ChartAreas[0].AxisY.Title = "Current(" + CboCurrUnit.Text + ")";

                                GrdData.Columns[2].Width = 170;
                            }
                        }
                        break;
                    case 4:
                        // A DisplayMode other than 0, 1 or 2 matches no case here and leaves the
                        // header and title as they were.
                        switch (frmMain.frm7IDA4.IDAU4.DisplayMode)
                        {
                            case 0:
                                if (frmMain.ShrLanguage == 0)
                                {
                                    GrdData.Columns[2].HeaderText = "信号值";
                                    chart1.ChartAreas[0].AxisY.Title = "信号值";

                                    GrdData.Columns[2].Width = 100;
                                }
                                else
                                {
                                    GrdData.Columns[2].HeaderText = "Signal value";
                                    chart1.ChartAreas[0].AxisY.Title = "Signal value";

                                    GrdData.Columns[2].Width = 100;
                                }
                                break;
                            case 1:
                            case 2:
                                // Decides between a voltage and a current header. The loop applies
                                // the identical test when scaling readings.
                                if ((frmMain.frm7IDA4.IDAU4.SignalOutput == 14 && frmMain.frm7IDA4.IDAU4.ASignalInput == 0) ||
                                    (frmMain.frm7IDA4.IDAU4.SignalOutput == 15 && frmMain.frm7IDA4.IDAU4.BSignalInput == 0))
                                {
                                    if (frmMain.ShrLanguage == 0)
                                    {
                                        GrdData.Columns[2].HeaderText = "电压(" + CboVoltUnit.Text + ")";
                                        chart1.ChartAreas[0].AxisY.Title = "电压(" + CboVoltUnit.Text + ")";

                                        GrdData.Columns[2].Width = 120;
                                    }
                                    else
                                    {
                                        GrdData.Columns[2].HeaderText = "Voltage(" + CboVoltUnit.Text + ")";
                                        chart1.ChartAreas[0].AxisY.Title = "Voltage(" + CboVoltUnit.Text + ")";

                                        GrdData.Columns[2].Width = 170;
                                    }
                                }
                                else
                                {
                                    if (frmMain.ShrLanguage == 0)
                                    {
                                        GrdData.Columns[2].HeaderText = "电流(" + CboCurrUnit.Text + ")";
                                        chart1.ChartAreas[0].AxisY.Title = "电流(" + CboCurrUnit.Text + ")";

                                        GrdData.Columns[2].Width = 120;
                                    }
                                    else
                                    {
                                        GrdData.Columns[2].HeaderText = "Current(" + CboCurrUnit.Text + ")";
                                        chart1.ChartAreas[0].AxisY.Title = "Current(" + CboCurrUnit.Text + ")";

                                        GrdData.Columns[2].Width = 170;
                                    }
                                }
                                break;
                        }
                        break;
                }

                // Each step moves the grating first, then takes one reading, then plots it, adds
                // it to the grid and rescales the chart. Grid row ii matches WaveLenAry[ii].
                for (ii = 0; ii <= Cnt; ii++)
                {
                    // A return value of -1 ends the scan at once, halting IDA4 sampling.
                    // TxtCaliWavelen is then left unchanged.
                    ShrResult = frmMain.frm7IMS.IMSU.RunToWaveLen(WaveLenAry[ii]);

                    if (ShrResult == -1)
                    {
                        if (frmMain.ShrDataCollector == 4)
                        {
                            frmMain.frm7IDA4.IDAU4.StopSample();
                        }
                        return;
                    }

                    // A stop requested during the move ends the scan before a reading is taken at
                    // this wavelength, and halts IDA4 sampling too.
                    if (frmMain.BlnIMSStopCommand)
                    {
                        if (frmMain.ShrDataCollector == 4)
                        {
                            frmMain.frm7IDA4.IDAU4.StopSample();
                        }
                        return;
                    }
                    switch (frmMain.ShrDataCollector)
                    {
                        case 0:
                        case 1:
                            // One call fills both channel readings, whichever channel is
                            // displayed.
                            frmMain.frm7IDA1.IDAU1.Sampling(ref ReadChlA, ref ReadChlB);

                            // SignalOutput 0 plots channel A and 1 plots channel B, each on the
                            // first curve only. Any other value plots A on the first curve and B
                            // on the second, and only A is listed in the grid and searched for a
                            // peak.
                            if (frmMain.frm7IDA1.IDAU1.SignalOutput == 0 || frmMain.frm7IDA1.IDAU1.SignalOutput == 1)
                            {
                                if (frmMain.frm7IDA1.IDAU1.SignalOutput == 0)
                                {
                                    // The first curve is always Series.Count - 2 and the second is
                                    // Series.Count - 1. With the two designer series, these are
                                    // Series1 and Series2.
                                    chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(WaveLenAry[ii], 2), Val(ReadChlA));
                                    CurrData = ReadChlA;
                                }
                                else
                                {
                                    chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(WaveLenAry[ii], 2), Val(ReadChlB));
                                    CurrData = ReadChlB;
                                }
                            }
                            else
                            {
                                chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(WaveLenAry[ii], 2), Val(ReadChlA));
                                CurrData = ReadChlA;

                                chart1.Series[chart1.Series.Count - 1].Points.AddXY(Math.Round(WaveLenAry[ii], 2), Val(ReadChlB));
                            }

                            // A row is added only when the grid has fewer than ii + 1 rows. Since
                            // TolStart_Click cleared GrdData before the scan, this adds one row
                            // per point.
                            if (GrdData.Rows.Count <= ii)
                            {
                                GrdData.Rows.Add();
                            }
                            // The index column counts from 1, so grid row 0 shows "1".
                            GrdData.Rows[ii].Cells[0].Value = (ii + 1).ToString();
                            // The last two grid columns hold wavelength and value. With the
                            // designer's three columns, these are columns 1 and 2.
                            GrdData.Rows[ii].Cells[GrdData.ColumnCount - 2].Value = Math.Round(WaveLenAry[ii], 2).ToString();
                            // The grid keeps the unrounded reading, while the wavelength beside it
                            // is rounded to two decimals.
                            GrdData.Rows[ii].Cells[GrdData.ColumnCount - 1].Value = CurrData.ToString();

                            // MaxdipE starts at 0, so only a positive reading can set the peak. If
                            // no reading is above 0, the reported wavelength stays 0.
                            if (MaxdipE < CurrData)
                            {
                                MaxdipE = CurrData;
                                MaxdipW = WaveLenAry[ii];
                            }
                            break;

                        case 2:
                        case 3:
                            // ReadOneValue fills Temp with one reading from the unit before it is
                            // scaled below.
                            frmMain.frmSR830or810.sR830810.ReadOneValue(3, ref Temp);
                            frmMain.frmSR830or810.sR830810.GetInputType(ref VoltValid);
                            // The input type is read again for every point. A value of 1 or less
                            // scales by the voltage factor and above 1 by the current factor,
                            // matching the header chosen before the loop.
                            if (VoltValid <= 1)
                            {
                                Temp *= uCoef;
                            }
                            else
                            {
                                Temp *= iCoef;
                            }

                            // Lock-in and IDA4 readings go to the first curve only. The second
                            // curve stays transparent for these collectors, so FitToRange ignores
                            // it.
                            chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(WaveLenAry[ii], 2), Temp);

                            if (GrdData.Rows.Count <= ii)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[ii].Cells[0].Value = (ii + 1).ToString();
                            GrdData.Rows[ii].Cells[GrdData.ColumnCount - 2].Value = Math.Round(WaveLenAry[ii], 2).ToString();
                            GrdData.Rows[ii].Cells[GrdData.ColumnCount - 1].Value = Temp.ToString();

                            // As in the IDA1 branch, the peak search starts from 0, so no reading
                            // at or below 0 becomes the peak.
                            if (MaxdipE < Temp)
                            {
                                MaxdipE = Temp;
                                MaxdipW = WaveLenAry[ii];
                            }
                            break;

                        case 4:
                            // With DisplayMode 0 the IDA4 value is used unscaled. Any other mode
                            // converts it to the chosen voltage or current unit.
                            frmMain.frm7IDA4.IDAU4.ReadOneData(ref Temp);

                            if (frmMain.frm7IDA4.IDAU4.DisplayMode != 0)
                            {
                                // This voltage-or-current test must stay identical to the one that
                                // chose the column header and axis title above. Otherwise the
                                // title and the scaling will disagree.
                                if ((frmMain.frm7IDA4.IDAU4.SignalOutput == 14 && frmMain.frm7IDA4.IDAU4.ASignalInput == 0) ||
                                    (frmMain.frm7IDA4.IDAU4.SignalOutput == 15 && frmMain.frm7IDA4.IDAU4.BSignalInput == 0))
                                {
                                    Temp *= uCoef;
                                }
                                else
                                {
                                    Temp *= iCoef;
                                }
                            }

                            chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(WaveLenAry[ii], 2), Temp);

                            if (GrdData.Rows.Count <= ii)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[ii].Cells[0].Value = (ii + 1).ToString();
                            GrdData.Rows[ii].Cells[GrdData.ColumnCount - 2].Value = Math.Round(WaveLenAry[ii], 2).ToString();
                            GrdData.Rows[ii].Cells[GrdData.ColumnCount - 1].Value = Temp.ToString();

                            // DisplayMode 0 tracks the highest reading. Other modes track the
                            // lowest, starting from the large sentinel in MinEdgeE.
                            if (frmMain.frm7IDA4.IDAU4.DisplayMode == 0)
                            {
                                if (MaxdipE < Temp)
                                {
                                    MaxdipE = Temp;
                                    MaxdipW = WaveLenAry[ii];
                                }
                            }
                            else
                            {
                                if (MinEdgeE > Temp)
                                {
                                    MinEdgeE = Temp;
                                    MinEdgeW = WaveLenAry[ii];
                                }
                            }
                            break;
                    }

                    // The axes are refitted after every point so the curve stays in view while the
                    // scan runs.
                    FitToRange();

                    // A stop seen after a point is plotted also halts IDA4 sampling before
                    // leaving. The point just taken stays on the chart and in the grid.
                    if (frmMain.BlnIMSStopCommand)
                    {
                        if (frmMain.ShrDataCollector == 4)
                        {
                            frmMain.frm7IDA4.IDAU4.StopSample();
                        }
                        return;
                    }
                }

                // Only IDA4 in a DisplayMode other than 0 reports the lowest-reading wavelength, as
                // the loop tracks it. Every other case reports the peak. The value is formatted
                // with at most two decimals.
                if (frmMain.ShrDataCollector == 4 && frmMain.frm7IDA4.IDAU4.DisplayMode != 0)
                {
                    TxtCaliWavelen.Text = MinEdgeW.ToString("0.##");
                }
                else
                {
                    TxtCaliWavelen.Text = MaxdipW.ToString("0.##");
                }
            }
            catch (Exception ex)
            {
                // The catch does not unlock the controls, reset the stop flag or halt IDA4
                // sampling. TolStart_Click unlocks the controls and resets the flag after this
                // method returns.
                ex.Equals(null);

                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("扫描采样异常退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Scan sampling abnormal exit!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Locks or unlocks the scan inputs and the calibration buttons. Stop, open and save stay
        /// clickable. Open and save guard themselves through BlnIMSStopCommand.
        /// </summary>
        private void RunningLimit(bool bEnabled)
        {
            // TolStop, TolOpen and TolSave are left out, so the stop button can still end a
            // running scan.
            TolStart.Enabled = bEnabled;
            GrdScan.Enabled = bEnabled;
            TxtCurrWavelen.Enabled = bEnabled;
            TxtCaliWavelen.Enabled = bEnabled;
            TolCalibration.Enabled = bEnabled;
            TolSaveCali.Enabled = bEnabled;
        }

        /// <summary>
        /// Only raises the flag. The scan loop checks it after each move and after each point, and
        /// ends there.
        /// </summary>
        private void TolStop_Click(object sender, EventArgs e)
        {
            frmMain.BlnIMSStopCommand = true;
        }

        /// <summary>
        /// Moves the grating zero using the wavelength in TxtCaliWavelen, after the user confirms.
        /// </summary>
        private void TolCalibration_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection and busy checks match TolStart_Click. Each failing check shows
                // its message and returns before the button is disabled.
                if (!frmMain.frm7IMS.IMSU.ConnectStatus)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer not connected, please try again after connection!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                else if (frmMain.frm7IMS.IMSU.Busy)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪通讯中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer communication, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }

                // IsNumber is FrmMain's numeric test. A text that fails it is never parsed below.
                if (!frmMain.IsNumber(TxtCaliWavelen.Text))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(LblCaliWavelen.Text + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(LblCaliWavelen.Text + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    TxtCaliWavelen.Focus();
                    return;
                }

                // The wavelength is parsed as a float with Convert.ToSingle, which uses the
                // current culture's number format.
                float WaveLen = Convert.ToSingle(TxtCaliWavelen.Text);

                // The button stays disabled while the confirmation is open and the move runs.
                // Every exit path below, including the catch, enables it again.
                TolCalibration.Enabled = false;

                DialogResult LDR;
                // The answer decides whether anything is sent to the spectrometer. "No" re-enables
                // the button and leaves the device untouched.
                if (frmMain.ShrLanguage == 0)
                {
                    LDR = MessageBox.Show("真的要校正零级位置吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }
                else
                {
                    LDR = MessageBox.Show("Are you sure to calibrate the zero-order position?", "Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }

                if (LDR == DialogResult.Yes)
                {
                    // The confirmed wavelength is sent as the new start wavelength before the
                    // grating is driven to zero.
                    frmMain.frm7IMS.IMSU.SetStartWaveLen(WaveLen);
                }
                else
                {
                    TolCalibration.Enabled = true;
                    return;
                }

                // Runs after SetStartWaveLen so the move to zero uses the new start wavelength.
                frmMain.frm7IMS.IMSU.RunToZero();

                // The completion message is shown once RunToZero has returned.
                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("校正完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Calibration completed.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                TolCalibration.Enabled = true;
            }
            catch (Exception ex)
            {
                ex.Equals(null);

                TolCalibration.Enabled = true;
            }
        }

        /// <summary>
        /// Sets both axes to the data range plus 10 % of the span on each side. Transparent series
        /// are ignored. Example: X from 400 to 500 gives 390 to 510.
        /// </summary>
        public void FitToRange()
        {
            try
            {
                // The extremes are kept across all non-transparent series, so the axes cover every
                // visible curve at once.
                double MaxX = 0.0;
                double MinX = 0.0;
                double MaxY = 0.0;
                double MinY = 0.0;

                // The extremes start at opposite sentinels. With no visible points, neither range
                // test below passes and the axes keep their current limits.
                MaxX = -99999999999.0;
                MinX = 99999999999.0;
                MaxY = -99999999999.0;
                MinY = 99999999999.0;

                int ii;
                int jj;
                // Every non-transparent series counts. The second curve joins the range only after
                // Sampling colours it, and the first only while it is not transparent.
                for (jj = 0; jj < chart1.Series.Count; jj++)
                {
                    if (chart1.Series[jj].Color != Color.Transparent)
                    {
                        for (ii = 0; ii < chart1.Series[jj].Points.Count; ii++)
                        {
                            if (MaxX < chart1.Series[jj].Points[ii].XValue)
                            {
                                MaxX = chart1.Series[jj].Points[ii].XValue;
                            }
                            if (MinX > chart1.Series[jj].Points[ii].XValue)
                            {
                                MinX = chart1.Series[jj].Points[ii].XValue;
                            }

                            // Only the first Y value of each point is used. These are Line series,
                            // and AddXY gives each point one Y value.
                            if (MaxY < chart1.Series[jj].Points[ii].YValues[0])
                            {
                                MaxY = chart1.Series[jj].Points[ii].YValues[0];
                            }
                            if (MinY > chart1.Series[jj].Points[ii].YValues[0])
                            {
                                MinY = chart1.Series[jj].Points[ii].YValues[0];
                            }
                        }
                    }
                }

                // MinX * 1.1 - MaxX * 0.1 equals MinX - 0.1 * (MaxX - MinX), which is the lower
                // limit padded by a tenth of the span.
                if (MaxX != MinX && MaxX > MinX)
                {
                    // The upper limit minus the lower one is 1.2 times the span, so for MaxX
                    // greater than MinX this first branch is the one that holds.
                    if (MinX * 1.1 - MaxX * 0.1 < MaxX * 1.1 - MinX * 0.1)
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = MinX * 1.1 - MaxX * 0.1;
                        chart1.ChartAreas[0].AxisX.Maximum = MaxX * 1.1 - MinX * 0.1;
                    }
                    else if (MinX * 1.1 - MaxX * 0.1 > MaxX * 1.1 - MinX * 0.1)
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = MaxX * 1.1 - MinX * 0.1;
                        chart1.ChartAreas[0].AxisX.Maximum = MinX * 1.1 - MaxX * 0.1;
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = MinX * 0.9;
                        chart1.ChartAreas[0].AxisX.Maximum = MaxX * 1.1;
                    }
                }

                // The Y axis is padded the same way as X. Example: readings from 2 to 12 give
                // limits of 1 to 13.
                if (MaxY != MinY && MaxY > MinY)
                {
                    // As for X, upper minus lower is 1.2 times the Y span, so this branch holds
                    // whenever MaxY is greater than MinY.
                    if (MinY * 1.1 - MaxY * 0.1 < MaxY * 1.1 - MinY * 0.1)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = MinY * 1.1 - MaxY * 0.1;
                        chart1.ChartAreas[0].AxisY.Maximum = MaxY * 1.1 - MinY * 0.1;
                    }
                    else if (MinY * 1.1 - MaxY * 0.1 > MaxY * 1.1 - MinY * 0.1)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = MaxY * 1.1 - MinY * 0.1;
                        chart1.ChartAreas[0].AxisY.Maximum = MinY * 1.1 - MaxY * 0.1;
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = MinY * 0.9;
                        chart1.ChartAreas[0].AxisY.Maximum = MaxY * 1.1;
                    }
                }
                else if (MaxY == MinY)
                {
                    // All Y values are equal, so there is no span to pad. Zero gets ±1. Any other
                    // value gets ±10 % of itself, with the bounds ordered by sign.
                    if (MinY == 0)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = MinY - 1;
                        chart1.ChartAreas[0].AxisY.Maximum = MaxY + 1;
                    }
                    else
                        if (MinY > 0)
                    {
                        // Example: a constant 5 gives 4.5 to 5.5.
                        chart1.ChartAreas[0].AxisY.Minimum = MinY * 0.9;
                        chart1.ChartAreas[0].AxisY.Maximum = MinY * 1.1;
                    }
                    else
                    {
                        // For a negative constant, 1.1 times the value is the lower bound.
                        // Example: -5 gives -5.5 to -4.5.
                        chart1.ChartAreas[0].AxisY.Minimum = MinY * 1.1;
                        chart1.ChartAreas[0].AxisY.Maximum = MinY * 0.9;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Equals(null);
            }
        }

        /// <summary>
        /// Handler of button1, which the designer hides. It only sets the scan grid's height to 152
        /// pixels.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            GrdScan.Height = 152;
        }

        /// <summary>
        /// The chart cursors follow the mouse, and the label shows the pointer's data coordinates
        /// to two decimals. Conversion errors are ignored.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ChartArea CArea = chart1.ChartAreas[0];

                // e.X and e.Y are pixel coordinates in the chart. These calls turn them into
                // values on the X and Y axes.
                double DblX = CArea.AxisX.PixelPositionToValue(e.X);
                double DblY = CArea.AxisY.PixelPositionToValue(e.Y);
                double DblY2 = CArea.AxisY2.PixelPositionToValue(e.Y);

                // Both cursors move to the pointer's data position. The designer gives them an
                // interval of 1E-06, so they can sit almost anywhere.
                chart1.ChartAreas[0].CursorX.SetCursorPosition(DblX);
                chart1.ChartAreas[0].CursorY.SetCursorPosition(DblY);

                HitTestResult HitResult = chart1.HitTest(e.X, e.Y);

                // Both branches write the same text, so the hit test does not change what the
                // label shows.
                if (HitResult.Series != null)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        // The two values are joined by a full-width comma in both languages.
                        LblCurrPosi.Text = "X轴= " + DblX.ToString("0.##") + "，Y轴= " + DblY.ToString("0.##");
                    }
                    else
                    {
                        LblCurrPosi.Text = "X axis= " + DblX.ToString("0.##") + "，Y axis= " + DblY.ToString("0.##");
                    }
                }
                else
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        LblCurrPosi.Text = "X轴= " + DblX.ToString("0.##") + "，Y轴= " + DblY.ToString("0.##");
                    }
                    else
                    {
                        LblCurrPosi.Text = "X axis= " + DblX.ToString("0.##") + "，Y axis= " + DblY.ToString("0.##");
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Equals(null);
            }
        }

        /// <summary>
        /// Toolbar handler. MnuZoomOut_Click calls it too, so the button and the context-menu item
        /// act the same.
        /// </summary>
        private void TolZoomOut_Click(object sender, EventArgs e)
        {
            // ZoomReset() undoes one zoom level on each axis.
            this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
        }

        /// <summary>
        /// Toolbar handler, also called by MnuAuto_Click.
        /// </summary>
        private void TolAuto_Click(object sender, EventArgs e)
        {
            // ZoomReset(0) clears every zoom level and returns to the full view.
            this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
        }

        /// <summary>
        /// Lets the user pick one .txt file and loads it with OpenTestData. It does nothing while a
        /// scan is running.
        /// </summary>
        private void TolOpen_Click(object sender, EventArgs e)
        {
            // A false flag means a scan is running. Loading a file now would clear the grid and
            // chart the scan is writing to.
            if (!frmMain.BlnIMSStopCommand)
            {
                return;
            }

            string strSubPh;
            OpenFileDialog LCDlg = new OpenFileDialog();

            try
            {
                if (frmMain.ShrLanguage == 0)
                {
                    LCDlg.Filter = "数据文件|*.txt";
                    LCDlg.Title = "打开数据文件";
                }
                else
                {
                    LCDlg.Filter = "Data Files|*.txt";
                    LCDlg.Title = "Open data file";
                }

                LCDlg.Multiselect = false;
                // Application.ExecutablePath is the program's full path, including its file name.
                LCDlg.InitialDirectory = Application.ExecutablePath;
                // The dialog is modal to this form. Cancelling it does nothing.
                if (LCDlg.ShowDialog(this) == DialogResult.OK)
                {
                    strSubPh = LCDlg.FileName;
                    if (strSubPh == "")
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        return;
                    }
                    // OpenTestData clears and refills the grid and the first curve from the chosen
                    // file.
                    OpenTestData(strSubPh);
                }
            }
            catch (Exception ex)
            {
                ex.Equals(null);
            }
        }

        /// <summary>
        /// Loads a file written by SaveTestData into the grid and the first curve. The first line
        /// is "rows,columns", the second holds tab-separated headers, and each following line holds
        /// one row's values without the index column. A read or parse error closes the reader and
        /// shows a message; the grid and chart may then hold part of the file.
        /// </summary>
        private void OpenTestData(string sFilePath)
        {
            StreamReader sr = null;

            int ii;
            int jj;

            string strLine;
            string[] TempA;

            double dX = 0.0;
            double dY;

            // The unit factors start from the combos, as in Sampling. The header checks below can
            // reset either to 1.
            long uCoef = 0;
            long iCoef = 0;

            try
            {
                switch (CboVoltUnit.Text)
                {
                    case "V":
                        uCoef = 1;
                        break;
                    case "mV":
                        uCoef = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uV":
                        uCoef = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                }

                switch (CboCurrUnit.Text)
                {
                    case "A":
                        iCoef = 1;
                        break;
                    case "mA":
                        iCoef = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uA":
                        iCoef = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    case "nA":
                        iCoef = Convert.ToInt64(Math.Pow(10, 9));
                        break;
                }

                // The reader is opened before the grid is cleared, so a missing file leaves the
                // current data in place and goes straight to the catch.
                sr = File.OpenText(sFilePath);

                // Both curves are cleared, but only the first is refilled from the file.
                GrdData.Rows.Clear();
                chart1.Series[0].Points.Clear();
                chart1.Series[1].Points.Clear();

                //----------读取行列数----------
                strLine = sr.ReadLine();
                // Example: "21,3" gives 21 rows and 3 columns. An empty file makes ReadLine return
                // null, and the Split call then throws into the catch.
                TempA = strLine.Split(',');

                // Setting RowCount creates all rows up front, so the loop below fills them by
                // index. More data lines than this count run past the last row, and the catch ends
                // the load.
                GrdData.RowCount = Convert.ToInt32(TempA[0]);
                // ColumnCount can add or remove columns. Only columns 1 and 2 get their headers
                // from the file's second line.
                GrdData.ColumnCount = Convert.ToInt32(TempA[1]);

                //----------读取表头信息----------
                strLine = sr.ReadLine();
                // Saved headers are always English. Only the Chinese UI translates them on load.
                if (frmMain.ShrLanguage == 0)
                {
                    strLine = strLine.Replace("Series", "曲线");
                    strLine = strLine.Replace("wavelength", "波长");

                    strLine = strLine.Replace("Signal value", "信号值");
                    strLine = strLine.Replace("signal value", "信号值");

                    strLine = strLine.Replace("voltage", "电压");
                    strLine = strLine.Replace("Voltage", "电压");

                    strLine = strLine.Replace("current", "电流");
                    strLine = strLine.Replace("Current", "电流");
                }

                // For the lock-in and IDA4 collectors, a "(V)" or "(A)" header is relabelled to
                // the selected unit, matching the scaling applied to the values below. Values under
                // a header that already names another unit are in that unit and are not scaled.
                if (strLine.IndexOf("(V)") == -1)
                {
                    uCoef = 1;
                }
                if (strLine.IndexOf("(A)") == -1)
                {
                    iCoef = 1;
                }
                if (frmMain.ShrDataCollector == 2 || frmMain.ShrDataCollector == 3 || frmMain.ShrDataCollector == 4)
                {
                    // Example: with "mV" selected, "Voltage(V)" becomes "Voltage(mV)", and the
                    // voltage values below are multiplied by 1000.
                    strLine = strLine.Replace("(V)", "(" + CboVoltUnit.Text + ")");
                    strLine = strLine.Replace("(A)", "(" + CboCurrUnit.Text + ")");
                }

                // The headers are tab-separated. The first two become the X and Y titles and the
                // headers of grid columns 1 and 2.
                TempA = strLine.Split('\t');

                chart1.ChartAreas[0].AxisX.Title = TempA[0];
                chart1.ChartAreas[0].AxisY.Title = TempA[1];

                GrdData.Columns[1].HeaderText = TempA[0];
                GrdData.Columns[2].HeaderText = TempA[1];

                //----------读取点信息----------
                jj = 0;

                strLine = sr.ReadLine();
                // Reading stops at the first empty line or at end of file.
                while (strLine != "" && strLine != null)
                {
                    TempA = strLine.Split('\t');

                    // Grid column ii takes file field ii - 1. Each line from SaveTestData ends
                    // with a tab, so Split yields one extra empty field, which this loop never
                    // reaches.
                    for (ii = 0; ii < GrdData.ColumnCount; ii++)
                    {
                        if (ii == 0)
                        {
                            // The index column is renumbered from the line count, not read from
                            // the file.
                            GrdData.Rows[jj].Cells[ii].Value = (jj + 1).ToString();
                        }
                        else if (TempA[ii - 1] != "")
                        {
                            // Values are multiplied by the selected unit factor only when the
                            // column header names voltage or current, in V or A in the file.
                            // Example: 0.002 in a voltage column with "mV" selected becomes 2.
                            if (frmMain.ShrDataCollector == 2 || frmMain.ShrDataCollector == 3 || frmMain.ShrDataCollector == 4)
                            {
                                // On a Chinese UI the header may already be translated above, so
                                // both the Chinese and the English words are tested.
                                if (GrdData.Columns[ii].HeaderText.IndexOf("电压") != -1 || GrdData.Columns[ii].HeaderText.IndexOf("Voltage") != -1 || GrdData.Columns[ii].HeaderText.IndexOf("voltage") != -1)
                                {
                                    TempA[ii - 1] = (Convert.ToDouble(TempA[ii - 1]) * uCoef).ToString();
                                }
                                else if (GrdData.Columns[ii].HeaderText.IndexOf("电流") != -1 || GrdData.Columns[ii].HeaderText.IndexOf("Current") != -1 || GrdData.Columns[ii].HeaderText.IndexOf("current") != -1)
                                {
                                    TempA[ii - 1] = (Convert.ToDouble(TempA[ii - 1]) * iCoef).ToString();
                                }
                            }

                            GrdData.Rows[jj].Cells[ii].Value = TempA[ii - 1];

                            // Odd grid columns are X and the following even column is Y. Each X/Y
                            // pair becomes one point of the first series. Empty fields are
                            // skipped, so a missing X leaves the previous X paired with the next
                            // Y.
                            if (ii % 2 != 0)
                            {
                                dX = Convert.ToDouble(TempA[ii - 1]);
                            }
                            else
                            {
                                dY = Convert.ToDouble(TempA[ii - 1]);
                                chart1.Series[0].Points.AddXY(dX, dY);
                            }
                        }
                    }

                    jj++;
                    strLine = sr.ReadLine();
                }

                // The first curve is painted red again, so FitToRange, which skips transparent
                // series, counts the loaded points. The second curve keeps its colour.
                chart1.Series[0].Color = Color.Red;
                // The reader is closed before the axes are refitted.
                sr.Close();

                FitToRange();
            }
            catch (Exception ex)
            {
                ex.Equals(null);

                // sr is still null if File.OpenText itself failed, so it is checked before
                // closing.
                if (sr != null)
                {
                    sr.Close();
                }
                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("文件打开失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("File open failed!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Saves the grid as text or the chart as an image, chosen by the ending of the file name.
        /// It is refused while a scan is running.
        /// </summary>
        private void TolSave_Click(object sender, EventArgs e)
        {
            // As in TolOpen_Click, a false flag means a scan is writing to the grid and chart.
            if (!frmMain.BlnIMSStopCommand)
            {
                return;
            }

            string strSubPh;
            SaveFileDialog LCDlg = new SaveFileDialog();

            try
            {
                if (frmMain.ShrLanguage == 0)
                {
                    LCDlg.Filter = "数据文件|*.txt|图像文件(*.jpeg)|*.jpeg|图像文件(*.png)|*.png";
                    LCDlg.Title = "保存数据文件";
                }
                else
                {
                    LCDlg.Filter = "Data Files|*.txt|Image File(*.jpeg)|*.jpeg|Image File(*.png)|*.png";
                    LCDlg.Title = "Save data file";
                }

                // RestoreDirectory sets the process's current directory back after the dialog
                // closes.
                LCDlg.RestoreDirectory = true;
                LCDlg.InitialDirectory = Application.ExecutablePath;
                if (LCDlg.ShowDialog(this) == DialogResult.OK)
                {
                    strSubPh = LCDlg.FileName;
                    if (strSubPh == "")
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    // The file type is chosen by the last four characters: ".txt" saves data,
                    // ".png" saves a PNG image, and anything else, including ".jpeg", saves a JPEG
                    // image.
                    if (strSubPh.Substring(strSubPh.Length - 4) == ".txt")
                    {
                        SaveTestData(strSubPh);
                    }
                    else if (strSubPh.Substring(strSubPh.Length - 4) == ".png")
                    {
                        // SaveImage writes a picture of the chart, not the grid values.
                        chart1.SaveImage(strSubPh, ImageFormat.Png);
                    }
                    else
                    {
                        chart1.SaveImage(strSubPh, ImageFormat.Jpeg);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Equals(null);

                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("文件保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("File save failed!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Writes the grid in the format OpenTestData reads. The index column is left out because
        /// the loader renumbers it.
        /// </summary>
        private void SaveTestData(string sFilePath)
        {
            int ii;
            int jj;

            // FileMode.Create replaces any existing file with the same name. The stream is opened
            // outside the try, so a failure to open it is caught by TolSave_Click, which shows the
            // same failure message.
            StreamWriter sw = new StreamWriter(new FileStream(sFilePath, FileMode.Create), Encoding.Default);

            try
            {
                // Slot 0 holds the size line, slot 1 the header line, and slots 2 onward hold one
                // grid row each.
                string[] TempA = new string[GrdData.RowCount + 2];

                // The stored column count includes the index column, although no values are
                // written for it. OpenTestData relies on this to size the grid the same way.
                TempA[0] = GrdData.RowCount.ToString() + ',' + GrdData.ColumnCount.ToString();

                // Each header from column 1 onward is followed by a tab. TempA[1] starts as null,
                // and += treats it as an empty string.
                for (ii = 1; ii < GrdData.ColumnCount; ii++)
                {
                    TempA[1] += GrdData.Columns[ii].HeaderText + "\t";
                }

                // Chinese header words are stored in English, so a file saved in one UI language
                // reads back in the other.
                TempA[1] = TempA[1].Replace("信号值", "Signal value");
                TempA[1] = TempA[1].Replace("曲线", "Series");

                // The lower-case "wavelength" is the word OpenTestData looks for when it
                // translates the header back for the Chinese UI.
                TempA[1] = TempA[1].Replace("波长", "wavelength");

                TempA[1] = TempA[1].Replace("电压", "Voltage");
                TempA[1] = TempA[1].Replace("电流", "Current");

                // Rows are written in grid order. With AllowUserToAddRows off in the designer,
                // RowCount counts only data rows.
                for (jj = 0; jj < GrdData.RowCount; jj++)
                {
                    for (ii = 1; ii < GrdData.ColumnCount; ii++)
                    {
                        // A null cell is written as an empty field, which OpenTestData skips.
                        // Every line ends with a tab.
                        TempA[jj + 2] += GrdData.Rows[jj].Cells[ii].Value?.ToString() + "\t";
                    }
                }

                foreach (string strAry in TempA)
                {
                    // WriteLine ends each entry with a newline, so the file has RowCount + 2
                    // lines. Example: 21 rows give a size line, a header line and 21 data lines.
                    sw.WriteLine(strAry);
                }

                sw.Close();
            }
            catch (Exception ex)
            {
                ex.Equals(null);

                // The file is released and the failure reported.
                sw.Close();
                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("文件保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("File save failed!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void MnuZoomOut_Click(object sender, EventArgs e)
        {
            // The context-menu item reuses the toolbar handler, so both undo one zoom level the
            // same way.
            this.TolZoomOut_Click(sender, e);
        }

        private void MnuAuto_Click(object sender, EventArgs e)
        {
            // The context-menu item reuses the toolbar handler, so both return to the full view.
            this.TolAuto_Click(sender, e);
        }

        /// <summary>
        /// Stores TxtCaliWavelen as the zero offset in motor steps, after the user confirms.
        /// </summary>
        private void TolSaveCali_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection and busy checks match those of TolStart_Click and
                // TolCalibration_Click.
                if (!frmMain.frm7IMS.IMSU.ConnectStatus)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer not connected, please try again after connection!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                else if (frmMain.frm7IMS.IMSU.Busy)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪通讯中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer communication, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                if (!frmMain.IsNumber(TxtCaliWavelen.Text))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(LblCaliWavelen.Text + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(LblCaliWavelen.Text + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    TxtCaliWavelen.Focus();
                    return;
                }

                // Parsed as a float with the current culture's number format. A value of 0 passes
                // and is sent as an offset of 0 steps.
                float WaveLen = Convert.ToSingle(TxtCaliWavelen.Text);

                // The button stays disabled through the confirmation and the write. Every exit
                // path enables it again.
                TolSaveCali.Enabled = false;

                DialogResult LDR;
                // The question warns that the zero offset is redefined and the calibration test
                // value is cleared. Only "Yes" sends anything to the spectrometer.
                if (frmMain.ShrLanguage == 0)
                {
                    LDR = MessageBox.Show("该操作将重新定义零点偏移量并清除测试校正值，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }
                else
                {
                    LDR = MessageBox.Show("The zero position offset will be redefined and the calibration test value will be cleared. Are you sure to continue?", "Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }

                if (LDR == DialogResult.Yes)
                {
                    // The offset is passed in steps, computed as wavelength / MinStep and rounded
                    // to nearest with halves to even. Example: 1.25 with a MinStep of 0.5 gives
                    // 2.5, which rounds to 2.
                    frmMain.frm7IMS.IMSU.SetZeroOffset(Convert.ToInt64(WaveLen / frmMain.frm7IMS.IMSU.MinStep));
                }
                else
                {
                    TolSaveCali.Enabled = true;
                    return;
                }

                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("设置完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Set completed.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                TolSaveCali.Enabled = true;
            }
            catch (Exception ex)
            {
                ex.Equals(null);
                TolSaveCali.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the context menu, which the designer created
            // with it.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. chart1 has Series1 in red as the main curve. Series2 starts transparent
        /// and out of the legend, so FitToRange skips it until a scan shows it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalibration));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TolOpen = new System.Windows.Forms.ToolStripButton();
            this.TolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TolStart = new System.Windows.Forms.ToolStripButton();
            this.TolStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TolZoomOut = new System.Windows.Forms.ToolStripButton();
            this.TolAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.LblVoltage = new System.Windows.Forms.ToolStripLabel();
            this.CboVoltUnit = new System.Windows.Forms.ToolStripComboBox();
            this.LblCurrent = new System.Windows.Forms.ToolStripLabel();
            this.CboCurrUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.LblCurrWavelen = new System.Windows.Forms.ToolStripLabel();
            this.TxtCurrWavelen = new System.Windows.Forms.ToolStripTextBox();
            this.LblCaliWavelen = new System.Windows.Forms.ToolStripLabel();
            this.TxtCaliWavelen = new System.Windows.Forms.ToolStripTextBox();
            this.TolCalibration = new System.Windows.Forms.ToolStripButton();
            this.TolSaveCali = new System.Windows.Forms.ToolStripButton();
            this.LblScan = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LblCurrPosi = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.MnuOperat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.GrdData = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrdScan = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.MnuOperat.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdScan)).BeginInit();
            this.SuspendLayout();
            //
            // toolStrip2
            //
            this.toolStrip2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Location = new System.Drawing.Point(0, 43);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(220, 552);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            //
            // toolStrip1
            //
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
                    this.TolOpen, this.TolSave, this.toolStripSeparator6, this.TolStart, this.TolStop, this.toolStripSeparator5, this.TolZoomOut, this.TolAuto, this.toolStripSeparator1, this.LblVoltage, this.CboVoltUnit,
                    this.LblCurrent, this.CboCurrUnit, this.toolStripSeparator2, this.LblCurrWavelen, this.TxtCurrWavelen, this.LblCaliWavelen, this.TxtCaliWavelen, this.TolCalibration, this.TolSaveCali
                });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1088, 40);
            this.toolStrip1.TabIndex = 42;
            this.toolStrip1.Text = "toolStrip1";
            //
            // TolOpen
            //
            this.TolOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolOpen.Image = global::_IXTEVEL.Properties.Resources.Open;
            this.TolOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolOpen.Name = "TolOpen";
            this.TolOpen.Size = new System.Drawing.Size(36, 37);
            this.TolOpen.Text = "打开数据文件";
            this.TolOpen.Click += new System.EventHandler(this.TolOpen_Click);
            //
            // TolSave
            //
            this.TolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolSave.Image = global::_IXTEVEL.Properties.Resources.Save;
            this.TolSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolSave.Name = "TolSave";
            this.TolSave.Size = new System.Drawing.Size(36, 37);
            this.TolSave.Text = "保存数据文件";
            this.TolSave.Click += new System.EventHandler(this.TolSave_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 40);
            //
            // TolStart
            //
            this.TolStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStart.Image = global::_IXTEVEL.Properties.Resources.Start;
            this.TolStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStart.Name = "TolStart";
            this.TolStart.Size = new System.Drawing.Size(36, 37);
            this.TolStart.Text = "开始运行";
            this.TolStart.Click += new System.EventHandler(this.TolStart_Click);
            //
            // TolStop
            //
            this.TolStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStop.Image = global::_IXTEVEL.Properties.Resources.Stop;
            this.TolStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStop.Name = "TolStop";
            this.TolStop.Size = new System.Drawing.Size(36, 37);
            this.TolStop.Text = "停止运行";
            this.TolStop.Click += new System.EventHandler(this.TolStop_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
            //
            // TolZoomOut
            //
            this.TolZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolZoomOut.Image = global::_IXTEVEL.Properties.Resources.ZoomOut;
            this.TolZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolZoomOut.Name = "TolZoomOut";
            this.TolZoomOut.Size = new System.Drawing.Size(36, 37);
            this.TolZoomOut.Text = "缩小显示";
            this.TolZoomOut.Click += new System.EventHandler(this.TolZoomOut_Click);
            //
            // TolAuto
            //
            this.TolAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolAuto.Image = global::_IXTEVEL.Properties.Resources.Auto;
            this.TolAuto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolAuto.Name = "TolAuto";
            this.TolAuto.Size = new System.Drawing.Size(36, 37);
            this.TolAuto.Text = "自动显示";
            this.TolAuto.Click += new System.EventHandler(this.TolAuto_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            //
            // LblVoltage
            //
            this.LblVoltage.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblVoltage.Name = "LblVoltage";
            this.LblVoltage.Size = new System.Drawing.Size(61, 37);
            this.LblVoltage.Text = "电压精度";
            //
            // CboVoltUnit
            //
            this.CboVoltUnit.AutoSize = false;
            this.CboVoltUnit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboVoltUnit.Items.AddRange(new object[]{"V", "mV", "uV"});
            this.CboVoltUnit.Name = "CboVoltUnit";
            this.CboVoltUnit.Size = new System.Drawing.Size(50, 27);
            //
            // LblCurrent
            //
            this.LblCurrent.Name = "LblCurrent";
            this.LblCurrent.Size = new System.Drawing.Size(61, 37);
            this.LblCurrent.Text = "电流精度";
            //
            // CboCurrUnit
            //
            this.CboCurrUnit.AutoSize = false;
            this.CboCurrUnit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboCurrUnit.Items.AddRange(new object[]{"A", "mA", "uA", "nA"});
            this.CboCurrUnit.Name = "CboCurrUnit";
            this.CboCurrUnit.Size = new System.Drawing.Size(50, 27);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            //
            // LblCurrWavelen
            //
            this.LblCurrWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrWavelen.Name = "LblCurrWavelen";
            this.LblCurrWavelen.Size = new System.Drawing.Size(102, 37);
            this.LblCurrWavelen.Text = "标准波长(nm)：";
            //
            // TxtCurrWavelen
            //
            this.TxtCurrWavelen.AutoSize = false;
            this.TxtCurrWavelen.Enabled = false;
            this.TxtCurrWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCurrWavelen.Name = "TxtCurrWavelen";
            this.TxtCurrWavelen.Size = new System.Drawing.Size(69, 24);
            this.TxtCurrWavelen.Text = "0";
            this.TxtCurrWavelen.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // LblCaliWavelen
            //
            this.LblCaliWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCaliWavelen.Name = "LblCaliWavelen";
            this.LblCaliWavelen.Size = new System.Drawing.Size(102, 37);
            this.LblCaliWavelen.Text = "校正波长(nm)：";
            //
            // TxtCaliWavelen
            //
            this.TxtCaliWavelen.AutoSize = false;
            this.TxtCaliWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCaliWavelen.Name = "TxtCaliWavelen";
            this.TxtCaliWavelen.Size = new System.Drawing.Size(69, 24);
            this.TxtCaliWavelen.Text = "0";
            this.TxtCaliWavelen.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // TolCalibration
            //
            this.TolCalibration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolCalibration.Image = global::_IXTEVEL.Properties.Resources.Calibration;
            this.TolCalibration.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolCalibration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolCalibration.Name = "TolCalibration";
            this.TolCalibration.Size = new System.Drawing.Size(36, 37);
            this.TolCalibration.ToolTipText = "校正";
            this.TolCalibration.Click += new System.EventHandler(this.TolCalibration_Click);
            //
            // TolSaveCali
            //
            this.TolSaveCali.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolSaveCali.Image = global::_IXTEVEL.Properties.Resources.Down;
            this.TolSaveCali.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolSaveCali.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolSaveCali.Name = "TolSaveCali";
            this.TolSaveCali.Size = new System.Drawing.Size(36, 37);
            this.TolSaveCali.ToolTipText = "保存";
            this.TolSaveCali.Click += new System.EventHandler(this.TolSaveCali_Click);
            //
            // LblScan
            //
            this.LblScan.AutoSize = true;
            this.LblScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.LblScan.Font = new System.Drawing.Font("微软雅黑", 9.75F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblScan.Location = new System.Drawing.Point(13, 52);
            this.LblScan.Name = "LblScan";
            this.LblScan.Size = new System.Drawing.Size(61, 19);
            this.LblScan.TabIndex = 47;
            this.LblScan.Text = "扫描设置";
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(65, 373);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 47);
            this.button1.TabIndex = 54;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // tabControl1
            //
            this.tabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(225, 43);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(861, 554);
            this.tabControl1.TabIndex = 56;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.LblCurrPosi);
            this.tabPage1.Controls.Add(this.chart1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(853, 522);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "曲线图";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // LblCurrPosi
            //
            this.LblCurrPosi.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.LblCurrPosi.AutoSize = true;
            this.LblCurrPosi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LblCurrPosi.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrPosi.Location = new System.Drawing.Point(4, 499);
            this.LblCurrPosi.Name = "LblCurrPosi";
            this.LblCurrPosi.Size = new System.Drawing.Size(84, 19);
            this.LblCurrPosi.TabIndex = 56;
            this.LblCurrPosi.Text = "X轴=，Y轴=";
            this.LblCurrPosi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // chart1
            //
            this.chart1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.Center;
            this.chart1.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont;
            chartArea1.AxisX.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.ScrollBar.Size = 17;
            chartArea1.AxisX.Title = "波长(nm)";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.AxisX.ToolTip = "X";
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Format = "N2";
            chartArea1.AxisY.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MinorTickMark.Enabled = true;
            chartArea1.AxisY.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.ScrollBar.Size = 17;
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.Title = "信号值";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY2.MinorTickMark.Enabled = true;
            chartArea1.AxisY2.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY2.Title = "功率(uW)";
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea1.CursorX.Interval = 1E-06;
            chartArea1.CursorX.IntervalOffset = 1E-06;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.CursorY.Interval = 1E-06;
            chartArea1.CursorY.IntervalOffset = 1E-06;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 93F;
            chartArea1.Position.Width = 95F;
            chartArea1.Position.X = 1F;
            chartArea1.Position.Y = 7F;
            chartArea1.ShadowColor = System.Drawing.Color.White;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.MnuOperat;
            legend1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            legend1.BorderWidth = 0;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 0;
            legend1.MaximumAutoSize = 20F;
            legend1.Name = "Legend1";
            legend1.ShadowColor = System.Drawing.Color.White;
            legend1.TitleAlignment = System.Drawing.StringAlignment.Far;
            legend1.TitleFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(2, 1);
            this.chart1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Transparent;
            series2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new System.Drawing.Size(849, 518);
            this.chart1.TabIndex = 44;
            this.chart1.Text = "chart1";
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            //
            // MnuOperat
            //
            this.MnuOperat.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MnuOperat.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
                    this.MnuZoomOut,
                    this.MnuAuto
                });
            this.MnuOperat.Name = "MnuOperater";
            this.MnuOperat.Size = new System.Drawing.Size(131, 52);
            this.MnuOperat.Text = "缩小";
            //
            // MnuZoomOut
            //
            this.MnuZoomOut.Name = "MnuZoomOut";
            this.MnuZoomOut.Size = new System.Drawing.Size(130, 24);
            this.MnuZoomOut.Text = "缩小显示";
            this.MnuZoomOut.Click += new System.EventHandler(this.MnuZoomOut_Click);
            //
            // MnuAuto
            //
            this.MnuAuto.Name = "MnuAuto";
            this.MnuAuto.Size = new System.Drawing.Size(130, 24);
            this.MnuAuto.Text = "自动显示";
            this.MnuAuto.Click += new System.EventHandler(this.MnuAuto_Click);
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.GrdData);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(853, 522);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "测试数据";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // GrdData
            //
            this.GrdData.AllowUserToAddRows = false;
            this.GrdData.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.GrdData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GrdData.ColumnHeadersHeight = 30;
            this.GrdData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.Column8, this.Column3, this.Column4});
            this.GrdData.Location = new System.Drawing.Point(1, 1);
            this.GrdData.Name = "GrdData";
            this.GrdData.RowHeadersWidth = 20;
            this.GrdData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GrdData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrdData.RowTemplate.Height = 23;
            this.GrdData.Size = new System.Drawing.Size(852, 524);
            this.GrdData.TabIndex = 31;
            //
            // Column8
            //
            this.Column8.HeaderText = "Index";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 50;
            //
            // Column3
            //
            this.Column3.HeaderText = "Wavelength(nm)";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 120;
            //
            // Column4
            //
            this.Column4.HeaderText = "Signal value";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 120;
            //
            // GrdScan
            //
            this.GrdScan.AllowUserToAddRows = false;
            this.GrdScan.AllowUserToDeleteRows = false;
            this.GrdScan.AllowUserToOrderColumns = true;
            this.GrdScan.AllowUserToResizeColumns = false;
            this.GrdScan.AllowUserToResizeRows = false;
            this.GrdScan.BackgroundColor = System.Drawing.Color.White;
            this.GrdScan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GrdScan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdScan.ColumnHeadersVisible = false;
            this.GrdScan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{
                    this.dataGridViewTextBoxColumn1,
                    this.dataGridViewTextBoxColumn2
                });
            this.GrdScan.GridColor = System.Drawing.Color.Gainsboro;
            this.GrdScan.Location = new System.Drawing.Point(17, 75);
            this.GrdScan.Name = "GrdScan";
            this.GrdScan.RowHeadersVisible = false;
            this.GrdScan.RowTemplate.Height = 30;
            this.GrdScan.Size = new System.Drawing.Size(199, 92);
            this.GrdScan.TabIndex = 57;
            //
            // dataGridViewTextBoxColumn1
            //
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 120;
            //
            // dataGridViewTextBoxColumn2
            //
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 77;
            //
            // FrmCalibration
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(1088, 601);
            this.Controls.Add(this.GrdScan);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.LblScan);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmCalibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "波长校正";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCalibration_FormClosed);
            this.Load += new System.EventHandler(this.FrmCalibration_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.MnuOperat.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdScan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The owner form, which holds the shared settings, the device objects and the scan stop
        /// flag.
        /// </summary>
        private FrmMain frmMain;
        /// <summary>
        /// The container that owns the context menu MnuOperat, the only component created with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TolStart;
        private System.Windows.Forms.ToolStripButton TolStop;
        /// <summary>
        /// Label above the scan grid; ChangeLanguage sets its text.
        /// </summary>
        public System.Windows.Forms.Label LblScan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel LblCurrWavelen;
        /// <summary>
        /// Starts disabled in the designer. RunningLimit(true), called after each scan attempt,
        /// enables it.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox TxtCurrWavelen;
        private System.Windows.Forms.ToolStripLabel LblCaliWavelen;
        /// <summary>
        /// Written by a completed scan and read by TolCalibration_Click and TolSaveCali_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox TxtCaliWavelen;
        private System.Windows.Forms.ToolStripButton TolCalibration;
        /// <summary>
        /// Hidden in the designer; its click handler only resizes the scan grid.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton TolZoomOut;
        private System.Windows.Forms.ToolStripButton TolAuto;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Shows the pointer's data coordinates, written by chart1_MouseMove.
        /// </summary>
        private System.Windows.Forms.Label LblCurrPosi;
        /// <summary>
        /// The first curve is Series1 and the second Series2. Sampling indexes them as Series.Count
        /// - 2 and Series.Count - 1, and TolStart_Click and OpenTestData as 0 and 1.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Starts with three designer columns: index, wavelength and value. OpenTestData may change
        /// the column count to what a file states.
        /// </summary>
        public System.Windows.Forms.DataGridView GrdData;
        private System.Windows.Forms.ToolStripButton TolSave;
        private System.Windows.Forms.ToolStripButton TolOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.ContextMenuStrip MnuOperat;
        private System.Windows.Forms.ToolStripMenuItem MnuZoomOut;
        private System.Windows.Forms.ToolStripMenuItem MnuAuto;
        /// <summary>
        /// Rows 0 to 2 hold start, end and interval in column 1. Column 0 holds the labels and is
        /// read-only.
        /// </summary>
        public System.Windows.Forms.DataGridView GrdScan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// Disabled by RunningLimit during a scan and by its own handler while the confirmation is
        /// open.
        /// </summary>
        private System.Windows.Forms.ToolStripButton TolSaveCali;
        private System.Windows.Forms.ToolStripLabel LblVoltage;
        /// <summary>
        /// Items V, mV and uV. The chosen text sets the voltage factor in Sampling and
        /// OpenTestData.
        /// </summary>
        public System.Windows.Forms.ToolStripComboBox CboVoltUnit;
        private System.Windows.Forms.ToolStripLabel LblCurrent;
        /// <summary>
        /// Items A, mA, uA and nA. The chosen text sets the current factor in Sampling and
        /// OpenTestData.
        /// </summary>
        public System.Windows.Forms.ToolStripComboBox CboCurrUnit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
