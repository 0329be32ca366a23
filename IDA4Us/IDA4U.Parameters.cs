/*
 * Holds the acquisition settings for the two analog channels, which are stored at positions 14 and
 * 15 of the gain list, and moves them between the UI, the USB-1603 card and the file
 * IDA4UParam.ini. LoadParam fills the fields and calibration tables, using defaults for anything
 * missing, and ShowParam copies them into the controls. BtnOk_Click validates the controls, copies
 * them back into the fields, pushes them to the card with DownParam and writes them with
 * SaveParam. ReadAllData relies on an earlier DownParam: it only clears the FIFO, waits, reads one
 * block and converts counts using the zero points and slopes for the current gain. The public
 * properties validate input and update a field and its control, but none of them calls DownParam;
 * the remaining members localize the UI or pass calls through to the k2400 object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using usb1603DLL;
using K2400s;

namespace IDA4Us
{
    public partial class IDA4U : UserControl
    {
        private void IDA4U_Load(object sender, EventArgs e)
        {            
        }

        //读取所有数据
        public short ReadAllData(ref double[] dSampData)
        {
            int i = 0;
            // 2048 bytes hold 1024 samples of two bytes each, and this read size is fixed
            // regardless of IntSampPacket.
            int iSampPacket = 2048;
            byte[] ReadBuffer = new byte[iSampPacket];
            UInt64 lRtnLen = 0;
            int iTmpSampLen = 1024;
            double[] sAD = new double[iTmpSampLen];
            // The FIFO is cleared first, then Delay waits ShrStabilizationTime milliseconds while
            // still pumping UI messages, and only then is a single bulk read made.
            XCDotNETAPI_usb1603.ClearFIFO(g_hDevice);
            Delay(Convert.ToUInt32(ShrStabilizationTime));
            // On a failed read the method returns -1 and leaves dSampData untouched. On success it
            // writes 1024 values, so the caller's array must hold at least 1024 elements or an
            // IndexOutOfRangeException is thrown partway through.
            if (XCDotNETAPI_usb1603.BULK_READ(g_hDevice, ReadBuffer, iSampPacket, ref lRtnLen))
            {
                for (i = 0; i < iTmpSampLen; i++)
                {
                    // Bytes arrive low byte first. In display mode 0 the raw count (0..65535) is
                    // returned unchanged and none of the conversion below runs.
                    sAD[i] = MakeWord(ReadBuffer[i * 2], ReadBuffer[i * 2 + 1]);
                    if(ShrDisplayMode!=0)
                    {
                        // The voltage tables are used when the sampled channel (14 = A, 15 = B)
                        // has input index 0; any other input index uses the current tables. The
                        // channel's gain index (0..7) picks one of eight zero points and slopes.
                        if ((ShrSignalOutput == 14 && ShrSignalInput[0] == 0) || (ShrSignalOutput == 15 && ShrSignalInput[1] == 0))
                        {
                            if (ShrSignalOutput == 14)
                            {
                                // Counts above the zero point are divided by the positive slope,
                                // counts below it by the negative slope, and a count exactly at
                                // zero gives 0. With the gain-0 defaults (zero 32768, slope
                                // 3276.8), raw 36045 gives 3277 / 3276.8 ≈ 1.0001 and raw 29491
                                // gives ≈ -1.0001.
                                if (sAD[i] > IntAGainVolt0Posi[BytGainList[14]])
                                {
                                    sAD[i] = (sAD[i] - IntAGainVolt0Posi[BytGainList[14]]) / FlaAPosiVoltSlope[BytGainList[14]];
                                }
                                else if (sAD[i] < IntAGainVolt0Posi[BytGainList[14]])
                                {
                                    sAD[i] = (sAD[i] - IntAGainVolt0Posi[BytGainList[14]]) / FlaANegaVoltSlope[BytGainList[14]];
                                }
                                else
                                {
                                    sAD[i] = 0;
                                }
                            }
                            else
                            {
                                // Channel B follows the same three cases with its own tables,
                                // indexed by BytGainList[15].
                                if (sAD[i] > IntBGainVolt0Posi[BytGainList[15]])
                                {
                                    sAD[i] = (sAD[i] - IntBGainVolt0Posi[BytGainList[15]]) / FlaBPosiVoltSlope[BytGainList[15]];
                                }
                                else if (sAD[i] < IntBGainVolt0Posi[BytGainList[15]])
                                {
                                    sAD[i] = (sAD[i] - IntBGainVolt0Posi[BytGainList[15]]) / FlaBNegaVoltSlope[BytGainList[15]];
                                }
                                else
                                {
                                    sAD[i] = 0;
                                }
                            }
                        }
                        else
                        {
                            if (ShrSignalOutput == 14)
                            {
                                // The current path splits around the current zero point in the
                                // same way. With the gain-0 defaults (zero 32768, slope 100), raw
                                // 33768 gives 1000 / 100 = 10 before the scaling below.
                                if (sAD[i] > IntAGainCurr0Posi[BytGainList[14]])
                                {
                                    sAD[i] = (sAD[i] - IntAGainCurr0Posi[BytGainList[14]]) / FlaAPosiCurrSlope[BytGainList[14]];
                                }
                                else if (sAD[i] < IntAGainCurr0Posi[BytGainList[14]])
                                {
                                    sAD[i] = (sAD[i] - IntAGainCurr0Posi[BytGainList[14]]) / FlaANegaCurrSlope[BytGainList[14]];
                                }
                                else
                                {
                                    sAD[i] = 0;
                                }
                            }
                            else
                            {
                                if (sAD[i] > IntBGainCurr0Posi[BytGainList[15]])
                                {
                                    sAD[i] = (sAD[i] - IntBGainCurr0Posi[BytGainList[15]]) / FlaBPosiCurrSlope[BytGainList[15]];
                                }
                                else if (sAD[i] < IntBGainCurr0Posi[BytGainList[15]])
                                {
                                    sAD[i] = (sAD[i] - IntBGainCurr0Posi[BytGainList[15]]) / FlaBNegaCurrSlope[BytGainList[15]];
                                }
                                else
                                {
                                    sAD[i] = 0;
                                }
                            }
                            // Only current results are multiplied by 1e-6; in the example above,
                            // 10 becomes 1e-5. Voltage results are left unscaled.
                            sAD[i] = sAD[i] * 0.000001;
                        }
                    }                   
                    dSampData[i] = sAD[i];

                }
                return 1;
            }
            else
                return -1;
        }

        //下传参数
        public void DownParam()
        {
            // lGain holds one byte per card channel 0..15, with the channel number in the low
            // nibble and a gain code in the high nibble. Channels other than 14 and 15 keep gain
            // code 0.
            byte[] lGain = new byte[16];
            string vgain, vio;
            bool vcat = false;
            // Acquisition is stopped before any setting changes, and the vendor requests 0xba here
            // and 0xb2 at the end bracket the whole sequence.
            XCDotNETAPI_usb1603.ADStop(g_hDevice);
            XCDotNETAPI_usb1603.VENDOR_REQUEST(g_hDevice, 0xba);
            for (short i = 0; i < 16; i++)
            {
                lGain[i] = Convert.ToByte(i);
            }
            // Gain indices 0..3 go straight into the high nibble. Indices 4..7 reuse codes 0..3
            // and set the last bit of the 4-bit DO string instead. The first bit of that string is
            // 1 when the input index is 0. Example: A with input 0 and gain 5 gives lGain[14] = (1
            // << 4) + 14 = 30 and vgain "1001".
            if (ShrSignalInput[0] == 0)
            {
                if (BytGainList[14] >= 0 && BytGainList[14] <= 3)
                {
                    lGain[14] = Convert.ToByte((BytGainList[14] << 4) + 14);
                    vgain = "1000";
                }
                else
                {
                    lGain[14] = Convert.ToByte(((BytGainList[14] - 4) << 4) + 14);
                    vgain = "1001";
                }


            }
            else
            {
                if (BytGainList[14] >= 0 && BytGainList[14] <= 3)
                {
                    lGain[14] =Convert.ToByte((BytGainList[14] << 4) + 14);
                    vgain = "0000";
                }
                else
                {
                    lGain[14] = Convert.ToByte(((BytGainList[14] - 4) << 4) + 14);
                    vgain = "0001";
                }

            }
            // Channel B mirrors A, filling lGain[15] and vio. A gain index above 7 pushes the
            // shifted value past 255, and Convert.ToByte then throws OverflowException.
            if (ShrSignalInput[1] == 0)
            {
                if (BytGainList[15] >= 0 && BytGainList[15] <= 3)
                {
                    lGain[15] = Convert.ToByte((BytGainList[15] << 4) + 15);
                    vio = "1000";
                }
                else
                {
                    lGain[15] = Convert.ToByte(((BytGainList[15] - 4) << 4) + 15);
                    vio = "1001";
                }
            }
            else
            {
                if (BytGainList[15] >= 0 && BytGainList[15] <= 3)
                {
                    lGain[15] = Convert.ToByte((BytGainList[15] << 4) + 15);
                    vio = "0000";
                }
                else
                {
                    lGain[15] = Convert.ToByte(((BytGainList[15] - 4) << 4) + 15);
                    vio = "0001";
                }
            }

            // vio forms the high nibble and vgain the low nibble. With vgain "1001" and vio "0000"
            // (B input 1, gain 2), the binary string "00001001" gives DO byte 9.
            XCDotNETAPI_usb1603.DO(g_hDevice, Convert.ToByte(Convert.ToInt32(vio + vgain, 2)));
            XCDotNETAPI_usb1603.SetGainList(g_hDevice, lGain);
            // The FIFO is cleared after the gain list is loaded. Because the channel count is 1,
            // only the start channel ShrSignalOutput is scanned.
            XCDotNETAPI_usb1603.ClearFIFO(g_hDevice);
            XCDotNETAPI_usb1603.SetADStartCh(g_hDevice, Convert.ToByte(ShrSignalOutput));
            Delay(1);
            XCDotNETAPI_usb1603.SetADPGA(g_hDevice);
            XCDotNETAPI_usb1603.SetADChanNum(g_hDevice, 1);
            // Frequency and trigger mode are read from fields, not controls, which is why
            // BtnOk_Click and RestoreParam assign the fields before calling DownParam.
            XCDotNETAPI_usb1603.SetADFre(g_hDevice, FlaSampFreq);
            XCDotNETAPI_usb1603.SetADMode(g_hDevice, Convert.ToByte(ShrTriggerMode));
            XCDotNETAPI_usb1603.SetADClkSource(g_hDevice, 0);
            // Analog outputs 0 and 1 receive the two DC levels in FlaDcOutput, which BtnOk_Click
            // limits to -10..10.
            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 0, vcat, 10, 0, FlaDcOutput[0]);
            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 1, vcat, 10, 0, FlaDcOutput[1]);
            // The trigger output voltage is halved as a fraction: 5 sends 2.5 and 3 sends 1.5.
            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 2, false, 5, 0, Convert.ToSingle(ShrTrigOutpVolt / 2.0));
            XCDotNETAPI_usb1603.VENDOR_REQUEST(g_hDevice, 0xb2);
        }

        //设置触发输出电压
        public void SetTriggerOutVoltage(float fVoltage)
        {
            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 2, false, 5, 0, fVoltage);//输出电压
            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 2, false, 5, 0, Convert.ToSingle(ShrTrigOutpVolt / 2.0));
        }

        //控制源表信号源
        public void k2400SetSignalSource(short iSource)
        {
            // This and the next two methods pass their arguments straight to the k2400 object; the
            // control adds no checks of its own.
            k2400.SetSignalSource(iSource);
        }

        //源表电流源设置（大小，限制）
        public void k2400SetOutputAndLimit(double dSource,double dLimit)
        {
            k2400.SetOutputAndLimit(dSource,dLimit);
        }

        //源表控制链接
        public void k2400OutputControl(bool bStatus)
        {
            k2400.OutputControl(bStatus);
        }

        //返回源表端口号
        [Browsable(true)]
        public short Port2400
        {
            get
            {
                return k2400.Port;
            }
        }

        //返回连接状态
        [Browsable(true)]
        public bool ConnectStatus
        {
            get
            {
                return BlnConnect;
            }
        }

        //返回源表连接状态
        [Browsable(true)]
        public bool ConnectStatus2400
        {
            get
            {
                return k2400.ConnectStatus;
            }
        }

        //是否忙
        [Browsable(true)]
        public bool Busy
        {
            get
            {
                return BlnBusy;
            }
        }

        //设置对话框语言
        [Browsable(true)]
        public short Language
        {
            get
            {
                return ShrLanguage;
            }
            set
            {
                // The field is stored before ChangeLanguage runs, because ChangeLanguage reads
                // ShrLanguage to pick the texts.
                ShrLanguage = value;
                ChangeLanguage();
            }
        }

        //设置采样显示索引
        [Browsable(true)]
        public short DisplayMode
        {
            get
            {
                return ShrDisplayMode;
            }
            set
            {
                // An invalid value shows a message in the current language and returns, leaving
                // the field and the combo unchanged. ReadAllData reads ShrDisplayMode directly, so
                // a valid change affects the next read without DownParam.
                if (value!=0 && value!=1)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样显示索引只能是0或1，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Sampling display index can only be 0 or 1, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                ShrDisplayMode = value;
                CboDisplayMode.SelectedIndex = ShrDisplayMode;
            }
        }

        //设置采样频率
        [Browsable(true)]
        public float SamplingFrequency
        {
            get
            {
                return FlaSampFreq;
            }
            set
            {
                // This is the same range that BtnOk_Click checks, and both limits are inclusive.
                // The new rate reaches the card only when DownParam next runs.
                if (value<100 || value>250000)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样频率范围是100~250000Hz，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Sampling frequency range is 100-250000Hz, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                FlaSampFreq = value;
                TxtSampFreq.Text = FlaSampFreq.ToString();
            }

        }

        //设置A通道信号输入索引 0：差分 1：单端
        [Browsable(true)]
        public short ASignalInput
        {
            get
            {
                return ShrSignalInput[0];
            }
            set
            {
                if (value != 0 && value != 1)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("A通道信号输入索引只能是0或1，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("The signal input index of channel A can only be 0 or 1, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The option array is indexed by value, so the range check must come first. The
                // radio button is checked before the field is stored.
                OptInputModA[value].Checked = true;
                ShrSignalInput[0] = value;                
            }
        }

        //设置B通道信号输入索引 0：差分 1：单端
        [Browsable(true)]
        public short BSignalInput
        {
            get
            {
                return ShrSignalInput[1];
            }
            set
            {
                if (value != 0 && value != 1)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("B通道信号输入索引只能是0或1，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("The signal input index of channel B can only be 0 or 1, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                OptInputModB[value].Checked = true;
                ShrSignalInput[1] = value;
            }
        }

        //设置触发模式 0：外触发 1：软触发
        [Browsable(true)]
        public short TriggerMode
        {
            get
            {
                return ShrTriggerMode;
            }
            set
            {
                if (value != 0 && value != 1)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("触发模式索引只能是0或1，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Trigger mode index can only be 0 or 1, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The handler is invoked explicitly and before ShrTriggerMode is assigned, so
                // anything it reads from ShrTriggerMode still sees the old mode.
                OptTriggerMode[value].Checked = true;
                OptTriggerMode_CheckedChanged(null, EventArgs.Empty);
                ShrTriggerMode = value;
            }
        }

        //设置采样包数
        [Browsable(true)]
        public int SamplingPacket
        {
            get
            {
                return IntSampPacket;
            }
            set
            {
                // Zero and negative counts are rejected. The accepted value is kept in
                // IntSampPacket and written to the file by SaveParam.
                if (value<=0)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样包数必须大于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Sampling packet must be greater than 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                TxtSampPacket.Text = value.ToString();
                IntSampPacket = value;
            }
        }

        //设置A通道增益
        [Browsable(true)]
        public byte AGain
        {
            get
            {
                return BytGainList[14];
            }
            set
            {
                // The range 0..7 matches the eight calibration entries per channel and the
                // two-range gain encoding in DownParam.
                if (value < 0 || value > 7)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("A通道增益索引只能是0-7，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("The gain index of channel A can be 0-7 only, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                CboGainA.SelectedIndex =value ;
                BytGainList[14] = value;
            }
        }

        //设置B通道增益
        [Browsable(true)]
        public byte BGain
        {
            get
            {
                return BytGainList[15];
            }
            set
            {
                if (value < 0 || value > 7)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("B通道增益索引只能是0-7，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("The gain index of channel B can be 0-7 only, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                CboGainB.SelectedIndex = value;
                BytGainList[15] = value;
            }
        }

        //设置采样通道 14：A通道 15：B通道
        [Browsable(true)]
        public short SignalOutput
        {
            get
            {
                return ShrSignalOutput;
            }
            set
            {
                // 14 selects channel A and 15 channel B. OptOutputMode is indexed by value - 14.
                if (value!=14 && value!=15)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样通道索引只能是14或15，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Sampling channel index can only be 14 or 15, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if(value==14||value==15)
                {
                    OptOutputMode[value-14].Checked = true;
                }
                else
                {
                    OptOutputMode[0].Checked = true;
                }                
                ShrSignalOutput = value;
            }
        }

        //结果标定页面
        [Browsable(true)]
        public bool Calibration
        {
            set
            {
                 // This property has only a setter. Setting Parent to tabControl1 adds a page and
                 // null removes it, so the calibration pages for A and B are always shown or
                 // hidden together.
                 BlnCalibration=value;
                if (BlnCalibration)
                {
                   tabPage2.Parent = tabControl1;
                   tabPage4.Parent = tabControl1;
                }
                else
                {
                    tabPage2.Parent = null;
                    tabPage4.Parent = null;
                }
            }
        }

        //源表可视
        [Browsable(true)]
        public bool K2400Visible
        {
            get
            {
                return BlnK2400Visible;
            }
            set
            {
                // The source meter page is attached to or detached from tabControl1 in the same
                // way.
                BlnK2400Visible = value;
                if (BlnK2400Visible)
                {
                    tabPage3.Parent = tabControl1;                   
                }
                else
                {
                    tabPage3.Parent = null;
                }
            }
        }

        //确定
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Every input is checked first, and each failed check returns before any field
            // changes. Only after all checks pass are the fields overwritten and DownParam and
            // SaveParam run. An exception in those later steps reaches the catch with the fields
            // already updated.
            try
            {
                if (!IsNumber(TxtSampFreq.Text))
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样频率为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling frequency is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                if (Convert.ToDouble (TxtSampFreq.Text)<100||Convert.ToDouble(TxtSampFreq.Text)>250000)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样频率范围是100~250000Hz，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling frequency range is 100-250000Hz, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                if (!IsNumber(TxtDcOutA.Text))
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("通道|输出电压为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Channel | output voltage is empty or not Numbers, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                if (Convert.ToDouble(TxtDcOutA.Text) < -10 || Convert.ToDouble(TxtDcOutA.Text) > 10)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("通道|输出电压是-10~10V，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Channel | output voltage range is -10-10V, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                if (!IsNumber(TxtDcOutB.Text))
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("通道||输出电压为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Channel || output voltage is empty or not Numbers, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                if (Convert.ToDouble(TxtDcOutB.Text) < -10 || Convert.ToDouble(TxtDcOutB.Text) > 10)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("通道||输出电压是-10~10V，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Channel || output voltage range is -10-10V, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                if (!IsNumber(TxtTrigOutpVolt.Text))
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("触发输出电压为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Trigger output voltage is empty or not Numbers, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                // The comparison is exact, so only texts that parse to 3 or 5, such as "5" or
                // "5.0", are accepted.
                if (Convert.ToDouble(TxtTrigOutpVolt.Text) != 3 && Convert.ToDouble(TxtTrigOutpVolt.Text) != 5)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("触发输出电压只能是3或5V，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Trigger output voltage can only be 3 or 5V, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                if (!IsNumber(TxtSampPacket.Text))
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样包数为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling packet is empty or not Numbers, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                // IsNumber accepts "3.5", which Convert.ToInt32 rejects with FormatException. That
                // case, and overflow from very long digit strings, ends in the catch block.
                if (Convert.ToInt32(TxtSampPacket.Text)<=0)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样包数必须大于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling packet must be greater than 0, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                 FlaSampFreq = Convert.ToSingle(TxtSampFreq.Text);
                // The stabilization combo text is not validated above; non-numeric or out-of-range
                // text throws here and is reported as a save failure.
                ShrStabilizationTime = Convert.ToInt16(CboStabilizationTime.Text);
                IntSampPacket = Convert.ToInt32(TxtSampPacket.Text);
                if (OptInputModA[0].Checked)
                {
                    ShrSignalInput[0] = 0;
                }
                else
                {
                    ShrSignalInput[0] = 1;
                }
                BytGainList[14] = Convert.ToByte(CboGainA.SelectedIndex);
                if (OptInputModB[0].Checked)
                {
                    ShrSignalInput[1] = 0;
                }
                else
                {
                    ShrSignalInput[1] = 1;
                }
                BytGainList[15] = Convert.ToByte(CboGainB.SelectedIndex);
                if (OptTriggerMode[0].Checked)
                {
                    ShrTriggerMode = 0;
                }
                else
                {
                    ShrTriggerMode = 1;
                }
                if (OptOutputMode[0].Checked)
                {
                    ShrSignalOutput = 14;
                }
                else
                {
                    ShrSignalOutput = 15;
                }
                // Parsing through double first turns "5.0" into 5, whereas Convert.ToInt16 on that
                // string would throw.
                ShrTrigOutpVolt = Convert.ToInt16(Convert.ToDouble(TxtTrigOutpVolt.Text));
                FlaDcOutput[0] =Convert.ToSingle(TxtDcOutA.Text);
                FlaDcOutput[1] =Convert.ToSingle(TxtDcOutB.Text);
                ShrDisplayMode = Convert.ToInt16 (CboDisplayMode.SelectedIndex);
                // DownParam runs before SaveParam, so the file is written only if the hardware
                // calls complete without throwing.
                DownParam();
                SaveParam();
                if (ShrLanguage == 0)
                {
                    MessageBox.Show("参数保存完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Parameters are saved!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                if (ShrLanguage == 0)
                {
                    MessageBox.Show("参数保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Failed to save the parameters!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //读取参数：IDA4UParam.ini在程序目录下，缺少文件或键时取默认值
        private void LoadParam()
        {
            // Each line is split at its first '='. Lines with no '=' or starting with one, such as
            // the "[Param]" header, are ignored, and a repeated key keeps its last value. Keys are
            // matched case-sensitively.
            Dictionary<string, string> DicParam = new Dictionary<string, string>();
            string StrPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IDA4UParam.ini");
            if (File.Exists(StrPath))
            {
                foreach (string StrLine in File.ReadAllLines(StrPath))
                {
                    if (StrLine.IndexOf('=') > 0)
                        DicParam[StrLine.Substring(0, StrLine.IndexOf('=')).Trim()] = StrLine.Substring(StrLine.IndexOf('=') + 1).Trim();
                }
            }
            // A missing key falls back to the default given here. Casts from double truncate, so
            // "14.9" becomes 14. Values are not range-checked, so bad entries surface later in
            // ShowParam or DownParam.
            ShrDisplayMode = (short)ReadParam(DicParam, "DisplayMode", 0);
            ShrSignalOutput = (short)ReadParam(DicParam, "SignalOutput", 14);
            ShrSignalInput[0] = (short)ReadParam(DicParam, "ASignalInput", 0);
            ShrSignalInput[1] = (short)ReadParam(DicParam, "BSignalInput", 0);
            BytGainList[14] = (byte)ReadParam(DicParam, "AGain", 0);
            BytGainList[15] = (byte)ReadParam(DicParam, "BGain", 0);
            ShrTriggerMode = (short)ReadParam(DicParam, "TriggerMode", 1);
            ShrTrigOutpVolt = (short)ReadParam(DicParam, "TrigOutpVolt", 5);
            FlaDcOutput[0] = (float)ReadParam(DicParam, "ADcOutput", 0);
            FlaDcOutput[1] = (float)ReadParam(DicParam, "BDcOutput", 0);
            FlaSampFreq = (float)ReadParam(DicParam, "SampFreq", 250000);
            ShrStabilizationTime = (short)ReadParam(DicParam, "StabilizationTime", 100);
            IntSampPacket = (int)ReadParam(DicParam, "SampPacket", 10000);
            // 工频只在界面上选择，不参与采集
            CboPowerFrequency.SelectedIndex = CboPowerFrequency.Items.IndexOf(ReadParam(DicParam, "PowerFrequency", 50).ToString());
            // Both channels share one key pattern, prefixed with A or B, and it must match
            // SaveCaliParam.
            LoadCaliParam(DicParam, "A", IntAGainVolt0Posi, IntAGainCurr0Posi, FlaAPosiVoltSlope, FlaANegaVoltSlope, FlaAPosiCurrSlope, FlaANegaCurrSlope);
            LoadCaliParam(DicParam, "B", IntBGainVolt0Posi, IntBGainCurr0Posi, FlaBPosiVoltSlope, FlaBNegaVoltSlope, FlaBPosiCurrSlope, FlaBNegaCurrSlope);
        }

        private double ReadParam(Dictionary<string, string> DicParam, string sKey, double dDefault)
        {
            if (DicParam.ContainsKey(sKey))
                return Convert.ToDouble(DicParam[sKey]);
            return dDefault;
        }

        /// <summary>
        /// 默认零点为32768，斜率为采集卡标称值：电压3276.8计数/V，电流100计数/uA，乘以增益
        /// </summary>
        private void LoadCaliParam(Dictionary<string, string> DicParam, string sChannel, int[] iVolt0, int[] iCurr0, float[] fPosiV, float[] fNegaV, float[] fPosiC, float[] fNegaC)
        {
            // The arrays passed in are filled in place and need at least eight entries. Default
            // slopes double with each gain index: voltage 3276.8 × 2^i (index 7 gives 419430.4)
            // and current 100 × 2^i (index 7 gives 12800). Every zero point defaults to 32768.
            for (int i = 0; i < 8; i++)
            {
                iVolt0[i] = (int)ReadParam(DicParam, sChannel + "GainVolt0Posi" + i, 32768);
                iCurr0[i] = (int)ReadParam(DicParam, sChannel + "GainCurr0Posi" + i, 32768);
                fPosiV[i] = (float)ReadParam(DicParam, sChannel + "PosiVoltSlope" + i, 3276.8 * (1 << i));
                fNegaV[i] = (float)ReadParam(DicParam, sChannel + "NegaVoltSlope" + i, 3276.8 * (1 << i));
                fPosiC[i] = (float)ReadParam(DicParam, sChannel + "PosiCurrSlope" + i, 100 * (1 << i));
                fNegaC[i] = (float)ReadParam(DicParam, sChannel + "NegaCurrSlope" + i, 100 * (1 << i));
            }
        }

        //显示参数
        private void ShowParam()
        {
            // Field values index the control arrays directly: output 14/15 maps to option 0/1, and
            // the inputs and trigger mode map to 0/1. Out-of-range values loaded from the file
            // throw IndexOutOfRangeException or ArgumentOutOfRangeException here.
            CboDisplayMode.SelectedIndex = ShrDisplayMode;
            OptOutputMode[ShrSignalOutput - 14].Checked = true;
            OptInputModA[ShrSignalInput[0]].Checked = true;
            OptInputModB[ShrSignalInput[1]].Checked = true;
            CboGainA.SelectedIndex = BytGainList[14];
            CboGainB.SelectedIndex = BytGainList[15];
            OptTriggerMode[ShrTriggerMode].Checked = true;
            // The handler is called explicitly so it runs even when the option was already checked
            // and no CheckedChanged event fires.
            OptTriggerMode_CheckedChanged(null, EventArgs.Empty);
            TxtTrigOutpVolt.Text = ShrTrigOutpVolt.ToString();
            TxtDcOutA.Text = FlaDcOutput[0].ToString();
            TxtDcOutB.Text = FlaDcOutput[1].ToString();
            TxtSampFreq.Text = FlaSampFreq.ToString();
            // A stabilization time that is not in the combo list gives index -1, which clears the
            // selection.
            CboStabilizationTime.SelectedIndex = CboStabilizationTime.Items.IndexOf(ShrStabilizationTime.ToString());
            TxtSampPacket.Text = IntSampPacket.ToString();
            ShowCaliParam();
        }

        //显示两个通道的校准数据
        private void ShowCaliParam()
        {
            for (int i = 0; i < 8; i++)
            {
                TxtAGainVolt0Posi[i].Text = IntAGainVolt0Posi[i].ToString();
                TxtAGainCurr0Posi[i].Text = IntAGainCurr0Posi[i].ToString();
                // The "0.######" format shows up to six decimals without trailing zeros, so 3276.8
                // appears as "3276.8".
                TxtAPosiVoltSlope[i].Text = FlaAPosiVoltSlope[i].ToString("0.######");
                TxtANegaVoltSlope[i].Text = FlaANegaVoltSlope[i].ToString("0.######");
                TxtAPosiCurrSlope[i].Text = FlaAPosiCurrSlope[i].ToString("0.######");
                TxtANegaCurrSlope[i].Text = FlaANegaCurrSlope[i].ToString("0.######");
                TxtBGainVolt0Posi[i].Text = IntBGainVolt0Posi[i].ToString();
                TxtBGainCurr0Posi[i].Text = IntBGainCurr0Posi[i].ToString();
                TxtBPosiVoltSlope[i].Text = FlaBPosiVoltSlope[i].ToString("0.######");
                TxtBNegaVoltSlope[i].Text = FlaBNegaVoltSlope[i].ToString("0.######");
                TxtBPosiCurrSlope[i].Text = FlaBPosiCurrSlope[i].ToString("0.######");
                TxtBNegaCurrSlope[i].Text = FlaBNegaCurrSlope[i].ToString("0.######");
            }
        }

        //保存参数
        private void SaveParam()
        {
            // Keys must match those read in LoadParam and LoadCaliParam; a renamed key silently
            // reverts to its default on the next load. The section header lines are skipped on
            // load because they contain no '='.
            List<string> StrLines = new List<string>();
            StrLines.Add("[Param]");
            StrLines.Add("DisplayMode=" + ShrDisplayMode);
            StrLines.Add("SignalOutput=" + ShrSignalOutput);
            StrLines.Add("ASignalInput=" + ShrSignalInput[0]);
            StrLines.Add("BSignalInput=" + ShrSignalInput[1]);
            StrLines.Add("AGain=" + BytGainList[14]);
            StrLines.Add("BGain=" + BytGainList[15]);
            StrLines.Add("TriggerMode=" + ShrTriggerMode);
            StrLines.Add("TrigOutpVolt=" + ShrTrigOutpVolt);
            StrLines.Add("ADcOutput=" + FlaDcOutput[0]);
            StrLines.Add("BDcOutput=" + FlaDcOutput[1]);
            StrLines.Add("SampFreq=" + FlaSampFreq);
            StrLines.Add("StabilizationTime=" + ShrStabilizationTime);
            StrLines.Add("SampPacket=" + IntSampPacket);
            // Power frequency is stored as the combo's text, and LoadParam parses it back as a
            // number.
            StrLines.Add("PowerFrequency=" + CboPowerFrequency.Text);
            SaveCaliParam(StrLines, "A", IntAGainVolt0Posi, IntAGainCurr0Posi, FlaAPosiVoltSlope, FlaANegaVoltSlope, FlaAPosiCurrSlope, FlaANegaCurrSlope);
            SaveCaliParam(StrLines, "B", IntBGainVolt0Posi, IntBGainCurr0Posi, FlaBPosiVoltSlope, FlaBNegaVoltSlope, FlaBPosiCurrSlope, FlaBNegaCurrSlope);
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IDA4UParam.ini"), StrLines);
        }

        private void SaveCaliParam(List<string> StrLines, string sChannel, int[] iVolt0, int[] iCurr0, float[] fPosiV, float[] fNegaV, float[] fPosiC, float[] fNegaC)
        {
            // Each of the eight gain indices adds six lines: two zero points followed by four
            // slopes.
            StrLines.Add("[Channel" + sChannel + "]");
            for (int i = 0; i < 8; i++)
            {
                StrLines.Add(sChannel + "GainVolt0Posi" + i + "=" + iVolt0[i]);
                StrLines.Add(sChannel + "GainCurr0Posi" + i + "=" + iCurr0[i]);
                StrLines.Add(sChannel + "PosiVoltSlope" + i + "=" + fPosiV[i]);
                StrLines.Add(sChannel + "NegaVoltSlope" + i + "=" + fNegaV[i]);
                StrLines.Add(sChannel + "PosiCurrSlope" + i + "=" + fPosiC[i]);
                StrLines.Add(sChannel + "NegaCurrSlope" + i + "=" + fNegaC[i]);
            }
        }

        /// <summary>
        /// 自动校准结束后恢复原来的采样通道、该通道输入方式、增益、显示模式和触发模式；
        /// bRestoreCali为true（停止或出错）时还恢复该通道原来的零点和斜率，然后下传参数
        /// </summary>
        private void RestoreParam(short sSignalOutput, short sSignalInput, byte bGainA, byte bGainB, short sDisplayMode, short sTriggerMode,
            int[] iOri0V, int[] iOri0C, float[] fOriPosiV, float[] fOriNegaV, float[] fOriPosiC, float[] fOriNegaC, string sChannel, bool bRestoreCali)
        {
            // The caller passes the values saved before calibration. sChannel "A" restores input
            // index 0, and any other string restores index 1. Both gains are restored, but only
            // one input.
            ShrSignalOutput = sSignalOutput;
            ShrSignalInput[sChannel == "A" ? 0 : 1] = sSignalInput;
            BytGainList[14] = bGainA;
            BytGainList[15] = bGainB;
            ShrDisplayMode = sDisplayMode;
            ShrTriggerMode = sTriggerMode;
            // Only when bRestoreCali is true are the channel's saved zero points and slopes copied
            // back over the live arrays and redisplayed; otherwise the newly measured values stay
            // in effect.
            if (bRestoreCali)
            {
                Array.Copy(iOri0V, sChannel == "A" ? IntAGainVolt0Posi : IntBGainVolt0Posi, 8);
                Array.Copy(iOri0C, sChannel == "A" ? IntAGainCurr0Posi : IntBGainCurr0Posi, 8);
                Array.Copy(fOriPosiV, sChannel == "A" ? FlaAPosiVoltSlope : FlaBPosiVoltSlope, 8);
                Array.Copy(fOriNegaV, sChannel == "A" ? FlaANegaVoltSlope : FlaBNegaVoltSlope, 8);
                Array.Copy(fOriPosiC, sChannel == "A" ? FlaAPosiCurrSlope : FlaBPosiCurrSlope, 8);
                Array.Copy(fOriNegaC, sChannel == "A" ? FlaANegaCurrSlope : FlaBNegaCurrSlope, 8);
                ShowCaliParam();
            }
            // DownParam runs in both cases so the card takes the restored settings. Nothing is
            // written to the file here.
            DownParam();
        }

        //更改语言
        private void ChangeLanguage()
        {
            // Clearing Items resets SelectedIndex to -1, so the display mode index is saved first
            // and reassigned once the localized entries are added.
            int IntDisplayMode = CboDisplayMode.SelectedIndex;
            CboDisplayMode.Items.Clear();
            // 0 selects Chinese texts; every other value takes the English branch.
            if (ShrLanguage == 0)
            {
                tabPage1.Text = "参数设置";
                tabPage2.Text = "A通道校准";
                tabPage4.Text = "B通道校准";
                tabPage3.Text = "源表";
                groupBox2.Text = "A通道";
                groupBox3.Text = "B通道";
                label6.Text = label8.Text = "输入方式";
                label5.Text = label7.Text = "增益";
                OptInputModAVlot.Text = OptInputModBVlot.Text = "电压";
                OptInputModACurr.Text = OptInputModBCurr.Text = "电流";
                groupBox4.Text = "触发模式";
                OptTriggerModeSignal.Text = "外触发";
                OptTriggerModeComm.Text = "软触发";
                label3.Text = "触发输出电压";
                groupBox1.Text = "显示模式";
                CboDisplayMode.Items.AddRange(new object[] { "信号值", "电压/电流值" });
                groupBox5.Text = "采样通道";
                OptOutputModeA.Text = "A通道";
                OptOutputModeB.Text = "B通道";
                groupBox6.Text = "直流输出";
                label9.Text = "通道|";
                label11.Text = "通道||";
                label1.Text = "范围：-10~10V";
                groupBox7.Text = "采样设置";
                label14.Text = "采样频率";
                label13.Text = "稳定时间";
                label16.Text = "工频(Hz)";
                label19.Text = "采样包数";
                BtnOk.Text = "确    定";
                groupBox10.Text = groupBox9.Text = "0V位置";
                groupBox11.Text = groupBox12.Text = "0A位置";
                groupBox8.Text = groupBox16.Text = "正电压斜率";
                groupBox17.Text = groupBox19.Text = "负电压斜率";
                groupBox14.Text = groupBox15.Text = "正电流斜率";
                groupBox18.Text = groupBox20.Text = "负电流斜率";
                label2.Text = label40.Text = "校准信息：";
                BtnAutoCaliA.Text = BtnAutoCaliB.Text = "自动校准";
                BtnStopCaliA.Text = BtnStopCaliB.Text = "停止校准";
                BtnSaveDataA.Text = BtnSaveDataB.Text = "保存数据";
                for (int i = 0; i < 8; i++)
                {
                    // Gain labels show 2^i for index i (x1 up to x128), matching the slope
                    // doubling in LoadCaliParam.
                    LblAGain[i].Text = LblBGain[i].Text = "增益x" + (1 << i);
                }
                // StrInfo holds status texts per language: indices 0 and 2 for channels A and B in
                // Chinese, and 1 and 3 in English.
                LblAInfo.Text = StrInfo[0];
                LblBInfo.Text = StrInfo[2];
            }
            else
            {
                tabPage1.Text = "Parameters";
                tabPage2.Text = "Channel A calibration";
                tabPage4.Text = "Channel B calibration";
                tabPage3.Text = "Source meter";
                groupBox2.Text = "Channel A";
                groupBox3.Text = "Channel B";
                label6.Text = label8.Text = "Input";
                label5.Text = label7.Text = "Gain";
                OptInputModAVlot.Text = OptInputModBVlot.Text = "Voltage";
                OptInputModACurr.Text = OptInputModBCurr.Text = "Current";
                groupBox4.Text = "Trigger mode";
                OptTriggerModeSignal.Text = "External";
                OptTriggerModeComm.Text = "Software";
                label3.Text = "Trigger output";
                groupBox1.Text = "Display mode";
                CboDisplayMode.Items.AddRange(new object[] { "Signal value", "Voltage/Current" });
                groupBox5.Text = "Sampling channel";
                OptOutputModeA.Text = "Channel A";
                OptOutputModeB.Text = "Channel B";
                groupBox6.Text = "DC output";
                label9.Text = "Channel |";
                label11.Text = "Channel ||";
                label1.Text = "Range: -10~10V";
                groupBox7.Text = "Sampling";
                label14.Text = "Frequency";
                label13.Text = "Settling";
                label16.Text = "Mains(Hz)";
                label19.Text = "Packets";
                BtnOk.Text = "Ok";
                groupBox10.Text = groupBox9.Text = "0V position";
                groupBox11.Text = groupBox12.Text = "0A position";
                groupBox8.Text = groupBox16.Text = "+V slope";
                groupBox17.Text = groupBox19.Text = "-V slope";
                groupBox14.Text = groupBox15.Text = "+I slope";
                groupBox18.Text = groupBox20.Text = "-I slope";
                label2.Text = label40.Text = "Information:";
                BtnAutoCaliA.Text = BtnAutoCaliB.Text = "Auto calibrate";
                BtnStopCaliA.Text = BtnStopCaliB.Text = "Stop";
                BtnSaveDataA.Text = BtnSaveDataB.Text = "Save data";
                for (int i = 0; i < 8; i++)
                {
                    LblAGain[i].Text = LblBGain[i].Text = "Gain x" + (1 << i);
                }
                LblAInfo.Text = StrInfo[1];
                LblBInfo.Text = StrInfo[3];
            }
            CboDisplayMode.SelectedIndex = IntDisplayMode;
            // The source meter object receives the same language code.
            k2400.Language = ShrLanguage;
        }

        private bool IsNumber(String s)
        {
            // Null, empty and whitespace-only strings are rejected before the regex is tried.
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            // The pattern accepts an optional sign, digits, and an optional fraction with at least
            // one digit after the point. "-3" and "+2.50" pass, while "1.", ".5", "1e3" and " 5"
            // fail.
            Regex reNum = new Regex(@"^[-+]?[0-9]+(\.[0-9]+)?$"); 
            return reNum.IsMatch(s);
        }

        private UInt16 MakeWord(byte a, byte b)
        {
            // a is the low byte and b the high byte, so bytes 0x00 and 0x80 give 32768, the
            // default zero point.
            return (UInt16) (a | ((b) << 8));
        }

        private void Delay(uint iMillSeco)
        {
            // Ticks are 100 ns, so dividing by 10000 gives milliseconds. Math.Abs keeps the
            // elapsed value non-negative if the clock is set backward.
            long startTime = DateTime.Now.Ticks;   //记录开始时刻
            while (Math.Abs(DateTime.Now.Ticks - startTime) / 10000 < iMillSeco) //相差毫秒数
            {
                // The wait spins while pumping Windows messages, so other event handlers,
                // including button clicks on this control, can run before Delay returns.
                Application.DoEvents();//避免死循环
            }
        }
    }
}
