/*
 * Main window of the monochromator control program. It reads its settings from SysParam.ini,
 * connects the monochromator and one data collector, and runs either a wavelength scan or a
 * stability measurement, drawing the readings as curves on chart1 and copying them into the
 * GrdData table. TolStart_Click checks the open panel and then calls either FreqDomaMeas, which
 * adds a series and grid columns and hands the stepping to Sampling, or StabMeas, which samples in
 * a loop until BlnIMSStopCommand turns true. That flag also makes the file, parameter and device
 * handlers return during a run, while the BlnFreqCurvName and BlnStabCurvName slots give each
 * curve its number and color. Curve names and grid headers follow a fixed "Series" or "曲线" +
 * number + "-" pattern that the delete, reverse, save, open and language routines all parse, so
 * changes to one must be matched in the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace _IXTEVEL
{
    public partial class FrmMain : Form
    {
        #region 变量定义
        /// <summary>
        /// The device windows are created once in FrmMain_Load and kept for the life of this form.
        /// The menu handlers reuse these instances, and the measurement code reads their IMSU,
        /// IDAU1, IDAU4 and sR830810 controls directly, so these fields must not be null once
        /// loading has finished.
        /// </summary>
        public Frm7IMS frm7IMS;
        /// <summary>
        /// The Show flags control the menu handlers below: a window is opened only while its flag
        /// is false. The 7IMS, 7IDA1, 7IDA4 and SR830or810 handlers set their flag to true just
        /// before they open the window.
        /// </summary>
        public bool frm7IMSShow = false;
        public Frm7IDA1 frm7IDA1;
        public bool frm7IDA1Show = false;
        public Frm7IDA4 frm7IDA4;
        public bool frm7IDA4Show = false;
        /// <summary>
        /// Unlike the device forms, FrmConnect is not created at load time. MnuConnect_Click builds
        /// a new instance on every click and shows it modally.
        /// </summary>
        FrmConnect frmConnect;
        public bool frmConnectShow = false;
        public FrmSR830or810 frmSR830or810;
        public bool frmSR830or810Show = false;
        /// <summary>
        /// FrmCalibration is also rebuilt on every opening. This form only reads frmCalibrationShow
        /// and never writes it.
        /// </summary>
        FrmCalibration frmCalibration;
        public bool frmCalibrationShow = false;
        public FrmAbout frmAbout;
        public bool frmAboutShow = false;
        /// <summary>
        /// Serial port numbers from the Port section of SysParam.ini, parsed with Convert.ToInt16
        /// in FrmMain_Load. ShrIMSPort is for the monochromator, ShrIDAPort for the 7IDA1, and the
        /// two SR ports are for the shared SR830or810 form.
        /// </summary>
        public Int16 ShrIMSPort;
        /// <summary>
        /// Collector code from the DataCollector section of the ini file: 1 is 7IDA1, 2 SR830, 3
        /// SR810 and 4 7IDA4. The measurement code also sends 0 through the 7IDA1 branches, and
        /// there Sampling skips the device read. Any other code records no readings.
        /// </summary>
        public Int16 ShrDataCollector;
        public Int16 ShrIDAPort;
        public Int16 ShrSR830Port;
        public Int16 ShrSR810Port;
        /// <summary>
        /// Start time of the current run, set by FreqDomaMeas and StabMeas. timer1_Tick and
        /// StabMeas subtract it from the current time to build the text shown in LblScanTime.
        /// </summary>
        DateTime DatStartTime;
        /// <summary>
        /// Written on each timer tick, at the end of a run and after a failure. It is only used
        /// together with DatStartTime to give the elapsed-time text.
        /// </summary>
        DateTime DatEndTime;
        /// <summary>
        /// 0 is Chinese; any other value is English.
        /// </summary>
        public Int16 ShrLanguage;
        /// <summary>
        /// Slot i is true while frequency curve number i is on the chart. Index 0 is unused.
        /// MnuDeleteAll, OpenTestData, TolStart and the panel switches reset the whole array.
        /// </summary>
        private bool[] BlnFreqCurvName = new bool[21];
        /// <summary>
        /// Same as above, for stability curves.
        /// </summary>
        private bool[] BlnStabCurvName = new bool[21];
        /// <summary>
        /// The last mouse-down on the chart. The context-menu actions hit-test at this point, so
        /// the right click that opens the menu also picks the curve.
        /// </summary>
        System.Windows.Forms.MouseEventArgs MouCurrArg;
        /// <summary>
        /// ARGB colors, indexed by curve number.
        /// </summary>
        int[] IntCurvColor = new int[21];
        //数据是否已保存
        private bool BlnDataSave = true;
        //停止运行的标记
        public bool BlnIMSStopCommand = true;
        #endregion

        #region 加载及语言相关
        /// <summary>
        /// 构造方法，初始化曲线颜色
        /// </summary>
        public FrmMain()
        {
            // Curve colors are indexed by curve number from 1 to 20, and index 0 is unused. The
            // same number is the slot in BlnFreqCurvName and BlnStabCurvName.
            InitializeComponent();
            // ToArgb stores each color as a packed int. Every series this form adds converts it
            // back with Color.FromArgb, by curve number in FreqDomaMeas and StabMeas, or by series
            // position in OpenTestData and when the 20th series is reused.
            IntCurvColor[1] = Color.Red.ToArgb();
            IntCurvColor[2] = Color.Teal.ToArgb();
            IntCurvColor[3] = Color.FromArgb(192, 0, 0).ToArgb();
            IntCurvColor[4] = Color.Blue.ToArgb();
            IntCurvColor[5] = Color.Black.ToArgb();
            IntCurvColor[6] = Color.Fuchsia.ToArgb();
            IntCurvColor[7] = Color.Navy.ToArgb();
            IntCurvColor[8] = Color.Purple.ToArgb();
            IntCurvColor[9] = Color.Green.ToArgb();
            IntCurvColor[10] = Color.FromArgb(0, 192, 192).ToArgb();
            IntCurvColor[11] = Color.FromArgb(128, 64, 0).ToArgb();
            IntCurvColor[12] = Color.FromArgb(0, 0, 64).ToArgb();
            IntCurvColor[13] = Color.Olive.ToArgb();
            IntCurvColor[14] = Color.FromArgb(64, 0, 0).ToArgb();
            IntCurvColor[15] = Color.FromArgb(64, 0, 64).ToArgb();
            IntCurvColor[16] = Color.FromArgb(0, 64, 64).ToArgb();
            IntCurvColor[17] = Color.FromArgb(64, 64, 64).ToArgb();
            IntCurvColor[18] = Color.FromArgb(64, 64, 0).ToArgb();
            IntCurvColor[19] = Color.FromArgb(0, 64, 0).ToArgb();
            IntCurvColor[20] = Color.Maroon.ToArgb();
        }
        /// <summary>
        /// 重写WndProc方法
        /// </summary>       
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x0312 is WM_HOTKEY, and WParam carries the id passed to RegisterHotKey. Id 11 turns
            // calibration mode on and id 12 turns it off.
            if (m.Msg == 0x0312)
            {
                // WParam is compared through its decimal text, so only the two ids registered in
                // FrmMain_Load are acted on. Any other hotkey message passes through to the base
                // class unchanged.
                if (m.WParam.ToString().Equals("11"))
                {
                    // The title suffix disappears if the user later switches language, because
                    // ChangeLanguage writes the plain title. The Calibration flag on the 7IMS
                    // control stays set all the same.
                    if (ShrLanguage == 0)
                    {
                        this.Text = "7IMSSC单色仪控制软件(校正模式)";
                    }
                    else
                    {
                        this.Text = "IXTEVEL Monochromator Control Software(Calibration mode)";
                    }
                    // This relies on frm7IMS having been created in FrmMain_Load.
                    frm7IMS.IMSU.Calibration = true;

                    // The calibration menu starts hidden in the designer and is visible only in
                    // calibration mode.
                    MnuCalibration.Visible = true;
                }
                // Id 12 undoes the three changes made for id 11, in the same order: title,
                // calibration flag, then the menu item.
                if (m.WParam.ToString().Equals("12"))
                {
                    if (ShrLanguage == 0)
                    {
                        this.Text = "7IMSSC单色仪控制软件";
                    }
                    else
                    {
                        this.Text = "IXTEVEL Monochromator Control Software";
                    }
                    frm7IMS.IMSU.Calibration = false;

                    // Once the item is hidden, MnuCalibration_Click can no longer be reached from
                    // the menu bar.
                    MnuCalibration.Visible = false;
                }
            }
            // Every message, handled hotkeys included, still goes to the base class for normal
            // processing.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Graph方法
        /// </summary>       
        public void ChartNewShow(Chart chart)
        {
            // This needs at least one series. The designer provides Series1.
            chart.Series[0].Points.Clear();

            // Five placeholder points, drawn transparent on fixed 0 to 6 axes, show an empty grid.
            // FitToRange ignores transparent series, so they never affect scaling.
            List<double> xvalue = new List<double> { 1, 2, 3, 4, 5 };
            // Every placeholder has Y equal to 1, which lies inside the fixed 0 to 6 range set
            // below, so the empty grid shows no visible line.
            List<double> yvalue = new List<double> { 1, 1, 1, 1, 1 };
            // DataBindXY pairs the two lists by index, giving the points (1,1) through (5,1) on
            // the first series.
            chart.Series[0].Points.DataBindXY(xvalue, yvalue);

            chart.Series[0].Color = System.Drawing.Color.Transparent;
            // These fixed limits stay in force until FitToRange finds visible points. Clearing the
            // series in the mode switches or in MnuDeleteAll does not reset them.
            chart.ChartAreas[0].AxisX.Minimum = 0;
            chart.ChartAreas[0].AxisX.Maximum = 6;
            chart.ChartAreas[0].AxisY.Minimum = 0;
            chart.ChartAreas[0].AxisY.Maximum = 6;
        }
        /// <summary>
        /// 语言切换方法
        /// </summary>       
        void ChangeLanguage()
        {
            // Any exception here is swallowed, which leaves the remaining texts in the previous
            // language.
            try
            {
                // The Chinese branch translates back any English words that the other branch or
                // OpenTestData left in titles, series names and headers, instead of rebuilding
                // them. This keeps curve numbers and units intact.
                if (ShrLanguage == 0)
                {
                    this.Text = "7IMSSC单色仪控制软件";
                    MnuFile.Text = "文件";
                    MnuOpen.Text = "打开数据文件";
                    MnuSave.Text = "保存数据文件";
                    MnuImpoPara.Text = "导入参数";
                    MnuExpoPara.Text = "导出参数";
                    MnuImpoOldPara.Text = "导入老版参数";
                    MnuExpoOldPara.Text = "导出老版参数";
                    MnuExit.Text = "退出";
                    MnuConnect.Text = "连接设置";
                    MnuSysParam.Text = "系统参数";
                    MnuDevice.Text = "设备";
                    Mnu7IMS.Text = "7IMS窗口";
                    Mnu7IDA1.Text = "7IDA1窗口";
                    MnuSR830or810.Text = "SR830窗口";
                    Mnu7IDA4.Text = "7IDA4窗口";
                    MnuCalibration.Text = "光栅校正";
                    MnuLanguage.Text = "语言选择";
                    MnuChinese.Text = "简体中文";
                    MnuEnglish.Text = "英文";
                    MnuAboutUs.Text = "关于我们";
                    TolOpen.ToolTipText = "打开数据文件";
                    TolSave.ToolTipText = "保存数据文件";
                    TolConnect.ToolTipText = "连接设置";
                    Tol7IMS.ToolTipText = "7IMS手动控制";
                    TolStart.ToolTipText = "开始运行";
                    TolStop.ToolTipText = "停止运行";
                    TolZoomOut.ToolTipText = "缩小显示";
                    TolAuto.ToolTipText = "自动显示";
                    TolAboutUs.ToolTipText = "关于我们";
                    LblVoltage.Text = "电压精度";
                    LblCurrent.Text = "电流精度";
                    LblWavelen.Text = "当前波长：";
                    LblScanTimeName.Text = "扫描时间：";
                    LblFreqDomain.Text = "频域测量";
                    LblStability.Text = "稳定度测量";
                    // GrdFreqDomain needs its three rows and GrdStability its ten, which
                    // FrmMain_Load creates before the first call. With fewer rows the index
                    // throws, and the catch leaves every text after that point untranslated.
                    GrdFreqDomain.Rows[0].Cells[0].Value = "起始波长(nm)";
                    GrdFreqDomain.Rows[1].Cells[0].Value = "终止波长(nm)";
                    GrdFreqDomain.Rows[2].Cells[0].Value = "扫描间隔(nm)";
                    // Rows 0 to 4 belong to channel A and rows 5 to 9 to channel B, the same
                    // layout StabMeas writes its statistics into.
                    GrdStability.Rows[0].Cells[0].Value = "通道A-最大值";
                    GrdStability.Rows[1].Cells[0].Value = "通道A-最小值";
                    GrdStability.Rows[2].Cells[0].Value = "通道A-平均值";
                    GrdStability.Rows[3].Cells[0].Value = "通道A-当前值";
                    GrdStability.Rows[4].Cells[0].Value = "通道A-稳定度";
                    GrdStability.Rows[5].Cells[0].Value = "通道B-最大值";
                    GrdStability.Rows[6].Cells[0].Value = "通道B-最小值";
                    GrdStability.Rows[7].Cells[0].Value = "通道B-平均值";
                    GrdStability.Rows[8].Cells[0].Value = "通道B-当前值";
                    GrdStability.Rows[9].Cells[0].Value = "通道B-稳定度";
                    tabPage1.Text = "曲线图";
                    tabPage2.Text = "数据";

                    // The X title depends on the open panel: wavelength for a frequency scan,
                    // sample count otherwise.
                    if (GrdFreqDomain.Visible)
                    {
                        chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Title = "采样数";
                    }

                    // Only the words in the Y title are replaced, so a unit in parentheses such as
                    // "(mV)" survives.
                    string StrTemp = chart1.ChartAreas[0].AxisY.Title;
                    // Both capitalizations are replaced because OpenTestData can take the Y title
                    // from a stability header, whose English words are lowercase, as in
                    // "voltage(mV)".
                    StrTemp = StrTemp.Replace("Signal value", "信号值");
                    StrTemp = StrTemp.Replace("signal value", "信号值");
                    StrTemp = StrTemp.Replace("voltage", "电压");
                    StrTemp = StrTemp.Replace("Voltage", "电压");
                    StrTemp = StrTemp.Replace("current", "电流");
                    StrTemp = StrTemp.Replace("Current", "电流");
                    chart1.ChartAreas[0].AxisY.Title = StrTemp;

                    for (Int16 i = 0; i < chart1.Series.Count; i++)
                    {
                        // Series names carry the curve number after "Series" or "曲线". MnuDelete
                        // and MnuReverse read that number from offset 6 or 2, so only the prefix
                        // may change.
                        chart1.Series[i].Name = chart1.Series[i].Name.Replace("Series", "曲线");
                    }

                    // Column 0 is the index column. Its header is set directly, and the loop below
                    // handles only the data columns from index 1 on.
                    GrdData.Columns[0].HeaderText = "序号";
                    for (Int16 i = 1; i < GrdData.ColumnCount; i++)
                    {
                        StrTemp = GrdData.Columns[i].HeaderText;
                        StrTemp = StrTemp.Replace("Series", "曲线");
                        StrTemp = StrTemp.Replace("wavelength", "波长");
                        StrTemp = StrTemp.Replace("Signal value", "信号值");
                        StrTemp = StrTemp.Replace("signal value", "信号值");
                        StrTemp = StrTemp.Replace("voltage", "电压");
                        StrTemp = StrTemp.Replace("Voltage", "电压");
                        StrTemp = StrTemp.Replace("current", "电流");
                        StrTemp = StrTemp.Replace("Current", "电流");
                        GrdData.Columns[i].HeaderText = StrTemp;

                        // Headers with "-波长" or "-信号值" are per-curve wavelength and stability
                        // columns. A plain "信号值" is the signal column paired with a wavelength
                        // column in a frequency scan.
                        if (GrdData.Columns[i].HeaderText.IndexOf("-波长") != -1 || GrdData.Columns[i].HeaderText.IndexOf("-信号值") != -1)
                        {
                            // Per-curve columns get width 120 here. Columns with a header outside
                            // both tests, such as a plain voltage or current column, keep their
                            // current width.
                            GrdData.Columns[i].Width = 120;
                        }
                        else if (GrdData.Columns[i].HeaderText.IndexOf("信号值") != -1)
                        {
                            // Width 80 matches the width FreqDomaMeas gives a plain Chinese signal
                            // column for 7IDA1.
                            GrdData.Columns[i].Width = 80;
                        }
                    }

                    // Only the axis word changes, so the coordinates already on the label stay
                    // until chart1_MouseMove rewrites the text in the new language.
                    LblCurrPosi.Text = LblCurrPosi.Text.Replace(" axis", "轴");

                    MnuZoomOut.Text = "缩小显示";
                    MnuAuto.Text = "自动显示";
                    MnuDelete.Text = "删除曲线";
                    MnuReverse.Text = "翻转曲线";
                    MnuChangeColor.Text = "修改颜色";
                    MnuDeleteAll.Text = "删除所有曲线";
                }
                else
                {
                    // The English branch mirrors the Chinese one item by item. Both branches must
                    // set the same controls, or switching in one direction leaves stale text in
                    // the other language.
                    this.Text = "IXTEVEL Monochromator Control Software";
                    MnuFile.Text = "File";
                    MnuOpen.Text = "Open Data File";
                    MnuSave.Text = "Save Data File";
                    MnuImpoPara.Text = "Restore Parameters";
                    MnuExpoPara.Text = "Backup Parameters";
                    MnuImpoOldPara.Text = "Restore Old Version Parameters";
                    MnuExpoOldPara.Text = "Backup Old Version Parameters";
                    MnuExit.Text = "Exit";
                    MnuConnect.Text = "Connection";
                    MnuSysParam.Text = "System Parameters";
                    MnuDevice.Text = "Device";
                    Mnu7IMS.Text = "7IMS window";
                    Mnu7IDA1.Text = "7IDA1 window";
                    MnuSR830or810.Text = "SR830 window";
                    Mnu7IDA4.Text = "7IDA4 window";
                    MnuCalibration.Text = "Grating Calibration";
                    MnuLanguage.Text = "Language";
                    MnuChinese.Text = "Chinese(Simplified)";
                    MnuEnglish.Text = "English";
                    MnuAboutUs.Text = "About us";
                    TolOpen.ToolTipText = "Open Data File";
                    TolSave.ToolTipText = "Save Data File";
                    TolConnect.ToolTipText = "Connection";
                    Tol7IMS.ToolTipText = "7IMS manual control";
                    TolStart.ToolTipText = "Start Run";
                    TolStop.ToolTipText = "Stop Run";
                    TolZoomOut.ToolTipText = "Narrow display";
                    TolAuto.ToolTipText = "Automatic display";
                    TolAboutUs.ToolTipText = "About us";
                    LblVoltage.Text = "Voltage Accuracy";
                    LblCurrent.Text = "Current Accuracy";
                    LblWavelen.Text = "Current wavelength:";
                    LblScanTimeName.Text = "Scan Time:";
                    LblFreqDomain.Text = "Scan Measure";
                    LblStability.Text = "Stability Measure";
                    GrdFreqDomain.Rows[0].Cells[0].Value = "Start(nm)";
                    GrdFreqDomain.Rows[1].Cells[0].Value = "End(nm)";
                    GrdFreqDomain.Rows[2].Cells[0].Value = "Interval(nm)";
                    GrdStability.Rows[0].Cells[0].Value = "A:Max value";
                    GrdStability.Rows[1].Cells[0].Value = "A:Min value";
                    GrdStability.Rows[2].Cells[0].Value = "A:Average";
                    GrdStability.Rows[3].Cells[0].Value = "A:Current value";
                    GrdStability.Rows[4].Cells[0].Value = "A:Stability";
                    GrdStability.Rows[5].Cells[0].Value = "B:Max value";
                    GrdStability.Rows[6].Cells[0].Value = "B:Min value";
                    GrdStability.Rows[7].Cells[0].Value = "B:Average";
                    GrdStability.Rows[8].Cells[0].Value = "B:Current value";
                    GrdStability.Rows[9].Cells[0].Value = "B:Stability";
                    tabPage1.Text = "Graph";
                    tabPage2.Text = "Test data";

                    if (GrdFreqDomain.Visible)
                    {
                        chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Title = "Sampling Counts";
                    }

                    // Here each Chinese word maps to its capitalized English form. A lowercase Y
                    // title from a loaded stability file therefore comes back as "Voltage(mV)"
                    // after switching to Chinese and back.
                    string StrTemp = chart1.ChartAreas[0].AxisY.Title;
                    StrTemp = StrTemp.Replace("信号值", "Signal value");
                    StrTemp = StrTemp.Replace("电压", "Voltage");
                    StrTemp = StrTemp.Replace("电流", "Current");
                    chart1.ChartAreas[0].AxisY.Title = StrTemp;

                    // Only the prefix is swapped, so "Series3" and "曲线3" carry the same curve
                    // number, which MnuDelete and MnuReverse read from the name.
                    for (Int16 i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].Name = chart1.Series[i].Name.Replace("曲线", "Series");
                    }

                    GrdData.Columns[0].HeaderText = "No.";
                    for (Int16 i = 1; i < GrdData.ColumnCount; i++)
                    {
                        StrTemp = GrdData.Columns[i].HeaderText;
                        // Curve and wavelength words are replaced first, so "曲线2-波长(nm)" becomes
                        // "Series2-wavelength(nm)", the exact text that MnuDelete and MnuReverse
                        // compare against.
                        StrTemp = StrTemp.Replace("曲线", "Series");
                        StrTemp = StrTemp.Replace("波长", "wavelength");

                        // "-信号值" is handled first so stability headers become lowercase "-signal
                        // value", the form that MnuDelete and MnuReverse match. A plain "信号值"
                        // becomes capitalized "Signal value".
                        if (StrTemp.IndexOf("-信号值") != -1)
                        {
                            StrTemp = StrTemp.Replace("-信号值", "-signal value");
                        }
                        else
                        {
                            StrTemp = StrTemp.Replace("信号值", "Signal value");
                        }

                        // Voltage and current words become lowercase, the form used in the English
                        // stability headers that StabMeas writes, such as "Series1-voltage(mV)".
                        StrTemp = StrTemp.Replace("电压", "voltage");
                        StrTemp = StrTemp.Replace("电流", "current");
                        GrdData.Columns[i].HeaderText = StrTemp;

                        // The tests run on the translated text, so "-wavelength" and "-signal
                        // value" mark the per-curve columns, and a plain "Signal value" marks a
                        // frequency signal column.
                        if (StrTemp.IndexOf("-wavelength") != -1 || StrTemp.IndexOf("-signal value") != -1)
                        {
                            // English headers are longer, so per-curve columns widen to 170 and
                            // plain signal columns to 100.
                            GrdData.Columns[i].Width = 170;
                        }
                        else if (StrTemp.IndexOf("Signal value") != -1)
                        {
                            GrdData.Columns[i].Width = 100;
                        }
                    }

                    // This reverses the Chinese swap: "X轴= 1.5" becomes "X axis= 1.5".
                    LblCurrPosi.Text = LblCurrPosi.Text.Replace("轴", " axis");

                    MnuZoomOut.Text = "Narrow display";
                    MnuAuto.Text = "Automatic display";
                    MnuDelete.Text = "Delete a curve";
                    MnuReverse.Text = "Reverse a curve";
                    MnuChangeColor.Text = "Change the color";
                    MnuDeleteAll.Text = "Delete all curves";
                }

                // The language is passed on so the device controls switch their own texts as well.
                frm7IMS.IMSU.Language = ShrLanguage;
                // The 7IDA1 and 7IDA4 controls get the same value, so their windows open in the
                // interface language even if they were never shown before the switch.
                frm7IDA1.IDAU1.Language = ShrLanguage;
                frm7IDA4.IDAU4.Language = ShrLanguage;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 窗体加载方法
        /// </summary>       
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Every setup step shares this one try block. The first failure, such as an ini value
            // that Convert.ToInt16 cannot parse, silently skips every later step, ChangeLanguage
            // and ChartNewShow included.
            try
            {
                // Modifier 7 is Alt | Ctrl | Shift, so Ctrl+Alt+Shift+F11 and F12 send ids 11 and
                // 12 to WndProc. The combinations are registered to this window until
                // FrmMain_FormClosed releases them.
                RegisterHotKey(this.Handle, 11, 7, Keys.F11);
                RegisterHotKey(this.Handle, 12, 7, Keys.F12);

                // Fixed row counts: three scan settings (start, end, interval) and ten statistics,
                // five per channel. ChangeLanguage, TolStart, Sampling and StabMeas index these
                // rows directly.
                GrdFreqDomain.RowCount = 3;
                // Clearing the selection of the first cell leaves no highlighted value when the
                // window first shows.
                GrdFreqDomain.Rows[0].Cells[0].Selected = false;
                GrdStability.RowCount = 10;
                // Each statistic starts as "0". StabMeas blanks all ten values when a run begins
                // and fills them again as samples arrive.
                GrdStability.Rows[0].Cells[1].Value = "0";
                GrdStability.Rows[1].Cells[1].Value = "0";
                GrdStability.Rows[2].Cells[1].Value = "0";
                GrdStability.Rows[3].Cells[1].Value = "0";
                GrdStability.Rows[4].Cells[1].Value = "0";
                GrdStability.Rows[5].Cells[1].Value = "0";
                GrdStability.Rows[6].Cells[1].Value = "0";
                GrdStability.Rows[7].Cells[1].Value = "0";
                GrdStability.Rows[8].Cells[1].Value = "0";
                GrdStability.Rows[9].Cells[1].Value = "0";
                GrdStability.Rows[0].Cells[0].Selected = false;
                // Only the label column of the scan grid is read-only. The three values in column
                // 1 stay editable, and TolStart reads them from there.
                for (Int16 i = 0; i < 3; i++)
                {
                    GrdFreqDomain.Rows[i].Cells[0].ReadOnly = true;
                }
                // Both columns of the statistics grid are read-only. The values are written only
                // by StabMeas and by the initial "0" above.
                for (Int16 i = 0; i < 10; i++)
                {
                    GrdStability.Rows[i].Cells[0].ReadOnly = true;
                    GrdStability.Rows[i].Cells[1].ReadOnly = true;
                }

                // Language 0 means Chinese; any other value means English.
                ShrLanguage = Convert.ToInt16(MainClass.GetFromIni("SystemSet", "Language", "SysParam.ini"));
                //单色仪串口自动连接
                frm7IMS = new Frm7IMS(this);
                // The device forms are created before ChangeLanguage runs, because it writes their
                // Language properties.
                frm7IMS.IMSU.Language = ShrLanguage;
                // The 7IDA1 and 7IDA4 controls receive the language right after they are created,
                // since their windows can be opened before any language switch.
                frm7IDA1 = new Frm7IDA1(this);
                frm7IDA1.IDAU1.Language = ShrLanguage;
                frm7IDA4 = new Frm7IDA4(this);
                frm7IDA4.IDAU4.Language = ShrLanguage;
                // No language is set on this form, neither here nor when MnuSR830or810_Click opens
                // it.
                frmSR830or810 = new FrmSR830or810(this);

                // This is read after the device forms exist. A port value that Convert.ToInt16
                // cannot parse stops the setup here, before any connection is tried.
                ShrIMSPort = Convert.ToInt16(MainClass.GetFromIni("Port", "7IMS", "SysParam.ini"));
                // Connects to the monochromator on the port stored in SysParam.ini. The wavelength
                // is shown only if the connection succeeded.
                frm7IMS.IMSU.ConnectPort(ShrIMSPort);
                if (frm7IMS.IMSU.ConnectStatus)
                {
                    // Format "0.##" keeps at most two decimals and drops trailing zeros, so 532.50
                    // shows as "532.5" and 532.0 as "532".
                    LblCurrWavelen.Text = frm7IMS.IMSU.CurrentWaveLen.ToString("0.##");
                }

                // All the collector settings are read, although only the port matching the
                // collector index is used below.
                ShrDataCollector = Convert.ToInt16(MainClass.GetFromIni("DataCollector", "Index", "SysParam.ini"));
                ShrIDAPort = Convert.ToInt16(MainClass.GetFromIni("Port", "7IDA1", "SysParam.ini"));
                ShrSR830Port = Convert.ToInt16(MainClass.GetFromIni("Port", "SR830", "SysParam.ini"));
                ShrSR810Port = Convert.ToInt16(MainClass.GetFromIni("Port", "SR810", "SysParam.ini"));
                // The collector index comes from SysParam.ini: 1 is 7IDA1, 2 is SR830, 3 is SR810,
                // 4 is 7IDA4. SR830 and SR810 share one form and differ only by the port read
                // here.
                switch (ShrDataCollector)
                {
                    case 1:
                        // No status check follows the 7IDA1 connection here. TolStart checks
                        // ConnectStatus before each run and refuses to start without it.
                        frm7IDA1.IDAU1.ConnectPort(ShrIDAPort);
                        break;
                    case 2:
                        frmSR830or810.sR830810.ConnectPort(ShrSR830Port);
                        if (frmSR830or810.sR830810.ConnectStatus)
                        {
                            // RealTimeRefresh is switched off only when the SR connection reports
                            // success. On failure the flag is left as the form set it.
                            frmSR830or810.sR830810.RealTimeRefresh = false;
                        }
                        break;
                    case 3:
                        frmSR830or810.sR830810.ConnectPort(ShrSR810Port);
                        if (frmSR830or810.sR830810.ConnectStatus)
                        {
                            frmSR830or810.sR830810.RealTimeRefresh = false;
                        }
                        break;
                    case 4:
                        // 7IDA4 is connected with the argument 100 rather than with a port number
                        // from the ini file.
                        frm7IDA4.IDAU4.ConnectDevice(100);
                        break;
                    default:
                        break;
                }
                // Default units follow the order of the designer item lists. For SR830/SR810,
                // index 1 is "mV" and index 3 is "nA"; for 7IDA4, index 0 is "V" and index 2 is
                // "uA". Other collectors get disabled boxes, since the 7IDA1 path applies no unit
                // factor.
                switch (ShrDataCollector)
                {
                    case 2:
                    case 3:
                        CboVoltUnit.SelectedIndex = 1;
                        CboCurrUnit.SelectedIndex = 3;
                        CboVoltUnit.Enabled = true;
                        CboCurrUnit.Enabled = true;
                        break;
                    case 4:
                        CboVoltUnit.SelectedIndex = 0;
                        CboCurrUnit.SelectedIndex = 2;
                        CboVoltUnit.Enabled = true;
                        CboCurrUnit.Enabled = true;
                        break;
                    default:
                        // Code 1 and unknown codes leave both unit boxes disabled and with nothing
                        // selected. The unit switches in the save, open and measurement code then
                        // fall to their default case.
                        CboVoltUnit.Enabled = false;
                        CboCurrUnit.Enabled = false;
                        break;
                }

                // Restores the scan settings written at the end of the last frequency scan.
                GrdFreqDomain.Rows[0].Cells[1].Value = MainClass.GetFromIni("Scan", "StartWavelen", "SysParam.ini");
                GrdFreqDomain.Rows[1].Cells[1].Value = MainClass.GetFromIni("Scan", "EndWavelen", "SysParam.ini");
                GrdFreqDomain.Rows[2].Cells[1].Value = MainClass.GetFromIni("Scan", "Interval", "SysParam.ini");

                // The checked menu item mirrors the stored value. The two language handlers keep
                // exactly one of the two items checked.
                if (ShrLanguage == 0)
                {
                    MnuChinese.Checked = true;
                }
                else
                {
                    MnuEnglish.Checked = true;
                }
                // Runs after the device forms exist, because ChangeLanguage writes their Language
                // properties.
                ChangeLanguage();
                // Puts the transparent placeholder on the empty chart.
                ChartNewShow(chart1);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 注销
        /// </summary>       
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases both combinations registered in FrmMain_Load.
            UnregisterHotKey(this.Handle, 11);
            // The ids here must match those used in FrmMain_Load, or the combination stays
            // registered to this window handle.
            UnregisterHotKey(this.Handle, 12);
        }
        /// <summary>
        /// The Keys value is passed as the virtual-key code. For function keys such as F11 and F12,
        /// the WinForms Keys values equal the Win32 virtual-key codes.
        /// </summary>
        [DllImport("user32", EntryPoint = "RegisterHotKey")]  //用来定义快捷键
        private static extern bool RegisterHotKey(
            IntPtr hWnd,                //要定义热键的窗口的句柄
            int id,                     //定义热键ID（不能与其它ID重复） 
            uint control,               //标识热键是否在按Alt、Ctrl、Shift、Windows等键时才会生效
            Keys vk                     //定义热键的内容
            );

        [DllImport("user32", EntryPoint = "UnregisterHotKey")]   //用来注销快捷键
        private static extern bool UnregisterHotKey(
            IntPtr hWnd,                //要取消热键的窗口的句柄
            int id                      //要取消热键的ID
            );
        /// <summary>
        /// 切换为中文
        /// </summary>
        private void MnuChinese_Click(object sender, EventArgs e)
        {
            // The texts switch before the choice is written. A failed ini write therefore leaves
            // the interface in Chinese while the file keeps the old value, and the catch hides the
            // failure.
            try
            {
                // Value 0 selects the Chinese branch in ChangeLanguage and in every message box.
                ShrLanguage = 0;
                MnuChinese.Checked = true;
                MnuEnglish.Checked = false;
                ChangeLanguage();
                // The choice is persisted and read back in FrmMain_Load.
                MainClass.WriteToIni("SystemSet", "Language", ShrLanguage.ToString(), "SysParam.ini");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 切换为英文
        /// </summary>
        private void MnuEnglish_Click(object sender, EventArgs e)
        {
            try
            {
                // Any nonzero value selects English in the rest of the form. 1 is the value
                // written to the ini file.
                ShrLanguage = 1;
                MnuEnglish.Checked = true;
                MnuChinese.Checked = false;
                ChangeLanguage();
                MainClass.WriteToIni("SystemSet", "Language", ShrLanguage.ToString(), "SysParam.ini");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 界面操作相关
        private void button1_Click(object sender, EventArgs e)
        {
            // 92 is the height the designer gives this grid.
            GrdFreqDomain.Height = 92;
        }
        /// <summary>
        /// 频域测量展开/折叠
        /// </summary>
        private void PicFreqDomain_Click(object sender, EventArgs e)
        {
            // This handler is wired to both the icon and LblFreqDomain, and OpenTestData calls it
            // with null arguments. sender and e are only passed on to MnuSave_Click, which does
            // not use them.
            try
            {
                // Mode changes are ignored while a run is active.
                if (BlnIMSStopCommand)
                {
                    // Collapsing only hides the inputs and keeps the data.
                    if (GrdFreqDomain.Visible)
                    {
                        // In both panels, Fold is the collapsed-state icon and Expand the open
                        // one.
                        PicFreqDomain.Image = Properties.Resources.Fold;
                        GrdFreqDomain.Visible = false;
                        // The icon sits 8 px below the block above, and its label 3 px higher than
                        // the icon.
                        PicStability.Top = PicFreqDomain.Top + PicFreqDomain.Height + 8;
                        LblStability.Top = PicStability.Top - 3;
                    }
                    else
                    {
                        // Expanding switches mode. Curves from the other mode are cleared after an
                        // optional save, so only one of the two panels is open at a time, and
                        // TolStart picks the mode from whichever is visible.
                        if (chart1.Series.Count > 0 && !BlnDataSave)
                        {
                            if (ShrLanguage == 0)
                            {
                                // Answering No discards the curves without saving. Yes opens the
                                // normal save dialog, and cancelling that dialog discards them as
                                // well, because the clearing below always runs.
                                if (MessageBox.Show(@"当前曲线信息是否需要保存？", @"提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    MnuSave_Click(sender, e);
                                }
                            }
                            else if (MessageBox.Show(@"Does the current curve information need to be saved?", @"Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                MnuSave_Click(sender, e);
                            }
                        }
                        // Series.Clear also removes the transparent placeholder from ChartNewShow.
                        // The axes keep their last limits until FitToRange runs again.
                        chart1.Series.Clear();
                        GrdData.Rows.Clear();
                        // The data grid is cut back to its index column.
                        GrdData.ColumnCount = 1;
                        // New arrays free every slot, so curve numbering restarts at 1 in both
                        // modes.
                        BlnFreqCurvName = new bool[21];
                        BlnStabCurvName = new bool[21];
                        PicFreqDomain.Image = Properties.Resources.Expand;
                        GrdFreqDomain.Visible = true;
                        PicStability.Image = Properties.Resources.Fold;
                        // With the designer layout, grid top 108 plus height 92 plus 8 puts the
                        // stability icon at 208 and its label at 205.
                        PicStability.Top = GrdFreqDomain.Top + GrdFreqDomain.Height + 8;
                        LblStability.Top = PicStability.Top - 3;
                        GrdStability.Visible = false;
                        // The context menu with the zoom, delete, reverse and color actions is
                        // attached again each time a panel opens.
                        chart1.ContextMenuStrip = MnuOperat;
                        // The previous run's time no longer belongs to any curve on the chart, so
                        // the label goes back to zero.
                        LblScanTime.Text = "00:00:00";
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 稳定度测量展开/折叠
        /// </summary>
        private void PicStability_Click(object sender, EventArgs e)
        {
            try
            {
                // The same run check as the frequency panel: while a run is active, clicks on the
                // icon do nothing.
                if (BlnIMSStopCommand)
                {
                    if (GrdStability.Visible)
                    {
                        PicStability.Image = Properties.Resources.Fold;
                        GrdStability.Visible = false;
                        // When collapsing, the icon returns below whichever block sits above it:
                        // the scan grid if it is open, otherwise the scan icon.
                        if (GrdFreqDomain.Visible)
                        {
                            PicStability.Top = GrdFreqDomain.Top + GrdFreqDomain.Height + 8;
                        }
                        else
                        {
                            PicStability.Top = PicFreqDomain.Top + PicFreqDomain.Height + 8;
                        }
                        LblStability.Top = PicStability.Top - 3;
                    }
                    else
                    {
                        // Expanding the stability panel clears the frequency data in the same way,
                        // after an optional save.
                        if (chart1.Series.Count > 0 && !BlnDataSave)
                        {
                            if (ShrLanguage == 0)
                            {
                                if (MessageBox.Show(@"当前曲线信息是否需要保存？", @"提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    MnuSave_Click(sender, e);
                                }
                            }
                            else if (MessageBox.Show(@"Does the current curve information need to be saved?", @"Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                MnuSave_Click(sender, e);
                            }
                        }
                        chart1.Series.Clear();
                        GrdData.Rows.Clear();
                        GrdData.ColumnCount = 1;
                        BlnFreqCurvName = new bool[21];
                        BlnStabCurvName = new bool[21];
                        PicStability.Image = Properties.Resources.Expand;
                        GrdStability.Visible = true;
                        // Clearing the selection of the first cell, as in FrmMain_Load, leaves no
                        // highlighted value when the grid appears.
                        GrdStability.Rows[0].Cells[0].Selected = false;
                        PicFreqDomain.Image = Properties.Resources.Fold;
                        GrdFreqDomain.Visible = false;
                        // With the scan grid hidden, the icon goes under the scan icon: 88 plus 15
                        // plus 8 gives 111, and the label lands at 108.
                        PicStability.Top = PicFreqDomain.Top + PicFreqDomain.Height + 8;
                        LblStability.Top = PicStability.Top - 3;
                        // Places the grid 8 px below its icon.
                        GrdStability.Top = PicStability.Top + PicStability.Height + 8;
                        chart1.ContextMenuStrip = MnuOperat;
                        LblScanTime.Text = "00:00:00";
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 运行时限制操作
        /// </summary>
        public void RunningLimit(bool bEnabled)
        {
            // Called with false when a run starts and with true when it ends, so these controls
            // cannot change settings mid-run.
            TolStart.Enabled = bEnabled;
            GrdFreqDomain.Enabled = bEnabled;
            MnuSysParam.Enabled = bEnabled;
            // With true, these lines run after every run and every failure, so the unit boxes are
            // enabled even for the collectors whose boxes FrmMain_Load disabled.
            CboVoltUnit.Enabled = bEnabled;
            CboCurrUnit.Enabled = bEnabled;
        }
        /// <summary>
        /// The toolbar buttons below forward to the matching menu handlers, so each pair shares the
        /// same run check, dialogs and messages.
        /// </summary>
        private void TolOpen_Click(object sender, EventArgs e)
        {
            MnuOpen_Click(sender, e);
        }
        private void TolSave_Click(object sender, EventArgs e)
        {
            MnuSave_Click(sender, e);
        }
        private void TolConnect_Click(object sender, EventArgs e)
        {
            MnuConnect_Click(sender, e);
        }
        private void Tol7IMS_Click(object sender, EventArgs e)
        {
            Mnu7IMS_Click(sender, e);
        }
        private void TolAboutUs_Click(object sender, EventArgs e)
        {
            MnuAboutUs_Click(sender, e);
        }
        private void TolZoomOut_Click(object sender, EventArgs e)
        {
            MnuZoomOut_Click(sender, e);
        }
        private void TolAuto_Click(object sender, EventArgs e)
        {
            MnuAuto_Click(sender, e);
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void MnuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, where FrmMain_FormClosed releases the two hotkeys.
            this.Close();
        }
        /// <summary>
        /// 连接设置窗口
        /// </summary>
        private void MnuConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Settings windows do not open during a run.
                if (!BlnIMSStopCommand)
                {
                    return;
                }
                if (!frmConnectShow)
                {
                    // A fresh FrmConnect is built on every click. ShowDialog blocks until the
                    // window closes, so repeated clicks cannot stack windows.
                    frmConnect = new FrmConnect(this);
                    frmConnect.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 7IMS窗口
        /// </summary>
        private void Mnu7IMS_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BlnIMSStopCommand)
                {
                    return;
                }
                // The 7IMS window is modeless. While its flag is true, later clicks only bring it
                // to the front.
                if (!frm7IMSShow)
                {
                    frm7IMSShow = true;
                    // The language is pushed again on every opening, because it may have changed
                    // since FrmMain_Load.
                    frm7IMS.IMSU.Language = ShrLanguage;
                    frm7IMS.Show();
                }
                else
                {
                    frm7IMS.Focus();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 7IDA1窗口
        /// </summary>
        private void Mnu7IDA1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BlnIMSStopCommand)
                {
                    return;
                }
                if (!frm7IDA1Show)
                {
                    // The instance created in FrmMain_Load is reused on every opening rather than
                    // rebuilt.
                    frm7IDA1Show = true;
                    frm7IDA1.IDAU1.Language = ShrLanguage;
                    // ShowDialog blocks until the window closes.
                    frm7IDA1.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// SR830/SR810窗口
        /// </summary>
        private void MnuSR830or810_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BlnIMSStopCommand)
                {
                    return;
                }
                if (!frmSR830or810Show)
                {
                    // This one form serves both SR830 and SR810. Which device it talks to was
                    // decided by the port passed to ConnectPort in FrmMain_Load.
                    frmSR830or810Show = true;
                    frmSR830or810.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 7IDA4窗口
        /// </summary>
        private void Mnu7IDA4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BlnIMSStopCommand)
                {
                    return;
                }
                if (!frm7IDA4Show)
                {
                    frm7IDA4Show = true;
                    frm7IDA4.IDAU4.Language = ShrLanguage;
                    frm7IDA4.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 光栅校正窗口
        /// </summary>
        private void MnuCalibration_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BlnIMSStopCommand)
                {
                    return;
                }
                // This handler is reachable only while the menu item is visible, that is, after
                // the calibration hotkey handled in WndProc.
                if (!frmCalibrationShow)
                {
                    frmCalibration = new FrmCalibration(this);
                    frmCalibration.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 关于我们窗口
        /// </summary>
        private void MnuAboutUs_Click(object sender, EventArgs e)
        {
            if (!frmAboutShow)
            {
                frmAbout = new FrmAbout(this);
                frmAbout.ShowDialog();
            }
        }
        /// <summary>
        /// 扫描计时
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer runs only during a frequency scan. FreqDomaMeas enables it at the start
            // and disables it on every exit.
            DatEndTime = System.DateTime.Now;
            // TimeSpan text has the form "hh:mm:ss.fffffff", and the first 8 characters keep
            // "hh:mm:ss": 00:01:05.1234567 becomes "00:01:05". This holds only while the elapsed
            // time is under a day, when no day count prefixes the text.
            LblScanTime.Text = (DatEndTime - DatStartTime).ToString().Substring(0, 8);
        }
        #endregion

        #region 文件及参数相关
        /// <summary>
        /// 保存数据文件或图像
        /// </summary>
        private void MnuSave_Click(object sender, EventArgs e)
        {
            // Saving is refused during a run, so the grid is not written while Sampling or
            // StabMeas is still adding to it.
            if (!BlnIMSStopCommand)
            {
                return;
            }
            string StrFileName;
            SaveFileDialog sfd = new SaveFileDialog();
            try
            {
                if (ShrLanguage == 0)
                {
                    // The filter order is text, JPEG, PNG. The extension of the chosen name, not
                    // the filter index, selects the format below.
                    sfd.Filter = "数据文件|*.txt|图像文件(*.jpeg)|*.jpeg|图像文件(*.png)|*.png";
                    sfd.Title = "保存数据文件";
                }
                else
                {
                    sfd.Filter = "Data Files|*.txt|Image File(*.jpeg)|*.jpeg|Image File(*.png)|*.png";
                    sfd.Title = "Save data file";
                }
                sfd.RestoreDirectory = true;
                sfd.InitialDirectory = Application.ExecutablePath;
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    StrFileName = sfd.FileName;
                    if (StrFileName == "")
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(@"文件名不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(@"File name cannot be empty!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    // The format is chosen from the last four characters: ".txt" saves data and
                    // ".png" saves a PNG. Anything else, ".jpeg" included (its last four
                    // characters are "jpeg"), saves a JPEG.
                    if (StrFileName.Substring(StrFileName.Length - 4) == ".txt")
                    {
                        // SaveTestData catches and reports its own errors, so a failed text save
                        // never reaches the catch of this method.
                        SaveTestData(StrFileName);
                    }
                    else if (StrFileName.Substring(StrFileName.Length - 4) == ".png")
                    {
                        // SaveImage renders the chart as it is currently set up, with its colors,
                        // axis titles and limits.
                        chart1.SaveImage(StrFileName, ImageFormat.Png);
                    }
                    else
                    {
                        chart1.SaveImage(StrFileName, ImageFormat.Jpeg);
                    }
                }
            }
            catch (Exception)
            {
                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"文件保存失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(@"File save failed!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// 保存测试数据
        /// </summary>
        private void SaveTestData(string sFilePath)
        {
            int i, j;
            // FileMode.Create truncates an existing file. Encoding.Default is the system ANSI code
            // page.
            StreamWriter sw = new StreamWriter(new FileStream(sFilePath, FileMode.Create), Encoding.Default);
            string[] StrLines;
            // k and p hold the current and voltage factors for the selected units. They stay 0
            // when the box text matches no case.
            long k = 0;
            long p = 0;
            try
            {
                #region 电压单位

                // The factors are the same as in Sampling. Here the grid values are divided by
                // them so the file stores base units.
                switch (CboVoltUnit.Text)
                {
                    case "V":
                        p = 1;
                        break;
                    case "mV":
                        p = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uV":
                        p = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    default:
                        break;
                }

                #endregion

                #region 电流单位

                switch (CboCurrUnit.Text)
                {
                    case "A":
                        k = 1;
                        break;
                    case "mA":
                        k = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uA":
                        k = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    case "nA":
                        k = Convert.ToInt64(Math.Pow(10, 9));
                        break;
                    default:
                        break;
                }

                #endregion

                // The array holds the mode text, the counts, the headers, then one line per grid
                // row. A grid of 11 rows gives 14 lines.
                StrLines = new string[GrdData.RowCount + 3];
                if (GrdFreqDomain.Visible)
                {
                    // OpenTestData compares against this exact text.
                    StrLines[0] = "Frequency domain measurement";
                }
                else
                {
                    // OpenTestData opens the stability panel when needed for any nonempty first
                    // line other than the frequency text.
                    StrLines[0] = "Stability measurement";
                }
                // The counts include the index column, and OpenTestData assigns both directly to
                // the grid.
                StrLines[1] = GrdData.RowCount.ToString() + "," + GrdData.ColumnCount.ToString();
                // The index column is not written. Every header, the last included, is followed by
                // a tab.
                for (i = 1; i < GrdData.ColumnCount; i++)
                {
                    // For columns "Series1-wavelength(nm)" and "Signal value", the header line is
                    // the first header, a tab, the second header and a final tab.
                    StrLines[2] = StrLines[2] + GrdData.Columns[i].HeaderText + "\t";
                }
                // Headers are always stored in English. OpenTestData translates them back for the
                // Chinese interface.
                StrLines[2] = StrLines[2].Replace("信号值", "Signal value");
                StrLines[2] = StrLines[2].Replace("曲线", "Series");
                StrLines[2] = StrLines[2].Replace("波长", "wavelength");
                StrLines[2] = StrLines[2].Replace("电压", "Voltage");
                StrLines[2] = StrLines[2].Replace("电流", "Current");

                // For collectors 2 to 4, values are converted back to V and A so a file does not
                // depend on the unit boxes at save time. A value of 12.5 in a mV column, with p of
                // 1000, is written as 0.0125, and its header "(mV)" becomes "(V)".
                if (ShrDataCollector == 2 || ShrDataCollector == 3 || ShrDataCollector == 4)
                {
                    //统一保存为V和A
                    StrLines[2] = StrLines[2].Replace("(mV)", "(V)");
                    StrLines[2] = StrLines[2].Replace("(uV)", "(V)");
                    StrLines[2] = StrLines[2].Replace("(mA)", "(A)");
                    StrLines[2] = StrLines[2].Replace("(uA)", "(A)");
                    StrLines[2] = StrLines[2].Replace("(nA)", "(A)");
                    // StrLines[j + 3] starts as null. String concatenation treats null as empty,
                    // so each line is built up from nothing, cell by cell.
                    for (j = 0; j < GrdData.RowCount; j++)
                    {
                        for (i = 1; i < GrdData.ColumnCount; i++)
                        {
                            string StrHeader = GrdData.Columns[i].HeaderText;
                            // The column kind is read from the header word, so headers must keep
                            // their voltage or current word.
                            if (GrdData.Rows[j].Cells[i].Value != null && (StrHeader.IndexOf("电压") != -1 || StrHeader.IndexOf("Voltage") != -1 || StrHeader.IndexOf("voltage") != -1))
                            {
                                StrLines[j + 3] = StrLines[j + 3] + (Convert.ToDouble(GrdData.Rows[j].Cells[i].Value) / p).ToString() + "\t";
                            }
                            else if (GrdData.Rows[j].Cells[i].Value != null && (StrHeader.IndexOf("电流") != -1 || StrHeader.IndexOf("Current") != -1 || StrHeader.IndexOf("current") != -1))
                            {
                                // With uA selected, k is 1e6, so a cell of 2.5 is written as
                                // 2.5E-06, the form double.ToString uses for values this small.
                                StrLines[j + 3] = StrLines[j + 3] + (Convert.ToDouble(GrdData.Rows[j].Cells[i].Value) / k).ToString() + "\t";
                            }
                            else
                            {
                                // Other columns are copied as they are. Empty cells, those of
                                // shorter curves included, become empty fields.
                                StrLines[j + 3] = StrLines[j + 3] + GrdData.Rows[j].Cells[i].Value?.ToString() + "\t";
                            }
                        }
                    }
                }
                else
                {
                    // Collectors 0 and 1 store the cells exactly as shown, with no unit
                    // conversion, and their headers keep their words.
                    for (j = 0; j < GrdData.RowCount; j++)
                    {
                        for (i = 1; i < GrdData.ColumnCount; i++)
                        {
                            StrLines[j + 3] = StrLines[j + 3] + GrdData.Rows[j].Cells[i].Value?.ToString() + "\t";
                        }
                    }
                }

                // Every array slot is written, so each row line ends with a tab and the file ends
                // with the line of the last grid row.
                foreach (string StrLine in StrLines)
                {
                    sw.WriteLine(StrLine);
                }
                // Close flushes the writer and releases the file before the data is marked as
                // saved.
                sw.Close();
                // The mode-switch handlers ask about saving only while this flag is false.
                // TolStart sets it false again after each run.
                BlnDataSave = true;
            }
            catch (Exception)
            {
                // The file is released and the curves stay unsaved.
                sw.Close();
                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"文件保存失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(@"File save failed!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// 打开数据文件
        /// </summary>
        private void MnuOpen_Click(object sender, EventArgs e)
        {
            if (!BlnIMSStopCommand)
            {
                return;
            }
            string StrFileName;
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                if (ShrLanguage == 0)
                {
                    ofd.Filter = "数据文件|*.txt";
                    ofd.Title = "打开数据文件";
                }
                else
                {
                    ofd.Filter = "Data Files|*.txt";
                    ofd.Title = "Open data file";
                }
                ofd.Multiselect = false;
                ofd.InitialDirectory = Application.ExecutablePath;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    StrFileName = ofd.FileName;
                    if (StrFileName == "")
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(@"文件名不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(@"File name cannot be empty!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    // OpenTestData shows its own failure message, so the empty catch below sees
                    // only dialog errors.
                    OpenTestData(StrFileName);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 读取测试数据
        /// </summary>
        private void OpenTestData(string sFilePath)
        {
            // The reader stays null until the file opens, so the catch can tell whether there is a
            // reader to close.
            StreamReader sr = null;
            int i, IntRow, IntSeries;
            string StrLine;
            string[] StrItems;
            bool BlnWavelen;
            double DblX = 0;
            double DblY;
            long k = 0;
            long p = 0;
            try
            {
                #region 电压单位

                // The same factors as in SaveTestData, used the other way round: stored V and A
                // values are multiplied back into the selected units.
                switch (CboVoltUnit.Text)
                {
                    case "V":
                        p = 1;
                        break;
                    case "mV":
                        p = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uV":
                        p = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    default:
                        break;
                }

                #endregion

                #region 电流单位

                switch (CboCurrUnit.Text)
                {
                    case "A":
                        k = 1;
                        break;
                    case "mA":
                        k = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uA":
                        k = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    case "nA":
                        k = Convert.ToInt64(Math.Pow(10, 9));
                        break;
                    default:
                        break;
                }

                #endregion

                sr = File.OpenText(sFilePath);
                for (i = 1; i < GrdData.Columns.Count; i++)
                {
                    GrdData.Columns.RemoveAt(i);
                }
                // The grid and chart are emptied before the rest of the file is read, so a file
                // that fails to parse leaves an empty display behind its error message.
                GrdData.Rows.Clear();
                chart1.Series.Clear();
                // The slot flags are reset, and loaded curves are not marked. TolStart therefore
                // treats the active mode as empty and clears the loaded curves before a new scan.
                BlnFreqCurvName = new bool[21];
                BlnStabCurvName = new bool[21];

                //测量类型
                StrLine = sr.ReadLine();
                // PicFreqDomain_Click clears the grid and chart again. Its save prompt is skipped
                // because chart1 has just been emptied.
                if (StrLine == "Frequency domain measurement")
                {
                    if (!GrdFreqDomain.Visible)
                    {
                        PicFreqDomain_Click(null, null);
                    }
                }
                else if (StrLine != "" && !GrdStability.Visible)
                {
                    // Any other nonempty first line is taken as a stability file. An empty first
                    // line keeps whatever panel is open.
                    PicStability_Click(null, null);
                }

                //行数与列数
                StrLine = sr.ReadLine();
                StrItems = StrLine.Split(',');
                // The counts include the index column, so a file written from 11 rows and 5
                // columns reads "11,5" and rebuilds a grid of that size.
                GrdData.RowCount = Convert.ToInt32(StrItems[0]);
                GrdData.ColumnCount = Convert.ToInt32(StrItems[1]);

                //列标题
                StrLine = sr.ReadLine();
                // Headers are stored in English and are translated for the Chinese interface.
                if (ShrLanguage == 0)
                {
                    StrLine = StrLine.Replace("Series", "曲线");
                    StrLine = StrLine.Replace("wavelength", "波长");
                    StrLine = StrLine.Replace("Signal value", "信号值");
                    StrLine = StrLine.Replace("signal value", "信号值");
                    StrLine = StrLine.Replace("voltage", "电压");
                    StrLine = StrLine.Replace("Voltage", "电压");
                    StrLine = StrLine.Replace("current", "电流");
                    StrLine = StrLine.Replace("Current", "电流");
                }
                // "(V)" and "(A)" take the current unit text, and the values below are multiplied
                // by the matching factor.
                if (ShrDataCollector == 2 || ShrDataCollector == 3 || ShrDataCollector == 4)
                {
                    // With mV selected, "Series1-voltage(V)" becomes "Series1-voltage(mV)", and a
                    // Chinese header such as "电压(V)" becomes "电压(mV)".
                    StrLine = StrLine.Replace("(V)", "(" + CboVoltUnit.Text + ")");
                    StrLine = StrLine.Replace("(A)", "(" + CboCurrUnit.Text + ")");
                }
                // Every saved header ends with a tab, so the split leaves one empty item after the
                // last header. The loops read only items 0 to ColumnCount - 2.
                StrItems = StrLine.Split('\t');
                // A "-wavelength" or "-波长" header marks a frequency file, whose columns come in
                // pairs: odd columns hold wavelength and even columns signal. Each pair gets a
                // series named by the header text before the first "-", so
                // "Series2-wavelength(nm)" gives "Series2".
                if (StrLine.Contains("-wavelength") || StrLine.Contains("-波长"))
                {
                    BlnWavelen = true;
                    for (i = 1; i < GrdData.ColumnCount; i++)
                    {
                        GrdData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        if (i % 2 != 0)
                        {
                            if (ShrLanguage == 0)
                            {
                                GrdData.Columns[i].Width = 130;
                            }
                            else
                            {
                                GrdData.Columns[i].Width = 150;
                            }
                            GrdData.Columns[i].HeaderText = StrItems[i - 1];
                            chart1.Series.Add(StrItems[i - 1].Substring(0, StrItems[i - 1].IndexOf("-")));
                            // Colors are picked by position after the add, so the first series
                            // gets IntCurvColor[1].
                            chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[chart1.Series.Count]);
                            chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                        }
                        else
                        {
                            GrdData.Columns[i].HeaderText = StrItems[i - 1];
                            GrdData.Columns[i].Width = 170;
                        }
                    }
                    if (ShrLanguage == 0)
                    {
                        chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                    }
                    // Column 2 is the first signal column, and its header becomes the Y title.
                    chart1.ChartAreas[0].AxisY.Title = GrdData.Columns[2].HeaderText;
                }
                else
                {
                    BlnWavelen = false;
                    for (i = 1; i < GrdData.ColumnCount; i++)
                    {
                        if (ShrLanguage == 0)
                        {
                            GrdData.Columns[i].Width = 120;
                        }
                        else
                        {
                            GrdData.Columns[i].Width = 170;
                        }
                        GrdData.Columns[i].HeaderText = StrItems[i - 1];
                        GrdData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        // Every stability header needs a "-"; the series name is the text before
                        // it.
                        chart1.Series.Add(StrItems[i - 1].Substring(0, StrItems[i - 1].IndexOf("-")));
                        chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[chart1.Series.Count]);
                        chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                    }
                    if (ShrLanguage == 0)
                    {
                        chart1.ChartAreas[0].AxisX.Title = "采样数";
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Title = "Sampling Counts";
                    }
                    if (StrItems[0].Contains("-"))
                    {
                        // The Y title is the text after the first "-" of the first header:
                        // "Series1-voltage(mV)" gives "voltage(mV)".
                        chart1.ChartAreas[0].AxisY.Title = StrItems[0].Substring(StrItems[0].IndexOf("-") + 1);
                    }
                }

                //数据
                IntRow = 0;
                StrLine = sr.ReadLine();
                if (BlnWavelen)
                {
                    // Reading stops at the first empty line or at the end of the file.
                    while (StrLine != "" && StrLine != null)
                    {
                        StrItems = StrLine.Split('\t');
                        IntSeries = 0;
                        for (i = 0; i < GrdData.ColumnCount; i++)
                        {
                            if (i == 0)
                            {
                                // The index column is not stored in the file, so it is renumbered
                                // from the line position: the first data line shows 1.
                                GrdData.Rows[IntRow].Cells[i].Value = (IntRow + 1).ToString();
                            }
                            else if (StrItems[i - 1] != "")
                            {
                                // An empty field from a shorter curve adds no point. In a
                                // frequency file an empty signal field still advances the series
                                // index, so later pairs stay on their own series.
                                if (ShrDataCollector == 2 || ShrDataCollector == 3 || ShrDataCollector == 4)
                                {
                                    string StrHeader = GrdData.Columns[i].HeaderText;
                                    if (StrHeader.IndexOf("电压") != -1 || StrHeader.IndexOf("Voltage") != -1 || StrHeader.IndexOf("voltage") != -1)
                                    {
                                        // A voltage field stored in V is multiplied by p, so with
                                        // mV selected 0.0125 becomes 12.5 in both the grid and the
                                        // chart.
                                        StrItems[i - 1] = (Convert.ToDouble(StrItems[i - 1]) * p).ToString();
                                    }
                                    else if (StrHeader.IndexOf("电流") != -1 || StrHeader.IndexOf("Current") != -1 || StrHeader.IndexOf("current") != -1)
                                    {
                                        StrItems[i - 1] = (Convert.ToDouble(StrItems[i - 1]) * k).ToString();
                                    }
                                }
                                GrdData.Rows[IntRow].Cells[i].Value = StrItems[i - 1];
                                if (i % 2 != 0)
                                {
                                    // The wavelength is held until the paired signal field in the
                                    // next column.
                                    DblX = Convert.ToDouble(StrItems[i - 1]);
                                }
                                else
                                {
                                    DblY = Convert.ToDouble(StrItems[i - 1]);
                                    // IntSeries counts signal columns, so pair n of a line plots
                                    // on series n, the series created for that pair above.
                                    chart1.Series[IntSeries].Points.AddXY(DblX, DblY);
                                    IntSeries++;
                                }
                            }
                            else if (i % 2 == 0)
                            {
                                IntSeries++;
                            }
                        }
                        IntRow++;
                        StrLine = sr.ReadLine();
                    }
                }
                else
                {
                    while (StrLine != "" && StrLine != null)
                    {
                        StrItems = StrLine.Split('\t');
                        IntSeries = 0;
                        for (i = 0; i < GrdData.ColumnCount; i++)
                        {
                            if (i == 0)
                            {
                                GrdData.Rows[IntRow].Cells[i].Value = (IntRow + 1).ToString();
                            }
                            else if (StrItems[i - 1] != "")
                            {
                                if (ShrDataCollector == 2 || ShrDataCollector == 3 || ShrDataCollector == 4)
                                {
                                    string StrHeader = GrdData.Columns[i].HeaderText;
                                    if (StrHeader.IndexOf("电压") != -1 || StrHeader.IndexOf("Voltage") != -1 || StrHeader.IndexOf("voltage") != -1)
                                    {
                                        StrItems[i - 1] = (Convert.ToDouble(StrItems[i - 1]) * p).ToString();
                                    }
                                    else if (StrHeader.IndexOf("电流") != -1 || StrHeader.IndexOf("Current") != -1 || StrHeader.IndexOf("current") != -1)
                                    {
                                        StrItems[i - 1] = (Convert.ToDouble(StrItems[i - 1]) * k).ToString();
                                    }
                                }
                                GrdData.Rows[IntRow].Cells[i].Value = StrItems[i - 1];
                                DblY = Convert.ToDouble(StrItems[i - 1]);
                                // Loaded stability points start at X = 1, while a live run plots
                                // from 0.
                                chart1.Series[IntSeries].Points.AddXY(IntRow + 1, DblY);
                                IntSeries++;
                            }
                            else
                            {
                                // An empty field still advances IntSeries, so a shorter curve does
                                // not push later columns onto the wrong series.
                                IntSeries++;
                            }
                        }
                        IntRow++;
                        StrLine = sr.ReadLine();
                    }
                }
                // The reader is closed before FitToRange scales the axes to the loaded points.
                sr.Close();
                FitToRange();
            }
            catch (Exception)
            {
                // sr is still null when the failure came before the file was opened, for example
                // in the unit lookup.
                if (sr != null)
                {
                    sr.Close();
                }
                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"文件打开失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(@"File open failed!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// 导入参数
        /// </summary>
        private void MnuImpoPara_Click(object sender, EventArgs e)
        {
            if (!BlnIMSStopCommand)
            {
                return;
            }
            string StrFileName;
            OpenFileDialog ofd = new OpenFileDialog();
            // Returns silently while the monochromator is busy.
            if (frm7IMS.IMSU.Busy)
            {
                return;
            }
            try
            {
                if (ShrLanguage == 0)
                {
                    // The warning offers only OK. Backing out is done by cancelling the file
                    // dialog.
                    MessageBox.Show(@"警告！单色仪内已有的参数将被覆盖，请慎用！真的要继续吗？", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ofd.Filter = "备份文件|*.bak";
                    ofd.Title = "打开备份文件";
                }
                else
                {
                    MessageBox.Show(@"Warning! The existing parameters in the monochromator or spectrometer will be overwritten. Are you sure to continue?", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ofd.Filter = "Bak Files|*.bak";
                    ofd.Title = "Open backup file";
                }
                ofd.Multiselect = false;
                ofd.InitialDirectory = Application.ExecutablePath;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    StrFileName = ofd.FileName;
                    if (StrFileName == "")
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(@"文件名不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(@"File name cannot be empty!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    // The chosen path goes to LoadAllParameter on the 7IMS control. Any exception
                    // it throws is swallowed by the catch below without a message.
                    frm7IMS.IMSU.LoadAllParameter(StrFileName);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 导出参数
        /// </summary>
        private void MnuExpoPara_Click(object sender, EventArgs e)
        {
            if (!BlnIMSStopCommand)
            {
                return;
            }
            string StrFileName;
            SaveFileDialog sfd = new SaveFileDialog();
            try
            {
                if (ShrLanguage == 0)
                {
                    sfd.Filter = "备份文件|*.bak";
                    sfd.Title = "保存备份文件";
                }
                else
                {
                    sfd.Filter = "Bak Files|*.bak";
                    sfd.Title = "Save backup file";
                }
                // The default file name is type, "-", year, "0" and number: type "A", year "21"
                // and number "7" give "A-2107".
                sfd.FileName = frm7IMS.IMSU.MonochromatorType + "-" + frm7IMS.IMSU.MonochromatorYear + "0" + frm7IMS.IMSU.MonochromatorNo;
                sfd.RestoreDirectory = true;
                sfd.InitialDirectory = Application.ExecutablePath;
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    StrFileName = sfd.FileName;
                    if (StrFileName == "")
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(@"文件名不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(@"File name cannot be empty!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    // SaveAllParameter receives the chosen path. As with the import, its
                    // exceptions are swallowed below.
                    frm7IMS.IMSU.SaveAllParameter(StrFileName);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 导入老版参数
        /// </summary>
        private void MnuImpoOldPara_Click(object sender, EventArgs e)
        {
            if (!BlnIMSStopCommand)
            {
                return;
            }
            string StrFileName;
            OpenFileDialog ofd = new OpenFileDialog();
            if (frm7IMS.IMSU.Busy)
            {
                return;
            }
            try
            {
                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"警告！单色仪内已有的参数将被覆盖，请慎用！真的要继续吗？", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ofd.Filter = "备份文件|*.bak";
                    ofd.Title = "打开备份文件";
                }
                else
                {
                    MessageBox.Show(@"Warning! The existing parameters in the monochromator or spectrometer will be overwritten. Are you sure to continue?", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ofd.Filter = "Bak Files|*.bak";
                    ofd.Title = "Open backup file";
                }
                ofd.Multiselect = false;
                ofd.InitialDirectory = Application.ExecutablePath;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    StrFileName = ofd.FileName;
                    if (StrFileName == "")
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(@"文件名不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(@"File name cannot be empty!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    // The same flow as MnuImpoPara, with LoadOldAllParameter as the reader of the
                    // chosen file.
                    frm7IMS.IMSU.LoadOldAllParameter(StrFileName);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 导出老版参数
        /// </summary>
        private void MnuExpoOldPara_Click(object sender, EventArgs e)
        {
            if (!BlnIMSStopCommand)
            {
                return;
            }
            string StrFileName;
            SaveFileDialog sfd = new SaveFileDialog();
            try
            {
                if (ShrLanguage == 0)
                {
                    sfd.Filter = "备份文件|*.bak";
                    sfd.Title = "保存备份文件";
                }
                else
                {
                    sfd.Filter = "Bak Files|*.bak";
                    sfd.Title = "Save backup file";
                }
                // The same default name as in MnuExpoPara, built from the type, year and number on
                // the 7IMS control.
                sfd.FileName = frm7IMS.IMSU.MonochromatorType + "-" + frm7IMS.IMSU.MonochromatorYear + "0" + frm7IMS.IMSU.MonochromatorNo;
                sfd.RestoreDirectory = true;
                sfd.InitialDirectory = Application.ExecutablePath;
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    StrFileName = sfd.FileName;
                    if (StrFileName == "")
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(@"文件名不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(@"File name cannot be empty!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    frm7IMS.IMSU.SaveOldAllParameter(StrFileName);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 曲线操作相关
        /// <summary>
        /// 根据所有曲线的数据范围调整坐标轴
        /// </summary>
        private void FitToRange()
        {
            // These sentinels lie far outside any measured value, so the first visible point
            // replaces them.
            double DblMaxX = -9.9999999999e+10;
            double DblMinX = 9.9999999999e+10;
            double DblMaxY = -9.9999999999e+10;
            double DblMinY = 9.9999999999e+10;
            try
            {
                // Only the first Y value of each point is read. Every series this form creates
                // holds one Y value per point.
                for (int i = 0; i < chart1.Series.Count; i++)
                {
                    // Transparent series are skipped. This keeps the five placeholder points from
                    // ChartNewShow (x 1 to 5, y 1) out of the range.
                    if (chart1.Series[i].Color != System.Drawing.Color.Transparent)
                    {
                        for (int j = 0; j < chart1.Series[i].Points.Count; j++)
                        {
                            // Every point of every visible series is visited, so the cost grows
                            // with the total point count. Sampling and StabMeas call this once per
                            // reading.
                            if (DblMaxX < chart1.Series[i].Points[j].XValue)
                            {
                                DblMaxX = chart1.Series[i].Points[j].XValue;
                            }
                            if (DblMinX > chart1.Series[i].Points[j].XValue)
                            {
                                DblMinX = chart1.Series[i].Points[j].XValue;
                            }
                            if (DblMaxY < chart1.Series[i].Points[j].YValues[0])
                            {
                                DblMaxY = chart1.Series[i].Points[j].YValues[0];
                            }
                            if (DblMinY > chart1.Series[i].Points[j].YValues[0])
                            {
                                DblMinY = chart1.Series[i].Points[j].YValues[0];
                            }
                        }
                    }
                }

                // The X axis changes only when the points span a nonzero width. With no visible
                // points the sentinels leave max below min, so neither axis is touched. The bounds
                // pad the span by a tenth on each side, because min*1.1 - max*0.1 = min - 0.1*(max
                // - min). For 400 to 800 nm this gives 360 to 840.
                if (DblMaxX != DblMinX && DblMaxX > DblMinX)
                {
                    if (DblMinX * 1.1 - DblMaxX * 0.1 < DblMaxX * 1.1 - DblMinX * 0.1)
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = DblMinX * 1.1 - DblMaxX * 0.1;
                        chart1.ChartAreas[0].AxisX.Maximum = DblMaxX * 1.1 - DblMinX * 0.1;
                    }
                    else if (DblMinX * 1.1 - DblMaxX * 0.1 > DblMaxX * 1.1 - DblMinX * 0.1)
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = DblMaxX * 1.1 - DblMinX * 0.1;
                        chart1.ChartAreas[0].AxisX.Maximum = DblMinX * 1.1 - DblMaxX * 0.1;
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = DblMinX * 0.9;
                        chart1.ChartAreas[0].AxisX.Maximum = DblMaxX * 1.1;
                    }
                }

                // The same padding applies to Y. A curve from 2 to 12 gives an axis from 1 to 13.
                if (DblMaxY != DblMinY && DblMaxY > DblMinY)
                {
                    // The padding works the same way for negative values: a curve from -12 to -2
                    // gives bounds of -13 and -1.
                    if (DblMinY * 1.1 - DblMaxY * 0.1 < DblMaxY * 1.1 - DblMinY * 0.1)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = DblMinY * 1.1 - DblMaxY * 0.1;
                        chart1.ChartAreas[0].AxisY.Maximum = DblMaxY * 1.1 - DblMinY * 0.1;
                    }
                    else if (DblMinY * 1.1 - DblMaxY * 0.1 > DblMaxY * 1.1 - DblMinY * 0.1)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = DblMaxY * 1.1 - DblMinY * 0.1;
                        chart1.ChartAreas[0].AxisY.Maximum = DblMinY * 1.1 - DblMaxY * 0.1;
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = DblMinY * 0.9;
                        chart1.ChartAreas[0].AxisY.Maximum = DblMaxY * 1.1;
                    }
                }
                else if (DblMaxY == DblMinY)
                {
                    // Zero cannot be scaled by a factor, so a fixed margin of 1 is used on both
                    // sides.
                    if (DblMinY == 0)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = DblMinY - 1;
                        chart1.ChartAreas[0].AxisY.Maximum = DblMaxY + 1;
                    }
                    else if (DblMinY > 0)
                    {
                        // A positive flat value of 5 gives 4.5 to 5.5.
                        chart1.ChartAreas[0].AxisY.Minimum = DblMinY * 0.9;
                        chart1.ChartAreas[0].AxisY.Maximum = DblMinY * 1.1;
                    }
                    else
                    {
                        // For a negative value, times 1.1 is the lower bound and times 0.9 the
                        // upper, so the minimum stays below the maximum. For example, -5 gives
                        // -5.5 to -4.5.
                        chart1.ChartAreas[0].AxisY.Minimum = DblMinY * 1.1;
                        chart1.ChartAreas[0].AxisY.Maximum = DblMinY * 0.9;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 获取随机颜色
        /// </summary>
        private Color GetRandomColor()
        {
            // Separate seeds from a GUID hash and from the tick count keep calls in quick
            // succession apart.
            Random RandomNum_First = new Random(Guid.NewGuid().GetHashCode());
            Thread.Sleep(RandomNum_First.Next(1));
            int IntRed = RandomNum_First.Next(255);
            int IntGreen = new Random((int)DateTime.Now.Ticks).Next(255);
            int IntBlue = new Random(Guid.NewGuid().GetHashCode()).Next(255);
            // When red plus green exceeds 380, blue becomes the excess: 200 + 250 = 450 gives 70.
            IntBlue = (IntRed + IntGreen > 380) ? IntRed + IntGreen - 380 : IntBlue;
            IntBlue = (IntBlue > 255) ? 255 : IntBlue;
            // FromArgb with three arguments gives an opaque color, with alpha 255.
            return Color.FromArgb(IntRed, IntGreen, IntBlue);
        }
        private void MnuZoomOut_Click(object sender, EventArgs e)
        {
            // ZoomReset() undoes only the last zoom step.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
        }
        private void MnuAuto_Click(object sender, EventArgs e)
        {
            // ZoomReset(0) undoes every zoom step and returns to the range set by FitToRange.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
        }
        /// <summary>
        /// 删除鼠标所在曲线
        /// </summary>
        private void MnuDelete_Click(object sender, EventArgs e)
        {
            Int16 ShrCurvIndex, i;
            // Hit-tests at the last mouse-down point recorded by chart1_MouseDown.
            HitTestResult result = chart1.HitTest(MouCurrArg.X, MouCurrArg.Y);
            try
            {
                // A click on empty chart area gives no series, and nothing changes.
                if (result.Series != null)
                {
                    // "Series" is 6 characters and "曲线" is 2, so "Series3" gives 3 and "曲线12"
                    // gives 12.
                    if (result.Series.Name.StartsWith("Series"))
                    {
                        ShrCurvIndex = Convert.ToInt16(result.Series.Name.Substring(6));
                    }
                    else
                    {
                        ShrCurvIndex = Convert.ToInt16(result.Series.Name.Substring(2));
                    }
                    // The open panel decides which header layout is searched, because both modes
                    // use the same series names.
                    if (GrdFreqDomain.Visible)
                    {
                        // Frees the slot so the next scan reuses the lowest free number.
                        BlnFreqCurvName[ShrCurvIndex] = false;
                        for (i = 1; i < GrdData.Columns.Count; i++)
                        {
                            // The match relies on the exact header format written by FreqDomaMeas.
                            if (GrdData.Columns[i].HeaderText == "曲线" + ShrCurvIndex + "-波长(nm)" || GrdData.Columns[i].HeaderText == "Series" + ShrCurvIndex + "-wavelength(nm)")
                            {
                                // The signal column after the wavelength column goes first, so
                                // index i still points at the wavelength column.
                                GrdData.Columns.RemoveAt(i + 1);
                                GrdData.Columns.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    else if (GrdStability.Visible)
                    {
                        // The matching stability slot is freed, so the next run can reuse this
                        // number and its color.
                        BlnStabCurvName[ShrCurvIndex] = false;
                        for (i = 1; i < GrdData.Columns.Count; i++)
                        {
                            // A stability header is the series name, "-" and the signal, voltage
                            // or current with its unit.
                            if (GrdData.Columns[i].HeaderText.StartsWith("曲线" + ShrCurvIndex + "-") || GrdData.Columns[i].HeaderText.StartsWith("Series" + ShrCurvIndex + "-"))
                            {
                                // A stability curve owns a single column, so one removal is
                                // enough.
                                GrdData.Columns.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // The hit-test result names the series, and the first series with that name is
                    // removed.
                    for (i = 0; i < chart1.Series.Count; i++)
                    {
                        if (chart1.Series[i].Name == result.Series.Name)
                        {
                            chart1.Series.RemoveAt(i);
                            break;
                        }
                    }
                    // With no curves left, the rows are cleared so the next curve starts clean.
                    if (chart1.Series.Count == 0)
                    {
                        GrdData.Rows.Clear();
                    }
                    // The axes are refit to the remaining visible curves. With none left, the
                    // limits stay as they were.
                    FitToRange();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 翻转鼠标所在曲线
        /// </summary>
        private void MnuReverse_Click(object sender, EventArgs e)
        {
            int IntCurvIndex, i, j;
            int IntColumn = -1;
            // Like MnuDelete, this hit-tests at the point of the last mouse-down.
            HitTestResult result = chart1.HitTest(MouCurrArg.X, MouCurrArg.Y);
            try
            {
                if (result.Series != null)
                {
                    if (result.Series.Name.StartsWith("Series"))
                    {
                        IntCurvIndex = Convert.ToInt16(result.Series.Name.Substring(6));
                    }
                    else
                    {
                        IntCurvIndex = Convert.ToInt16(result.Series.Name.Substring(2));
                    }
                    // For a frequency curve, the signal column is the one after the matching
                    // wavelength column; for a stability curve it is the matching column itself.
                    for (i = 1; i < GrdData.Columns.Count; i++)
                    {
                        // The exact wavelength header is tested first, because it would also pass
                        // the prefix test below: "Series2-wavelength(nm)" starts with "Series2-".
                        if (GrdData.Columns[i].HeaderText == "曲线" + IntCurvIndex + "-波长(nm)" || GrdData.Columns[i].HeaderText == "Series" + IntCurvIndex + "-wavelength(nm)")
                        {
                            IntColumn = i + 1;
                            break;
                        }
                        // The "-" after the number keeps curve 1 from matching a header of curve
                        // 10, such as "Series10-signal value".
                        if (GrdData.Columns[i].HeaderText.StartsWith("曲线" + IntCurvIndex + "-") || GrdData.Columns[i].HeaderText.StartsWith("Series" + IntCurvIndex + "-"))
                        {
                            IntColumn = i;
                            break;
                        }
                    }
                    // When no column matches, neither the curve nor the grid is changed, and the
                    // axes are not refit.
                    if (IntColumn != -1)
                    {
                        for (i = 0; i < chart1.Series.Count; i++)
                        {
                            if (chart1.Series[i].Name == result.Series.Name)
                            {
                                for (j = 0; j < chart1.Series[i].Points.Count; j++)
                                {
                                    // The sign is flipped in place on the point and in grid row j,
                                    // which keeps the full value, so reversing twice restores both.
                                    chart1.Series[i].Points[j].YValues[0] = chart1.Series[i].Points[j].YValues[0] * -1;
                                    GrdData.Rows[j].Cells[IntColumn].Value = Convert.ToDouble(GrdData.Rows[j].Cells[IntColumn].Value) * -1;
                                }
                            }
                        }
                        FitToRange();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 修改鼠标所在曲线颜色
        /// </summary>
        private void MnuChangeColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            HitTestResult result = chart1.HitTest(MouCurrArg.X, MouCurrArg.Y);
            try
            {
                // The color dialog opens only when the hit-test found a series. The chosen color
                // is set on that series only, and IntCurvColor keeps the default for its number.
                if (result.Series != null && cd.ShowDialog() == DialogResult.OK)
                {
                    result.Series.Color = cd.Color;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 删除所有曲线
        /// </summary>
        private void MnuDeleteAll_Click(object sender, EventArgs e)
        {
            // Unlike the mode switches, this removes the curves without offering to save them
            // first.
            chart1.Series.Clear();
            GrdData.Rows.Clear();
            GrdData.ColumnCount = 1;
            // The slot flags are reset, so curve numbering restarts at 1.
            BlnFreqCurvName = new bool[21];
            BlnStabCurvName = new bool[21];
        }
        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The whole event args are kept. The context-menu handlers read only their X and
                // Y.
                MouCurrArg = e;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 显示鼠标所在坐标
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // ChartAreas[0] is the single area the designer creates, so pixel conversion uses
                // its axes.
                ChartArea area = chart1.ChartAreas[0];
                // Converts the mouse pixel to axis values so the cursor lines and the label follow
                // the pointer.
                double DblX = area.AxisX.PixelPositionToValue(e.X);
                double DblY = area.AxisY.PixelPositionToValue(e.Y);
                // The designer enables user cursors on both axes, and these calls move them to
                // follow the pointer.
                chart1.ChartAreas[0].CursorX.SetCursorPosition(DblX);
                chart1.ChartAreas[0].CursorY.SetCursorPosition(DblY);
                if (ShrLanguage == 0)
                {
                    // Format "0.##" rounds to two decimals, so 532.456 shows as 532.46.
                    LblCurrPosi.Text = "X轴= " + DblX.ToString("0.##") + "，Y轴= " + DblY.ToString("0.##");
                }
                else
                {
                    LblCurrPosi.Text = "X axis= " + DblX.ToString("0.##") + "，Y axis= " + DblY.ToString("0.##");
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 频域及稳定测量相关
        /// <summary>
        /// 开始运行
        /// </summary>
        private void TolStart_Click(object sender, EventArgs e)
        {
            // The panel, monochromator and collector checks return before anything changes. The
            // scan settings are validated only after the edits are committed and, when the open
            // mode has no marked curve, after the chart and grid have been cleared.
            try
            {
                if (!GrdFreqDomain.Visible && !GrdStability.Visible)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show(@"请选择一种测试扫描模式再点击开始！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(@"Please select a test scan mode and click start!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                if (!frm7IMS.IMSU.ConnectStatus)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show(@"单色仪未连接，请连接后重试！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(@"Monochromator not connected, please try again after connection!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // Busy is read from the 7IMS control, and a run is not started while it is set.
                if (frm7IMS.IMSU.Busy)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show(@"单色仪通讯中，请等待！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(@"Monochromator communication, please wait!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }

                // Collector codes: 1 is 7IDA1, 2 is SR830, 3 is SR810, 4 is 7IDA4. Other codes
                // pass without a connection check.
                switch (ShrDataCollector)
                {
                    // Only 7IDA1 and 7IDA4 are checked through their own ConnectStatus. The SR
                    // cases below also check the device type reported by the shared form.
                    case 1:
                        if (!frm7IDA1.IDAU1.ConnectStatus)
                        {
                            if (ShrLanguage == 0)
                            {
                                MessageBox.Show(@"7IDA1未连接，请连接后重试！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(@"7IDA1 is not connected, please try again after connecting!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        break;
                    case 2:
                        // For code 2 the message appears only when the shared form reports SRType
                        // "830" and is not connected.
                        if (!frmSR830or810.sR830810.ConnectStatus && frmSR830or810.sR830810.SRType == "830")
                        {
                            if (ShrLanguage == 0)
                            {
                                MessageBox.Show(@"SR830未连接，请连接后重试！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(@"SR830 is not connected, please try again after connecting!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        break;
                    case 3:
                        if (!frmSR830or810.sR830810.ConnectStatus && frmSR830or810.sR830810.SRType == "810")
                        {
                            if (ShrLanguage == 0)
                            {
                                MessageBox.Show(@"SR810未连接，请连接后重试！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(@"SR810 is not connected, please try again after connecting!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        break;
                    case 4:
                        // 7IDA4 needs its own connection, which FrmMain_Load made with
                        // ConnectDevice.
                        if (!frm7IDA4.IDAU4.ConnectStatus)
                        {
                            if (ShrLanguage == 0)
                            {
                                MessageBox.Show(@"7IDA4未连接，请连接后重试！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(@"7IDA4 is not connected, please try again after connecting!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        break;
                    default:
                        break;
                }

                // EndEdit commits a cell still being edited, so validation and the scan read the
                // typed value rather than the previous one.
                GrdFreqDomain.EndEdit();
                GrdStability.EndEdit();
                TolStop.Select();

                //没有已测曲线时清空
                if (GrdFreqDomain.Visible && Array.IndexOf(BlnFreqCurvName, true) == -1 || GrdStability.Visible && Array.IndexOf(BlnStabCurvName, true) == -1)
                {
                    chart1.Series.Clear();
                    GrdData.Rows.Clear();
                    GrdData.ColumnCount = 1;
                    BlnFreqCurvName = new bool[21];
                    BlnStabCurvName = new bool[21];
                }

                if (GrdFreqDomain.Visible)
                {
                    // Rows 0 to 2 are checked in turn. The first bad value stops the start and is
                    // selected so the user sees which one to fix.
                    for (Int16 i = 0; i < 3; i++)
                    {
                        // IsNumber rejects empty text, exponents, and a leading or trailing dot.
                        if (!IsNumber(GrdFreqDomain.Rows[i].Cells[1].Value.ToString()))
                        {
                            if (ShrLanguage == 0)
                            {
                                MessageBox.Show(GrdFreqDomain.Rows[i].Cells[0].Value.ToString() + "的数据为空或非数值！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(GrdFreqDomain.Rows[i].Cells[0].Value.ToString() + " is empty or non-numeric!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // Selecting the faulty value cell points the user at the entry to
                            // correct.
                            GrdFreqDomain.Rows[i].Cells[1].Selected = true;
                            return;
                        }
                        // Each of the three values, the interval included, must lie within -100 to
                        // 6553.59.
                        if (Convert.ToDouble(GrdFreqDomain.Rows[i].Cells[1].Value) < -100 || Convert.ToDouble(GrdFreqDomain.Rows[i].Cells[1].Value) > 6553.59)
                        {
                            if (ShrLanguage == 0)
                            {
                                MessageBox.Show(GrdFreqDomain.Rows[i].Cells[0].Value.ToString() + "的数据超范围（-100-6553.59）！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(GrdFreqDomain.Rows[i].Cells[0].Value.ToString() + " out of range (-100-6553.59)!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            GrdFreqDomain.Rows[i].Cells[1].Selected = true;
                            return;
                        }
                    }
                    // Start greater than end is rejected; start equal to end is allowed.
                    if (Convert.ToDouble(GrdFreqDomain.Rows[0].Cells[1].Value) > Convert.ToDouble(GrdFreqDomain.Rows[1].Cells[1].Value))
                    {
                        // The message is built from the two row labels, so it follows the
                        // interface language.
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(GrdFreqDomain.Rows[0].Cells[0].Value.ToString() + "大于" + GrdFreqDomain.Rows[1].Cells[0].Value.ToString() + "!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(GrdFreqDomain.Rows[0].Cells[0].Value.ToString() + " is greater than " + GrdFreqDomain.Rows[1].Cells[0].Value.ToString() + "!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        GrdFreqDomain.Rows[0].Cells[1].Selected = true;
                        return;
                    }
                    // The interval may not exceed the span, unless start equals end and the
                    // scan is that single point. For example, 400 to 500 with an interval of 150
                    // is rejected.
                    if (Convert.ToDouble(GrdFreqDomain.Rows[2].Cells[1].Value) > Convert.ToDouble(GrdFreqDomain.Rows[1].Cells[1].Value) - Convert.ToDouble(GrdFreqDomain.Rows[0].Cells[1].Value) && Convert.ToDouble(GrdFreqDomain.Rows[1].Cells[1].Value) != Convert.ToDouble(GrdFreqDomain.Rows[0].Cells[1].Value))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(GrdFreqDomain.Rows[2].Cells[0].Value.ToString() + "设置过大!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(GrdFreqDomain.Rows[2].Cells[0].Value.ToString() + " setting too large!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        GrdFreqDomain.Rows[2].Cells[1].Selected = true;
                        return;
                    }
                    // The interval must be greater than 0.
                    if (Convert.ToDouble(GrdFreqDomain.Rows[2].Cells[1].Value) <= 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(GrdFreqDomain.Rows[2].Cells[0].Value.ToString() + "设置过小!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(GrdFreqDomain.Rows[2].Cells[0].Value.ToString() + " setting too small!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        GrdFreqDomain.Rows[2].Cells[1].Selected = true;
                        return;
                    }
                }

                // false marks a run as active. Mode switches and the file, parameter and device
                // handlers return while it is false. TolStop sets it back to true to request a
                // stop, which the measurement loops poll.
                BlnIMSStopCommand = false;
                // For 7IDA4, parameters are sent through DownParam and sampling is started before
                // either measurement method runs.
                if (ShrDataCollector == 4)
                {
                    frm7IDA4.IDAU4.DownParam();
                    frm7IDA4.IDAU4.DownParam();
                    frm7IDA4.IDAU4.StartSample();
                }
                // The open panel decides the mode. Opening one panel closes the other, so only one
                // of these branches can apply.
                if (GrdFreqDomain.Visible)
                {
                    FreqDomaMeas();
                }
                else if (GrdStability.Visible)
                {
                    StabMeas();
                }
                // Once the measurement returns, the flag goes back to idle. The new curve counts
                // as unsaved, so switching mode asks whether to save.
                BlnIMSStopCommand = true;
                BlnDataSave = false;
            }
            catch (Exception)
            {
                // On an exception, the controls and the idle flag are restored so another run can
                // start.
                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"扫描采样异常退出！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(@"Scan sampling abnormal exit!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // FreqDomaMeas and StabMeas catch their own errors, so this path handles failures
                // in the checks and the 7IDA4 setup above.
                RunningLimit(true);
                BlnIMSStopCommand = true;
            }
        }
        /// <summary>
        /// 停止运行
        /// </summary>
        private void TolStop_Click(object sender, EventArgs e)
        {
            // This only sets the flag. The measurement code sees it at its next check, ends the
            // run, and returns to TolStart.
            BlnIMSStopCommand = true;
        }
        /// <summary>
        /// 用于检查输入特定字符时返回失败的Format验证
        /// </summary>
        public bool IsNumber(string s)
        {
            // Null, empty and whitespace-only text is rejected before the pattern is tried.
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }

            // The pattern accepts an optional sign, digits, and an optional fraction with at least
            // one digit. "-12.5" and "+3" pass; "1e3", ".5", "5." and " 5" fail.
            Regex regex = new Regex(@"^[-+]?[0-9]+(\.[0-9]+)?$");

            return regex.IsMatch(s);
        }

        /// <summary>
        /// 采样
        /// </summary>
        private void Sampling()
        {
            // Steps through the wavelengths for FreqDomaMeas, which must first have added the
            // series and grid columns this method writes into from the end of the chart and grid.
            double[] Wavelength;
            double dblStartWavelen = 0;
            double dblEndWavelen = 0;
            double dblInterWavelen = 0;
            int Num;
            int i;
            // The 7IDA1 channel readings live across all wavelengths, so a step without a device
            // read plots the previous values again.
            long ReadChlA = 0;
            long ReadChlB = 0;
            // The speed at scan start is captured once and is restored before every later move if
            // it has changed.
            Int16 tempCurrentSpeed = frm7IMS.IMSU.CurrentSpeed;
            // The SR device fills inputtype on every point, and it decides between the voltage
            // factor and the current factor.
            Int16 inputtype = 0;
            double CurrData = 0;
            long k = 0;
            long n = 0;
            try
            {
                #region 电压单位

                // These factors convert from base units to the unit chosen in the toolbar: V 1, mV
                // 1000, uV 1e6; A 1, mA 1000, uA 1e6, nA 1e9. Math.Pow gives exact powers of ten
                // here, so the conversion to long is exact.
                switch (CboVoltUnit.Text)
                {
                    case "V":
                        n = 1;
                        break;
                    case "mV":
                        n = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uV":
                        n = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    default:
                        break;
                }

                #endregion

                #region 电流单位

                switch (CboCurrUnit.Text)
                {
                    case "A":
                        k = 1;
                        break;
                    case "mA":
                        k = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uA":
                        k = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    case "nA":
                        k = Convert.ToInt64(Math.Pow(10, 9));
                        break;
                    default:
                        break;
                }

                #endregion

                // These values were checked in TolStart: all numeric, start not above end,
                // interval above zero and not larger than the span.
                dblStartWavelen = Convert.ToDouble(GrdFreqDomain.Rows[0].Cells[1].Value);
                dblEndWavelen = Convert.ToDouble(GrdFreqDomain.Rows[1].Cells[1].Value);
                dblInterWavelen = Convert.ToDouble(GrdFreqDomain.Rows[2].Cells[1].Value);
                // Point count. When the span divides exactly, Num is the number of steps: 400 to
                // 500 nm at 10 nm gives 10, so there are 11 points. Otherwise one extra point is
                // added: 400 to 505 at 10 gives 10.5, floor 10 plus 1 is 11, so there are 12
                // points and the last step is 5 nm. Convert.ToInt32 rounds, so the equality holds
                // only for whole quotients.
                if ((dblEndWavelen - dblStartWavelen) / dblInterWavelen == Convert.ToInt32((dblEndWavelen - dblStartWavelen) / dblInterWavelen))
                {
                    Num = Convert.ToInt32((dblEndWavelen - dblStartWavelen) / dblInterWavelen);
                }
                else
                {
                    Num = Convert.ToInt32(Math.Floor((dblEndWavelen - dblStartWavelen) / dblInterWavelen)) + 1;
                }
                // Index 0 holds the start wavelength and index Num the end, so the array needs Num
                // + 1 slots. With start equal to end, Num is 0 and the single point is the end
                // wavelength.
                Wavelength = new double[Num + 1];
                Wavelength[0] = dblStartWavelen;
                // The loop stops before Num, so with Num equal to 1 no point is built in between
                // and the scan visits only the start and the end.
                for (i = 1; i < Num; i++)
                {
                    // Intermediate points are built by repeated addition of the interval from the
                    // start.
                    Wavelength[i] = Wavelength[i - 1] + dblInterWavelen;
                }
                // The last point is set to the end wavelength directly, not accumulated. This way
                // the scan always finishes exactly on the requested end, even when the last step
                // is shorter.
                Wavelength[Num] = dblEndWavelen;

                // index counts grid rows for the two-channel 7IDA1 path only.
                Int16 index = 0;
                for (i = 0; i <= Num; i++)
                {
                    // On the first pass the label shows the position before any move. On later
                    // passes the captured speed is put back.
                    if (i == 0)
                    {
                        LblCurrWavelen.Text = frm7IMS.IMSU.CurrentWaveLen.ToString("0.##");
                    }
                    else
                    {
                        if (tempCurrentSpeed != frm7IMS.IMSU.CurrentSpeed)
                        {
                            frm7IMS.IMSU.CurrentSpeed = tempCurrentSpeed;
                        }
                    }

                    #region 停止指令

                    // The stop flag is polled before each move, after it, and after the reading. A
                    // stop therefore takes effect at the next of these three points.
                    if (BlnIMSStopCommand)
                    {
                        return;
                    }

                    #endregion

                    // RunToWaveLen receives the target wavelength, and the label then shows
                    // CurrentWaveLen as the control reports it.
                    frm7IMS.IMSU.RunToWaveLen(Wavelength[i]);
                    LblCurrWavelen.Text = frm7IMS.IMSU.CurrentWaveLen.ToString("0.##");

                    #region 停止指令

                    if (BlnIMSStopCommand)
                    {
                        return;
                    }

                    #endregion

                    switch (ShrDataCollector)
                    {
                        #region 7IDA1

                        // Collector 0 shares the 7IDA1 path but skips the device read. ReadChlA
                        // and ReadChlB then keep their previous values, which are 0 on the first
                        // point.
                        case 0:
                        case 1:
                            if (ShrDataCollector == 1)
                            {
                                frm7IDA1.IDAU1.Sampling(ref ReadChlA, ref ReadChlB);
                            }

                            // SignalOutput 0 plots channel A and 1 plots channel B, each on the
                            // last series. Any other output plots both channels on the last two
                            // series, matching the two column pairs FreqDomaMeas adds for outputs
                            // 2 and 3.
                            if (frm7IDA1.IDAU1.SignalOutput == 0 || frm7IDA1.IDAU1.SignalOutput == 1)
                            {
                                if (frm7IDA1.IDAU1.SignalOutput == 0)
                                {
                                    // Single-channel readings plot on the last series, the one
                                    // FreqDomaMeas has just added or reused.
                                    chart1.Series[chart1.Series.Count - 1].Points.AddXY(Wavelength[i], Convert.ToDouble(ReadChlA));
                                }
                                else
                                {
                                    chart1.Series[chart1.Series.Count - 1].Points.AddXY(Wavelength[i], Convert.ToDouble(ReadChlB));
                                }
                                // A row is added only when this curve runs longer than every curve
                                // already in the grid. Otherwise row i is filled next to the
                                // values of earlier curves.
                                if (GrdData.Rows.Count <= i)
                                {
                                    GrdData.Rows.Add();
                                }
                                // The index column is rewritten on every step, so row i always
                                // shows i + 1.
                                GrdData.Rows[i].Cells[0].Value = (i + 1).ToString();
                                // ColumnCount - 2 and ColumnCount - 1 are the wavelength and
                                // signal columns that FreqDomaMeas has just appended at the end.
                                GrdData.Rows[i].Cells[GrdData.ColumnCount - 2].Value = Math.Round(Wavelength[i], 2).ToString();
                                if (frm7IDA1.IDAU1.SignalOutput == 0)
                                {
                                    GrdData.Rows[i].Cells[GrdData.ColumnCount - 1].Value = ReadChlA.ToString();
                                }
                                else
                                {
                                    GrdData.Rows[i].Cells[GrdData.ColumnCount - 1].Value = ReadChlB.ToString();
                                }
                            }
                            else
                            {
                                // For both channels, A goes to the second-to-last series and to
                                // columns ColumnCount - 4 and - 3. B goes to the last series and
                                // to columns ColumnCount - 2 and - 1. index advances once per
                                // wavelength, in step with i.
                                chart1.Series[chart1.Series.Count - 2].Points.AddXY(Wavelength[i], ReadChlA);
                                if (GrdData.Rows.Count <= index)
                                {
                                    GrdData.Rows.Add();
                                }
                                GrdData.Rows[index].Cells[0].Value = (index + 1).ToString();
                                GrdData.Rows[index].Cells[GrdData.ColumnCount - 4].Value = Math.Round(Wavelength[i], 2).ToString();
                                GrdData.Rows[index].Cells[GrdData.ColumnCount - 3].Value = ReadChlA.ToString();
                                chart1.Series[chart1.Series.Count - 1].Points.AddXY(Wavelength[i], Convert.ToDouble(ReadChlB));
                                GrdData.Rows[index].Cells[GrdData.ColumnCount - 2].Value = Math.Round(Wavelength[i], 2).ToString();
                                GrdData.Rows[index].Cells[GrdData.ColumnCount - 1].Value = ReadChlB.ToString();
                                index++;
                            }
                            break;

                        #endregion

                        #region SR830/SR810

                        case 2:
                        case 3:
                            // Each point reads one value and then the input type, so the unit
                            // factor follows the type at that moment.
                            frmSR830or810.sR830810.ReadOneValue(3, ref CurrData);
                            frmSR830or810.sR830810.GetInputType(ref inputtype);
                            // The reading is scaled to the chosen unit. An input type of 0 or 1
                            // uses the voltage factor n; larger types use the current factor k.
                            // For example, 0.0025 with mV selected becomes 2.5.
                            if (inputtype <= 1)
                            {
                                CurrData = CurrData * n;
                            }
                            else
                            {
                                CurrData = CurrData * k;
                            }

                            // The chart point is rounded to three decimals through a string, while
                            // the grid keeps the full value.
                            chart1.Series[chart1.Series.Count - 1].Points.AddXY(Wavelength[i], Convert.ToDouble(CurrData.ToString("0.000")));
                            if (GrdData.Rows.Count <= i)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[i].Cells[0].Value = (i + 1).ToString();
                            GrdData.Rows[i].Cells[GrdData.ColumnCount - 2].Value = Math.Round(Wavelength[i], 2).ToString();
                            GrdData.Rows[i].Cells[GrdData.ColumnCount - 1].Value = CurrData.ToString();
                            break;

                        #endregion

                        #region 7IDA4

                        case 4:
                            // ReadOneData fills CurrData by reference. When DisplayMode is 0, the
                            // raw value is kept.
                            frm7IDA4.IDAU4.ReadOneData(ref CurrData);
                            // DisplayMode 0 is left unscaled. Otherwise, output 14 with A input 0,
                            // or output 15 with B input 0, counts as voltage, and every other
                            // combination as current. FreqDomaMeas and StabMeas use the same test
                            // for the header, so the unit in the header matches the scaling.
                            if (frm7IDA4.IDAU4.DisplayMode != 0)
                            {
                                if (frm7IDA4.IDAU4.SignalOutput == 14 && frm7IDA4.IDAU4.ASignalInput == 0 || frm7IDA4.IDAU4.SignalOutput == 15 && frm7IDA4.IDAU4.BSignalInput == 0)
                                {
                                    CurrData = CurrData * n;
                                }
                                else
                                {
                                    CurrData = CurrData * k;
                                }
                            }

                            chart1.Series[chart1.Series.Count - 1].Points.AddXY(Wavelength[i], CurrData);
                            if (GrdData.Rows.Count <= i)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[i].Cells[0].Value = (i + 1).ToString();
                            GrdData.Rows[i].Cells[GrdData.ColumnCount - 2].Value = Math.Round(Wavelength[i], 2).ToString();
                            // Format "0.########" keeps up to eight decimals without trailing
                            // zeros, so 0.000125 stays "0.000125".
                            GrdData.Rows[i].Cells[GrdData.ColumnCount - 1].Value = CurrData.ToString("0.########");
                            break;

                        #endregion

                        default:
                            break;
                    }

                    // The axes are refitted after every point so the growing curve stays in view
                    // during the scan.
                    FitToRange();

                    #region 停止指令

                    if (BlnIMSStopCommand)
                    {
                        return;
                    }

                    #endregion
                }
            }
            catch (Exception)
            {
                // A failed move or read ends the scan as failed in FreqDomaMeas.
                throw;
            }
        }
        /// <summary>
        /// 频域测量方法
        /// </summary>
        private void FreqDomaMeas()
        {
            Int16 i;
            // MinIndex and MinIndex2 start at 0 and keep that value when no free slot is found.
            Int16 MinIndex = 0;
            Int16 MinIndex2 = 0;
            DataGridViewTextBoxColumn C;
            try
            {
                if (ShrLanguage == 0)
                {
                    chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                }
                else
                {
                    chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                }
                // The controls are locked before the timer starts, and each exit path below
                // unlocks them again.
                RunningLimit(false);

                DatStartTime = System.DateTime.Now;
                // timer1 has a 1000 ms interval in the designer, and its ticks write the elapsed
                // time to LblScanTime.
                timer1.Enabled = true;

                // The lowest free curve number from 1 to 20 becomes the new curve's number, color
                // index and header number, and the next free one, MinIndex2, those of a second
                // curve. If all 20 are taken, MinIndex stays 0.
                for (i = 1; i < BlnFreqCurvName.Length; i++)
                {
                    if (!BlnFreqCurvName[i])
                    {
                        if (MinIndex == 0)
                        {
                            MinIndex = i;
                        }
                        else
                        {
                            MinIndex2 = i;
                            break;
                        }
                    }
                }

                // Once 20 series exist, no series or columns are added. The last series is
                // cleared, recolored by its position and reused, and Sampling writes into the last
                // grid columns.
                if (chart1.Series.Count == 20)
                {
                    // When reused, the last series is colored by its position, 20, rather than by
                    // a slot number.
                    chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[chart1.Series.Count]);
                    chart1.Series[chart1.Series.Count - 1].Points.Clear();
                }
                else
                {
                    C = new DataGridViewTextBoxColumn();
                    if (ShrLanguage == 0)
                    {
                        // The series name carries the slot number, so the number shown is also its
                        // key in BlnFreqCurvName.
                        chart1.Series.Add("曲线" + MinIndex);
                        // MnuDelete and MnuReverse match this header format exactly. The
                        // "-wavelength" or "-波长" part also marks a saved file as a wavelength scan
                        // when it is loaded.
                        C.HeaderText = "曲线" + MinIndex + "-波长(nm)";
                        C.Width = 130;
                    }
                    else
                    {
                        chart1.Series.Add("Series" + MinIndex);
                        C.HeaderText = "Series" + MinIndex + "-wavelength(nm)";
                        C.Width = 150;
                    }
                    // Marking the slot lets the next scan pick a different number, and lets
                    // TolStart see that a curve exists.
                    BlnFreqCurvName[MinIndex] = true;
                    chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[MinIndex]);
                    chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                    // Only the font family and size change. The series keeps its current font
                    // style.
                    chart1.Series[chart1.Series.Count - 1].Font = new System.Drawing.Font("微软雅黑", 9F, chart1.Series[chart1.Series.Count - 1].Font.Style);

                    C.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // The wavelength column is added before its signal column, so each new pair
                    // sits at the end of the grid in wavelength, signal order, where Sampling
                    // addresses it.
                    GrdData.Columns.Add(C);

                    C = new DataGridViewTextBoxColumn();
                    switch (ShrDataCollector)
                    {
                        #region 7IDA1

                        case 0:
                        case 1:
                            if (ShrLanguage == 0)
                            {
                                // For 7IDA1 the signal header has no curve number. It belongs to
                                // its curve by its position right after the wavelength column.
                                C.HeaderText = "信号值";
                                chart1.ChartAreas[0].AxisY.Title = "信号值";
                                C.Width = 80;
                            }
                            else
                            {
                                C.HeaderText = "Signal value";
                                chart1.ChartAreas[0].AxisY.Title = "Signal value";
                                C.Width = 120;
                            }

                            C.SortMode = DataGridViewColumnSortMode.NotSortable;
                            GrdData.Columns.Add(C);

                            // Outputs 2 and 3 record both channels, so a second series and a
                            // second column pair, numbered MinIndex2, are added here for
                            // Sampling to fill.
                            if ((frm7IDA1.IDAU1.SignalOutput == 2 || frm7IDA1.IDAU1.SignalOutput == 3) && chart1.Series.Count != 100)
                            {
                                if (ShrLanguage == 0)
                                {
                                    chart1.Series.Add("曲线" + MinIndex2);
                                }
                                else
                                {
                                    chart1.Series.Add("Series" + MinIndex2);
                                }
                                // The second slot is marked right away, so both numbers stay
                                // reserved for later runs.
                                BlnFreqCurvName[MinIndex2] = true;
                                chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[MinIndex2]);
                                chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                                C = new DataGridViewTextBoxColumn();
                                if (ShrLanguage == 0)
                                {
                                    C.HeaderText = "曲线" + MinIndex2 + "-波长(nm)";
                                    C.Width = 130;
                                }
                                else
                                {
                                    C.HeaderText = "Series" + MinIndex2 + "-wavelength(nm)";
                                    C.Width = 150;
                                }
                                C.SortMode = DataGridViewColumnSortMode.NotSortable;
                                // The second pair follows the first, so Sampling finds channel A
                                // at ColumnCount - 4 and - 3, and channel B at - 2 and - 1.
                                GrdData.Columns.Add(C);

                                C = new DataGridViewTextBoxColumn();
                                if (ShrLanguage == 0)
                                {
                                    C.HeaderText = "信号值";
                                    C.Width = 100;
                                }
                                else
                                {
                                    C.HeaderText = "Signal value";
                                    C.Width = 100;
                                }
                                C.SortMode = DataGridViewColumnSortMode.NotSortable;
                                GrdData.Columns.Add(C);
                            }
                            break;

                        #endregion

                        #region SR830/SR810

                        case 2:
                        case 3:
                            Int16 inputtype = 0;
                            // The input type is read once here for the header and the axis title.
                            // Sampling reads it again on every point.
                            frmSR830or810.sR830810.GetInputType(ref inputtype);
                            // An input type of 0 or 1 is voltage. This is the same threshold
                            // Sampling uses when scaling.
                            if (inputtype <= 1)
                            {
                                if (ShrLanguage == 0)
                                {
                                    // The header carries the unit shown in CboVoltUnit, for
                                    // example "电压(mV)". SaveTestData turns the unit into "(V)" in
                                    // the file.
                                    C.HeaderText = "电压(" + CboVoltUnit.Text + ")";
                                    chart1.ChartAreas[0].AxisY.Title = "电压(" + CboVoltUnit.Text + ")";
                                    C.Width = 120;
                                }
                                else
                                {
                                    C.HeaderText = "Voltage(" + CboVoltUnit.Text + ")";
                                    chart1.ChartAreas[0].AxisY.Title = "Voltage(" + CboVoltUnit.Text + ")";
                                    C.Width = 170;
                                }
                            }
                            else
                            {
                                if (ShrLanguage == 0)
                                {
                                    C.HeaderText = "电流(" + CboCurrUnit.Text + ")";
                                    chart1.ChartAreas[0].AxisY.Title = "电流(" + CboCurrUnit.Text + ")";
                                    C.Width = 120;
                                }
                                else
                                {
                                    C.HeaderText = "Current(" + CboCurrUnit.Text + ")";
                                    chart1.ChartAreas[0].AxisY.Title = "Current(" + CboCurrUnit.Text + ")";
                                    C.Width = 170;
                                }
                            }

                            C.SortMode = DataGridViewColumnSortMode.NotSortable;
                            GrdData.Columns.Add(C);
                            break;

                        #endregion

                        #region 7IDA4

                        case 4:
                            // DisplayMode 0 gives a plain signal header, and modes 1 and 2 choose
                            // voltage or current by the same output and input test as Sampling.
                            // Other modes add a column with an empty header.
                            switch (frm7IDA4.IDAU4.DisplayMode)
                            {
                                case 0:
                                    if (ShrLanguage == 0)
                                    {
                                        C.HeaderText = "信号值";
                                        chart1.ChartAreas[0].AxisY.Title = "信号值";
                                        C.Width = 100;
                                    }
                                    else
                                    {
                                        C.HeaderText = "Signal value";
                                        chart1.ChartAreas[0].AxisY.Title = "Signal value";
                                        C.Width = 100;
                                    }
                                    break;
                                case 1:
                                case 2:
                                    if (frm7IDA4.IDAU4.SignalOutput == 14 && frm7IDA4.IDAU4.ASignalInput == 0 || frm7IDA4.IDAU4.SignalOutput == 15 && frm7IDA4.IDAU4.BSignalInput == 0)
                                    {
                                        if (ShrLanguage == 0)
                                        {
                                            C.HeaderText = "电压(" + CboVoltUnit.Text + ")";
                                            chart1.ChartAreas[0].AxisY.Title = "电压(" + CboVoltUnit.Text + ")";
                                            C.Width = 120;
                                        }
                                        else
                                        {
                                            C.HeaderText = "Voltage(" + CboVoltUnit.Text + ")";
                                            chart1.ChartAreas[0].AxisY.Title = "Voltage(" + CboVoltUnit.Text + ")";
                                            C.Width = 170;
                                        }
                                    }
                                    else
                                    {
                                        if (ShrLanguage == 0)
                                        {
                                            C.HeaderText = "电流(" + CboCurrUnit.Text + ")";
                                            chart1.ChartAreas[0].AxisY.Title = "电流(" + CboCurrUnit.Text + ")";
                                            C.Width = 120;
                                        }
                                        else
                                        {
                                            C.HeaderText = "Current(" + CboCurrUnit.Text + ")";
                                            chart1.ChartAreas[0].AxisY.Title = "Current(" + CboCurrUnit.Text + ")";
                                            C.Width = 170;
                                        }
                                    }
                                    break;
                            }

                            C.SortMode = DataGridViewColumnSortMode.NotSortable;
                            GrdData.Columns.Add(C);
                            break;

                        #endregion

                        default:
                            break;
                    }
                }

                // Control returns here after a finished scan or a stop, and in both cases the
                // parameters are saved and the completion message is shown. An error in Sampling
                // goes to the catch below.
                Sampling();

                // The scan settings are persisted so FrmMain_Load restores them on the next start.
                MainClass.WriteToIni("Scan", "StartWavelen", GrdFreqDomain.Rows[0].Cells[1].Value.ToString(), "SysParam.ini");
                MainClass.WriteToIni("Scan", "EndWavelen", GrdFreqDomain.Rows[1].Cells[1].Value.ToString(), "SysParam.ini");
                MainClass.WriteToIni("Scan", "Interval", GrdFreqDomain.Rows[2].Cells[1].Value.ToString(), "SysParam.ini");

                // The controls are unlocked and the timer stopped whether the scan finished or was
                // stopped.
                RunningLimit(true);
                DatEndTime = System.DateTime.Now;
                // Stopping the timer freezes LblScanTime at its last tick.
                timer1.Enabled = false;

                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"扫描采样结束！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(@"Scanning sampling is complete!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"扫描采样异常退出！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(@"Scan sampling abnormal exit!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The failure path unlocks the same controls and stops the timer, so TolStart can
                // be used again.
                RunningLimit(true);
                DatEndTime = System.DateTime.Now;
                timer1.Enabled = false;
            }
        }

        //用于停止稳定度测量的标记
        private Boolean BlnStabStop = true;
        /// <summary>
        /// 稳定测量方法
        /// </summary>
        private void StabMeas()
        {
            // MinIndex2 is taken only for 7IDA1 with both channels.
            Int16 i;
            Int16 MinIndex = 0;
            Int16 MinIndex2 = 0;
            long ReadChlA = 0;
            long ReadChlB = 0;
            // One reading per pass for collectors 2 to 4, scaled in place before it is plotted.
            Double CurrData = 0;
            int n;
            // The statistics are recomputed from the whole series on every pass.
            double dblMaxValue, dblMinValue, dblAverage;
            double dblStability = 0;
            // m is the zero-based sample number, used both as the chart X value and as the grid
            // row.
            int m = 0;
            DataGridViewTextBoxColumn C;
            long k = 0;
            long p = 0;
            Int16 inputtype = 0;
            try
            {
                #region 电压单位

                // The same factors as in Sampling, with p in place of n for voltage.
                switch (CboVoltUnit.Text)
                {
                    case "V":
                        p = 1;
                        break;
                    case "mV":
                        p = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uV":
                        p = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    default:
                        break;
                }

                #endregion

                #region 电流单位

                switch (CboCurrUnit.Text)
                {
                    case "A":
                        k = 1;
                        break;
                    case "mA":
                        k = Convert.ToInt64(Math.Pow(10, 3));
                        break;
                    case "uA":
                        k = Convert.ToInt64(Math.Pow(10, 6));
                        break;
                    case "nA":
                        k = Convert.ToInt64(Math.Pow(10, 9));
                        break;
                    default:
                        break;
                }

                #endregion

                if (ShrLanguage == 0)
                {
                    chart1.ChartAreas[0].AxisX.Title = "采样数";
                }
                else
                {
                    chart1.ChartAreas[0].AxisX.Title = "Sampling Counts";
                }
                // All ten statistic values are blanked, so no value from an earlier run shows
                // before the first sample.
                for (i = 0; i < 10; i++)
                {
                    GrdStability.Rows[i].Cells[1].Value = "";
                }
                // The controls are locked before the slots are taken, and each exit below unlocks
                // them.
                RunningLimit(false);

                DatStartTime = System.DateTime.Now;
                // The loop below is left through the stop-command checks, which return from the
                // method.
                BlnStabStop = false;

                // For 7IDA1 with both channels, two free numbers are taken, and they need not be
                // adjacent: with 1 and 3 in use, the curves get 2 and 4. Every other case takes
                // only the first free number.
                for (i = 1; i < BlnStabCurvName.Length; i++)
                {
                    if (!BlnStabCurvName[i])
                    {
                        // The loop stops once both numbers are found. If only one slot is free,
                        // MinIndex2 stays 0.
                        if (ShrDataCollector == 1 && (frm7IDA1.IDAU1.SignalOutput == 2 || frm7IDA1.IDAU1.SignalOutput == 3))
                        {
                            if (MinIndex == 0)
                            {
                                MinIndex = i;
                            }
                            else if (MinIndex2 == 0)
                            {
                                MinIndex2 = i;
                            }
                            if (MinIndex == 0 || MinIndex2 == 0)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (MinIndex == 0)
                            {
                                MinIndex = i;
                                break;
                            }
                        }
                    }
                }

                //停止指令
                if (BlnIMSStopCommand)
                {
                    // A stop requested before any series was created ends the run here with
                    // nothing added.
                    RunningLimit(true);
                    // The elapsed time is measured from the DatStartTime set just above, so it
                    // covers only the setup.
                    DatEndTime = System.DateTime.Now;
                    LblScanTime.Text = (DatEndTime - DatStartTime).ToString().Substring(0, 8);
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show(@"扫描采样结束！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(@"Scanning sampling is complete!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }

                // At 20 series, the last series is reused just as in FreqDomaMeas.
                if (chart1.Series.Count == 20)
                {
                    chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[chart1.Series.Count]);
                    chart1.Series[chart1.Series.Count - 1].Points.Clear();
                }
                else
                {
                    switch (ShrDataCollector)
                    {
                        #region 7IDA1

                        case 0:
                        case 1:
                            // The Y title is set once per run, from the collector type.
                            if (ShrLanguage == 0)
                            {
                                chart1.ChartAreas[0].AxisY.Title = "信号值";
                                chart1.Series.Add("曲线" + MinIndex);
                            }
                            else
                            {
                                chart1.ChartAreas[0].AxisY.Title = "Signal value";
                                chart1.Series.Add("Series" + MinIndex);
                            }
                            // Marking the slot lets TolStart keep this curve when the next run
                            // starts.
                            BlnStabCurvName[MinIndex] = true;
                            chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[MinIndex]);
                            chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                            C = new DataGridViewTextBoxColumn();
                            if (ShrLanguage == 0)
                            {
                                C.HeaderText = "曲线" + MinIndex + "-信号值";
                                C.Width = 100;
                            }
                            else
                            {
                                C.HeaderText = "Series" + MinIndex + "-signal value";
                                C.Width = 150;
                            }

                            C.SortMode = DataGridViewColumnSortMode.NotSortable;
                            GrdData.Columns.Add(C);

                            // Outputs 2 and 3 add a second series and column right after the
                            // first, so the loop finds channel A second to last and channel B
                            // last.
                            if ((frm7IDA1.IDAU1.SignalOutput == 2 || frm7IDA1.IDAU1.SignalOutput == 3))
                            {
                                if (ShrLanguage == 0)
                                {
                                    chart1.Series.Add("曲线" + MinIndex2);
                                }
                                else
                                {
                                    chart1.Series.Add("Series" + MinIndex2);
                                }
                                BlnStabCurvName[MinIndex2] = true;
                                chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[MinIndex2]);
                                chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                                C = new DataGridViewTextBoxColumn();
                                if (ShrLanguage == 0)
                                {
                                    C.HeaderText = "曲线" + MinIndex2 + "-信号值";
                                    C.Width = 100;
                                }
                                else
                                {
                                    C.HeaderText = "Series" + MinIndex2 + "-signal value";
                                    C.Width = 150;
                                }

                                C.SortMode = DataGridViewColumnSortMode.NotSortable;
                                GrdData.Columns.Add(C);
                            }

                            break;

                        #endregion

                        #region SR830/SR810

                        case 2:
                        case 3:

                            C = new DataGridViewTextBoxColumn();
                            // The input type is read once for the header, and the loop reads it
                            // again on each sample.
                            frmSR830or810.sR830810.GetInputType(ref inputtype);
                            if (inputtype <= 1)
                            {
                                if (ShrLanguage == 0)
                                {
                                    // The curve number is part of the stability header, as in the
                                    // English "Series1-voltage(mV)". MnuDelete and MnuReverse find
                                    // the column by that prefix.
                                    C.HeaderText = "曲线" + MinIndex + "-电压(" + CboVoltUnit.Text + ")";
                                    chart1.ChartAreas[0].AxisY.Title = "电压(" + CboVoltUnit.Text + ")";
                                    C.Width = 120;
                                }
                                else
                                {
                                    C.HeaderText = "Series" + MinIndex + "-voltage(" + CboVoltUnit.Text + ")";
                                    chart1.ChartAreas[0].AxisY.Title = "Voltage(" + CboVoltUnit.Text + ")";
                                    C.Width = 170;
                                }
                            }
                            else
                            {
                                if (ShrLanguage == 0)
                                {
                                    C.HeaderText = "曲线" + MinIndex + "-电流(" + CboCurrUnit.Text + ")";
                                    chart1.ChartAreas[0].AxisY.Title = "电流(" + CboCurrUnit.Text + ")";
                                    C.Width = 120;
                                }
                                else
                                {
                                    C.HeaderText = "Series" + MinIndex + "-current(" + CboCurrUnit.Text + ")";
                                    chart1.ChartAreas[0].AxisY.Title = "Current(" + CboCurrUnit.Text + ")";
                                    C.Width = 170;
                                }
                            }
                            // The series is added after the header is built, and both take their
                            // number from MinIndex.
                            if (ShrLanguage == 0)
                            {
                                chart1.Series.Add("曲线" + MinIndex);
                            }
                            else
                            {
                                chart1.Series.Add("Series" + MinIndex);
                            }
                            BlnStabCurvName[MinIndex] = true;
                            chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[MinIndex]);
                            chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                            C.SortMode = DataGridViewColumnSortMode.NotSortable;
                            GrdData.Columns.Add(C);
                            break;

                        #endregion

                        #region 7IDA4

                        case 4:
                            C = new DataGridViewTextBoxColumn();
                            // The same DisplayMode choice as in FreqDomaMeas, but each header here
                            // is prefixed with the curve number.
                            switch (frm7IDA4.IDAU4.DisplayMode)
                            {
                                case 0:
                                    if (ShrLanguage == 0)
                                    {
                                        C.HeaderText = "曲线" + MinIndex + "-信号值";
                                        chart1.ChartAreas[0].AxisY.Title = "信号值";
                                        C.Width = 100;
                                    }
                                    else
                                    {
                                        C.HeaderText = "Series" + MinIndex + "-signal value";
                                        chart1.ChartAreas[0].AxisY.Title = "Signal value";
                                        C.Width = 100;
                                    }
                                    break;
                                case 1:
                                case 2:
                                    if (frm7IDA4.IDAU4.SignalOutput == 14 && frm7IDA4.IDAU4.ASignalInput == 0 || frm7IDA4.IDAU4.SignalOutput == 15 && frm7IDA4.IDAU4.BSignalInput == 0)
                                    {
                                        if (ShrLanguage == 0)
                                        {
                                            C.HeaderText = "曲线" + MinIndex + "-电压(" + CboVoltUnit.Text + ")";
                                            chart1.ChartAreas[0].AxisY.Title = "电压(" + CboVoltUnit.Text + ")";
                                            C.Width = 170;
                                        }
                                        else
                                        {
                                            C.HeaderText = "Series" + MinIndex + "-voltage(" + CboVoltUnit.Text + ")";
                                            chart1.ChartAreas[0].AxisY.Title = "Voltage(" + CboVoltUnit.Text + ")";
                                            C.Width = 170;
                                        }
                                    }
                                    else
                                    {
                                        if (ShrLanguage == 0)
                                        {
                                            C.HeaderText = "曲线" + MinIndex + "-电流(" + CboCurrUnit.Text + ")";
                                            chart1.ChartAreas[0].AxisY.Title = "电流(" + CboCurrUnit.Text + ")";
                                            C.Width = 170;
                                        }
                                        else
                                        {
                                            C.HeaderText = "Series" + MinIndex + "-current(" + CboCurrUnit.Text + ")";
                                            chart1.ChartAreas[0].AxisY.Title = "Current(" + CboCurrUnit.Text + ")";
                                            C.Width = 170;
                                        }
                                    }
                                    break;
                            }
                            if (ShrLanguage == 0)
                            {
                                chart1.Series.Add("曲线" + MinIndex);
                            }
                            else
                            {
                                chart1.Series.Add("Series" + MinIndex);
                            }
                            BlnStabCurvName[MinIndex] = true;
                            chart1.Series[chart1.Series.Count - 1].Color = System.Drawing.Color.FromArgb(IntCurvColor[MinIndex]);
                            chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                            C.SortMode = DataGridViewColumnSortMode.NotSortable;
                            GrdData.Columns.Add(C);
                            break;

                        #endregion

                        default:
                            break;
                    }
                }

                // Each pass updates the time, checks for a stop, takes one reading, recomputes the
                // statistics, refits the axes and processes pending messages.
                while (!BlnStabStop)
                {
                    // The time is taken at the start of each pass, before the reading.
                    DatEndTime = System.DateTime.Now;
                    // timer1 is not started for stability runs, so the elapsed time is written
                    // here on every pass instead.
                    LblScanTime.Text = (DatEndTime - DatStartTime).ToString().Substring(0, 8);

                    #region 停止指令

                    if (BlnIMSStopCommand)
                    {
                        RunningLimit(true);
                        DatEndTime = System.DateTime.Now;
                        LblScanTime.Text = (DatEndTime - DatStartTime).ToString().Substring(0, 8);
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(@"扫描采样结束！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(@"Scanning sampling is complete!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    #endregion

                    switch (ShrDataCollector)
                    {
                        #region 7IDA1

                        case 0:
                        case 1:
                            // 7IDA1 is read only while it is connected. Otherwise the last
                            // readings are plotted again.
                            if (frm7IDA1.IDAU1.ConnectStatus)
                            {
                                frm7IDA1.IDAU1.Sampling(ref ReadChlA, ref ReadChlB);
                            }

                            if (frm7IDA1.IDAU1.SignalOutput == 0 || frm7IDA1.IDAU1.SignalOutput == 1)
                            {
                                if (frm7IDA1.IDAU1.SignalOutput == 0)
                                {
                                    // X is the zero-based sample number m; the grid shows m + 1.
                                    chart1.Series[chart1.Series.Count - 1].Points.AddXY(Convert.ToDouble(m), Convert.ToDouble(ReadChlA));
                                    if (GrdData.Rows.Count <= m)
                                    {
                                        GrdData.Rows.Add();
                                    }
                                    GrdData.Rows[m].Cells[0].Value = (m + 1).ToString();
                                    GrdData.Rows[m].Cells[GrdData.ColumnCount - 1].Value = ReadChlA.ToString();

                                    // The average is a full pass over the series on every sample,
                                    // so the cost per sample grows with the length of the run.
                                    dblAverage = 0;
                                    // FindMaxByValue and FindMinByValue search the first Y value
                                    // of every point in the series.
                                    dblMaxValue = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                                    dblMinValue = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];

                                    for (n = 0; n < chart1.Series[chart1.Series.Count - 1].Points.Count; n++)
                                    {
                                        dblAverage = dblAverage + chart1.Series[chart1.Series.Count - 1].Points[n].YValues[0];
                                    }
                                    // The average is the sum divided by the point count, so after
                                    // the first sample it equals that sample.
                                    dblAverage = dblAverage / chart1.Series[chart1.Series.Count - 1].Points.Count;
                                    // Stability is (max - min) / (max + min), shown as a
                                    // percentage: max 102 and min 98 give 4 / 200, shown as
                                    // "2.000%". When the average is 0 the ratio is skipped and
                                    // dblStability keeps the value it last held.
                                    if (dblAverage != 0)
                                    {
                                        dblStability = (dblMaxValue - dblMinValue) / (dblMaxValue + dblMinValue);
                                    }

                                    // Rows 0 to 4 hold the channel A statistics and rows 5 to 9
                                    // those of channel B.
                                    GrdStability.Rows[0].Cells[1].Value = dblMaxValue.ToString();
                                    // Max and min are written unformatted, and the average with
                                    // three decimals.
                                    GrdStability.Rows[1].Cells[1].Value = dblMinValue.ToString();
                                    GrdStability.Rows[2].Cells[1].Value = dblAverage.ToString("0.000");
                                    // The current value is the raw reading just taken, not a
                                    // statistic.
                                    GrdStability.Rows[3].Cells[1].Value = ReadChlA.ToString();
                                    GrdStability.Rows[4].Cells[1].Value = dblStability.ToString("0.000%");
                                }
                                else
                                {
                                    // Channel B alone goes to the last series and fills statistic
                                    // rows 5 to 9.
                                    chart1.Series[chart1.Series.Count - 1].Points.AddXY(Convert.ToDouble(m), Convert.ToDouble(ReadChlB));
                                    if (GrdData.Rows.Count <= m)
                                    {
                                        GrdData.Rows.Add();
                                    }
                                    GrdData.Rows[m].Cells[0].Value = (m + 1).ToString();
                                    GrdData.Rows[m].Cells[GrdData.ColumnCount - 1].Value = ReadChlB.ToString();

                                    dblAverage = 0;
                                    dblMaxValue = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                                    dblMinValue = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];

                                    for (n = 0; n < chart1.Series[chart1.Series.Count - 1].Points.Count; n++)
                                    {
                                        dblAverage = dblAverage + chart1.Series[chart1.Series.Count - 1].Points[n].YValues[0];
                                    }
                                    dblAverage = dblAverage / chart1.Series[chart1.Series.Count - 1].Points.Count;
                                    if (dblAverage != 0)
                                    {
                                        dblStability = (dblMaxValue - dblMinValue) / (dblMaxValue + dblMinValue);
                                    }

                                    GrdStability.Rows[5].Cells[1].Value = dblMaxValue.ToString();
                                    GrdStability.Rows[6].Cells[1].Value = dblMinValue.ToString();
                                    GrdStability.Rows[7].Cells[1].Value = dblAverage.ToString("0.000");
                                    GrdStability.Rows[8].Cells[1].Value = ReadChlB.ToString();
                                    GrdStability.Rows[9].Cells[1].Value = dblStability.ToString("0.000%");
                                }
                                // In the single-channel case, m advances once per sample.
                                m++;
                            }
                            else
                            {
                                //第一条线
                                chart1.Series[chart1.Series.Count - 2].Points.AddXY(Convert.ToDouble(m), Convert.ToDouble(ReadChlA));
                                if (GrdData.Rows.Count <= m)
                                {
                                    GrdData.Rows.Add();
                                }
                                GrdData.Rows[m].Cells[0].Value = (m + 1).ToString();
                                // Channel A goes to the second-to-last series and column, channel
                                // B to the last. Both share row m.
                                GrdData.Rows[m].Cells[GrdData.ColumnCount - 2].Value = ReadChlA.ToString();

                                dblAverage = 0;
                                // Channel A statistics come from the second-to-last series.
                                dblMaxValue = chart1.Series[chart1.Series.Count - 2].Points.FindMaxByValue().YValues[0];
                                dblMinValue = chart1.Series[chart1.Series.Count - 2].Points.FindMinByValue().YValues[0];

                                for (n = 0; n < chart1.Series[chart1.Series.Count - 2].Points.Count; n++)
                                {
                                    dblAverage = dblAverage + chart1.Series[chart1.Series.Count - 2].Points[n].YValues[0];
                                }
                                dblAverage = dblAverage / chart1.Series[chart1.Series.Count - 2].Points.Count;
                                if (dblAverage != 0)
                                {
                                    dblStability = (dblMaxValue - dblMinValue) / (dblMaxValue + dblMinValue);
                                }

                                // Channel A fills statistic rows 0 to 4, and channel B fills rows
                                // 5 to 9 below.
                                GrdStability.Rows[0].Cells[1].Value = dblMaxValue.ToString();
                                GrdStability.Rows[1].Cells[1].Value = dblMinValue.ToString();
                                GrdStability.Rows[2].Cells[1].Value = dblAverage.ToString("0.000");
                                GrdStability.Rows[3].Cells[1].Value = ReadChlA.ToString();
                                GrdStability.Rows[4].Cells[1].Value = dblStability.ToString("0.000%");

                                //第二条线
                                chart1.Series[chart1.Series.Count - 1].Points.AddXY(Convert.ToDouble(m), Convert.ToDouble(ReadChlB));
                                // Channel B shares row m with channel A, in the last column.
                                GrdData.Rows[m].Cells[GrdData.ColumnCount - 1].Value = ReadChlB.ToString();
                                // m advances only after both channels are written to row m.
                                m++;
                                // Channel B statistics are computed after m has advanced, but they
                                // read only the series, not m.
                                dblAverage = 0;
                                dblMaxValue = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                                dblMinValue = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];

                                for (n = 0; n < chart1.Series[chart1.Series.Count - 1].Points.Count; n++)
                                {
                                    dblAverage = dblAverage + chart1.Series[chart1.Series.Count - 1].Points[n].YValues[0];
                                }
                                dblAverage = dblAverage / chart1.Series[chart1.Series.Count - 1].Points.Count;
                                if (dblAverage != 0)
                                {
                                    dblStability = (dblMaxValue - dblMinValue) / (dblMaxValue + dblMinValue);
                                }
                                GrdStability.Rows[5].Cells[1].Value = dblMaxValue.ToString();
                                GrdStability.Rows[6].Cells[1].Value = dblMinValue.ToString();
                                GrdStability.Rows[7].Cells[1].Value = dblAverage.ToString("0.000");
                                GrdStability.Rows[8].Cells[1].Value = ReadChlB.ToString();
                                GrdStability.Rows[9].Cells[1].Value = dblStability.ToString("0.000%");
                            }
                            break;

                        #endregion

                        #region SR830/SR810

                        case 2:
                        case 3:
                            // Each pass reads one value, then the current input type that selects
                            // its unit factor.
                            frmSR830or810.sR830810.ReadOneValue(3, ref CurrData);
                            frmSR830or810.sR830810.GetInputType(ref inputtype);
                            // The scaling matches Sampling, with p as the voltage factor here.
                            if (inputtype <= 1)
                            {
                                CurrData = CurrData * p;
                            }
                            else
                            {
                                CurrData = CurrData * k;
                            }

                            chart1.Series[chart1.Series.Count - 1].Points.AddXY(Convert.ToDouble(m), Convert.ToDouble(CurrData.ToString("0.000")));
                            if (GrdData.Rows.Count <= m)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[m].Cells[0].Value = (m + 1).ToString();
                            GrdData.Rows[m].Cells[GrdData.ColumnCount - 1].Value = CurrData.ToString();

                            dblAverage = 0;
                            dblMaxValue = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                            dblMinValue = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];

                            for (n = 0; n < chart1.Series[chart1.Series.Count - 1].Points.Count; n++)
                            {
                                dblAverage = dblAverage + chart1.Series[chart1.Series.Count - 1].Points[n].YValues[0];
                            }
                            dblAverage = dblAverage / chart1.Series[chart1.Series.Count - 1].Points.Count;
                            if (dblAverage != 0)
                            {
                                dblStability = (dblMaxValue - dblMinValue) / (dblMaxValue + dblMinValue);
                            }
                            // All SR statistics are shown with three decimals.
                            GrdStability.Rows[0].Cells[1].Value = dblMaxValue.ToString("0.000");
                            GrdStability.Rows[1].Cells[1].Value = dblMinValue.ToString("0.000");
                            GrdStability.Rows[2].Cells[1].Value = dblAverage.ToString("0.000");
                            GrdStability.Rows[3].Cells[1].Value = CurrData.ToString("0.000");
                            GrdStability.Rows[4].Cells[1].Value = dblStability.ToString("0.000%");
                            m++;
                            break;

                        #endregion

                        #region 7IDA4

                        case 4:
                            // ReadOneData fills CurrData, and DisplayMode 0 leaves it unscaled.
                            frm7IDA4.IDAU4.ReadOneData(ref CurrData);
                            if (frm7IDA4.IDAU4.DisplayMode != 0)
                            {
                                if (frm7IDA4.IDAU4.SignalOutput == 14 && frm7IDA4.IDAU4.ASignalInput == 0 || frm7IDA4.IDAU4.SignalOutput == 15 && frm7IDA4.IDAU4.BSignalInput == 0)
                                {
                                    CurrData = CurrData * p;
                                }
                                else
                                {
                                    CurrData = CurrData * k;
                                }
                            }

                            // 7IDA4 points are plotted unrounded.
                            chart1.Series[chart1.Series.Count - 1].Points.AddXY(Convert.ToDouble(m), CurrData);
                            if (GrdData.Rows.Count <= m)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[m].Cells[0].Value = (m + 1).ToString();
                            GrdData.Rows[m].Cells[GrdData.ColumnCount - 1].Value = CurrData.ToString("0.########");

                            dblAverage = 0;
                            dblMaxValue = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                            dblMinValue = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];

                            for (n = 0; n < chart1.Series[chart1.Series.Count - 1].Points.Count; n++)
                            {
                                dblAverage = dblAverage + chart1.Series[chart1.Series.Count - 1].Points[n].YValues[0];
                            }
                            dblAverage = dblAverage / chart1.Series[chart1.Series.Count - 1].Points.Count;
                            if (dblAverage != 0)
                            {
                                dblStability = (dblMaxValue - dblMinValue) / (dblMaxValue + dblMinValue);
                            }

                            // Output 14 fills the A rows; any other output fills the B rows.
                            if (frm7IDA4.IDAU4.SignalOutput == 14)
                            {
                                GrdStability.Rows[0].Cells[1].Value = dblMaxValue.ToString("0.000");
                                GrdStability.Rows[1].Cells[1].Value = dblMinValue.ToString("0.000");
                                GrdStability.Rows[2].Cells[1].Value = dblAverage.ToString("0.000");
                                GrdStability.Rows[3].Cells[1].Value = CurrData.ToString("0.000");
                                GrdStability.Rows[4].Cells[1].Value = dblStability.ToString("0.000%");
                            }
                            else
                            {
                                GrdStability.Rows[5].Cells[1].Value = dblMaxValue.ToString("0.000");
                                GrdStability.Rows[6].Cells[1].Value = dblMinValue.ToString("0.000");
                                GrdStability.Rows[7].Cells[1].Value = dblAverage.ToString("0.000");
                                GrdStability.Rows[8].Cells[1].Value = CurrData.ToString("0.000");
                                GrdStability.Rows[9].Cells[1].Value = dblStability.ToString("0.000%");
                            }
                            m++;
                            break;

                        #endregion

                        default:
                            break;
                    }

                    // Refitting after each sample keeps the whole run in view as it grows.
                    FitToRange();
                    // DoEvents lets the Stop click, repaints and other messages run inside this
                    // loop. RunningLimit has disabled Start and the parameter controls, and the
                    // window, file and parameter handlers return while a run is active.
                    Application.DoEvents();

                    #region 停止指令

                    // The stop request is checked again after each reading.
                    if (BlnIMSStopCommand)
                    {
                        // The stop path unlocks the controls and writes the final elapsed time
                        // before showing its message.
                        RunningLimit(true);
                        DatEndTime = System.DateTime.Now;
                        LblScanTime.Text = (DatEndTime - DatStartTime).ToString().Substring(0, 8);
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(@"扫描采样结束！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(@"Scanning sampling is complete!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    #endregion
                }

                RunningLimit(true);
                DatEndTime = System.DateTime.Now;
                LblScanTime.Text = (DatEndTime - DatStartTime).ToString().Substring(0, 8);

                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"扫描采样结束！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(@"Scanning sampling is complete!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Failures in reading or plotting end here, and the controls are unlocked so
                // another run can start.
                if (ShrLanguage == 0)
                {
                    MessageBox.Show(@"扫描采样异常退出！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(@"Scan sampling abnormal exit!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                RunningLimit(true);
                DatEndTime = System.DateTime.Now;
                LblScanTime.Text = (DatEndTime - DatStartTime).ToString().Substring(0, 8);
            }
        }
        #endregion
    }
}
