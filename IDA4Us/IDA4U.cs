/*
 * Wraps a USB acquisition card, reached through usb1603DLL, in a user control that also holds a
 * K2400 control on a port, and turns a block of card samples into one reading. ConnectDevice opens
 * card 0 and the port, then runs LoadParam, ShowParam and DownParam; StartSample and StopSample
 * start and stop acquisition; ReadOneData averages one block and, when ShrDisplayMode is nonzero,
 * converts it with per-channel, per-gain zero offsets and slopes. BlnConnect gates starting and
 * stopping, BlnBusy gates reading, and g_hDevice is the handle every card call shares. The
 * expected order is ConnectDevice, StartSample, ReadOneData calls, StopSample, then CloseDevice,
 * which the finalizer also calls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using usb1603DLL;

namespace IDA4Us
{
    public partial class IDA4U : UserControl
    {
        /// <summary>
        /// Becomes true only in ConnectDevice after the card handle comes back other than -1, and
        /// false again in CloseDevice; while it is false, StartSample and StopSample return without
        /// touching the card.
        /// </summary>
        private bool BlnConnect;
        /// <summary>
        /// Set by StartSample and cleared by StopSample; ReadOneData returns -1 at once, leaving
        /// its ref argument unchanged, unless this is true.
        /// </summary>
        private bool BlnBusy;
        private short ShrTriggerMode;
        private short ShrTrigOutpVolt;
        /// <summary>
        /// In ReadOneData, zero returns the raw mean of the block, and any other value runs the
        /// offset-and-slope conversion.
        /// </summary>
        private short ShrDisplayMode;
        /// <summary>
        /// Passed to Delay through Convert.ToUInt16 between clearing the FIFO and reading; a
        /// negative value makes that conversion throw OverflowException, which ReadOneData's catch
        /// turns into a result of -1 with a reading of 0.
        /// </summary>
        private short ShrStabilizationTime;
        private short ShrLanguage;
        private bool BlnCalibration;

        /// <summary>
        /// The constructor sets this to false at the same time as it detaches tabPage3, the page
        /// holding the k2400 control.
        /// </summary>
        private bool BlnK2400Visible;
        private bool BlnCurrCali;
        
        /// <summary>
        /// Holds the card handle from OpenDevice; it starts as IntPtr.Zero, and ConnectDevice takes
        /// -1 to mean the open failed.
        /// </summary>
        private IntPtr g_hDevice= IntPtr.Zero;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox CboStabilizationTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TxtSampFreq;
        private System.Windows.Forms.ComboBox CboPowerFrequency;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox CboGainA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton OptInputModACurr;
        private System.Windows.Forms.RadioButton OptInputModAVlot;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtDcOutB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtDcOutA;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox CboDisplayMode;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox TxtTrigOutpVolt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton OptTriggerModeComm;
        private System.Windows.Forms.RadioButton OptTriggerModeSignal;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton OptOutputModeB;
        private System.Windows.Forms.RadioButton OptOutputModeA;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox CboGainB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton OptInputModBCurr;
        private System.Windows.Forms.RadioButton OptInputModBVlot;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox13;
        /// <summary>
        /// ConnectDevice and CloseDevice consult its ConnectStatus before calling OutputControl or
        /// ClosePort, so those calls only happen while its port is connected.
        /// </summary>
        private K2400s.K2400 k2400;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.TextBox TxtA16NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA32NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA4NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA8NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA1NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA2NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA64NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA128NegaCurrSlope;
        private System.Windows.Forms.Label LblAGain128Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox TxtA16NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA32NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA4NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA8NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA1NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA2NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA64NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA128NegaVoltSlope;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox TxtA16PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA32PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA4PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA8PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA1PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA2PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA64PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA128PosiCurrSlope;
        private System.Windows.Forms.Label LblAGain64Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox TxtA16PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA32PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA4PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA8PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA1PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA2PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA64PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA128PosiVoltSlope;
        private System.Windows.Forms.Label LblAInfo;
        private System.Windows.Forms.Label LblAGain32Volt0Posi;
        private System.Windows.Forms.Button BtnStopCaliA;
        private System.Windows.Forms.Button BtnAutoCaliA;
        private System.Windows.Forms.Label LblAGain16Volt0Posi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BtnSaveDataA;
        private System.Windows.Forms.Label LblAGain8Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox TxtAGain128Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain64Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain32Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain16Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain8Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain4Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain2Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain1Curr0Posi;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox TxtAGain128Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain64Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain32Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain16Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain8Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain4Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain2Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain1Volt0Posi;
        private System.Windows.Forms.Label LblAGain4Volt0Posi;
        private System.Windows.Forms.Label LblAGain1Volt0Posi;
        private System.Windows.Forms.Label LblAGain2Volt0Posi;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.TextBox TxtB16NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB32NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB4NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB8NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB1NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB2NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB64NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB128NegaCurrSlope;
        private System.Windows.Forms.Label LblBGain128Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.TextBox TxtB16NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB32NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB4NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB8NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB1NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB2NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB64NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB128NegaVoltSlope;
        private System.Windows.Forms.Label LblBGain64Volt0Posi;
        private System.Windows.Forms.Label LblBInfo;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label LblBGain32Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox TxtB16PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB32PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB4PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB8PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB1PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB2PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB64PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB128PosiCurrSlope;
        private System.Windows.Forms.Button BtnStopCaliB;
        private System.Windows.Forms.Label LblBGain16Volt0Posi;
        private System.Windows.Forms.Button BtnSaveDataB;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox TxtB16PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB32PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB4PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB8PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB1PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB2PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB64PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB128PosiVoltSlope;
        private System.Windows.Forms.Label LblBGain8Volt0Posi;
        private System.Windows.Forms.Button BtnAutoCaliB;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox TxtBGain128Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain64Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain32Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain16Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain8Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain4Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain2Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain1Curr0Posi;
        private System.Windows.Forms.Label LblBGain4Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox TxtBGain128Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain64Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain32Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain16Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain8Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain4Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain2Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain1Volt0Posi;
        private System.Windows.Forms.Label LblBGain1Volt0Posi;
        private System.Windows.Forms.Label LblBGain2Volt0Posi;
        private System.Windows.Forms.TextBox TxtSampPacket;
        private System.Windows.Forms.Label label19;

        /// <summary>
        /// One entry per channel, 0 for A and 1 for B; ReadOneData uses the voltage tables when the
        /// selected channel's entry is 0 and the current tables for any other value.
        /// </summary>
        private short[] ShrSignalInput = new short[2];
        /// <summary>
        /// ReadOneData takes 14 as channel A and 15 as channel B, and uses the same number as the
        /// index into BytGainList. Any other value fails the voltage test and falls into the
        /// current branch's B side; for example, 13 gives a channel B current conversion using
        /// BytGainList[15].
        /// </summary>
        private short ShrSignalOutput = 14;
        private float[] FlaDcOutput = new float[2];
        /// <summary>
        /// Entries 14 and 15 are read by ReadOneData as indexes into the eight-entry calibration
        /// arrays, so they must stay in 0–7; a larger value throws IndexOutOfRangeException, which
        /// ReadOneData reports as -1 with a reading of 0.
        /// </summary>
        private byte[] BytGainList = new byte[16];
        private float FlaSampFreq = 250000;
        /// <summary>
        /// ReadOneData does not use this value; it reads its own fixed 2048-byte block.
        /// </summary>
        private int IntSampPacket=10000;

        /// <summary>
        /// Zero-point raw readings, one per gain index 0–7; through the constructor's mapping,
        /// index i goes with the text box whose name carries 2^i, so index 5 pairs with
        /// TxtAGain32Volt0Posi.
        /// </summary>
        private int[] IntAGainVolt0Posi = new int[8];
        private int[] IntBGainVolt0Posi = new int[8];
        private int[] IntAGainCurr0Posi = new int[8];
        private int[] IntBGainCurr0Posi = new int[8];

        /// <summary>
        /// Divisors in ReadOneData, indexed like the zero-point arrays. The division is in floating
        /// point, so a slope left at its default 0 does not throw; it yields positive or negative
        /// infinity.
        /// </summary>
        private float[] FlaANegaVoltSlope = new float[8];
        private float[] FlaAPosiVoltSlope = new float[8];
        private float[] FlaBNegaVoltSlope = new float[8];
        private float[] FlaBPosiVoltSlope = new float[8];
        private float[] FlaANegaCurrSlope = new float[8];
        private float[] FlaAPosiCurrSlope = new float[8];
        private float[] FlaBNegaCurrSlope = new float[8];
        private float[] FlaBPosiCurrSlope = new float[8];

        private float[] FlaANegaVolt = new float[8];
        private float[] FlaAPosiVolt = new float[8];
        private float[] FlaANegaCurr = new float[8];
        private float[] FlaAPosiCurr = new float[8];

        private System.String[] StrInfo = new System.String[4];

        /// <summary>
        /// Filled in the constructor so that an index selects a button: index 0 holds the Signal,
        /// Vlot and A buttons, and index 1 holds Comm, Curr and B.
        /// </summary>
        private System.Windows.Forms.RadioButton[] OptTriggerMode = new System.Windows.Forms.RadioButton[2];
        private System.Windows.Forms.RadioButton[] OptInputModA = new System.Windows.Forms.RadioButton[2];
        private System.Windows.Forms.RadioButton[] OptInputModB = new System.Windows.Forms.RadioButton[2];
        private System.Windows.Forms.RadioButton[] OptOutputMode = new System.Windows.Forms.RadioButton[2];

        /// <summary>
        /// Filled in the constructor in gain order 1, 2, 4, … 128, so entry i matches entry i of
        /// the matching int or float calibration array.
        /// </summary>
        private System.Windows.Forms.TextBox[] TxtAGainVolt0Posi = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtBGainVolt0Posi = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtAGainCurr0Posi = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtBGainCurr0Posi = new System.Windows.Forms.TextBox[8];
        /// <summary>
        /// Entry i is the label whose name carries gain 2^i; for example, LblBGain[3] is
        /// LblBGain8Volt0Posi.
        /// </summary>
        private System.Windows.Forms.Label[] LblAGain = new System.Windows.Forms.Label[8];
        private System.Windows.Forms.Label[] LblBGain = new System.Windows.Forms.Label[8];

        /// <summary>
        /// Slope text boxes indexed the same way as the float slope arrays, with the gain for index
        /// i equal to 2^i.
        /// </summary>
        private System.Windows.Forms.TextBox[] TxtANegaVoltSlope = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtAPosiVoltSlope = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtANegaCurrSlope = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtAPosiCurrSlope = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtBNegaVoltSlope = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtBPosiVoltSlope = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtBNegaCurrSlope = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] TxtBPosiCurrSlope = new System.Windows.Forms.TextBox[8];

        /// <summary>
        /// Builds the controls, groups the scattered designer fields into indexed arrays, and hides
        /// three tab pages; no device is opened here.
        /// </summary>
        public IDA4U()
        {
            // Must run first: every assignment below copies a control reference, and before this
            // call those fields are still null, so the arrays would be filled with nulls.
            InitializeComponent();

            // Pairs each option with the index used by the arrays, so code can select a button by
            // number instead of by name.
            OptTriggerMode[0] = OptTriggerModeSignal;
            OptTriggerMode[1] = OptTriggerModeComm;
            OptInputModA[0] = OptInputModAVlot;
            OptInputModA[1] = OptInputModACurr;
            OptInputModB[0] = OptInputModBVlot;
            OptInputModB[1] = OptInputModBCurr;
            OptOutputMode[0] = OptOutputModeA;
            OptOutputMode[1] = OptOutputModeB;

            // Gain index i maps to the box named for 2^i: index 0 → 1, index 3 → 8, index 7 → 128.
            TxtAGainVolt0Posi[0] = TxtAGain1Volt0Posi;
            TxtAGainVolt0Posi[1] = TxtAGain2Volt0Posi;
            TxtAGainVolt0Posi[2] = TxtAGain4Volt0Posi;
            TxtAGainVolt0Posi[3] = TxtAGain8Volt0Posi;
            TxtAGainVolt0Posi[4] = TxtAGain16Volt0Posi;
            TxtAGainVolt0Posi[5] = TxtAGain32Volt0Posi;
            TxtAGainVolt0Posi[6] = TxtAGain64Volt0Posi;
            TxtAGainVolt0Posi[7] = TxtAGain128Volt0Posi;
            LblAGain[0] = LblAGain1Volt0Posi;
            LblAGain[1] = LblAGain2Volt0Posi;
            LblAGain[2] = LblAGain4Volt0Posi;
            LblAGain[3] = LblAGain8Volt0Posi;
            LblAGain[4] = LblAGain16Volt0Posi;
            LblAGain[5] = LblAGain32Volt0Posi;
            LblAGain[6] = LblAGain64Volt0Posi;
            LblAGain[7] = LblAGain128Volt0Posi;

            TxtBGainVolt0Posi[0] = TxtBGain1Volt0Posi;
            TxtBGainVolt0Posi[1] = TxtBGain2Volt0Posi;
            TxtBGainVolt0Posi[2] = TxtBGain4Volt0Posi;
            TxtBGainVolt0Posi[3] = TxtBGain8Volt0Posi;
            TxtBGainVolt0Posi[4] = TxtBGain16Volt0Posi;
            TxtBGainVolt0Posi[5] = TxtBGain32Volt0Posi;
            TxtBGainVolt0Posi[6] = TxtBGain64Volt0Posi;
            TxtBGainVolt0Posi[7] = TxtBGain128Volt0Posi;
            LblBGain[0] = LblBGain1Volt0Posi;
            LblBGain[1] = LblBGain2Volt0Posi;
            LblBGain[2] = LblBGain4Volt0Posi;
            LblBGain[3] = LblBGain8Volt0Posi;
            LblBGain[4] = LblBGain16Volt0Posi;
            LblBGain[5] = LblBGain32Volt0Posi;
            LblBGain[6] = LblBGain64Volt0Posi;
            LblBGain[7] = LblBGain128Volt0Posi;

            TxtAGainCurr0Posi[0] = TxtAGain1Curr0Posi;
            TxtAGainCurr0Posi[1] = TxtAGain2Curr0Posi;
            TxtAGainCurr0Posi[2] = TxtAGain4Curr0Posi;
            TxtAGainCurr0Posi[3] = TxtAGain8Curr0Posi;
            TxtAGainCurr0Posi[4] = TxtAGain16Curr0Posi;
            TxtAGainCurr0Posi[5] = TxtAGain32Curr0Posi;
            TxtAGainCurr0Posi[6] = TxtAGain64Curr0Posi;
            TxtAGainCurr0Posi[7] = TxtAGain128Curr0Posi;

            TxtBGainCurr0Posi[0] = TxtBGain1Curr0Posi;
            TxtBGainCurr0Posi[1] = TxtBGain2Curr0Posi;
            TxtBGainCurr0Posi[2] = TxtBGain4Curr0Posi;
            TxtBGainCurr0Posi[3] = TxtBGain8Curr0Posi;
            TxtBGainCurr0Posi[4] = TxtBGain16Curr0Posi;
            TxtBGainCurr0Posi[5] = TxtBGain32Curr0Posi;
            TxtBGainCurr0Posi[6] = TxtBGain64Curr0Posi;
            TxtBGainCurr0Posi[7] = TxtBGain128Curr0Posi;

            // The slope boxes follow the same 1, 2, 4 … 128 order, so index i here lines up with
            // index i of the FlaXxxSlope arrays.
            TxtAPosiVoltSlope[0] = TxtA1PosiVoltSlope;
            TxtAPosiVoltSlope[1] = TxtA2PosiVoltSlope;
            TxtAPosiVoltSlope[2] = TxtA4PosiVoltSlope;
            TxtAPosiVoltSlope[3] = TxtA8PosiVoltSlope;
            TxtAPosiVoltSlope[4] = TxtA16PosiVoltSlope;
            TxtAPosiVoltSlope[5] = TxtA32PosiVoltSlope;
            TxtAPosiVoltSlope[6] = TxtA64PosiVoltSlope;
            TxtAPosiVoltSlope[7] = TxtA128PosiVoltSlope;

            TxtANegaVoltSlope[0] = TxtA1NegaVoltSlope;
            TxtANegaVoltSlope[1] = TxtA2NegaVoltSlope;
            TxtANegaVoltSlope[2] = TxtA4NegaVoltSlope;
            TxtANegaVoltSlope[3] = TxtA8NegaVoltSlope;
            TxtANegaVoltSlope[4] = TxtA16NegaVoltSlope;
            TxtANegaVoltSlope[5] = TxtA32NegaVoltSlope;
            TxtANegaVoltSlope[6] = TxtA64NegaVoltSlope;
            TxtANegaVoltSlope[7] = TxtA128NegaVoltSlope;

            TxtAPosiCurrSlope[0] = TxtA1PosiCurrSlope;
            TxtAPosiCurrSlope[1] = TxtA2PosiCurrSlope;
            TxtAPosiCurrSlope[2] = TxtA4PosiCurrSlope;
            TxtAPosiCurrSlope[3] = TxtA8PosiCurrSlope;
            TxtAPosiCurrSlope[4] = TxtA16PosiCurrSlope;
            TxtAPosiCurrSlope[5] = TxtA32PosiCurrSlope;
            TxtAPosiCurrSlope[6] = TxtA64PosiCurrSlope;
            TxtAPosiCurrSlope[7] = TxtA128PosiCurrSlope;

            TxtANegaCurrSlope[0] = TxtA1NegaCurrSlope;
            TxtANegaCurrSlope[1] = TxtA2NegaCurrSlope;
            TxtANegaCurrSlope[2] = TxtA4NegaCurrSlope;
            TxtANegaCurrSlope[3] = TxtA8NegaCurrSlope;
            TxtANegaCurrSlope[4] = TxtA16NegaCurrSlope;
            TxtANegaCurrSlope[5] = TxtA32NegaCurrSlope;
            TxtANegaCurrSlope[6] = TxtA64NegaCurrSlope;
            TxtANegaCurrSlope[7] = TxtA128NegaCurrSlope;

            TxtBPosiVoltSlope[0] = TxtB1PosiVoltSlope;
            TxtBPosiVoltSlope[1] = TxtB2PosiVoltSlope;
            TxtBPosiVoltSlope[2] = TxtB4PosiVoltSlope;
            TxtBPosiVoltSlope[3] = TxtB8PosiVoltSlope;
            TxtBPosiVoltSlope[4] = TxtB16PosiVoltSlope;
            TxtBPosiVoltSlope[5] = TxtB32PosiVoltSlope;
            TxtBPosiVoltSlope[6] = TxtB64PosiVoltSlope;
            TxtBPosiVoltSlope[7] = TxtB128PosiVoltSlope;

            TxtBNegaVoltSlope[0] = TxtB1NegaVoltSlope;
            TxtBNegaVoltSlope[1] = TxtB2NegaVoltSlope;
            TxtBNegaVoltSlope[2] = TxtB4NegaVoltSlope;
            TxtBNegaVoltSlope[3] = TxtB8NegaVoltSlope;
            TxtBNegaVoltSlope[4] = TxtB16NegaVoltSlope;
            TxtBNegaVoltSlope[5] = TxtB32NegaVoltSlope;
            TxtBNegaVoltSlope[6] = TxtB64NegaVoltSlope;
            TxtBNegaVoltSlope[7] = TxtB128NegaVoltSlope;

            TxtBPosiCurrSlope[0] = TxtB1PosiCurrSlope;
            TxtBPosiCurrSlope[1] = TxtB2PosiCurrSlope;
            TxtBPosiCurrSlope[2] = TxtB4PosiCurrSlope;
            TxtBPosiCurrSlope[3] = TxtB8PosiCurrSlope;
            TxtBPosiCurrSlope[4] = TxtB16PosiCurrSlope;
            TxtBPosiCurrSlope[5] = TxtB32PosiCurrSlope;
            TxtBPosiCurrSlope[6] = TxtB64PosiCurrSlope;
            TxtBPosiCurrSlope[7] = TxtB128PosiCurrSlope;

            TxtBNegaCurrSlope[0] = TxtB1NegaCurrSlope;
            TxtBNegaCurrSlope[1] = TxtB2NegaCurrSlope;
            TxtBNegaCurrSlope[2] = TxtB4NegaCurrSlope;
            TxtBNegaCurrSlope[3] = TxtB8NegaCurrSlope;
            TxtBNegaCurrSlope[4] = TxtB16NegaCurrSlope;
            TxtBNegaCurrSlope[5] = TxtB32NegaCurrSlope;
            TxtBNegaCurrSlope[6] = TxtB64NegaCurrSlope;
            TxtBNegaCurrSlope[7] = TxtB128NegaCurrSlope;

            // Setting Parent to null takes each page out of tabControl1, so it is not shown, but
            // the page and its controls stay alive and the arrays above still reference them.
            this.tabPage2.Parent = null;
            this.tabPage4.Parent = null;
            this.tabPage3.Parent = null;
            // Kept in step with the removal of tabPage3, which holds the k2400 control.
            BlnK2400Visible = false;

        }

        /// <summary>
        /// Runs CloseDevice during finalization; CloseDevice swallows every exception, so nothing
        /// from it escapes the finalizer.
        /// </summary>
        ~IDA4U()
        {
            CloseDevice();
        }

        /// <summary>
        /// Opens card 0 and connects k2400 on the given port before checking the card handle, so
        /// the port can end up connected even when the card open fails. Only a good handle sets
        /// BlnConnect and runs LoadParam, ShowParam and DownParam, in that order.
        /// </summary>
        public void ConnectDevice(short PortK2400)
        {
            g_hDevice = usb1603DLL.XCDotNETAPI_usb1603.OpenDevice(0);
            // Runs whether or not the card opened; when the port connects, OutputControl(false) is
            // called at once.
            k2400.ConnectPort(PortK2400);
            if (k2400.ConnectStatus)
                k2400.OutputControl(false);

            // An IntPtr of -1 from OpenDevice marks failure: BlnConnect stays false, no parameters
            // are loaded, and StartSample and StopSample stay inert.
            if (g_hDevice == (IntPtr)(-1))
            {
                BlnConnect = false;
                return;
            }

            // Set before the three parameter calls, so whatever they do runs with the connection
            // already marked.
            BlnConnect = true;
            LoadParam();
            ShowParam();
            DownParam();

        }

        /// <summary>
        /// Stops acquisition, closes the card handle and closes the k2400 port if it is connected.
        /// An exception at any step skips the rest; for example, if the card close throws,
        /// BlnConnect stays true and the port stays open.
        /// </summary>
        public void CloseDevice()
        {
            // 停止采集，关闭采集卡和源表串口
            try
            {
                // Stopping comes before closing so ADStop and the vendor request still reach an
                // open handle; StopSample does nothing when BlnConnect is already false.
                StopSample();
                // Called even when the handle is IntPtr.Zero or -1 from a failed open; any
                // exception it raises is swallowed by the catch below.
                usb1603DLL.XCDotNETAPI_usb1603.CloseDevice(g_hDevice);
                BlnConnect = false;
                if (k2400.ConnectStatus)
                    k2400.ClosePort();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marks reading as allowed and starts card acquisition, only while connected.
        /// </summary>
        public void StartSample()
        {
            if (!BlnConnect)
                return;
            // BlnBusy is set before ADStart, and ADStart's result is not checked, so ReadOneData
            // is enabled even if the start did not take effect.
            BlnBusy = true;
            usb1603DLL.XCDotNETAPI_usb1603.ADStart(g_hDevice);
        }

        /// <summary>
        /// Sends vendor request 0xBA, then ADStop, then clears BlnBusy, so any later ReadOneData
        /// returns -1 until StartSample runs again.
        /// </summary>
        public void StopSample()
        {
            if (!BlnConnect)
                return;
            usb1603DLL.XCDotNETAPI_usb1603.VENDOR_REQUEST(g_hDevice, 0xBA);  
            usb1603DLL.XCDotNETAPI_usb1603.ADStop(g_hDevice);
            BlnBusy = false;
        }

        /// <summary>
        /// Returns 1 with dSampData set to the mean of 1024 samples, either raw or converted, and
        /// -1 on every failure. When not busy, it returns before touching dSampData; after a failed
        /// read or an exception, dSampData is set to 0.
        /// </summary>
        public short ReadOneData(ref double dSampData)
        {
            int i = 0;
            // The 2048-byte block holds the 1024 two-byte samples averaged below.
            int iSampPacket = 2048;
            Byte[] SampData=new byte[iSampPacket];
            ulong lRtnLen = 0;
            int iTmpSampLen = 1024;
            double dblMeanVal = 0;
            double[] sampleData = new double[iTmpSampLen];

            if (!BlnBusy)
                return -1;

            try
            {
                // The FIFO is cleared and the stabilization delay passes before the bulk read, so
                // the block read comes after the wait.
                usb1603DLL.XCDotNETAPI_usb1603.ClearFIFO(g_hDevice);
                Delay(Convert.ToUInt16(ShrStabilizationTime));
                // Only BULK_READ's boolean result is checked; false takes the else branch, which
                // sets the reading to 0 and returns -1.
                if (usb1603DLL.XCDotNETAPI_usb1603.BULK_READ(g_hDevice, SampData, iSampPacket, ref lRtnLen) == true)
                {
                    // convert data
                    for (i = 0; i < iTmpSampLen; i++)
                    {
                        // Sample i is built from bytes 2i and 2i+1; for example, i = 3 uses bytes
                        // 6 and 7, and the last sample, i = 1023, uses bytes 2046 and 2047, the
                        // end of the buffer.
                        sampleData[i] = MakeWord(SampData[i * 2], SampData[i * 2 + 1]);
                        dblMeanVal += sampleData[i];
                    }
                    // A plain average over all 1024 samples; if every sample equals 33768, the
                    // mean is 33768.
                    dSampData = dblMeanVal / iTmpSampLen;

                    // With ShrDisplayMode zero, the code skips to return 1 and the caller receives
                    // the raw mean.
                    if (ShrDisplayMode != 0)
                    {
                        // Voltage tables are chosen when the selected channel's input mode is 0:
                        // channel A is checked through ShrSignalInput[0] when the output is 14,
                        // and channel B through ShrSignalInput[1] when it is 15. Everything else
                        // takes the current branch.
                        if ((ShrSignalOutput == 14 && ShrSignalInput[0] == 0) ||
                        (ShrSignalOutput == 15 && ShrSignalInput[1] == 0))
                        {
                            // The gain index for channel A is BytGainList[14], and each table
                            // lookup in this block uses that same index.
                            if (ShrSignalOutput == 14)
                            {
                                // Readings above the zero point are divided by the "Posi" slope
                                // and readings below it by the "Nega" slope, and the difference
                                // keeps its sign. With offset 32768, a mean of 31768 and a slope
                                // of 2000, the result is (31768 - 32768) / 2000 = -0.5. A reading
                                // exactly at the offset takes the final branch and gives 0 without
                                // dividing.
                                if (dSampData > IntAGainVolt0Posi[BytGainList[14]])
                                {
                                    dSampData = (dSampData - IntAGainVolt0Posi[BytGainList[14]]) / FlaAPosiVoltSlope[BytGainList[14]];
                                }
                                else if (dSampData < IntAGainVolt0Posi[BytGainList[14]])
                                {
                                    dSampData = (dSampData - IntAGainVolt0Posi[BytGainList[14]]) / FlaANegaVoltSlope[BytGainList[14]];
                                }
                                else
                                    dSampData = 0;
                            }
                            else
                            {
                                // Channel B follows the same sign rule as channel A, using
                                // BytGainList[15] and the B voltage tables.
                                if (dSampData > IntBGainVolt0Posi[BytGainList[15]])
                                {
                                    dSampData = (dSampData - IntBGainVolt0Posi[BytGainList[15]]) / FlaBPosiVoltSlope[BytGainList[15]];
                                }
                                else if (dSampData < IntBGainVolt0Posi[BytGainList[15]])
                                {
                                    dSampData = (dSampData - IntBGainVolt0Posi[BytGainList[15]]) / FlaBNegaVoltSlope[BytGainList[15]];
                                }
                                else
                                    dSampData = 0; 
                            }
                        }

                        else
                        {
                            // The current tables use the same zero-point and sign rule, with the
                            // Curr arrays in place of the Volt arrays.
                            if (ShrSignalOutput == 14)
                            {
                                if (dSampData > IntAGainCurr0Posi[BytGainList[14]])
                                {
                                    dSampData = (dSampData - IntAGainCurr0Posi[BytGainList[14]]) / FlaAPosiCurrSlope[BytGainList[14]];
                                }
                                else if (dSampData < IntAGainCurr0Posi[BytGainList[14]])
                                {
                                    dSampData = (dSampData - IntAGainCurr0Posi[BytGainList[14]]) / FlaANegaCurrSlope[BytGainList[14]];
                                }
                                else
                                    dSampData = 0;
                            }
                            else
                            {
                                if (dSampData > IntBGainCurr0Posi[BytGainList[15]])
                                {
                                    dSampData = (dSampData - IntBGainCurr0Posi[BytGainList[15]]) / FlaBPosiCurrSlope[BytGainList[15]];   
                                }
                                else if (dSampData < IntBGainCurr0Posi[BytGainList[15]])
                                {
                                    dSampData = (dSampData - IntBGainCurr0Posi[BytGainList[15]]) / FlaBNegaCurrSlope[BytGainList[15]];
                                }
                                else
                                    dSampData = 0;   
                            }
                            // Only the current result is scaled; with an offset of 32768, a slope
                            // of 1000 and a mean of 34768, (34768 - 32768) / 1000 = 2, which
                            // becomes 0.000002.
                            dSampData = dSampData * 0.000001;
                        }
                    }
                    // Returned for both the raw and the converted reading.
                    return 1;
                }
                else
                {
                    // A failed bulk read reports 0, so the caller should check the return value
                    // before using the reading.
                    dSampData = 0;
                    return -1;
                }
            }
            catch (Exception)
            {
                // Covers exceptions from ClearFIFO, Delay, BULK_READ or the table lookups, such as
                // a gain index outside 0–7 or a negative stabilization time.
                dSampData = 0;
                return -1;
            }
        }
    }
}
