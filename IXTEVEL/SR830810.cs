using System;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

namespace SR830810s
{
    /// <summary>
    /// SR830/SR810锁相放大器控件：RS-232串口通讯，显示X、Y、R、θ及输入配置
    /// </summary>
    public partial class SR830810 : UserControl
    {
        #region 内部变量

        private bool BlnConnect = false;            //是否连接上了SR830或SR810
        private SerialPort SRPort;                  //声明一个串口
        private string StrReceiver = "";            //接收到字符串
        private bool BlnBusy = false;               //通讯忙标志，定时刷新遇忙跳过
        private bool BlnReadCom = false;            //该标志表示已经读到了串口数据的结尾
        private bool BlnShowInput = false;          //显示仪器的输入配置时不回发ISRC指令
        private bool BlnRealTimeRefresh = false;
        private short ShrLanguage = 0;              //界面显示的语言 0----中文  1----英文
        private string StrSRType = "";              //"830"或"810"
        #endregion

        #region 控件初始化
        public SR830810()
        {
            InitializeComponent();
            SRPort = new SerialPort();
            SRPort.DataReceived += new SerialDataReceivedEventHandler(SRPort_DataReceived);
        }
        #endregion

        #region 控件属性
        public bool ConnectStatus
        {
            [BrowsableAttribute(true)]
            get { return BlnConnect; }
        }
        /// <summary>
        /// 由识别字符串得到的型号："830"或"810"；连接失败时保留上次的型号
        /// </summary>
        public string SRType
        {
            [BrowsableAttribute(true)]
            get { return StrSRType; }
        }
        public short Language
        {
            [BrowsableAttribute(true)]
            get { return ShrLanguage; }
            // 0 gives Chinese text, and any other value gives English.
            set { ShrLanguage = value; ChangeLanguage(); }
        }
        /// <summary>
        /// 为true时定时器周期刷新显示的读数；扫描时应关闭，只让扫描与仪器通讯
        /// </summary>
        public bool RealTimeRefresh
        {
            [BrowsableAttribute(true)]
            get { return BlnRealTimeRefresh; }
            set { BlnRealTimeRefresh = value; timer1.Enabled = value; }
        }
        #endregion

        #region 控件连接处理
        public void ConnectPort(short sPort)
        {
            try
            {
                BlnConnect = false;
                if (SRPort.IsOpen)
                    SRPort.Close();

                // 9600 baud, 8 data bits, no parity, one stop bit, as set on the lock-in's rear
                // panel RS-232 menu.
                SRPort.PortName = "COM" + sPort.ToString();
                SRPort.BaudRate = 9600;
                SRPort.DataBits = 8;
                SRPort.StopBits = StopBits.One;
                SRPort.Parity = Parity.None;
                SRPort.Handshake = Handshake.None;
                SRPort.ReceivedBytesThreshold = 1;
                SRPort.Open();

                StrReceiver = "";
                BlnBusy = true;
                // OUTX 0 directs the replies to RS-232; it has no reply of its own.
                SendCommand("OUTX 0\r");
                Delay(100);
                StrReceiver = "";
                SendCommand("*IDN?\r");
                Delay(5000);
                BlnBusy = false;
                // The reply reads "Stanford_Research_Systems,SR830,s/n48213,ver1.07".
                string[] sTemp = StrReceiver.Split(',');
                if (sTemp.Length == 4 && sTemp[0].Contains("Stanford_Research_Systems") && (sTemp[1].Contains("SR830") || sTemp[1].Contains("SR810")))
                {
                    StrSRType = sTemp[1].Contains("SR830") ? "830" : "810";
                    BlnConnect = true;
                    RefreshValue();
                    // 连接后默认实时刷新，FrmMain连接后关闭
                    RealTimeRefresh = true;
                }
                else
                {
                    // Another device or none answered: the port is let go.
                    SRPort.Close();
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                BlnConnect = false;
            }
        }
        #endregion

        #region 控件方法
        /// <summary>
        /// 读一个输出量：1 X，2 Y，3 R，4 θ（度）；电压输入为V，电流输入为A
        /// </summary>
        public short ReadOneValue(short iIndex, ref double dValue)
        {
            if (BlnConnect == false)
                return -1;
            try
            {
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("OUTP? " + iIndex + "\r");
                Delay(1000);
                BlnBusy = false;
                dValue = Convert.ToDouble(StrReceiver.Substring(0, StrReceiver.Length - 1), CultureInfo.InvariantCulture);
                return 1;
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }
        /// <summary>
        /// 读输入配置：0 A，1 A-B（电压）；2 I(1MΩ)，3 I(100MΩ)（电流）
        /// </summary>
        public short GetInputType(ref short iType)
        {
            if (BlnConnect == false)
                return -1;
            try
            {
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("ISRC?\r");
                Delay(1000);
                BlnBusy = false;
                iType = Convert.ToInt16(StrReceiver.Substring(0, StrReceiver.Length - 1));
                return 1;
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }
        #endregion

        #region 调用函数
        //发送指令
        private void SendCommand(string CommandString)
        {
            // Cleared before writing, as the reply may arrive before Delay starts to wait.
            BlnReadCom = false;
            if (SRPort.IsOpen)
            {
                SRPort.Write(CommandString);
            }
        }
        //延时函数：收到以'\r'结尾的回复时提前返回
        private void Delay(long milliSecond = 500)
        {
            int start = Environment.TickCount;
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
        //收到SR830/SR810返回的数据事件（串口线程）
        private void SRPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string sReceived = SRPort.ReadExisting();
                if (sReceived != "")
                    StrReceiver += sReceived;
                if (StrReceiver.EndsWith("\r"))
                    BlnReadCom = true;
            }
            catch (Exception)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("本次接收数据出错！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("Error receiving data this time!", "Prompt", MessageBoxButtons.OK);
                BlnReadCom = true;
            }
        }
        //刷新显示的读数及输入配置
        private void RefreshValue()
        {
            double[] DblValue = new double[4];
            short ShrType = 0;
            for (short i = 1; i <= 4; i++)
            {
                if (ReadOneValue(i, ref DblValue[i - 1]) != 1)
                    return;
            }
            if (GetInputType(ref ShrType) != 1)
                return;
            string StrUnit = ShrType <= 1 ? " V" : " A";
            LblX.Text = DblValue[0].ToString("0.0000E+00") + StrUnit;
            LblY.Text = DblValue[1].ToString("0.0000E+00") + StrUnit;
            LblR.Text = DblValue[2].ToString("0.0000E+00") + StrUnit;
            LblTheta.Text = DblValue[3].ToString("0.00") + " °";
            BlnShowInput = true;
            CboInputType.SelectedIndex = ShrType;
            BlnShowInput = false;
        }
        //更改语言
        private void ChangeLanguage()
        {
            if (ShrLanguage == 0)
            {
                groupBox1.Text = "测量值";
                groupBox2.Text = "输入配置";
            }
            else
            {
                groupBox1.Text = "Readings";
                groupBox2.Text = "Input configuration";
            }
        }
        #endregion

        #region 使用控件可见对象后的响应事件处理
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Skipped while a command is waiting in Delay, whose DoEvents lets this tick run.
            if (BlnConnect && !BlnBusy)
                RefreshValue();
        }
        private void CboInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BlnShowInput || !BlnConnect || CboInputType.SelectedIndex < 0)
                return;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand("ISRC " + CboInputType.SelectedIndex + "\r");
            Delay(100);
            BlnBusy = false;
            RefreshValue();
        }
        #endregion
    }
}
