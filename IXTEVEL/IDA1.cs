/*
 * Drives a 7IDA1 two-channel counter over a serial port and shows its readings and signal-output
 * setting. ConnectPort opens the port, accepts the device only if "*IDN?" answers "7IDA1", then
 * reads back the output mode. Each exchange follows the same order: clear StrReceiver, set
 * BlnBusy, send, wait in Delay, clear BlnBusy, then parse LongData. StrReceiver is shared between
 * the serial thread, which appends to it, and the UI thread, which polls and parses it. Sampling
 * and writes to SignalOutput reach the device only after a successful ConnectPort.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace IDA1U
{
    /// <summary>
    /// 7IDA1双通道数据采集器控件。串口指令以'\r'结尾：
    /// "*IDN?" 返回 "7IDA1"；"MODE n" 设置信号输出（0通道A，1通道B，2、3双通道）；
    /// "MODE?" 返回信号输出；"READ?" 返回两通道计数 "A,B"。
    /// </summary>
    public partial class IDA1 : UserControl
    {
        #region 内部变量

        /// <summary>
        /// Becomes true only after the identity reply matches; Sampling and the SignalOutput setter
        /// check it before sending anything.
        /// </summary>
        private bool BlnConnect = false;            //自定义控件是否连接上了7IDA1
        private SerialPort IDA1Port;                //声明一个串口
        /// <summary>
        /// Cleared before every command, so the reply parsed afterwards holds only bytes that
        /// arrived after that send.
        /// </summary>
        private string StrReceiver = "";            //接收到字符串
        /// <summary>
        /// Set for the length of each send-and-wait, so a second Sampling started by DoEvents
        /// inside Delay returns -1 instead of sending over a pending reply.
        /// </summary>
        private bool BlnBusy = false;               //通讯中的忙标志
        private short ShrLanguage = 0;              //界面显示的语言 0----中文  1----英文
        private short ShrSignalOutput = 0;          //信号输出 0----通道A  1----通道B  2、3----双通道
        #endregion

        #region 控件初始化
        public IDA1()
        {
            InitializeComponent();
            IDA1Port = new SerialPort();             //初始化SerialPort对象
            // 只挂接一次，重新连接时不会重复接收
            IDA1Port.DataReceived += new SerialDataReceivedEventHandler(IDA1Port_DataReceived);
        }
        #endregion

        #region 控件方法及属性
        public bool ConnectStatus
        {
            [BrowsableAttribute(true)]
            get { return BlnConnect; }
        }
        public short Language
        {
            [BrowsableAttribute(true)]
            get { return ShrLanguage; }
            // 0为中文，其它为英文
            set { ShrLanguage = value; ChangeLanguage(); }
        }
        /// <summary>
        /// 信号输出：0通道A，1通道B，2、3双通道。连接时发送给7IDA1并以其回读值为准。
        /// </summary>
        public short SignalOutput
        {
            [BrowsableAttribute(true)]
            get { return ShrSignalOutput; }
            set
            {
                // Stored first, so the requested value is still kept and shown while disconnected
                // or when the device does not answer.
                ShrSignalOutput = value;
                if (BlnConnect)
                {
                    try
                    {
                        SendCommand("MODE " + value + "\r");
                        // With no reply, LongData is empty, Convert.ToInt16 throws, and
                        // ShrSignalOutput keeps the requested value.
                        ShrSignalOutput = GetSignalOutput();
                    }
                    catch (Exception)
                    {
                        BlnBusy = false;
                    }
                }
                // Checking a radio button raises OptSignalOutput_CheckedChanged, but that handler
                // returns because the button's Tag already matches ShrSignalOutput, so the setter
                // does not run again. For value 3, the both-channels button (Tag 2) is skipped by
                // the 2-versus-3 rule.
                ShowSignalOutput();
            }
        }
        #endregion

        #region 控件连接断开处理
        public void ConnectPort(short sPort)
        {
            try
            {
                // Cleared before anything else, so any failure below leaves the control
                // disconnected.
                BlnConnect = false;
                if (IDA1Port.IsOpen)
                    IDA1Port.Close();

                // For example, sPort 3 gives "COM3".
                IDA1Port.PortName = "COM" + sPort.ToString();
                IDA1Port.BaudRate = 9600;
                IDA1Port.DataBits = 8;
                IDA1Port.StopBits = StopBits.One;
                IDA1Port.Parity = Parity.None;
                IDA1Port.Handshake = Handshake.None;
                // A threshold of 1 raises DataReceived as soon as any byte arrives, which lets
                // Delay see the closing '\r' early.
                IDA1Port.ReceivedBytesThreshold = 1;	//引发接收中断前读入的字符数
                IDA1Port.Open();
                if (IDA1Port.IsOpen)
                {
                    StrReceiver = "";
                    BlnBusy = true;
                    SendCommand("*IDN?\r");
                    // 最多等待5秒识别应答
                    Delay(5000);
                    BlnBusy = false;
                    // 应答须为7IDA1，否则保持未连接并关闭串口
                    if (LongData == "7IDA1")
                    {
                        BlnConnect = true;
                        // If MODE? does not answer, the exception goes to the catch block, which
                        // resets BlnConnect to false.
                        ShrSignalOutput = GetSignalOutput();
                        ShowSignalOutput();
                    }
                    else
                    {
                        IDA1Port.Close();
                    }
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
        /// 读取一次两通道计数，成功返回1；未连接或无应答返回-1。
        /// </summary>
        public short Sampling(ref long lChlA, ref long lChlB)
        {
            // 通讯中（如Delay里DoEvents触发的再次读取）不再发送
            if (BlnConnect == false || BlnBusy)
                return -1;
            try
            {
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("READ?\r");
                Delay(2000);
                BlnBusy = false;
                // For the reply "120,35\r", LongData is "120,35", which gives 120 and 35. An empty
                // reply splits into one element, so the method returns -1.
                string[] sTemp = LongData.Split(',');
                if (sTemp.Length != 2)
                    return -1;
                // Non-numeric parts throw, and the catch block returns -1.
                lChlA = Convert.ToInt64(sTemp[0]);
                lChlB = Convert.ToInt64(sTemp[1]);
                LblChlAValue.Text = lChlA.ToString();
                LblChlBValue.Text = lChlB.ToString();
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
        /// <summary>
        /// 应答去掉结尾的'\r'，无应答时为空字符串
        /// </summary>
        private string LongData
        {
            get
            {
                // Works on a local copy so the length check and Substring use the same string
                // while the serial thread keeps appending.
                string sTemp = StrReceiver;
                if (ReplyEnded(sTemp))
                    return sTemp.Substring(0, sTemp.Length - 1);
                return "";
            }
        }
        //应答是否以'\r'结尾
        private bool ReplyEnded(string sReply)
        {
            // An empty string counts as not ended.
            return sReply.Length > 0 && sReply[sReply.Length - 1] == '\r';
        }
        //读取信号输出，无应答时抛出异常
        private short GetSignalOutput()
        {
            StrReceiver = "";
            BlnBusy = true;
            SendCommand("MODE?\r");
            Delay(2000);
            BlnBusy = false;
            // For example, "2\r" gives 2.
            return Convert.ToInt16(LongData);
        }
        //按信号输出选中单选按钮
        private void ShowSignalOutput()
        {
            // Any value other than 0 or 1 selects the both-channels button.
            if (ShrSignalOutput == 0)
                OptChannelA.Checked = true;
            else if (ShrSignalOutput == 1)
                OptChannelB.Checked = true;
            else
                OptBothChannels.Checked = true;
        }
        //发送指令
        private void SendCommand(string CommandString)
        {
            // When the port is closed nothing is written, so the following Delay runs until it
            // times out.
            if (IDA1Port.IsOpen)
            {
                IDA1Port.Write(CommandString);
            }
        }
        //延时函数
        private void Delay(long milliSecond = 500)
        {
            // 收到以'\r'结尾的应答即提前返回。StrReceiver在发送前已清空，
            // 所以发送与等待之间到达的应答也不会漏掉。
            int start = Environment.TickCount;
            // Measures elapsed time from TickCount. Application.DoEvents keeps the UI responsive
            // but can run other handlers during the wait, which is why BlnBusy and the disabled
            // Read button exist.
            while (Math.Abs(Environment.TickCount - start) < milliSecond)
            {
                if (ReplyEnded(StrReceiver))
                    break;
                Application.DoEvents();
            }
        }
        //收到7IDA1返回的数据事件（串口线程）
        private void IDA1Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Runs on the serial thread, appending whatever bytes are buffered; read errors
                // are ignored.
                StrReceiver += IDA1Port.ReadExisting();
            }
            catch (Exception)
            {
            }
        }
        //更改语言
        private void ChangeLanguage()
        {
            // Any nonzero value selects English.
            if (ShrLanguage == 0)
            {
                GrpSignalOutput.Text = "信号输出";
                OptChannelA.Text = "通道A";
                OptChannelB.Text = "通道B";
                OptBothChannels.Text = "双通道";
                LblChlA.Text = "通道A";
                LblChlB.Text = "通道B";
                BtnRead.Text = "读    取";
            }
            else
            {
                GrpSignalOutput.Text = "Signal output";
                OptChannelA.Text = "Channel A";
                OptChannelB.Text = "Channel B";
                OptBothChannels.Text = "Both channels";
                LblChlA.Text = "Channel A";
                LblChlB.Text = "Channel B";
                BtnRead.Text = "Read";
            }
        }
        #endregion

        #region 使用控件可见对象后的响应事件处理
        /// <summary>
        /// 单选按钮的Tag为其信号输出值；选中双通道时已是2或3则不变。
        /// </summary>
        private void OptSignalOutput_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton OptTemp = (RadioButton)sender;
            if (!OptTemp.Checked)
                return;
            // The designer sets the Tags to "0", "1" and "2".
            short ShrTemp = Convert.ToInt16(OptTemp.Tag);
            // Returns early when the value has not changed, which stops the setter from sending
            // MODE again after ShowSignalOutput.
            if (ShrTemp == ShrSignalOutput || (ShrTemp == 2 && ShrSignalOutput == 3))
                return;
            SignalOutput = ShrTemp;
        }
        private void BtnRead_Click(object sender, EventArgs e)
        {
            long LngChlA = 0;
            long LngChlB = 0;
            // 读取期间禁用，防止Delay中的DoEvents再次触发
            BtnRead.Enabled = false;
            // Sampling also updates the two value labels when it succeeds.
            if (Sampling(ref LngChlA, ref LngChlB) == -1)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("7IDA1未连接或无应答！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("7IDA1 is not connected or does not answer!", "Prompt", MessageBoxButtons.OK);
            }
            BtnRead.Enabled = true;
        }
        #endregion
    }
}
