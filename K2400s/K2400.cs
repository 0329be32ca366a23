/*
 * A WinForms user control that drives a model 2400 or 2420 source meter over a serial port with
 * SCPI text commands, and mirrors its source function, terminal and sense settings in radio
 * buttons and text boxes. Each public method clears StrReceiver, writes commands through
 * SendCommand, then calls Delay, which pumps the message loop until K2400Port_DataReceived sees a
 * reply ending in '\r' or the time runs out. Methods return 1 on success and -1 when not connected
 * or a query gets no reply. ConnectPort must succeed first, because every method checks
 * BlnConnect. The UI event handlers call the same public methods, so clicking a control sends
 * commands at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

namespace K2400s
{
    public partial class K2400 : UserControl
    {
        #region 内部变量

        /// <summary>
        /// Set true only by ConnectPort after the identity reply matches. Every public method tests
        /// it first and returns -1 when false, and ClosePort clears it.
        /// </summary>
        private bool BlnConnect = false;            //自定义控件是否连接上了Keithley2400
        /// <summary>
        /// Each panel has its own port, created in its constructor.
        /// </summary>
        private SerialPort K2400Port;         //声明一个串口    
        /// <summary>
        /// Reply buffer appended to by the DataReceived handler. Callers empty it before each
        /// command so one reply is not joined to the previous one, and most readers drop its last
        /// character, the '\r' terminator.
        /// </summary>
        private string StrReceiver = "";             //接收到字符串
        /// <summary>
        /// Raised around each send-and-wait so BusyStatus can report it. StartReadAndNoWait lowers
        /// it straight after sending, before any reply.
        /// </summary>
        private bool BlnBusy = false;               //遇到发送指令不返回数据的情况，为了控件其它函数的正常使用，设定忙标志及忙控制函数
        /// <summary>
        /// Set by the DataReceived handler when the buffer ends in '\r'. Delay resets it to false
        /// on entry and again when it consumes it, and ReadCommFini exposes it for reading and
        /// writing.
        /// </summary>
        private bool BlnReadCom = false;            //该标志表示已经读到了串口数据的结尾
        /// <summary>
        /// Delay resets this on entry, so only a set made during the wait ends that wait early. The
        /// finalizer sets it.
        /// </summary>
        private bool BlnStopCommand = false;        //调用ReadValue时，判断BlnReadCom为true表示数据已经读到；若BlnStopCommand为true表示退出读取
        /// <summary>
        /// COM port number, stored only after a successful identification.
        /// </summary>
        private short ShrPort;
        /// <summary>
        /// Read by ChangeLanguage, RefreshOutputAndLimit and every message box, where any nonzero
        /// value selects English.
        /// </summary>
        private short ShrLanguage = 0;       //界面显示的语言 0----中文  1----英文
        /// <summary>
        /// "2400" or "2420", taken from the identity reply and used only in message texts. It can
        /// be overridden through KeithleyType.
        /// </summary>
        private string StrKeithleyType;
        /// <summary>
        /// Third comma field of the identity reply.
        /// </summary>
        private string StrSerialNumber;
        /// <summary>
        /// The last state passed to OutputControl, not read back from the instrument.
        /// RadSource_CheckedChanged uses it to switch the output back on after a source change.
        /// </summary>
        private bool BlnOutputStatus = false;
        #endregion

        #region 控件初始化
        /// <summary>
        /// The port object is created here with default settings. ConnectPort sets its name and
        /// line settings before opening it.
        /// </summary>
        public K2400()
        {
            InitializeComponent();
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it.
            CheckForIllegalCrossThreadCalls = false;
            K2400Port = new SerialPort();             //初始化SerialPort对象            
        }
        /// <summary>
        /// Sets the stop flag so a Delay loop still spinning exits, then closes the port if it is
        /// open.
        /// </summary>
        ~K2400()
        {
            BlnStopCommand = true;
            ClosePort();
        }
        #endregion

        #region 控件方法及属性
        /// <summary>
        /// COM number of the last successful connection. There is no setter, so only ConnectPort
        /// changes it.
        /// </summary>
        public short Port
        {
            [BrowsableAttribute(true)]
            get { return ShrPort; }
        }
        public bool ConnectStatus
        {
            [BrowsableAttribute(true)]
            get { return BlnConnect; }
        }
        /// <summary>
        /// The getter reports groupBox3's font family. The setter gives each direct child control a
        /// new font with that family and the child's own size and style.
        /// </summary>
        public string FontName
        {
            [BrowsableAttribute(true)]
            get { return groupBox3.Font.Name; }
            set
            {
                foreach (Control ctrl in this.Controls)
                {
                    // Skips a child whose name equals the control's own name. None of the
                    // designer's children has that name, so every direct child is changed.
                    if (ctrl.Name != "K2400")
                        ctrl.Font = new Font(value, ctrl.Font.Size, ctrl.Font.Style);
                }
            }
        }
        public bool BusyStatus
        {
            [BrowsableAttribute(true)]
            get { return BlnBusy; }
        }
        /// <summary>
        /// Setting this relabels every caption at once through ChangeLanguage.
        /// </summary>
        public short Language
        {
            [BrowsableAttribute(true)]
            get { return ShrLanguage; }
            set { ShrLanguage = value; ChangeLanguage(); }
        }
        /// <summary>
        /// The raw reply without its last character, the '\r' terminator, or "" when nothing has
        /// arrived. A caller can send READ? with StartReadAndNoWait, poll ReadCommFini until the
        /// terminator is seen, then take the reply here.
        /// </summary>
        public string LongData
        {
            get
            {
                if (StrReceiver != "")
                    return StrReceiver.Substring(0, StrReceiver.Length - 1);
                return "";
            }
        }
        /// <summary>
        /// The setter lets a caller clear the flag before polling for the end of a reply.
        /// </summary>
        public bool ReadCommFini
        {
            get { return BlnReadCom; }
            set { BlnReadCom = value; }
        }

        /// <summary>
        /// A value set here replaces the detected type, which changes only the wording of messages.
        /// </summary>
        public string KeithleyType
        {
            [BrowsableAttribute(true)]
            get { return StrKeithleyType; }
            set { StrKeithleyType = value; }
        }
        public string SerialNumber
        {
            [BrowsableAttribute(true)]
            get { return StrSerialNumber; }
        }
        #endregion

        #region 控件连接断开处理
        /// <summary>
        /// Opens COM{sPort} at 9600 baud, 8 data bits, no parity, one stop bit, then sends *IDN?
        /// and waits up to 5 s. A reply such as "KEITHLEY,MODEL 2420,SN,REV\r" splits into four
        /// fields and gives type "2420" and serial "SN". It then reads the source function, sense
        /// mode and terminals into the radio buttons and fills the text boxes.
        /// </summary>
        public void ConnectPort(short sPort)
        {
            // Reused as the output of three successive queries.
            string StrLongRecieve = "";     //长响应状态时的中间变量
            try
            {
                // SerialPort does not allow PortName to change while the port is open, so the port
                // is closed before it is reconfigured.
                if (K2400Port.IsOpen)
                    K2400Port.Close();

                K2400Port.PortName = "COM" + sPort.ToString();
                K2400Port.BaudRate = 9600;
                K2400Port.DataBits = 8;
                K2400Port.StopBits = StopBits.One;
                K2400Port.Parity = Parity.None;
                K2400Port.ReadBufferSize = 2048;
                K2400Port.WriteBufferSize = 1024;
                K2400Port.DtrEnable = true;
                K2400Port.Handshake = Handshake.None;
                // With a threshold of 1, DataReceived fires as soon as any byte arrives. The
                // handler therefore sees partial chunks and checks for the terminator after each
                // one.
                K2400Port.ReceivedBytesThreshold = 1;	//引发接收中断前读入的字符数
                K2400Port.DataReceived += new SerialDataReceivedEventHandler(K2400Port_DataReceived);
                // Open throws if the port does not exist or is in use. The catch below then leaves
                // the control marked not connected.
                K2400Port.Open();
                if (K2400Port.IsOpen)
                {
                    StrReceiver = "";
                    BlnBusy = true;
                    SendCommand("*IDN?\r");
                    // The wait ends as soon as the reply ends in '\r', so 5 s is only the upper
                    // bound.
                    Delay(5000);
                    BlnBusy = false;
                    string[] sTemp = StrReceiver.Split(',');
                    // Only a reply of exactly four comma fields with a matching maker and model
                    // marks the control as connected.
                    if (sTemp.Length == 4)
                    {
                        if ((sTemp[0].Contains("KEITHLEY")) && ((sTemp[1].Contains("MODEL 2400")) || (sTemp[1].Contains("MODEL 2420"))))
                        {
                            if (sTemp[1].Contains("MODEL 2400"))
                                StrKeithleyType = "2400";
                            else if (sTemp[1].Contains("MODEL 2420"))
                                StrKeithleyType = "2420";
                            // Must be set before the Get calls below, since each returns -1 while
                            // BlnConnect is false.
                            BlnConnect = true;
                            ShrPort = sPort;
                            StrSerialNumber = sTemp[2];
                            GetSignalSource(ref StrLongRecieve);
                            // Checking a radio button raises its CheckedChanged handler, which
                            // sends the matching set command back to the instrument. If the query
                            // fails, StrLongRecieve stays "" and the current source is chosen.
                            if (StrLongRecieve == "VOLT")
                                RadVoltageSource.Checked = true;
                            else
                                RadCurrentSource.Checked = true;
                            GetResistanceMode(ref StrLongRecieve);
                            // The code treats "0" as 2-wire. If this query fails, StrLongRecieve
                            // still holds the previous query's text, so the 4-wire branch is
                            // taken.
                            if (StrLongRecieve == "0")
                                Rad2wire.Checked = true;
                            else
                                Rad4wire.Checked = true;
                            GetTerminalMode(ref StrLongRecieve);
                            // "FRON" is the short reply form for front terminals; any other reply
                            // selects rear.
                            if (StrLongRecieve == "FRON")
                                RadFront.Checked = true;
                            else
                                RadRear.Checked = true;
                            // Reads the source level and compliance limit into the two text boxes.
                            RefreshOutputAndLimit();
                        }
                    }
                    else
                    {
                        BlnBusy = false;
                        BlnConnect = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, for example a port that cannot be opened, ends here with the
                // control marked not connected and no message shown.
                BlnBusy = false;
                BlnConnect = false;
            }
        }
        /// <summary>
        /// BlnConnect is cleared only when the port was open.
        /// </summary>
        public void ClosePort()
        {
            if (K2400Port.IsOpen)
            {
                K2400Port.Close();
                BlnConnect = false;
            }
        }
        #endregion

        #region 控件方法
        /// <summary>
        /// *RST gets no reply, so Delay runs its full 100 ms. The radio buttons and text boxes are
        /// not refreshed afterwards.
        /// </summary>
        public short ReSet()
        {
            if (BlnConnect == false)
                return -1;

            StrReceiver = "";
            BlnBusy = true;
            SendCommand("*RST\r");
            Delay(100);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// iIndex 0 selects a voltage source that measures current, and any other value a current
        /// source that measures voltage. It then queries the function back and checks the matching
        /// radio button. Checking a radio button that is already checked raises no event, but
        /// checking the other one runs RadSource_CheckedChanged and another SetSignalSource.
        /// </summary>
        public short SetSignalSource(short iIndex)
        {
            string StrLongRecieve = "";
            if (BlnConnect == false)
                return -1;
            if (iIndex == 0)
            {
                StrReceiver = "";
                BlnBusy = true;
                // Set commands get no reply, so each 100 ms Delay simply spaces the writes apart.
                SendCommand(":Sour:Func VOLT\r");
                Delay(100);
                // The sense function name is sent in single quotes, for example ":Sens:Func
                // 'CURR'".
                SendCommand(":Sens:Func" + " " + "'" + "CURR" + "'" + "\r");
                Delay(100);
                BlnBusy = false;
            }
            else
            {
                StrReceiver = "";
                BlnBusy = true;
                SendCommand(":Sour:Func CURR\r");
                Delay(100);
                SendCommand(":Sens:Func" + " " + "'" + "VOLT" + "'" + "\r");
                Delay(100);
                BlnBusy = false;
            }
            GetSignalSource(ref StrLongRecieve);
            if (StrLongRecieve == "VOLT")
                RadVoltageSource.Checked = true;
            else
                RadCurrentSource.Checked = true;
            return 1;
        }
        /// <summary>
        /// On success sSource holds the reply without its terminator, such as "VOLT" or "CURR". On
        /// failure sSource is left unchanged.
        /// </summary>
        public short GetSignalSource(ref string sSource)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":SOUR:FUNC?" + "\r");
            Delay(1000);
            BlnBusy = false;
            // If nothing arrives within the wait, StrReceiver is empty and -1 is returned. The
            // same holds for every query below that trims the trailing '\r'.
            if (StrReceiver == "")
                return -1;
            sSource = StrReceiver.Substring(0, StrReceiver.Length - 1);
            return 1;
        }
        /// <summary>
        /// Sends the source function first and then selects resistance as the sense function, with
        /// 100 ms between writes.
        /// </summary>
        public short SetResistance()
        {
            //电源输出模式为电压输出，为确保测试电阻挡进入，所以令Sour:Func VOLT
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":Sour:Func VOLT\r");
            Delay(100);
            SendCommand(":Sens:Func" + " " + "'" + "RESistance" + "'" + "\r");
            Delay(100);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Reads the current compliance limit. The invariant culture parses the '.' decimal point
        /// and exponent form whatever the Windows locale is, so "1.05E-04\r" gives 0.000105.
        /// </summary>
        public short GetLimitCurrent(ref double dCurrent)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":Sens:Curr:Prot?\r");
            Delay(1000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            dCurrent = Convert.ToDouble(StrReceiver.Substring(0, StrReceiver.Length - 1), CultureInfo.InvariantCulture);
            return 1;
        }
        /// <summary>
        /// The invariant culture keeps '.' as the decimal point, so 0.01 is sent as
        /// ":Sens:Curr:Prot 0.01" even on a comma-decimal locale.
        /// </summary>
        public short SetLimitCurrent(double dCurrent)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":Sens:Curr:Prot" + " " + dCurrent.ToString(CultureInfo.InvariantCulture) + "\r");
            Delay(100);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Same pattern as GetLimitCurrent, for the voltage compliance limit.
        /// </summary>
        public short GetLimitVoltage(ref double dVoltage)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":Sens:Volt:Prot?\r");
            Delay(1000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            dVoltage = Convert.ToDouble(StrReceiver.Substring(0, StrReceiver.Length - 1), CultureInfo.InvariantCulture);
            return 1;
        }
        /// <summary>
        /// Reads the voltage source level, parsed with the invariant culture like the other numeric
        /// queries.
        /// </summary>
        public short GetVoltageSourceValue(ref double dVoltage)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":Sour:VOLT?\r");
            Delay(1000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            dVoltage = Convert.ToDouble(StrReceiver.Substring(0, StrReceiver.Length - 1), CultureInfo.InvariantCulture);
            return 1;
        }
        /// <summary>
        /// Reads the current source level, parsed with the invariant culture like the other numeric
        /// queries.
        /// </summary>
        public short GetCurrentSourceValue(ref double dCurrent)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":Sour:CURR?\r");
            Delay(1000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            dCurrent = Convert.ToDouble(StrReceiver.Substring(0, StrReceiver.Length - 1), CultureInfo.InvariantCulture);
            return 1;
        }
        /// <summary>
        /// The reply text, without its terminator, is compared with "FRON" by ConnectPort.
        /// </summary>
        public short GetTerminalMode(ref string sSource)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":route:terminals?" + "\r");
            Delay(1000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            sSource = StrReceiver.Substring(0, StrReceiver.Length - 1);
            return 1;
        }
        /// <summary>
        /// The terminal switch gets no reply, so the full 200 ms passes before returning.
        /// </summary>
        public short SetUseFront()
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":route:terminals" + " " + "front" + "\r");
            Delay(200);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Same as SetUseFront, but selects the rear terminals.
        /// </summary>
        public short SetUseRear()
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":route:terminals" + " " + "rear" + "\r");
            Delay(200);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// sVorC must be exactly "VOLT" or "CURR" (case-sensitive), and dValue must lie from 0.01
        /// to 10 inclusive. Otherwise a message box is shown and -1 returned. Unlike the other
        /// setters, this method neither clears StrReceiver nor raises BlnBusy.
        /// </summary>
        public short SetNPLC(string sVorC, double dValue)
        {
            if (BlnConnect == false)
                return -1;
            if (sVorC != "VOLT" && sVorC != "CURR")
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("电压输入VOLT，电流输入CURR，请修改！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("Voltage input VOLT, current input CURR, please modify!", "Prompt", MessageBoxButtons.OK);
                return -1;
            }
            if (dValue < 0.01 || dValue > 10)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("NPLC值的有效范围是0.01~10！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("The effective range of NPLC values is 0.01~10!", "Prompt", MessageBoxButtons.OK);
                return -1;
            }
            SendCommand(":SENS:" + sVorC + ":NPLC" + " " + dValue.ToString(CultureInfo.InvariantCulture) + "\r");
            Delay(100);
            return 1;
        }
        /// <summary>
        /// Uses the same sVorC check as SetNPLC, then parses the numeric reply with the invariant
        /// culture.
        /// </summary>
        public short GetNPLC(string sVorC, ref double dValue)
        {
            if (BlnConnect == false)
                return -1;
            if (sVorC != "VOLT" && sVorC != "CURR")
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("电压输入VOLT，电流输入CURR，请修改！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("Voltage input VOLT, current input CURR, please modify!", "Prompt", MessageBoxButtons.OK);
                return -1;
            }
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":SENS:" + sVorC + ":NPLC?" + "\r");
            Delay(1000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            dValue = Convert.ToDouble(StrReceiver.Substring(0, StrReceiver.Length - 1), CultureInfo.InvariantCulture);
            return 1;
        }
        /// <summary>
        /// ConnectPort reads a reply of "0" as 2-wire and anything else as 4-wire.
        /// </summary>
        public short GetResistanceMode(ref string sSource)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":SYST:RSEN?" + "\r");
            Delay(1000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            sSource = StrReceiver.Substring(0, StrReceiver.Length - 1);
            return 1;
        }
        /// <summary>
        /// Turns remote sense off, which ConnectPort's query reports as "0", the 2-wire case.
        /// </summary>
        public short Set2wire()
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":SYST:RSEN OFF" + "\r");
            Delay(200);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Turns remote sense on, the 4-wire case.
        /// </summary>
        public short Set4wire()
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":SYST:RSEN ON" + "\r");
            Delay(200);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Rejects counts above 2500 with a message box. No lower bound is checked, and the delay
        /// is formatted with the invariant culture.
        /// </summary>
        public short SetTrigScan(int iSampPoint, double dSampInte)
        {
            if (BlnConnect == false)
                return -1;
            if (iSampPoint > 2500)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("Keithley" + StrKeithleyType + "的采样点数最大值是2500，请修改！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("The maximum number of sampling points for Keithley" + StrKeithleyType + " is 2500, please change it! ", "Prompt", MessageBoxButtons.OK);
                return -1;
            }
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":TRIG:COUN" + " " + iSampPoint + "\r");
            Delay(100);
            SendCommand(":TRIG:DEL" + " " + dSampInte.ToString(CultureInfo.InvariantCulture) + "\r");
            Delay(100);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Returns right after writing READ?, without waiting. The reply arrives later through the
        /// DataReceived handler into StrReceiver, where ReadCommFini and LongData can pick it up.
        /// </summary>
        public short StartReadAndNoWait()
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":READ?" + "\r");
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Which branch runs depends on the radio buttons, not on a query to the instrument. In
        /// voltage mode only zero or negative limits are rejected. In current mode limits below 0.2
        /// are rejected. If neither radio button is checked, nothing is sent and 1 is still
        /// returned.
        /// </summary>
        public short SetOutputAndLimit(double dOutput, double dLimit)
        {
            if (BlnConnect == false)
                return -1;
            if (RadVoltageSource.Checked)//电压输出下设置输出和限制
            {
                // Equivalent to dLimit <= 0.
                if (dLimit < 0 || dLimit == 0)
                {
                    if (ShrLanguage == 0)
                        MessageBox.Show("Keithley" + StrKeithleyType + "的限制电流不得小于1.05微安！", "提示", MessageBoxButtons.OK);
                    else
                        MessageBox.Show("The Keithley" + StrKeithleyType + " current limit must not be less than 1.05 microamps!", "Prompt", MessageBoxButtons.OK);
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand(":SENS:CURR:PROT" + " " + dLimit.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                SendCommand(":Sour:Volt" + " " + dOutput.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                SendCommand(":SOUR:VOLT:Start" + " " + dOutput.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                // A trigger count of 1 makes the next READ? return one reading, replacing any
                // larger count left by SetTrigScan or AutoMeasure.
                SendCommand(":TRIG:COUN 1" + "\r");
                Delay(100);
                BlnBusy = false;
            }
            else if (RadCurrentSource.Checked)
            {
                if (dLimit < 0.2)
                {
                    if (ShrLanguage == 0)
                        MessageBox.Show("Keithley" + StrKeithleyType + "的限制电压不得小于200毫伏！", "提示", MessageBoxButtons.OK);
                    else
                        MessageBox.Show("The Keithley" + StrKeithleyType + " voltage limit must not be less than 200 millivolts!", "Prompt", MessageBoxButtons.OK);
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand(":SENS:Volt:PROT" + " " + dLimit.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                SendCommand(":Sour:CURR" + " " + dOutput.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                SendCommand(":SOUR:CURR:Start" + " " + dOutput.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                SendCommand(":TRIG:COUN 1" + "\r");
                Delay(100);
                BlnBusy = false;
            }
            return 1;
        }
        /// <summary>
        /// Disables the open button while the output is on and enables it again when the output is
        /// switched off. BlnOutputStatus records the requested state, not one confirmed by the
        /// instrument.
        /// </summary>
        public short OutputControl(bool bStatus)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            if (bStatus == true)
            {
                BtnOpenOutput.Enabled = false;
                SendCommand(":OUTP ON" + "\r");
            }
            else
            {
                SendCommand(":OUTP OFF" + "\r");
                BtnOpenOutput.Enabled = true;
            }

            Delay(100);
            BlnBusy = false;
            BlnOutputStatus = bStatus;
            return 1;
        }
        /// <summary>
        /// Waits up to 100 s for the READ? reply but returns as soon as the terminator arrives.
        /// Because Delay pumps messages, the UI keeps responding during the wait.
        /// </summary>
        public short ReadResiValue(ref string sValue)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":READ?" + "\r");
            Delay(100000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            string[] sTemp = StrReceiver.Split(',');
            // This takes the third comma-separated field of the READ? reply. A reply with fewer
            // fields throws IndexOutOfRangeException, and no reply returns -1.
            sValue = sTemp[2];
            return 1;
        }
        /// <summary>
        /// Same exchange as ReadResiValue. BtnRefresh_Click shows this field in the large display
        /// label.
        /// </summary>
        public short ReadOneValue(ref string sValue)
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":READ?" + "\r");
            Delay(100000);
            BlnBusy = false;
            if (StrReceiver == "")
                return -1;
            string[] sTemp = StrReceiver.Split(',');
            // This takes the second comma-separated field of the READ? reply. A reply with fewer
            // than two fields throws IndexOutOfRangeException, and no reply returns -1.
            sValue = sTemp[1];
            return 1;
        }
        /// <summary>
        /// A count of 1 turns the filter off. Any other value, including 0 or a negative number, is
        /// sent as the count before averaging is turned on.
        /// </summary>
        public short SetAverage(int iAverage)//设置n次测量滤波平均
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            if (iAverage == 1)
                SendCommand(":Sens:AVER OFF " + "\r");
            else
            {
                SendCommand(":Sens:AVER:COUN" + " " + iAverage + "\r");
                Delay(200);
                SendCommand(":Sens:AVER ON " + "\r");
            }
            Delay(200);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Sends one command that gets no reply, then waits the full 200 ms.
        /// </summary>
        public short OffConcurrent()//关闭多功能自动转换
        {
            if (BlnConnect == false)
                return -1;
            StrReceiver = "";
            BlnBusy = true;
            SendCommand(":SENS:FUNC:CONC" + " " + "OFF" + "\r");
            Delay(200);
            BlnBusy = false;
            return 1;
        }
        /// <summary>
        /// Runs a linear voltage sweep from dStart to dEnd, measuring current under the dLimiCurr
        /// compliance. It switches the output on, waits for the READ? reply, returns that reply
        /// without its terminator, then switches the output off. iCount is not derived from the
        /// range, so a sweep from 0 to 1 by 0.1 needs iCount 11 to cover every step.
        /// </summary>
        public short AutoMeasure(float dLimiCurr, float dStart, float dEnd, float dInterval, int iCount, float dDelayTime, ref string sValue)//IPC扫描电压采样电流接口
        {
            if (BlnConnect == false)
                return -1;
            try
            {
                StrReceiver = "";
                BlnBusy = true;
                SendCommand(":SENS:FUNC:CONC" + " " + "OFF" + "\r");
                Delay(100);
                SendCommand(":SOUR:FUNC" + " " + "VOLT" + "\r");
                Delay(100);
                SendCommand(":SENS:FUNC" + " " + "'" + "CURR" + "'" + "\r");
                Delay(100);
                SendCommand(":SENS:CURR:PROT" + " " + dLimiCurr.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                SendCommand(":SOUR:VOLT:Start" + " " + dStart.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(200);
                SendCommand(":SOUR:VOLT:STOP" + " " + dEnd.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(200);
                SendCommand(":SOUR:VOLT:STOP" + " " + dEnd.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(200);
                // The sign of the step follows the sweep direction, so dInterval is given as a
                // size. A sweep from 1 to 0 by 0.1 sends "STEP -0.1".
                if (dStart < dEnd)
                    SendCommand(":SOUR:VOLT:STEP" + " " + dInterval.ToString(CultureInfo.InvariantCulture) + "\r");
                else
                    SendCommand(":SOUR:VOLT:STEP -" + dInterval.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                SendCommand(":SOUR:VOLT:MODE SWE" + "\r");
                Delay(100);
                SendCommand(":SOUR:SWE:RANG AUTO" + "\r");
                Delay(100);
                SendCommand(":SOUR:SWE:SPAC LIN" + "\r");
                Delay(100);
                // The trigger count sets how many readings READ? returns.
                SendCommand(":TRIG:COUN" + " " + iCount + "\r");
                Delay(100);
                SendCommand(":SOUR:DEL" + " " + dDelayTime.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(100);
                SendCommand(":OUTP ON" + "\r");
                Delay(100);
                SendCommand(":READ?" + "\r");
                // Waits up to 1,000,000 ms, about 16.7 minutes, but ends as soon as the reply's
                // terminator arrives.
                Delay(1000000);
                SendCommand(":SENS:FUNC:CONC" + " " + "OFF" + "\r");
                Delay(100);
                // With no reply StrReceiver is "", so Substring(0, -1) throws
                // ArgumentOutOfRangeException. The catch then switches the output off and returns
                // -1.
                sValue = StrReceiver.Substring(0, StrReceiver.Length - 1);
                SendCommand(":OUTPUT OFF" + "\r");
                Delay(100);
                BlnBusy = false;
                return 1;
            }
            catch (Exception)
            {
                // The sweep left the output on, so it is switched off here too.
                SendCommand(":OUTPUT OFF" + "\r");
                // Gives the output-off command its 100 ms before BlnBusy is cleared.
                Delay(100);
                BlnBusy = false;
                return -1;
            }
        }
        #endregion

        #region 调用函数
        //发送指令
        private void SendCommand(string CommandString)
        {
            // When the port is closed, the command is dropped without an error.
            if (K2400Port.IsOpen)
            {
                K2400Port.Write(CommandString);
            }
        }
        //延时函数
        private void Delay(long milliSecond = 500)
        {
            // Spins until the DataReceived handler reports a complete reply, BlnStopCommand is
            // set, or milliSecond ms pass. Application.DoEvents keeps the UI running, so clicks
            // and this control's other handlers can run inside the wait.
            int start = Environment.TickCount;
            // Both flags are reset on entry, so a terminator that arrived before this call is
            // ignored. A command that gets no reply always runs the full time, which is how the
            // setters pace their writes.
            BlnReadCom = false;
            BlnStopCommand = false;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)
            {
                if (BlnReadCom)
                {
                    BlnReadCom = false;
                    break;
                }
                if (BlnStopCommand)
                {
                    break;
                }
                Application.DoEvents();
            }
        }
        //收到Keithley2400返回的数据事件
        private void K2400Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a thread other than the UI thread. ReadExisting
            // returns whatever characters are buffered at that moment.
            try
            {
                string sReceived = K2400Port.ReadExisting();
                if (sReceived != "")
                    StrReceiver += sReceived;

                if (StrReceiver.Length >= 1)
                {
                    // A reply counts as complete only when the buffer ends in '\r'. A chunk that
                    // stops mid-reply leaves the flag false until a later chunk brings the
                    // terminator.
                    if (StrReceiver.Substring(StrReceiver.Length - 1, 1) == "\r")
                        BlnReadCom = true;
                }
            }
            catch (Exception)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("本次接收数据出错！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("Error receiving data this time!", "Prompt", MessageBoxButtons.OK);
                // Sets the flag so a waiting Delay ends now instead of running to its timeout.
                BlnReadCom = true;
            }
        }
        //更改语言
        private void ChangeLanguage()
        {
            // label2 and label4 name the source quantity and the limit quantity, so their captions
            // depend on which source radio button is checked.
            if (ShrLanguage == 0)
            {
                groupBox3.Text = "信号源";
                groupBox1.Text = "终端输出";
                groupBox2.Text = "电阻模式";
                RadVoltageSource.Text = " 电    压    源";
                RadCurrentSource.Text = " 电    流    源";
                RadFront.Text = "前   面   板";
                RadRear.Text = "后   面   板";
                Rad2wire.Text = "2   线   法";
                Rad4wire.Text = "4   线   法";
                if (RadVoltageSource.Checked == true)
                {
                    label2.Text = "输  出  电  压(V)";
                    label4.Text = "限  制  电  流(A)";
                }
                else
                {
                    label2.Text = "输  出  电  流(A)";
                    label4.Text = "限  制  电  压(V)";
                }
                BtnSet.Text = "确    定";
                BtnRefresh.Text = "刷    新";
                BtnOpenOutput.Text = "开  启  输  出";
                BtnCloseOutput.Text = "关  闭  输  出";
            }
            else
            {
                groupBox3.Text = "Signal source";
                groupBox1.Text = "Terminal mode";
                groupBox2.Text = "Resistance mode";
                RadVoltageSource.Text = "Voltage source";
                RadCurrentSource.Text = "Current source";
                RadFront.Text = "Front panel";
                RadRear.Text = "Rear panel";
                Rad2wire.Text = " 2-wire";
                Rad4wire.Text = " 4-wire";
                if (RadVoltageSource.Checked == true)
                {
                    label2.Text = "Output voltage(V)";
                    label4.Text = "Limiting current(A)";
                }
                else
                {
                    label2.Text = "Output current (A)";
                    label4.Text = "Limiting voltage(V)";
                }
                BtnSet.Text = "Ok";
                BtnRefresh.Text = "Refresh";
                BtnOpenOutput.Text = "Open output";
                BtnCloseOutput.Text = "Close output";
            }
        }
        #endregion

        #region 使用控件可见对象后的响应事件处理
        /// <summary>
        /// CheckedChanged fires on both the radio button that was cleared and the one that was
        /// checked. Each call reads the current state, so one switch runs SetSignalSource and
        /// RefreshOutputAndLimit twice. If the output was recorded as on, it is switched on again
        /// afterwards.
        /// </summary>
        private void RadSource_CheckedChanged(object sender, EventArgs e)
        {
            // Captured before switching because the calls below can change BlnOutputStatus.
            bool outputonoroff = BlnOutputStatus;//记录下现在源的输出使能
            if (RadVoltageSource.Checked)
                SetSignalSource(0);
            else if (RadCurrentSource.Checked)
                SetSignalSource(1);
            RefreshOutputAndLimit();
            if (outputonoroff == true)//如果开始前源是开的，那么结束按钮按下后也是开的
                OutputControl(true);
        }
        /// <summary>
        /// CheckedChanged fires on both radio buttons, so one switch sends the terminal command
        /// twice.
        /// </summary>
        private void RadFrontOrRear_CheckedChanged(object sender, EventArgs e)
        {
            if (RadFront.Checked)
                SetUseFront();
            else if (RadRear.Checked)
                SetUseRear();
        }
        /// <summary>
        /// CheckedChanged fires on both radio buttons, so one switch sends the sense command twice.
        /// </summary>
        private void RadWire_CheckedChanged(object sender, EventArgs e)
        {
            if (Rad2wire.Checked)
                Set2wire();
            else if (Rad4wire.Checked)
                Set4wire();
        }
        /// <summary>
        /// double.TryParse uses the current culture, unlike the invariant culture used when
        /// sending, so on a comma-decimal locale "0,5" parses as 0.5.
        /// </summary>
        private void BtnSet_Click(object sender, EventArgs e)
        {
            double dOutput, dLimit;
            if (!double.TryParse(TxtSourceValue.Text, out dOutput) || !double.TryParse(TxtLimitValue.Text, out dLimit))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("输出或限制值为空或非数字，请修改！", "提示", MessageBoxButtons.OK);
                else
                    MessageBox.Show("The output or limit value is empty or non-numeric, please modify!", "Prompt", MessageBoxButtons.OK);
                return;
            }
            // After setting, the values are read back from the instrument so the text boxes show
            // what it accepted.
            SetOutputAndLimit(dOutput, dLimit);
            RefreshOutputAndLimit();
        }
        /// <summary>
        /// Chooses the quantities from the instrument's reported function, not from the radio
        /// buttons. If that query fails, neither branch runs and both boxes show 0. The
        /// "0.##########" format shows up to ten decimals without trailing zeros, so 0.000105 shows
        /// as "0.000105" and 1.0 as "1".
        /// </summary>
        private void RefreshOutputAndLimit()
        {
            string sTemp = "";
            double dValue1 = 0;
            double dValue2 = 0;
            GetSignalSource(ref sTemp);
            if (sTemp == "VOLT")
            {
                GetVoltageSourceValue(ref dValue1);
                GetLimitCurrent(ref dValue2);
                if (ShrLanguage == 0)
                {
                    label2.Text = "输  出  电  压(V)";
                    label4.Text = "限  制  电  流(A)";
                }
                else
                {
                    label2.Text = "Output voltage(V)";
                    label4.Text = "Limiting current(A)";
                }
            }
            else if (sTemp == "CURR")
            {
                GetCurrentSourceValue(ref dValue1);
                GetLimitVoltage(ref dValue2);
                if (ShrLanguage == 0)
                {
                    label2.Text = "输  出  电  流(A)";
                    label4.Text = "限  制  电  压(V)";
                }
                else
                {
                    label2.Text = "Output current(A)";
                    label4.Text = "Limiting voltage(V)";
                }
            }
            TxtSourceValue.Text = dValue1.ToString("0.##########");
            TxtLimitValue.Text = dValue2.ToString("0.##########");
        }
        /// <summary>
        /// Turns the output on, takes one reading, shows it, then turns the output off. The output
        /// is therefore off afterwards whatever it was before. The button is disabled so that a
        /// second click, which DoEvents could deliver during the wait, cannot start another
        /// reading.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            string sTemp = "";
            BtnRefresh.Enabled = false;
            OutputControl(true);
            ReadOneValue(ref sTemp);
            LblCurrentValue.Text = sTemp;
            OutputControl(false);
            BtnRefresh.Enabled = true;
        }
        /// <summary>
        /// Each output button simply calls OutputControl with the matching state.
        /// </summary>
        private void BtnOpenOutput_Click(object sender, EventArgs e)
        {
            OutputControl(true);
        }
        private void BtnCloseOutput_Click(object sender, EventArgs e)
        {
            OutputControl(false);
        }
        #endregion
    }
}
