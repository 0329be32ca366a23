/*
 * Lets the user edit the monochromator port, choose a data collector and set the collector ports,
 * all held in shared fields on the main form. Load copies those fields into the boxes and applies
 * the language. OK checks and converts every port box, writes the values back to the main form and
 * SysParam.ini, reconnects the monochromator and the chosen collector, then resets the main form's
 * unit boxes. Cancel closes without touching the main form. Load and OK both swallow any exception
 * without a message.
 */
using System;
using System.Windows.Forms;

namespace _IXTEVEL
{
    /// <summary>
    /// 连接设置窗口：单色仪串口、数据采集器及其串口
    /// </summary>
    public partial class FrmConnect : Form
    {
        /// <summary>
        /// Main form whose Shr fields, flags, controls and device forms this dialog reads and
        /// changes.
        /// </summary>
        private FrmMain frmMain;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmConnect(FrmMain fMain)
        {
            InitializeComponent();
            frmMain = fMain;
        }

        #region 加载及语言相关
        /// <summary>
        /// 窗体加载，显示当前设置
        /// </summary>
        private void FrmConnect_Load(object sender, EventArgs e)
        {
            // If the stored collector index is outside 0 to 4, setting SelectedIndex throws and
            // the empty catch stops loading there, so later boxes stay blank and ChangeLanguage is
            // skipped.
            try
            {
                frmMain.frmConnectShow = true;
                TxtIMSPort.Text = frmMain.ShrIMSPort.ToString();
                // 采集器序号与FrmMain一致：0无，1为7IDA1，2为SR830，3为SR810，4为7IDA4
                CboDataCollector.SelectedIndex = frmMain.ShrDataCollector;
                TxtIDAPort.Text = frmMain.ShrIDAPort.ToString();
                TxtSR830Port.Text = frmMain.ShrSR830Port.ToString();
                TxtSR810Port.Text = frmMain.ShrSR810Port.ToString();
                ChangeLanguage();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 关闭时清除打开标记
        /// </summary>
        private void FrmConnect_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.frmConnectShow = false;
        }
        /// <summary>
        /// 语言切换方法
        /// </summary>
        private void ChangeLanguage()
        {
            // Language 0 gives Chinese, any other value English; only item 0 of the collector list
            // is translated, since the other entries are model names.
            if (frmMain.ShrLanguage == 0)
            {
                this.Text = "连接设置";
                LblIMSPort.Text = "7IMS端口";
                LblDataCollector.Text = "数据采集器";
                LblIDAPort.Text = "7IDA1端口";
                LblSR830Port.Text = "SR830端口";
                LblSR810Port.Text = "SR810端口";
                CboDataCollector.Items[0] = "无";
                BtnOK.Text = "确定";
                BtnCancel.Text = "取消";
            }
            else
            {
                this.Text = "Connection";
                LblIMSPort.Text = "7IMS port";
                LblDataCollector.Text = "Data collector";
                LblIDAPort.Text = "7IDA1 port";
                LblSR830Port.Text = "SR830 port";
                LblSR810Port.Text = "SR810 port";
                CboDataCollector.Items[0] = "None";
                BtnOK.Text = "OK";
                BtnCancel.Text = "Cancel";
            }
        }
        #endregion

        #region 界面操作相关
        /// <summary>
        /// 确定：检查并保存设置，重新连接单色仪及所选采集器
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Labels and boxes are parallel arrays, so index i pairs each box with the label
                // named in its message.
                Label[] LblPorts = { LblIMSPort, LblIDAPort, LblSR830Port, LblSR810Port };
                TextBox[] TxtPorts = { TxtIMSPort, TxtIDAPort, TxtSR830Port, TxtSR810Port };
                for (Int16 i = 0; i < TxtPorts.Length; i++)
                {
                    // The first box that fails IsNumber gets a message and focus, and the click
                    // returns before any setting changes.
                    if (!frmMain.IsNumber(TxtPorts[i].Text))
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show(LblPorts[i].Text + "为空或非数字，请修改！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(LblPorts[i].Text + " is empty or non-numeric, please modify!", @"Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        TxtPorts[i].Focus();
                        return;
                    }
                }
                // 先全部转换，出错时不保存任何设置
                Int16 ShrIMSPort = Convert.ToInt16(TxtIMSPort.Text);
                // Convert.ToInt16 throws for values outside -32768 to 32767, such as 40000; the
                // catch then ends the click with nothing saved and the dialog still open.
                Int16 ShrIDAPort = Convert.ToInt16(TxtIDAPort.Text);
                Int16 ShrSR830Port = Convert.ToInt16(TxtSR830Port.Text);
                Int16 ShrSR810Port = Convert.ToInt16(TxtSR810Port.Text);
                frmMain.ShrIMSPort = ShrIMSPort;
                // SelectedIndex is -1 when nothing is selected, which later falls to the default
                // cases: nothing is connected and the unit boxes are disabled.
                frmMain.ShrDataCollector = (Int16)CboDataCollector.SelectedIndex;
                frmMain.ShrIDAPort = ShrIDAPort;
                frmMain.ShrSR830Port = ShrSR830Port;
                frmMain.ShrSR810Port = ShrSR810Port;
                // 保存到SysParam.ini，下次启动时FrmMain_Load读取
                MainClass.WriteToIni("Port", "7IMS", ShrIMSPort.ToString(), "SysParam.ini");
                // If a write throws, the catch skips all reconnection and leaves the dialog open,
                // although the main form fields already hold the new values.
                MainClass.WriteToIni("Port", "7IDA1", ShrIDAPort.ToString(), "SysParam.ini");
                MainClass.WriteToIni("Port", "SR830", ShrSR830Port.ToString(), "SysParam.ini");
                MainClass.WriteToIni("Port", "SR810", ShrSR810Port.ToString(), "SysParam.ini");
                MainClass.WriteToIni("DataCollector", "Index", frmMain.ShrDataCollector.ToString(), "SysParam.ini");

                //单色仪连接
                frmMain.frm7IMS.IMSU.ConnectPort(frmMain.ShrIMSPort);
                // The wavelength label is refreshed only on a successful connection; otherwise it
                // keeps its old text.
                if (frmMain.frm7IMS.IMSU.ConnectStatus)
                {
                    frmMain.LblCurrWavelen.Text = frmMain.frm7IMS.IMSU.CurrentWaveLen.ToString("0.##");
                }
                //采集器连接，同FrmMain_Load
                switch (frmMain.ShrDataCollector)
                {
                    case 1:
                        frmMain.frm7IDA1.IDAU1.ConnectPort(frmMain.ShrIDAPort);
                        break;
                    // SR830 and SR810 share one control and differ only in the port passed;
                    // real-time refresh is turned off only after a successful connection.
                    case 2:
                        frmMain.frmSR830or810.sR830810.ConnectPort(frmMain.ShrSR830Port);
                        if (frmMain.frmSR830or810.sR830810.ConnectStatus)
                        {
                            frmMain.frmSR830or810.sR830810.RealTimeRefresh = false;
                        }
                        break;
                    case 3:
                        frmMain.frmSR830or810.sR830810.ConnectPort(frmMain.ShrSR810Port);
                        if (frmMain.frmSR830or810.sR830810.ConnectStatus)
                        {
                            frmMain.frmSR830or810.sR830810.RealTimeRefresh = false;
                        }
                        break;
                    case 4:
                        // 7IDA4 takes no port from this dialog.
                        frmMain.frm7IDA4.IDAU4.ConnectDevice(100);
                        break;
                    // Index 0 connects nothing, and no device connected earlier is disconnected
                    // here.
                    default:
                        break;
                }
                //单位默认值，同FrmMain_Load
                switch (frmMain.ShrDataCollector)
                {
                    case 2:
                    case 3:
                        // These defaults overwrite whatever units the user had chosen, on every OK
                        // press.
                        frmMain.CboVoltUnit.SelectedIndex = 1;
                        frmMain.CboCurrUnit.SelectedIndex = 3;
                        frmMain.CboVoltUnit.Enabled = true;
                        frmMain.CboCurrUnit.Enabled = true;
                        break;
                    case 4:
                        frmMain.CboVoltUnit.SelectedIndex = 0;
                        frmMain.CboCurrUnit.SelectedIndex = 2;
                        frmMain.CboVoltUnit.Enabled = true;
                        frmMain.CboCurrUnit.Enabled = true;
                        break;
                    default:
                        frmMain.CboVoltUnit.Enabled = false;
                        frmMain.CboCurrUnit.Enabled = false;
                        break;
                }
                // Reached only when every step above succeeds; closing raises FormClosed, which
                // clears the open flag.
                this.Close();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 取消：不保存，直接关闭
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Edits live only in this dialog's boxes until OK, so closing here leaves the main
            // form and SysParam.ini unchanged.
            this.Close();
        }
        #endregion
    }
}
