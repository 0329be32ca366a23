using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace IMSUs
{
    public partial class IMSU : UserControl
    {
        #region 内部变量

        private bool BlnConnect = false;            //自定义控件是否连接上了单色仪
        private SerialPort IMSPort;                 //单色仪串口
        private string StrReceiver = "";            //接收到字符串
        private bool BlnBusy = false;               //通讯或运行中的忙标志
        private bool BlnReadCom = false;            //该标志表示已经读到了串口数据的结尾
        private short ShrLanguage = 0;              //界面显示的语言 0----中文  1----英文
        private string StrMonochromatorType = "";
        private string StrMonochromatorYear = "";
        private string StrMonochromatorNo = "";
        private long LngPosition = 0;               //电机当前位置（步）
        private long LngZeroOffset = 0;             //零点偏移量（步）
        private double DblStartWaveLen = 0;         //校正值（nm）
        private double DblMinStep = 0.01;           //每步对应的波长（nm）
        private Int16 ShrSpeed = 0;

        /// <summary>
        /// 手动运行结束后触发，主窗口据此刷新当前波长
        /// </summary>
        public event EventHandler WaveLenChanged;
        #endregion

        #region 控件初始化
        public IMSU()
        {
            InitializeComponent();
            IMSPort = new SerialPort();
            IMSPort.DataReceived += new SerialDataReceivedEventHandler(IMSPort_DataReceived);
            // 校正部分在启动时脱离控件，校正模式下才显示
            GrpCalibration.Parent = null;
        }
        #endregion

        #region 控件方法及属性
        public bool ConnectStatus
        {
            [BrowsableAttribute(true)]
            get { return BlnConnect; }
        }
        public bool Busy
        {
            [BrowsableAttribute(true)]
            get { return BlnBusy; }
        }
        public short Language
        {
            [BrowsableAttribute(true)]
            get { return ShrLanguage; }
            // 0 gives Chinese text, and any other value gives English.
            set { ShrLanguage = value; ChangeLanguage(); }
        }
        public string MonochromatorType
        {
            get { return StrMonochromatorType; }
        }
        public string MonochromatorYear
        {
            get { return StrMonochromatorYear; }
        }
        public string MonochromatorNo
        {
            get { return StrMonochromatorNo; }
        }
        public double MinStep
        {
            get { return DblMinStep; }
        }
        /// <summary>
        /// The wavelength (nm) at the step position last reported by the monochromator:
        /// (position - zero offset) * MinStep - calibration value.
        /// </summary>
        public double CurrentWaveLen
        {
            // With position 51050, zero offset 1000, MinStep 0.01 and calibration value 0.5:
            // 50050*0.01-0.5 = 500.00 nm.
            get { return (LngPosition - LngZeroOffset) * DblMinStep - DblStartWaveLen; }
        }
        public Int16 CurrentSpeed
        {
            get { return ShrSpeed; }
            set
            {
                // Ignored while disconnected or busy, keeping the old speed; WriteParameter
                // detects this by comparing afterwards.
                if (BlnConnect == false || BlnBusy)
                    return;
                BlnBusy = true;
                if (ReadCommand("SPD " + value) == "OK")
                    ShrSpeed = value;
                BlnBusy = false;
                // A speed outside the list gives index -1 and a blank box. Setting the index
                // raises SelectedIndexChanged, which returns because the value already matches.
                CboSpeed.SelectedIndex = CboSpeed.Items.IndexOf(ShrSpeed.ToString());
            }
        }
        /// <summary>
        /// Sets the calibration part shown or hidden, as in calibration mode.
        /// </summary>
        public bool Calibration
        {
            // Parent null removes the group from the control without disposing it, so it can be
            // shown again.
            set { GrpCalibration.Parent = value ? this : null; }
        }
        #endregion

        #region 控件连接处理
        public void ConnectPort(short sPort)
        {
            BlnConnect = false;
            try
            {
                if (IMSPort.IsOpen)
                    IMSPort.Close();

                IMSPort.PortName = "COM" + sPort.ToString();
                IMSPort.BaudRate = 9600;
                IMSPort.DataBits = 8;
                IMSPort.StopBits = StopBits.One;
                IMSPort.Parity = Parity.None;
                IMSPort.Handshake = Handshake.None;
                IMSPort.ReceivedBytesThreshold = 1;
                IMSPort.Open();
                if (IMSPort.IsOpen)
                {
                    BlnBusy = true;
                    // The identification is "7IMS,type,year,number"; any other reply leaves the
                    // control disconnected.
                    string[] sTemp = ReadCommand("ID?").Split(',');
                    if (sTemp.Length == 4 && sTemp[0] == "7IMS")
                    {
                        StrMonochromatorType = sTemp[1];
                        StrMonochromatorYear = sTemp[2];
                        StrMonochromatorNo = sTemp[3];
                        // If any parameter query fails, the catch leaves the control disconnected;
                        // it is set connected only after all values are read.
                        ReadParameter();
                        BlnConnect = true;
                    }
                    BlnBusy = false;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                BlnConnect = false;
            }
            // Runs on every path, so a failed connect shows "----".
            ShowParameter();
        }
        #endregion

        #region 控件方法
        /// <summary>
        /// Moves to the wavelength and waits until the monochromator reports it is there. Returns 1,
        /// or -1 when not connected, busy, or the move fails.
        /// </summary>
        public short RunToWaveLen(double dWaveLen)
        {
            if (BlnConnect == false || BlnBusy)
                return -1;
            // Inverse of CurrentWaveLen: 500 nm with calibration value 0.5, MinStep 0.01 and zero
            // offset 1000 gives round(500.5/0.01)+1000 = 51050 steps.
            long LngTarget = Convert.ToInt64(Math.Round((dWaveLen + DblStartWaveLen) / DblMinStep)) + LngZeroOffset;
            short ShrResult = -1;
            BlnBusy = true;
            // Disabled so DoEvents during the move cannot start another run or a speed change.
            BtnRun.Enabled = false;
            CboSpeed.Enabled = false;
            try
            {
                if (ReadCommand("MOV " + LngTarget) == "OK")
                {
                    // 轮询位置，直到电机停止（最长60秒）
                    int start = Environment.TickCount;
                    while (Math.Abs(Environment.TickCount - start) < 60000)
                    {
                        // Spaces the polls and lets the window repaint between them.
                        Delay(10);
                        string[] sTemp = ReadCommand("POS?").Split(',');
                        // The reply is "position,state"; state "0" means stopped. Any other state
                        // or a malformed reply keeps polling.
                        if (sTemp.Length == 2)
                        {
                            LngPosition = Convert.ToInt64(sTemp[0]);
                            LblWaveLen.Text = CurrentWaveLen.ToString("0.00");
                            if (sTemp[1] == "0")
                            {
                                // Stopping anywhere but the target still ends the loop, with -1.
                                if (LngPosition == LngTarget)
                                    ShrResult = 1;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached on every path because the catch swallows errors, so the busy flag and
            // buttons are always restored.
            BlnBusy = false;
            BtnRun.Enabled = true;
            CboSpeed.Enabled = true;
            return ShrResult;
        }
        public short RunToZero()
        {
            return RunToWaveLen(0);
        }
        /// <summary>
        /// The zero order reads fWaveLen on the current scale: the calibration value grows by it.
        /// </summary>
        public short SetStartWaveLen(float fWaveLen)
        {
            // 四舍五入去掉float转double带来的尾数
            return WriteCalibration(LngZeroOffset, Math.Round(DblStartWaveLen + fWaveLen, 4));
        }
        /// <summary>
        /// Moves the zero offset by lSteps and takes the calibration value into it, which is then
        /// cleared.
        /// </summary>
        public short SetZeroOffset(long lSteps)
        {
            // The calibration value becomes steps: 0.5/0.01 = 50, so zero offset 1000 with lSteps
            // 20 becomes 1070 and the calibration value 0. Wavelength at any position then moves
            // by -lSteps*MinStep, here -0.2 nm.
            return WriteCalibration(LngZeroOffset + lSteps + Convert.ToInt64(Math.Round(DblStartWaveLen / DblMinStep)), 0);
        }
        public short SaveAllParameter(string sFileName)
        {
            if (BlnConnect == false || BlnBusy)
                return -1;
            try
            {
                BlnBusy = true;
                ReadParameter();
                BlnBusy = false;
                ShowParameter();
                // Key names must match those LoadAllParameter looks up.
                File.WriteAllLines(sFileName, new string[] { "[7IMS]", "Type=" + StrMonochromatorType, "Year=" + StrMonochromatorYear,
                    "No=" + StrMonochromatorNo, "ZeroOffset=" + LngZeroOffset, "StartWaveLen=" + DblStartWaveLen, "Speed=" + ShrSpeed });
                return 1;
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }
        public short LoadAllParameter(string sFileName)
        {
            if (BlnConnect == false || BlnBusy)
                return -1;
            try
            {
                Dictionary<string, string> DicValue = new Dictionary<string, string>();
                foreach (string StrLine in File.ReadAllLines(sFileName))
                {
                    // IndexOf > 0 skips the "[7IMS]" header and lines starting with '='; with
                    // duplicate keys the last one wins.
                    if (StrLine.IndexOf('=') > 0)
                        DicValue[StrLine.Substring(0, StrLine.IndexOf('=')).Trim()] = StrLine.Substring(StrLine.IndexOf('=') + 1).Trim();
                }
                // A missing key throws and returns -1. Type, Year and No are read but not written
                // back.
                return WriteParameter(DicValue["ZeroOffset"], DicValue["StartWaveLen"], DicValue["Speed"]);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Old layout: zero offset, calibration value and speed, one per line.
        /// </summary>
        public short SaveOldAllParameter(string sFileName)
        {
            if (BlnConnect == false || BlnBusy)
                return -1;
            try
            {
                BlnBusy = true;
                ReadParameter();
                BlnBusy = false;
                ShowParameter();
                // No keys; LoadOldAllParameter reads by line position, so this order must not
                // change.
                File.WriteAllLines(sFileName, new string[] { LngZeroOffset.ToString(), DblStartWaveLen.ToString(), ShrSpeed.ToString() });
                return 1;
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }
        public short LoadOldAllParameter(string sFileName)
        {
            if (BlnConnect == false || BlnBusy)
                return -1;
            try
            {
                string[] StrLines = File.ReadAllLines(sFileName);
                // A file with fewer than three lines throws and returns -1.
                return WriteParameter(StrLines[0].Trim(), StrLines[1].Trim(), StrLines[2].Trim());
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion

        #region 调用函数
        //读取单色仪参数及当前位置
        private void ReadParameter()
        {
            // Any unanswered query returns "" and the conversion throws; every caller catches
            // this.
            LngZeroOffset = Convert.ToInt64(ReadCommand("PAR? ZERO"));
            // Invariant culture so '.' is the decimal separator whatever the system locale.
            DblStartWaveLen = Convert.ToDouble(ReadCommand("PAR? START"), CultureInfo.InvariantCulture);
            DblMinStep = Convert.ToDouble(ReadCommand("PAR? STEP"), CultureInfo.InvariantCulture);
            ShrSpeed = Convert.ToInt16(ReadCommand("SPD?"));
            // Only the position part of "position,state" is kept.
            LngPosition = Convert.ToInt64(ReadCommand("POS?").Split(',')[0]);
        }
        //写入零点偏移量及校正值
        private short WriteCalibration(long lZeroOffset, double dStartWaveLen)
        {
            if (BlnConnect == false || BlnBusy)
                return -1;
            short ShrResult = -1;
            BlnBusy = true;
            // START is sent only if ZERO was answered "OK".
            if (ReadCommand("PAR ZERO " + lZeroOffset) == "OK" && ReadCommand("PAR START " + dStartWaveLen.ToString(CultureInfo.InvariantCulture)) == "OK")
                ShrResult = 1;
            try
            {
                // Reread so the fields match the device even after a failed write; a failed reread
                // counts as failure.
                ReadParameter();
            }
            catch (Exception)
            {
                ShrResult = -1;
            }
            BlnBusy = false;
            ShowParameter();
            return ShrResult;
        }
        //将备份的参数写入单色仪
        private short WriteParameter(string sZeroOffset, string sStartWaveLen, string sSpeed)
        {
            short ShrResult = WriteCalibration(Convert.ToInt64(sZeroOffset), Convert.ToDouble(sStartWaveLen));
            CurrentSpeed = Convert.ToInt16(sSpeed);
            if (CurrentSpeed != Convert.ToInt16(sSpeed))
                ShrResult = -1;
            return ShrResult;
        }
        //显示当前波长、速度及校正值
        private void ShowParameter()
        {
            LblWaveLen.Text = BlnConnect ? CurrentWaveLen.ToString("0.00") : "----";
            CboSpeed.SelectedIndex = CboSpeed.Items.IndexOf(ShrSpeed.ToString());
            TxtZeroOffset.Text = LngZeroOffset.ToString();
            TxtStartWaveLen.Text = DblStartWaveLen.ToString();
        }
        //发送指令并等待以'\r'结尾的回复，返回去掉结尾的回复；无回复时返回空字符串
        private string ReadCommand(string StrCommand)
        {
            // Cleared before sending so leftover data is not taken as this reply.
            StrReceiver = "";
            SendCommand(StrCommand + "\r");
            Delay(1000);
            if (StrReceiver.EndsWith("\r"))
                return StrReceiver.Substring(0, StrReceiver.Length - 1);
            return "";
        }
        //发送指令
        private void SendCommand(string CommandString)
        {
            if (IMSPort.IsOpen)
            {
                IMSPort.Write(CommandString);
            }
        }
        //延时函数，收到以'\r'结尾的回复时提前返回
        private void Delay(long milliSecond = 500)
        {
            int start = Environment.TickCount;
            // Cleared here so a flag from an earlier reply does not end this wait at once.
            BlnReadCom = false;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)
            {
                if (BlnReadCom)
                {
                    BlnReadCom = false;
                    break;
                }
                Application.DoEvents();
            }
        }
        //收到单色仪返回的数据事件（串口线程）
        private void IMSPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string sReceived = IMSPort.ReadExisting();
                if (sReceived != "")
                    StrReceiver += sReceived;
                // A reply may come in pieces; only a trailing '\r' marks it complete.
                if (StrReceiver.EndsWith("\r"))
                    BlnReadCom = true;
            }
            catch (Exception)
            {
                // A read error also ends the wait instead of running to the timeout.
                BlnReadCom = true;
            }
        }
        //更改语言
        private void ChangeLanguage()
        {
            if (ShrLanguage == 0)
            {
                LblTargetWaveLen.Text = "目标波长(nm)";
                BtnRun.Text = "运    行";
                LblSpeed.Text = "速        度";
                GrpCalibration.Text = "校正参数";
                LblZeroOffset.Text = "零点偏移量(步)";
                LblStartWaveLen.Text = "校正值(nm)";
            }
            else
            {
                LblTargetWaveLen.Text = "Target(nm)";
                BtnRun.Text = "Run";
                LblSpeed.Text = "Speed";
                GrpCalibration.Text = "Calibration";
                LblZeroOffset.Text = "Zero offset(step)";
                LblStartWaveLen.Text = "Calibration value(nm)";
            }
        }
        #endregion

        #region 使用控件可见对象后的响应事件处理
        private void BtnRun_Click(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric text throws in Convert and shows the invalid wavelength message.
                if (RunToWaveLen(Convert.ToDouble(TxtWaveLen.Text)) == -1)
                {
                    if (ShrLanguage == 0)
                        MessageBox.Show("单色仪运行失败！", "提示", MessageBoxButtons.OK);
                    else
                        MessageBox.Show("The monochromator failed to run!", "Prompt", MessageBoxButtons.OK);
                }
                // Raised after a failed run too, since the position may still have changed.
                if (WaveLenChanged != null)
                    WaveLenChanged(this, EventArgs.Empty);
            }
            catch (Exception)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("请输入正确的波长！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("Please enter a valid wavelength!", "Prompt", MessageBoxButtons.OK);
            }
        }
        private void CboSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means the box was cleared; the equality test stops the setter's own index
            // change from sending again.
            if (CboSpeed.SelectedIndex != -1 && Convert.ToInt16(CboSpeed.Text) != ShrSpeed)
                CurrentSpeed = Convert.ToInt16(CboSpeed.Text);
        }
        #endregion
    }
}
