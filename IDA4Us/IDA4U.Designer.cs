namespace IDA4Us
{
    partial class IDA4U
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.OptInputModAVlot = new System.Windows.Forms.RadioButton();
            this.OptInputModACurr = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.CboGainA = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.OptInputModBVlot = new System.Windows.Forms.RadioButton();
            this.OptInputModBCurr = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.CboGainB = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.OptTriggerModeSignal = new System.Windows.Forms.RadioButton();
            this.OptTriggerModeComm = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtTrigOutpVolt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CboDisplayMode = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.OptOutputModeA = new System.Windows.Forms.RadioButton();
            this.OptOutputModeB = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtDcOutA = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtDcOutB = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TxtSampFreq = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.CboStabilizationTime = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.CboPowerFrequency = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.TxtSampPacket = new System.Windows.Forms.TextBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.LblAGain1Volt0Posi = new System.Windows.Forms.Label();
            this.LblAGain2Volt0Posi = new System.Windows.Forms.Label();
            this.LblAGain4Volt0Posi = new System.Windows.Forms.Label();
            this.LblAGain8Volt0Posi = new System.Windows.Forms.Label();
            this.LblAGain16Volt0Posi = new System.Windows.Forms.Label();
            this.LblAGain32Volt0Posi = new System.Windows.Forms.Label();
            this.LblAGain64Volt0Posi = new System.Windows.Forms.Label();
            this.LblAGain128Volt0Posi = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.TxtAGain1Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain2Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain4Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain8Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain16Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain32Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain64Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain128Volt0Posi = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.TxtAGain1Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain2Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain4Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain8Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain16Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain32Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain64Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtAGain128Curr0Posi = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.TxtA1PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA2PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA4PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA8PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA16PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA32PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA64PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA128PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.TxtA1NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA2NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA4NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA8NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA16NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA32NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA64NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtA128NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.TxtA1PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA2PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA4PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA8PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA16PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA32PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA64PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA128PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.TxtA1NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA2NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA4NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA8NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA16NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA32NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA64NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtA128NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LblAInfo = new System.Windows.Forms.Label();
            this.BtnAutoCaliA = new System.Windows.Forms.Button();
            this.BtnStopCaliA = new System.Windows.Forms.Button();
            this.BtnSaveDataA = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.LblBGain1Volt0Posi = new System.Windows.Forms.Label();
            this.LblBGain2Volt0Posi = new System.Windows.Forms.Label();
            this.LblBGain4Volt0Posi = new System.Windows.Forms.Label();
            this.LblBGain8Volt0Posi = new System.Windows.Forms.Label();
            this.LblBGain16Volt0Posi = new System.Windows.Forms.Label();
            this.LblBGain32Volt0Posi = new System.Windows.Forms.Label();
            this.LblBGain64Volt0Posi = new System.Windows.Forms.Label();
            this.LblBGain128Volt0Posi = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.TxtBGain1Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain2Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain4Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain8Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain16Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain32Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain64Volt0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain128Volt0Posi = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.TxtBGain1Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain2Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain4Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain8Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain16Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain32Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain64Curr0Posi = new System.Windows.Forms.TextBox();
            this.TxtBGain128Curr0Posi = new System.Windows.Forms.TextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.TxtB1PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB2PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB4PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB8PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB16PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB32PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB64PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB128PosiVoltSlope = new System.Windows.Forms.TextBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.TxtB1NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB2NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB4NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB8NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB16NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB32NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB64NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.TxtB128NegaVoltSlope = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.TxtB1PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB2PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB4PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB8PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB16PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB32PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB64PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB128PosiCurrSlope = new System.Windows.Forms.TextBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.TxtB1NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB2NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB4NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB8NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB16NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB32NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB64NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.TxtB128NegaCurrSlope = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.LblBInfo = new System.Windows.Forms.Label();
            this.BtnAutoCaliB = new System.Windows.Forms.Button();
            this.BtnStopCaliB = new System.Windows.Forms.Button();
            this.BtnSaveDataB = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.k2400 = new K2400s.K2400();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(660, 420);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.BtnOk);
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(652, 390);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "参数设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CboGainA);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.OptInputModACurr);
            this.groupBox2.Controls.Add(this.OptInputModAVlot);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 110);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "A通道";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "输入方式";
            // 
            // OptInputModAVlot
            // 
            this.OptInputModAVlot.AutoSize = true;
            this.OptInputModAVlot.Checked = true;
            this.OptInputModAVlot.Location = new System.Drawing.Point(80, 26);
            this.OptInputModAVlot.Name = "OptInputModAVlot";
            this.OptInputModAVlot.Size = new System.Drawing.Size(50, 21);
            this.OptInputModAVlot.TabIndex = 1;
            this.OptInputModAVlot.TabStop = true;
            this.OptInputModAVlot.Text = "电压";
            this.OptInputModAVlot.UseVisualStyleBackColor = true;
            // 
            // OptInputModACurr
            // 
            this.OptInputModACurr.AutoSize = true;
            this.OptInputModACurr.Location = new System.Drawing.Point(140, 26);
            this.OptInputModACurr.Name = "OptInputModACurr";
            this.OptInputModACurr.Size = new System.Drawing.Size(50, 21);
            this.OptInputModACurr.TabIndex = 2;
            this.OptInputModACurr.TabStop = true;
            this.OptInputModACurr.Text = "电流";
            this.OptInputModACurr.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 17);
            this.label5.TabIndex = 3;
            this.label5.Text = "增益";
            // 
            // CboGainA
            // 
            this.CboGainA.Items.AddRange(new object[] {
            "x1",
            "x2",
            "x4",
            "x8",
            "x16",
            "x32",
            "x64",
            "x128"});
            this.CboGainA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboGainA.FormattingEnabled = true;
            this.CboGainA.Location = new System.Drawing.Point(80, 66);
            this.CboGainA.Name = "CboGainA";
            this.CboGainA.Size = new System.Drawing.Size(110, 25);
            this.CboGainA.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CboGainB);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.OptInputModBCurr);
            this.groupBox3.Controls.Add(this.OptInputModBVlot);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(221, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(205, 110);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "B通道";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "输入方式";
            // 
            // OptInputModBVlot
            // 
            this.OptInputModBVlot.AutoSize = true;
            this.OptInputModBVlot.Checked = true;
            this.OptInputModBVlot.Location = new System.Drawing.Point(80, 26);
            this.OptInputModBVlot.Name = "OptInputModBVlot";
            this.OptInputModBVlot.Size = new System.Drawing.Size(50, 21);
            this.OptInputModBVlot.TabIndex = 1;
            this.OptInputModBVlot.TabStop = true;
            this.OptInputModBVlot.Text = "电压";
            this.OptInputModBVlot.UseVisualStyleBackColor = true;
            // 
            // OptInputModBCurr
            // 
            this.OptInputModBCurr.AutoSize = true;
            this.OptInputModBCurr.Location = new System.Drawing.Point(140, 26);
            this.OptInputModBCurr.Name = "OptInputModBCurr";
            this.OptInputModBCurr.Size = new System.Drawing.Size(50, 21);
            this.OptInputModBCurr.TabIndex = 2;
            this.OptInputModBCurr.TabStop = true;
            this.OptInputModBCurr.Text = "电流";
            this.OptInputModBCurr.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "增益";
            // 
            // CboGainB
            // 
            this.CboGainB.Items.AddRange(new object[] {
            "x1",
            "x2",
            "x4",
            "x8",
            "x16",
            "x32",
            "x64",
            "x128"});
            this.CboGainB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboGainB.FormattingEnabled = true;
            this.CboGainB.Location = new System.Drawing.Point(80, 66);
            this.CboGainB.Name = "CboGainB";
            this.CboGainB.Size = new System.Drawing.Size(110, 25);
            this.CboGainB.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.TxtTrigOutpVolt);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.OptTriggerModeComm);
            this.groupBox4.Controls.Add(this.OptTriggerModeSignal);
            this.groupBox4.Location = new System.Drawing.Point(434, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(210, 110);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "触发模式";
            // 
            // OptTriggerModeSignal
            // 
            this.OptTriggerModeSignal.AutoSize = true;
            this.OptTriggerModeSignal.Location = new System.Drawing.Point(12, 26);
            this.OptTriggerModeSignal.Name = "OptTriggerModeSignal";
            this.OptTriggerModeSignal.Size = new System.Drawing.Size(62, 21);
            this.OptTriggerModeSignal.TabIndex = 0;
            this.OptTriggerModeSignal.TabStop = true;
            this.OptTriggerModeSignal.Text = "外触发";
            this.OptTriggerModeSignal.UseVisualStyleBackColor = true;
            this.OptTriggerModeSignal.CheckedChanged += new System.EventHandler(this.OptTriggerMode_CheckedChanged);
            // 
            // OptTriggerModeComm
            // 
            this.OptTriggerModeComm.AutoSize = true;
            this.OptTriggerModeComm.Checked = true;
            this.OptTriggerModeComm.Location = new System.Drawing.Point(110, 26);
            this.OptTriggerModeComm.Name = "OptTriggerModeComm";
            this.OptTriggerModeComm.Size = new System.Drawing.Size(62, 21);
            this.OptTriggerModeComm.TabIndex = 1;
            this.OptTriggerModeComm.TabStop = true;
            this.OptTriggerModeComm.Text = "软触发";
            this.OptTriggerModeComm.UseVisualStyleBackColor = true;
            this.OptTriggerModeComm.CheckedChanged += new System.EventHandler(this.OptTriggerMode_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "触发输出电压";
            // 
            // TxtTrigOutpVolt
            // 
            this.TxtTrigOutpVolt.Enabled = false;
            this.TxtTrigOutpVolt.Location = new System.Drawing.Point(110, 66);
            this.TxtTrigOutpVolt.Name = "TxtTrigOutpVolt";
            this.TxtTrigOutpVolt.Size = new System.Drawing.Size(60, 23);
            this.TxtTrigOutpVolt.TabIndex = 3;
            this.TxtTrigOutpVolt.Text = "5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(176, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "V";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CboDisplayMode);
            this.groupBox1.Location = new System.Drawing.Point(8, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(205, 70);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "显示模式";
            // 
            // CboDisplayMode
            // 
            this.CboDisplayMode.Items.AddRange(new object[] {
            "信号值",
            "电压/电流值"});
            this.CboDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDisplayMode.FormattingEnabled = true;
            this.CboDisplayMode.Location = new System.Drawing.Point(12, 28);
            this.CboDisplayMode.Name = "CboDisplayMode";
            this.CboDisplayMode.Size = new System.Drawing.Size(180, 25);
            this.CboDisplayMode.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.OptOutputModeB);
            this.groupBox5.Controls.Add(this.OptOutputModeA);
            this.groupBox5.Location = new System.Drawing.Point(221, 124);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(205, 70);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "采样通道";
            // 
            // OptOutputModeA
            // 
            this.OptOutputModeA.AutoSize = true;
            this.OptOutputModeA.Checked = true;
            this.OptOutputModeA.Location = new System.Drawing.Point(12, 30);
            this.OptOutputModeA.Name = "OptOutputModeA";
            this.OptOutputModeA.Size = new System.Drawing.Size(62, 21);
            this.OptOutputModeA.TabIndex = 0;
            this.OptOutputModeA.TabStop = true;
            this.OptOutputModeA.Text = "A通道";
            this.OptOutputModeA.UseVisualStyleBackColor = true;
            // 
            // OptOutputModeB
            // 
            this.OptOutputModeB.AutoSize = true;
            this.OptOutputModeB.Location = new System.Drawing.Point(110, 30);
            this.OptOutputModeB.Name = "OptOutputModeB";
            this.OptOutputModeB.Size = new System.Drawing.Size(62, 21);
            this.OptOutputModeB.TabIndex = 1;
            this.OptOutputModeB.TabStop = true;
            this.OptOutputModeB.Text = "B通道";
            this.OptOutputModeB.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.TxtDcOutB);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.TxtDcOutA);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Location = new System.Drawing.Point(434, 124);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(210, 196);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "直流输出";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "通道|";
            // 
            // TxtDcOutA
            // 
            this.TxtDcOutA.Location = new System.Drawing.Point(70, 28);
            this.TxtDcOutA.Name = "TxtDcOutA";
            this.TxtDcOutA.Size = new System.Drawing.Size(90, 23);
            this.TxtDcOutA.TabIndex = 1;
            this.TxtDcOutA.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(166, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 17);
            this.label10.TabIndex = 2;
            this.label10.Text = "V";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 17);
            this.label11.TabIndex = 3;
            this.label11.Text = "通道||";
            // 
            // TxtDcOutB
            // 
            this.TxtDcOutB.Location = new System.Drawing.Point(70, 68);
            this.TxtDcOutB.Name = "TxtDcOutB";
            this.TxtDcOutB.Size = new System.Drawing.Size(90, 23);
            this.TxtDcOutB.TabIndex = 4;
            this.TxtDcOutB.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(166, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 17);
            this.label12.TabIndex = 5;
            this.label12.Text = "V";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "范围：-10~10V";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.TxtSampPacket);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.CboPowerFrequency);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.CboStabilizationTime);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.TxtSampFreq);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Location = new System.Drawing.Point(8, 200);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(418, 120);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "采样设置";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 17);
            this.label14.TabIndex = 0;
            this.label14.Text = "采样频率";
            // 
            // TxtSampFreq
            // 
            this.TxtSampFreq.Location = new System.Drawing.Point(90, 28);
            this.TxtSampFreq.Name = "TxtSampFreq";
            this.TxtSampFreq.Size = new System.Drawing.Size(100, 23);
            this.TxtSampFreq.TabIndex = 1;
            this.TxtSampFreq.Text = "250000";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(196, 32);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 17);
            this.label15.TabIndex = 2;
            this.label15.Text = "Hz";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(222, 32);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 17);
            this.label13.TabIndex = 3;
            this.label13.Text = "稳定时间";
            // 
            // CboStabilizationTime
            // 
            this.CboStabilizationTime.Items.AddRange(new object[] {
            "5",
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000"});
            this.CboStabilizationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboStabilizationTime.FormattingEnabled = true;
            this.CboStabilizationTime.Location = new System.Drawing.Point(300, 28);
            this.CboStabilizationTime.Name = "CboStabilizationTime";
            this.CboStabilizationTime.Size = new System.Drawing.Size(80, 25);
            this.CboStabilizationTime.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(386, 32);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(25, 17);
            this.label17.TabIndex = 5;
            this.label17.Text = "ms";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 74);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 6;
            this.label16.Text = "工频(Hz)";
            // 
            // CboPowerFrequency
            // 
            this.CboPowerFrequency.Items.AddRange(new object[] {
            "50",
            "60"});
            this.CboPowerFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPowerFrequency.FormattingEnabled = true;
            this.CboPowerFrequency.Location = new System.Drawing.Point(90, 70);
            this.CboPowerFrequency.Name = "CboPowerFrequency";
            this.CboPowerFrequency.Size = new System.Drawing.Size(100, 25);
            this.CboPowerFrequency.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(222, 74);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 17);
            this.label19.TabIndex = 8;
            this.label19.Text = "采样包数";
            // 
            // TxtSampPacket
            // 
            this.TxtSampPacket.Location = new System.Drawing.Point(300, 70);
            this.TxtSampPacket.Name = "TxtSampPacket";
            this.TxtSampPacket.Size = new System.Drawing.Size(80, 23);
            this.TxtSampPacket.TabIndex = 9;
            this.TxtSampPacket.Text = "10000";
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(534, 330);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(110, 32);
            this.BtnOk.TabIndex = 7;
            this.BtnOk.Text = "确    定";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BtnSaveDataA);
            this.tabPage2.Controls.Add(this.BtnStopCaliA);
            this.tabPage2.Controls.Add(this.BtnAutoCaliA);
            this.tabPage2.Controls.Add(this.LblAInfo);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.groupBox18);
            this.tabPage2.Controls.Add(this.groupBox14);
            this.tabPage2.Controls.Add(this.groupBox17);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox11);
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.LblAGain128Volt0Posi);
            this.tabPage2.Controls.Add(this.LblAGain64Volt0Posi);
            this.tabPage2.Controls.Add(this.LblAGain32Volt0Posi);
            this.tabPage2.Controls.Add(this.LblAGain16Volt0Posi);
            this.tabPage2.Controls.Add(this.LblAGain8Volt0Posi);
            this.tabPage2.Controls.Add(this.LblAGain4Volt0Posi);
            this.tabPage2.Controls.Add(this.LblAGain2Volt0Posi);
            this.tabPage2.Controls.Add(this.LblAGain1Volt0Posi);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(652, 390);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "A通道校准";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // LblAGain1Volt0Posi
            // 
            this.LblAGain1Volt0Posi.AutoSize = true;
            this.LblAGain1Volt0Posi.Location = new System.Drawing.Point(8, 33);
            this.LblAGain1Volt0Posi.Name = "LblAGain1Volt0Posi";
            this.LblAGain1Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblAGain1Volt0Posi.TabIndex = 0;
            this.LblAGain1Volt0Posi.Text = "增益x1";
            // 
            // LblAGain2Volt0Posi
            // 
            this.LblAGain2Volt0Posi.AutoSize = true;
            this.LblAGain2Volt0Posi.Location = new System.Drawing.Point(8, 61);
            this.LblAGain2Volt0Posi.Name = "LblAGain2Volt0Posi";
            this.LblAGain2Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblAGain2Volt0Posi.TabIndex = 1;
            this.LblAGain2Volt0Posi.Text = "增益x2";
            // 
            // LblAGain4Volt0Posi
            // 
            this.LblAGain4Volt0Posi.AutoSize = true;
            this.LblAGain4Volt0Posi.Location = new System.Drawing.Point(8, 89);
            this.LblAGain4Volt0Posi.Name = "LblAGain4Volt0Posi";
            this.LblAGain4Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblAGain4Volt0Posi.TabIndex = 2;
            this.LblAGain4Volt0Posi.Text = "增益x4";
            // 
            // LblAGain8Volt0Posi
            // 
            this.LblAGain8Volt0Posi.AutoSize = true;
            this.LblAGain8Volt0Posi.Location = new System.Drawing.Point(8, 117);
            this.LblAGain8Volt0Posi.Name = "LblAGain8Volt0Posi";
            this.LblAGain8Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblAGain8Volt0Posi.TabIndex = 3;
            this.LblAGain8Volt0Posi.Text = "增益x8";
            // 
            // LblAGain16Volt0Posi
            // 
            this.LblAGain16Volt0Posi.AutoSize = true;
            this.LblAGain16Volt0Posi.Location = new System.Drawing.Point(8, 145);
            this.LblAGain16Volt0Posi.Name = "LblAGain16Volt0Posi";
            this.LblAGain16Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblAGain16Volt0Posi.TabIndex = 4;
            this.LblAGain16Volt0Posi.Text = "增益x16";
            // 
            // LblAGain32Volt0Posi
            // 
            this.LblAGain32Volt0Posi.AutoSize = true;
            this.LblAGain32Volt0Posi.Location = new System.Drawing.Point(8, 173);
            this.LblAGain32Volt0Posi.Name = "LblAGain32Volt0Posi";
            this.LblAGain32Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblAGain32Volt0Posi.TabIndex = 5;
            this.LblAGain32Volt0Posi.Text = "增益x32";
            // 
            // LblAGain64Volt0Posi
            // 
            this.LblAGain64Volt0Posi.AutoSize = true;
            this.LblAGain64Volt0Posi.Location = new System.Drawing.Point(8, 201);
            this.LblAGain64Volt0Posi.Name = "LblAGain64Volt0Posi";
            this.LblAGain64Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblAGain64Volt0Posi.TabIndex = 6;
            this.LblAGain64Volt0Posi.Text = "增益x64";
            // 
            // LblAGain128Volt0Posi
            // 
            this.LblAGain128Volt0Posi.AutoSize = true;
            this.LblAGain128Volt0Posi.Location = new System.Drawing.Point(8, 229);
            this.LblAGain128Volt0Posi.Name = "LblAGain128Volt0Posi";
            this.LblAGain128Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblAGain128Volt0Posi.TabIndex = 7;
            this.LblAGain128Volt0Posi.Text = "增益x128";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.TxtAGain128Volt0Posi);
            this.groupBox10.Controls.Add(this.TxtAGain64Volt0Posi);
            this.groupBox10.Controls.Add(this.TxtAGain32Volt0Posi);
            this.groupBox10.Controls.Add(this.TxtAGain16Volt0Posi);
            this.groupBox10.Controls.Add(this.TxtAGain8Volt0Posi);
            this.groupBox10.Controls.Add(this.TxtAGain4Volt0Posi);
            this.groupBox10.Controls.Add(this.TxtAGain2Volt0Posi);
            this.groupBox10.Controls.Add(this.TxtAGain1Volt0Posi);
            this.groupBox10.Location = new System.Drawing.Point(70, 8);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(90, 252);
            this.groupBox10.TabIndex = 8;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "0V位置";
            // 
            // TxtAGain1Volt0Posi
            // 
            this.TxtAGain1Volt0Posi.Location = new System.Drawing.Point(7, 22);
            this.TxtAGain1Volt0Posi.Name = "TxtAGain1Volt0Posi";
            this.TxtAGain1Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain1Volt0Posi.TabIndex = 0;
            // 
            // TxtAGain2Volt0Posi
            // 
            this.TxtAGain2Volt0Posi.Location = new System.Drawing.Point(7, 50);
            this.TxtAGain2Volt0Posi.Name = "TxtAGain2Volt0Posi";
            this.TxtAGain2Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain2Volt0Posi.TabIndex = 1;
            // 
            // TxtAGain4Volt0Posi
            // 
            this.TxtAGain4Volt0Posi.Location = new System.Drawing.Point(7, 78);
            this.TxtAGain4Volt0Posi.Name = "TxtAGain4Volt0Posi";
            this.TxtAGain4Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain4Volt0Posi.TabIndex = 2;
            // 
            // TxtAGain8Volt0Posi
            // 
            this.TxtAGain8Volt0Posi.Location = new System.Drawing.Point(7, 106);
            this.TxtAGain8Volt0Posi.Name = "TxtAGain8Volt0Posi";
            this.TxtAGain8Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain8Volt0Posi.TabIndex = 3;
            // 
            // TxtAGain16Volt0Posi
            // 
            this.TxtAGain16Volt0Posi.Location = new System.Drawing.Point(7, 134);
            this.TxtAGain16Volt0Posi.Name = "TxtAGain16Volt0Posi";
            this.TxtAGain16Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain16Volt0Posi.TabIndex = 4;
            // 
            // TxtAGain32Volt0Posi
            // 
            this.TxtAGain32Volt0Posi.Location = new System.Drawing.Point(7, 162);
            this.TxtAGain32Volt0Posi.Name = "TxtAGain32Volt0Posi";
            this.TxtAGain32Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain32Volt0Posi.TabIndex = 5;
            // 
            // TxtAGain64Volt0Posi
            // 
            this.TxtAGain64Volt0Posi.Location = new System.Drawing.Point(7, 190);
            this.TxtAGain64Volt0Posi.Name = "TxtAGain64Volt0Posi";
            this.TxtAGain64Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain64Volt0Posi.TabIndex = 6;
            // 
            // TxtAGain128Volt0Posi
            // 
            this.TxtAGain128Volt0Posi.Location = new System.Drawing.Point(7, 218);
            this.TxtAGain128Volt0Posi.Name = "TxtAGain128Volt0Posi";
            this.TxtAGain128Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain128Volt0Posi.TabIndex = 7;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.TxtAGain128Curr0Posi);
            this.groupBox11.Controls.Add(this.TxtAGain64Curr0Posi);
            this.groupBox11.Controls.Add(this.TxtAGain32Curr0Posi);
            this.groupBox11.Controls.Add(this.TxtAGain16Curr0Posi);
            this.groupBox11.Controls.Add(this.TxtAGain8Curr0Posi);
            this.groupBox11.Controls.Add(this.TxtAGain4Curr0Posi);
            this.groupBox11.Controls.Add(this.TxtAGain2Curr0Posi);
            this.groupBox11.Controls.Add(this.TxtAGain1Curr0Posi);
            this.groupBox11.Location = new System.Drawing.Point(166, 8);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(90, 252);
            this.groupBox11.TabIndex = 9;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "0A位置";
            // 
            // TxtAGain1Curr0Posi
            // 
            this.TxtAGain1Curr0Posi.Location = new System.Drawing.Point(7, 22);
            this.TxtAGain1Curr0Posi.Name = "TxtAGain1Curr0Posi";
            this.TxtAGain1Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain1Curr0Posi.TabIndex = 0;
            // 
            // TxtAGain2Curr0Posi
            // 
            this.TxtAGain2Curr0Posi.Location = new System.Drawing.Point(7, 50);
            this.TxtAGain2Curr0Posi.Name = "TxtAGain2Curr0Posi";
            this.TxtAGain2Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain2Curr0Posi.TabIndex = 1;
            // 
            // TxtAGain4Curr0Posi
            // 
            this.TxtAGain4Curr0Posi.Location = new System.Drawing.Point(7, 78);
            this.TxtAGain4Curr0Posi.Name = "TxtAGain4Curr0Posi";
            this.TxtAGain4Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain4Curr0Posi.TabIndex = 2;
            // 
            // TxtAGain8Curr0Posi
            // 
            this.TxtAGain8Curr0Posi.Location = new System.Drawing.Point(7, 106);
            this.TxtAGain8Curr0Posi.Name = "TxtAGain8Curr0Posi";
            this.TxtAGain8Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain8Curr0Posi.TabIndex = 3;
            // 
            // TxtAGain16Curr0Posi
            // 
            this.TxtAGain16Curr0Posi.Location = new System.Drawing.Point(7, 134);
            this.TxtAGain16Curr0Posi.Name = "TxtAGain16Curr0Posi";
            this.TxtAGain16Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain16Curr0Posi.TabIndex = 4;
            // 
            // TxtAGain32Curr0Posi
            // 
            this.TxtAGain32Curr0Posi.Location = new System.Drawing.Point(7, 162);
            this.TxtAGain32Curr0Posi.Name = "TxtAGain32Curr0Posi";
            this.TxtAGain32Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain32Curr0Posi.TabIndex = 5;
            // 
            // TxtAGain64Curr0Posi
            // 
            this.TxtAGain64Curr0Posi.Location = new System.Drawing.Point(7, 190);
            this.TxtAGain64Curr0Posi.Name = "TxtAGain64Curr0Posi";
            this.TxtAGain64Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain64Curr0Posi.TabIndex = 6;
            // 
            // TxtAGain128Curr0Posi
            // 
            this.TxtAGain128Curr0Posi.Location = new System.Drawing.Point(7, 218);
            this.TxtAGain128Curr0Posi.Name = "TxtAGain128Curr0Posi";
            this.TxtAGain128Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtAGain128Curr0Posi.TabIndex = 7;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.TxtA128PosiVoltSlope);
            this.groupBox8.Controls.Add(this.TxtA64PosiVoltSlope);
            this.groupBox8.Controls.Add(this.TxtA32PosiVoltSlope);
            this.groupBox8.Controls.Add(this.TxtA16PosiVoltSlope);
            this.groupBox8.Controls.Add(this.TxtA8PosiVoltSlope);
            this.groupBox8.Controls.Add(this.TxtA4PosiVoltSlope);
            this.groupBox8.Controls.Add(this.TxtA2PosiVoltSlope);
            this.groupBox8.Controls.Add(this.TxtA1PosiVoltSlope);
            this.groupBox8.Location = new System.Drawing.Point(262, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(90, 252);
            this.groupBox8.TabIndex = 10;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "正电压斜率";
            // 
            // TxtA1PosiVoltSlope
            // 
            this.TxtA1PosiVoltSlope.Location = new System.Drawing.Point(7, 22);
            this.TxtA1PosiVoltSlope.Name = "TxtA1PosiVoltSlope";
            this.TxtA1PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA1PosiVoltSlope.TabIndex = 0;
            // 
            // TxtA2PosiVoltSlope
            // 
            this.TxtA2PosiVoltSlope.Location = new System.Drawing.Point(7, 50);
            this.TxtA2PosiVoltSlope.Name = "TxtA2PosiVoltSlope";
            this.TxtA2PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA2PosiVoltSlope.TabIndex = 1;
            // 
            // TxtA4PosiVoltSlope
            // 
            this.TxtA4PosiVoltSlope.Location = new System.Drawing.Point(7, 78);
            this.TxtA4PosiVoltSlope.Name = "TxtA4PosiVoltSlope";
            this.TxtA4PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA4PosiVoltSlope.TabIndex = 2;
            // 
            // TxtA8PosiVoltSlope
            // 
            this.TxtA8PosiVoltSlope.Location = new System.Drawing.Point(7, 106);
            this.TxtA8PosiVoltSlope.Name = "TxtA8PosiVoltSlope";
            this.TxtA8PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA8PosiVoltSlope.TabIndex = 3;
            // 
            // TxtA16PosiVoltSlope
            // 
            this.TxtA16PosiVoltSlope.Location = new System.Drawing.Point(7, 134);
            this.TxtA16PosiVoltSlope.Name = "TxtA16PosiVoltSlope";
            this.TxtA16PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA16PosiVoltSlope.TabIndex = 4;
            // 
            // TxtA32PosiVoltSlope
            // 
            this.TxtA32PosiVoltSlope.Location = new System.Drawing.Point(7, 162);
            this.TxtA32PosiVoltSlope.Name = "TxtA32PosiVoltSlope";
            this.TxtA32PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA32PosiVoltSlope.TabIndex = 5;
            // 
            // TxtA64PosiVoltSlope
            // 
            this.TxtA64PosiVoltSlope.Location = new System.Drawing.Point(7, 190);
            this.TxtA64PosiVoltSlope.Name = "TxtA64PosiVoltSlope";
            this.TxtA64PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA64PosiVoltSlope.TabIndex = 6;
            // 
            // TxtA128PosiVoltSlope
            // 
            this.TxtA128PosiVoltSlope.Location = new System.Drawing.Point(7, 218);
            this.TxtA128PosiVoltSlope.Name = "TxtA128PosiVoltSlope";
            this.TxtA128PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA128PosiVoltSlope.TabIndex = 7;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.TxtA128NegaVoltSlope);
            this.groupBox17.Controls.Add(this.TxtA64NegaVoltSlope);
            this.groupBox17.Controls.Add(this.TxtA32NegaVoltSlope);
            this.groupBox17.Controls.Add(this.TxtA16NegaVoltSlope);
            this.groupBox17.Controls.Add(this.TxtA8NegaVoltSlope);
            this.groupBox17.Controls.Add(this.TxtA4NegaVoltSlope);
            this.groupBox17.Controls.Add(this.TxtA2NegaVoltSlope);
            this.groupBox17.Controls.Add(this.TxtA1NegaVoltSlope);
            this.groupBox17.Location = new System.Drawing.Point(358, 8);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(90, 252);
            this.groupBox17.TabIndex = 11;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "负电压斜率";
            // 
            // TxtA1NegaVoltSlope
            // 
            this.TxtA1NegaVoltSlope.Location = new System.Drawing.Point(7, 22);
            this.TxtA1NegaVoltSlope.Name = "TxtA1NegaVoltSlope";
            this.TxtA1NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA1NegaVoltSlope.TabIndex = 0;
            // 
            // TxtA2NegaVoltSlope
            // 
            this.TxtA2NegaVoltSlope.Location = new System.Drawing.Point(7, 50);
            this.TxtA2NegaVoltSlope.Name = "TxtA2NegaVoltSlope";
            this.TxtA2NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA2NegaVoltSlope.TabIndex = 1;
            // 
            // TxtA4NegaVoltSlope
            // 
            this.TxtA4NegaVoltSlope.Location = new System.Drawing.Point(7, 78);
            this.TxtA4NegaVoltSlope.Name = "TxtA4NegaVoltSlope";
            this.TxtA4NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA4NegaVoltSlope.TabIndex = 2;
            // 
            // TxtA8NegaVoltSlope
            // 
            this.TxtA8NegaVoltSlope.Location = new System.Drawing.Point(7, 106);
            this.TxtA8NegaVoltSlope.Name = "TxtA8NegaVoltSlope";
            this.TxtA8NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA8NegaVoltSlope.TabIndex = 3;
            // 
            // TxtA16NegaVoltSlope
            // 
            this.TxtA16NegaVoltSlope.Location = new System.Drawing.Point(7, 134);
            this.TxtA16NegaVoltSlope.Name = "TxtA16NegaVoltSlope";
            this.TxtA16NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA16NegaVoltSlope.TabIndex = 4;
            // 
            // TxtA32NegaVoltSlope
            // 
            this.TxtA32NegaVoltSlope.Location = new System.Drawing.Point(7, 162);
            this.TxtA32NegaVoltSlope.Name = "TxtA32NegaVoltSlope";
            this.TxtA32NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA32NegaVoltSlope.TabIndex = 5;
            // 
            // TxtA64NegaVoltSlope
            // 
            this.TxtA64NegaVoltSlope.Location = new System.Drawing.Point(7, 190);
            this.TxtA64NegaVoltSlope.Name = "TxtA64NegaVoltSlope";
            this.TxtA64NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA64NegaVoltSlope.TabIndex = 6;
            // 
            // TxtA128NegaVoltSlope
            // 
            this.TxtA128NegaVoltSlope.Location = new System.Drawing.Point(7, 218);
            this.TxtA128NegaVoltSlope.Name = "TxtA128NegaVoltSlope";
            this.TxtA128NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA128NegaVoltSlope.TabIndex = 7;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.TxtA128PosiCurrSlope);
            this.groupBox14.Controls.Add(this.TxtA64PosiCurrSlope);
            this.groupBox14.Controls.Add(this.TxtA32PosiCurrSlope);
            this.groupBox14.Controls.Add(this.TxtA16PosiCurrSlope);
            this.groupBox14.Controls.Add(this.TxtA8PosiCurrSlope);
            this.groupBox14.Controls.Add(this.TxtA4PosiCurrSlope);
            this.groupBox14.Controls.Add(this.TxtA2PosiCurrSlope);
            this.groupBox14.Controls.Add(this.TxtA1PosiCurrSlope);
            this.groupBox14.Location = new System.Drawing.Point(454, 8);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(90, 252);
            this.groupBox14.TabIndex = 12;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "正电流斜率";
            // 
            // TxtA1PosiCurrSlope
            // 
            this.TxtA1PosiCurrSlope.Location = new System.Drawing.Point(7, 22);
            this.TxtA1PosiCurrSlope.Name = "TxtA1PosiCurrSlope";
            this.TxtA1PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA1PosiCurrSlope.TabIndex = 0;
            // 
            // TxtA2PosiCurrSlope
            // 
            this.TxtA2PosiCurrSlope.Location = new System.Drawing.Point(7, 50);
            this.TxtA2PosiCurrSlope.Name = "TxtA2PosiCurrSlope";
            this.TxtA2PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA2PosiCurrSlope.TabIndex = 1;
            // 
            // TxtA4PosiCurrSlope
            // 
            this.TxtA4PosiCurrSlope.Location = new System.Drawing.Point(7, 78);
            this.TxtA4PosiCurrSlope.Name = "TxtA4PosiCurrSlope";
            this.TxtA4PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA4PosiCurrSlope.TabIndex = 2;
            // 
            // TxtA8PosiCurrSlope
            // 
            this.TxtA8PosiCurrSlope.Location = new System.Drawing.Point(7, 106);
            this.TxtA8PosiCurrSlope.Name = "TxtA8PosiCurrSlope";
            this.TxtA8PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA8PosiCurrSlope.TabIndex = 3;
            // 
            // TxtA16PosiCurrSlope
            // 
            this.TxtA16PosiCurrSlope.Location = new System.Drawing.Point(7, 134);
            this.TxtA16PosiCurrSlope.Name = "TxtA16PosiCurrSlope";
            this.TxtA16PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA16PosiCurrSlope.TabIndex = 4;
            // 
            // TxtA32PosiCurrSlope
            // 
            this.TxtA32PosiCurrSlope.Location = new System.Drawing.Point(7, 162);
            this.TxtA32PosiCurrSlope.Name = "TxtA32PosiCurrSlope";
            this.TxtA32PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA32PosiCurrSlope.TabIndex = 5;
            // 
            // TxtA64PosiCurrSlope
            // 
            this.TxtA64PosiCurrSlope.Location = new System.Drawing.Point(7, 190);
            this.TxtA64PosiCurrSlope.Name = "TxtA64PosiCurrSlope";
            this.TxtA64PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA64PosiCurrSlope.TabIndex = 6;
            // 
            // TxtA128PosiCurrSlope
            // 
            this.TxtA128PosiCurrSlope.Location = new System.Drawing.Point(7, 218);
            this.TxtA128PosiCurrSlope.Name = "TxtA128PosiCurrSlope";
            this.TxtA128PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA128PosiCurrSlope.TabIndex = 7;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.TxtA128NegaCurrSlope);
            this.groupBox18.Controls.Add(this.TxtA64NegaCurrSlope);
            this.groupBox18.Controls.Add(this.TxtA32NegaCurrSlope);
            this.groupBox18.Controls.Add(this.TxtA16NegaCurrSlope);
            this.groupBox18.Controls.Add(this.TxtA8NegaCurrSlope);
            this.groupBox18.Controls.Add(this.TxtA4NegaCurrSlope);
            this.groupBox18.Controls.Add(this.TxtA2NegaCurrSlope);
            this.groupBox18.Controls.Add(this.TxtA1NegaCurrSlope);
            this.groupBox18.Location = new System.Drawing.Point(550, 8);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(90, 252);
            this.groupBox18.TabIndex = 13;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "负电流斜率";
            // 
            // TxtA1NegaCurrSlope
            // 
            this.TxtA1NegaCurrSlope.Location = new System.Drawing.Point(7, 22);
            this.TxtA1NegaCurrSlope.Name = "TxtA1NegaCurrSlope";
            this.TxtA1NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA1NegaCurrSlope.TabIndex = 0;
            // 
            // TxtA2NegaCurrSlope
            // 
            this.TxtA2NegaCurrSlope.Location = new System.Drawing.Point(7, 50);
            this.TxtA2NegaCurrSlope.Name = "TxtA2NegaCurrSlope";
            this.TxtA2NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA2NegaCurrSlope.TabIndex = 1;
            // 
            // TxtA4NegaCurrSlope
            // 
            this.TxtA4NegaCurrSlope.Location = new System.Drawing.Point(7, 78);
            this.TxtA4NegaCurrSlope.Name = "TxtA4NegaCurrSlope";
            this.TxtA4NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA4NegaCurrSlope.TabIndex = 2;
            // 
            // TxtA8NegaCurrSlope
            // 
            this.TxtA8NegaCurrSlope.Location = new System.Drawing.Point(7, 106);
            this.TxtA8NegaCurrSlope.Name = "TxtA8NegaCurrSlope";
            this.TxtA8NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA8NegaCurrSlope.TabIndex = 3;
            // 
            // TxtA16NegaCurrSlope
            // 
            this.TxtA16NegaCurrSlope.Location = new System.Drawing.Point(7, 134);
            this.TxtA16NegaCurrSlope.Name = "TxtA16NegaCurrSlope";
            this.TxtA16NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA16NegaCurrSlope.TabIndex = 4;
            // 
            // TxtA32NegaCurrSlope
            // 
            this.TxtA32NegaCurrSlope.Location = new System.Drawing.Point(7, 162);
            this.TxtA32NegaCurrSlope.Name = "TxtA32NegaCurrSlope";
            this.TxtA32NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA32NegaCurrSlope.TabIndex = 5;
            // 
            // TxtA64NegaCurrSlope
            // 
            this.TxtA64NegaCurrSlope.Location = new System.Drawing.Point(7, 190);
            this.TxtA64NegaCurrSlope.Name = "TxtA64NegaCurrSlope";
            this.TxtA64NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA64NegaCurrSlope.TabIndex = 6;
            // 
            // TxtA128NegaCurrSlope
            // 
            this.TxtA128NegaCurrSlope.Location = new System.Drawing.Point(7, 218);
            this.TxtA128NegaCurrSlope.Name = "TxtA128NegaCurrSlope";
            this.TxtA128NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtA128NegaCurrSlope.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 272);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 14;
            this.label2.Text = "校准信息：";
            // 
            // LblAInfo
            // 
            this.LblAInfo.Location = new System.Drawing.Point(80, 272);
            this.LblAInfo.Name = "LblAInfo";
            this.LblAInfo.Size = new System.Drawing.Size(560, 40);
            this.LblAInfo.TabIndex = 15;
            // 
            // BtnAutoCaliA
            // 
            this.BtnAutoCaliA.Location = new System.Drawing.Point(8, 320);
            this.BtnAutoCaliA.Name = "BtnAutoCaliA";
            this.BtnAutoCaliA.Size = new System.Drawing.Size(120, 32);
            this.BtnAutoCaliA.TabIndex = 16;
            this.BtnAutoCaliA.Text = "自动校准";
            this.BtnAutoCaliA.UseVisualStyleBackColor = true;
            this.BtnAutoCaliA.Click += new System.EventHandler(this.BtnAutoCaliA_Click);
            // 
            // BtnStopCaliA
            // 
            this.BtnStopCaliA.Location = new System.Drawing.Point(136, 320);
            this.BtnStopCaliA.Name = "BtnStopCaliA";
            this.BtnStopCaliA.Size = new System.Drawing.Size(120, 32);
            this.BtnStopCaliA.TabIndex = 17;
            this.BtnStopCaliA.Text = "停止校准";
            this.BtnStopCaliA.UseVisualStyleBackColor = true;
            this.BtnStopCaliA.Click += new System.EventHandler(this.BtnStopCaliA_Click);
            // 
            // BtnSaveDataA
            // 
            this.BtnSaveDataA.Location = new System.Drawing.Point(264, 320);
            this.BtnSaveDataA.Name = "BtnSaveDataA";
            this.BtnSaveDataA.Size = new System.Drawing.Size(120, 32);
            this.BtnSaveDataA.TabIndex = 18;
            this.BtnSaveDataA.Text = "保存数据";
            this.BtnSaveDataA.UseVisualStyleBackColor = true;
            this.BtnSaveDataA.Click += new System.EventHandler(this.BtnSaveDataA_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.BtnSaveDataB);
            this.tabPage4.Controls.Add(this.BtnStopCaliB);
            this.tabPage4.Controls.Add(this.BtnAutoCaliB);
            this.tabPage4.Controls.Add(this.LblBInfo);
            this.tabPage4.Controls.Add(this.label40);
            this.tabPage4.Controls.Add(this.groupBox20);
            this.tabPage4.Controls.Add(this.groupBox15);
            this.tabPage4.Controls.Add(this.groupBox19);
            this.tabPage4.Controls.Add(this.groupBox16);
            this.tabPage4.Controls.Add(this.groupBox12);
            this.tabPage4.Controls.Add(this.groupBox9);
            this.tabPage4.Controls.Add(this.LblBGain128Volt0Posi);
            this.tabPage4.Controls.Add(this.LblBGain64Volt0Posi);
            this.tabPage4.Controls.Add(this.LblBGain32Volt0Posi);
            this.tabPage4.Controls.Add(this.LblBGain16Volt0Posi);
            this.tabPage4.Controls.Add(this.LblBGain8Volt0Posi);
            this.tabPage4.Controls.Add(this.LblBGain4Volt0Posi);
            this.tabPage4.Controls.Add(this.LblBGain2Volt0Posi);
            this.tabPage4.Controls.Add(this.LblBGain1Volt0Posi);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(652, 390);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "B通道校准";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // LblBGain1Volt0Posi
            // 
            this.LblBGain1Volt0Posi.AutoSize = true;
            this.LblBGain1Volt0Posi.Location = new System.Drawing.Point(8, 33);
            this.LblBGain1Volt0Posi.Name = "LblBGain1Volt0Posi";
            this.LblBGain1Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblBGain1Volt0Posi.TabIndex = 0;
            this.LblBGain1Volt0Posi.Text = "增益x1";
            // 
            // LblBGain2Volt0Posi
            // 
            this.LblBGain2Volt0Posi.AutoSize = true;
            this.LblBGain2Volt0Posi.Location = new System.Drawing.Point(8, 61);
            this.LblBGain2Volt0Posi.Name = "LblBGain2Volt0Posi";
            this.LblBGain2Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblBGain2Volt0Posi.TabIndex = 1;
            this.LblBGain2Volt0Posi.Text = "增益x2";
            // 
            // LblBGain4Volt0Posi
            // 
            this.LblBGain4Volt0Posi.AutoSize = true;
            this.LblBGain4Volt0Posi.Location = new System.Drawing.Point(8, 89);
            this.LblBGain4Volt0Posi.Name = "LblBGain4Volt0Posi";
            this.LblBGain4Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblBGain4Volt0Posi.TabIndex = 2;
            this.LblBGain4Volt0Posi.Text = "增益x4";
            // 
            // LblBGain8Volt0Posi
            // 
            this.LblBGain8Volt0Posi.AutoSize = true;
            this.LblBGain8Volt0Posi.Location = new System.Drawing.Point(8, 117);
            this.LblBGain8Volt0Posi.Name = "LblBGain8Volt0Posi";
            this.LblBGain8Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblBGain8Volt0Posi.TabIndex = 3;
            this.LblBGain8Volt0Posi.Text = "增益x8";
            // 
            // LblBGain16Volt0Posi
            // 
            this.LblBGain16Volt0Posi.AutoSize = true;
            this.LblBGain16Volt0Posi.Location = new System.Drawing.Point(8, 145);
            this.LblBGain16Volt0Posi.Name = "LblBGain16Volt0Posi";
            this.LblBGain16Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblBGain16Volt0Posi.TabIndex = 4;
            this.LblBGain16Volt0Posi.Text = "增益x16";
            // 
            // LblBGain32Volt0Posi
            // 
            this.LblBGain32Volt0Posi.AutoSize = true;
            this.LblBGain32Volt0Posi.Location = new System.Drawing.Point(8, 173);
            this.LblBGain32Volt0Posi.Name = "LblBGain32Volt0Posi";
            this.LblBGain32Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblBGain32Volt0Posi.TabIndex = 5;
            this.LblBGain32Volt0Posi.Text = "增益x32";
            // 
            // LblBGain64Volt0Posi
            // 
            this.LblBGain64Volt0Posi.AutoSize = true;
            this.LblBGain64Volt0Posi.Location = new System.Drawing.Point(8, 201);
            this.LblBGain64Volt0Posi.Name = "LblBGain64Volt0Posi";
            this.LblBGain64Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblBGain64Volt0Posi.TabIndex = 6;
            this.LblBGain64Volt0Posi.Text = "增益x64";
            // 
            // LblBGain128Volt0Posi
            // 
            this.LblBGain128Volt0Posi.AutoSize = true;
            this.LblBGain128Volt0Posi.Location = new System.Drawing.Point(8, 229);
            this.LblBGain128Volt0Posi.Name = "LblBGain128Volt0Posi";
            this.LblBGain128Volt0Posi.Size = new System.Drawing.Size(50, 17);
            this.LblBGain128Volt0Posi.TabIndex = 7;
            this.LblBGain128Volt0Posi.Text = "增益x128";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.TxtBGain128Volt0Posi);
            this.groupBox9.Controls.Add(this.TxtBGain64Volt0Posi);
            this.groupBox9.Controls.Add(this.TxtBGain32Volt0Posi);
            this.groupBox9.Controls.Add(this.TxtBGain16Volt0Posi);
            this.groupBox9.Controls.Add(this.TxtBGain8Volt0Posi);
            this.groupBox9.Controls.Add(this.TxtBGain4Volt0Posi);
            this.groupBox9.Controls.Add(this.TxtBGain2Volt0Posi);
            this.groupBox9.Controls.Add(this.TxtBGain1Volt0Posi);
            this.groupBox9.Location = new System.Drawing.Point(70, 8);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(90, 252);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "0V位置";
            // 
            // TxtBGain1Volt0Posi
            // 
            this.TxtBGain1Volt0Posi.Location = new System.Drawing.Point(7, 22);
            this.TxtBGain1Volt0Posi.Name = "TxtBGain1Volt0Posi";
            this.TxtBGain1Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain1Volt0Posi.TabIndex = 0;
            // 
            // TxtBGain2Volt0Posi
            // 
            this.TxtBGain2Volt0Posi.Location = new System.Drawing.Point(7, 50);
            this.TxtBGain2Volt0Posi.Name = "TxtBGain2Volt0Posi";
            this.TxtBGain2Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain2Volt0Posi.TabIndex = 1;
            // 
            // TxtBGain4Volt0Posi
            // 
            this.TxtBGain4Volt0Posi.Location = new System.Drawing.Point(7, 78);
            this.TxtBGain4Volt0Posi.Name = "TxtBGain4Volt0Posi";
            this.TxtBGain4Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain4Volt0Posi.TabIndex = 2;
            // 
            // TxtBGain8Volt0Posi
            // 
            this.TxtBGain8Volt0Posi.Location = new System.Drawing.Point(7, 106);
            this.TxtBGain8Volt0Posi.Name = "TxtBGain8Volt0Posi";
            this.TxtBGain8Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain8Volt0Posi.TabIndex = 3;
            // 
            // TxtBGain16Volt0Posi
            // 
            this.TxtBGain16Volt0Posi.Location = new System.Drawing.Point(7, 134);
            this.TxtBGain16Volt0Posi.Name = "TxtBGain16Volt0Posi";
            this.TxtBGain16Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain16Volt0Posi.TabIndex = 4;
            // 
            // TxtBGain32Volt0Posi
            // 
            this.TxtBGain32Volt0Posi.Location = new System.Drawing.Point(7, 162);
            this.TxtBGain32Volt0Posi.Name = "TxtBGain32Volt0Posi";
            this.TxtBGain32Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain32Volt0Posi.TabIndex = 5;
            // 
            // TxtBGain64Volt0Posi
            // 
            this.TxtBGain64Volt0Posi.Location = new System.Drawing.Point(7, 190);
            this.TxtBGain64Volt0Posi.Name = "TxtBGain64Volt0Posi";
            this.TxtBGain64Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain64Volt0Posi.TabIndex = 6;
            // 
            // TxtBGain128Volt0Posi
            // 
            this.TxtBGain128Volt0Posi.Location = new System.Drawing.Point(7, 218);
            this.TxtBGain128Volt0Posi.Name = "TxtBGain128Volt0Posi";
            this.TxtBGain128Volt0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain128Volt0Posi.TabIndex = 7;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.TxtBGain128Curr0Posi);
            this.groupBox12.Controls.Add(this.TxtBGain64Curr0Posi);
            this.groupBox12.Controls.Add(this.TxtBGain32Curr0Posi);
            this.groupBox12.Controls.Add(this.TxtBGain16Curr0Posi);
            this.groupBox12.Controls.Add(this.TxtBGain8Curr0Posi);
            this.groupBox12.Controls.Add(this.TxtBGain4Curr0Posi);
            this.groupBox12.Controls.Add(this.TxtBGain2Curr0Posi);
            this.groupBox12.Controls.Add(this.TxtBGain1Curr0Posi);
            this.groupBox12.Location = new System.Drawing.Point(166, 8);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(90, 252);
            this.groupBox12.TabIndex = 9;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "0A位置";
            // 
            // TxtBGain1Curr0Posi
            // 
            this.TxtBGain1Curr0Posi.Location = new System.Drawing.Point(7, 22);
            this.TxtBGain1Curr0Posi.Name = "TxtBGain1Curr0Posi";
            this.TxtBGain1Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain1Curr0Posi.TabIndex = 0;
            // 
            // TxtBGain2Curr0Posi
            // 
            this.TxtBGain2Curr0Posi.Location = new System.Drawing.Point(7, 50);
            this.TxtBGain2Curr0Posi.Name = "TxtBGain2Curr0Posi";
            this.TxtBGain2Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain2Curr0Posi.TabIndex = 1;
            // 
            // TxtBGain4Curr0Posi
            // 
            this.TxtBGain4Curr0Posi.Location = new System.Drawing.Point(7, 78);
            this.TxtBGain4Curr0Posi.Name = "TxtBGain4Curr0Posi";
            this.TxtBGain4Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain4Curr0Posi.TabIndex = 2;
            // 
            // TxtBGain8Curr0Posi
            // 
            this.TxtBGain8Curr0Posi.Location = new System.Drawing.Point(7, 106);
            this.TxtBGain8Curr0Posi.Name = "TxtBGain8Curr0Posi";
            this.TxtBGain8Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain8Curr0Posi.TabIndex = 3;
            // 
            // TxtBGain16Curr0Posi
            // 
            this.TxtBGain16Curr0Posi.Location = new System.Drawing.Point(7, 134);
            this.TxtBGain16Curr0Posi.Name = "TxtBGain16Curr0Posi";
            this.TxtBGain16Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain16Curr0Posi.TabIndex = 4;
            // 
            // TxtBGain32Curr0Posi
            // 
            this.TxtBGain32Curr0Posi.Location = new System.Drawing.Point(7, 162);
            this.TxtBGain32Curr0Posi.Name = "TxtBGain32Curr0Posi";
            this.TxtBGain32Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain32Curr0Posi.TabIndex = 5;
            // 
            // TxtBGain64Curr0Posi
            // 
            this.TxtBGain64Curr0Posi.Location = new System.Drawing.Point(7, 190);
            this.TxtBGain64Curr0Posi.Name = "TxtBGain64Curr0Posi";
            this.TxtBGain64Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain64Curr0Posi.TabIndex = 6;
            // 
            // TxtBGain128Curr0Posi
            // 
            this.TxtBGain128Curr0Posi.Location = new System.Drawing.Point(7, 218);
            this.TxtBGain128Curr0Posi.Name = "TxtBGain128Curr0Posi";
            this.TxtBGain128Curr0Posi.Size = new System.Drawing.Size(76, 23);
            this.TxtBGain128Curr0Posi.TabIndex = 7;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.TxtB128PosiVoltSlope);
            this.groupBox16.Controls.Add(this.TxtB64PosiVoltSlope);
            this.groupBox16.Controls.Add(this.TxtB32PosiVoltSlope);
            this.groupBox16.Controls.Add(this.TxtB16PosiVoltSlope);
            this.groupBox16.Controls.Add(this.TxtB8PosiVoltSlope);
            this.groupBox16.Controls.Add(this.TxtB4PosiVoltSlope);
            this.groupBox16.Controls.Add(this.TxtB2PosiVoltSlope);
            this.groupBox16.Controls.Add(this.TxtB1PosiVoltSlope);
            this.groupBox16.Location = new System.Drawing.Point(262, 8);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(90, 252);
            this.groupBox16.TabIndex = 10;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "正电压斜率";
            // 
            // TxtB1PosiVoltSlope
            // 
            this.TxtB1PosiVoltSlope.Location = new System.Drawing.Point(7, 22);
            this.TxtB1PosiVoltSlope.Name = "TxtB1PosiVoltSlope";
            this.TxtB1PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB1PosiVoltSlope.TabIndex = 0;
            // 
            // TxtB2PosiVoltSlope
            // 
            this.TxtB2PosiVoltSlope.Location = new System.Drawing.Point(7, 50);
            this.TxtB2PosiVoltSlope.Name = "TxtB2PosiVoltSlope";
            this.TxtB2PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB2PosiVoltSlope.TabIndex = 1;
            // 
            // TxtB4PosiVoltSlope
            // 
            this.TxtB4PosiVoltSlope.Location = new System.Drawing.Point(7, 78);
            this.TxtB4PosiVoltSlope.Name = "TxtB4PosiVoltSlope";
            this.TxtB4PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB4PosiVoltSlope.TabIndex = 2;
            // 
            // TxtB8PosiVoltSlope
            // 
            this.TxtB8PosiVoltSlope.Location = new System.Drawing.Point(7, 106);
            this.TxtB8PosiVoltSlope.Name = "TxtB8PosiVoltSlope";
            this.TxtB8PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB8PosiVoltSlope.TabIndex = 3;
            // 
            // TxtB16PosiVoltSlope
            // 
            this.TxtB16PosiVoltSlope.Location = new System.Drawing.Point(7, 134);
            this.TxtB16PosiVoltSlope.Name = "TxtB16PosiVoltSlope";
            this.TxtB16PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB16PosiVoltSlope.TabIndex = 4;
            // 
            // TxtB32PosiVoltSlope
            // 
            this.TxtB32PosiVoltSlope.Location = new System.Drawing.Point(7, 162);
            this.TxtB32PosiVoltSlope.Name = "TxtB32PosiVoltSlope";
            this.TxtB32PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB32PosiVoltSlope.TabIndex = 5;
            // 
            // TxtB64PosiVoltSlope
            // 
            this.TxtB64PosiVoltSlope.Location = new System.Drawing.Point(7, 190);
            this.TxtB64PosiVoltSlope.Name = "TxtB64PosiVoltSlope";
            this.TxtB64PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB64PosiVoltSlope.TabIndex = 6;
            // 
            // TxtB128PosiVoltSlope
            // 
            this.TxtB128PosiVoltSlope.Location = new System.Drawing.Point(7, 218);
            this.TxtB128PosiVoltSlope.Name = "TxtB128PosiVoltSlope";
            this.TxtB128PosiVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB128PosiVoltSlope.TabIndex = 7;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.TxtB128NegaVoltSlope);
            this.groupBox19.Controls.Add(this.TxtB64NegaVoltSlope);
            this.groupBox19.Controls.Add(this.TxtB32NegaVoltSlope);
            this.groupBox19.Controls.Add(this.TxtB16NegaVoltSlope);
            this.groupBox19.Controls.Add(this.TxtB8NegaVoltSlope);
            this.groupBox19.Controls.Add(this.TxtB4NegaVoltSlope);
            this.groupBox19.Controls.Add(this.TxtB2NegaVoltSlope);
            this.groupBox19.Controls.Add(this.TxtB1NegaVoltSlope);
            this.groupBox19.Location = new System.Drawing.Point(358, 8);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(90, 252);
            this.groupBox19.TabIndex = 11;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "负电压斜率";
            // 
            // TxtB1NegaVoltSlope
            // 
            this.TxtB1NegaVoltSlope.Location = new System.Drawing.Point(7, 22);
            this.TxtB1NegaVoltSlope.Name = "TxtB1NegaVoltSlope";
            this.TxtB1NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB1NegaVoltSlope.TabIndex = 0;
            // 
            // TxtB2NegaVoltSlope
            // 
            this.TxtB2NegaVoltSlope.Location = new System.Drawing.Point(7, 50);
            this.TxtB2NegaVoltSlope.Name = "TxtB2NegaVoltSlope";
            this.TxtB2NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB2NegaVoltSlope.TabIndex = 1;
            // 
            // TxtB4NegaVoltSlope
            // 
            this.TxtB4NegaVoltSlope.Location = new System.Drawing.Point(7, 78);
            this.TxtB4NegaVoltSlope.Name = "TxtB4NegaVoltSlope";
            this.TxtB4NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB4NegaVoltSlope.TabIndex = 2;
            // 
            // TxtB8NegaVoltSlope
            // 
            this.TxtB8NegaVoltSlope.Location = new System.Drawing.Point(7, 106);
            this.TxtB8NegaVoltSlope.Name = "TxtB8NegaVoltSlope";
            this.TxtB8NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB8NegaVoltSlope.TabIndex = 3;
            // 
            // TxtB16NegaVoltSlope
            // 
            this.TxtB16NegaVoltSlope.Location = new System.Drawing.Point(7, 134);
            this.TxtB16NegaVoltSlope.Name = "TxtB16NegaVoltSlope";
            this.TxtB16NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB16NegaVoltSlope.TabIndex = 4;
            // 
            // TxtB32NegaVoltSlope
            // 
            this.TxtB32NegaVoltSlope.Location = new System.Drawing.Point(7, 162);
            this.TxtB32NegaVoltSlope.Name = "TxtB32NegaVoltSlope";
            this.TxtB32NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB32NegaVoltSlope.TabIndex = 5;
            // 
            // TxtB64NegaVoltSlope
            // 
            this.TxtB64NegaVoltSlope.Location = new System.Drawing.Point(7, 190);
            this.TxtB64NegaVoltSlope.Name = "TxtB64NegaVoltSlope";
            this.TxtB64NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB64NegaVoltSlope.TabIndex = 6;
            // 
            // TxtB128NegaVoltSlope
            // 
            this.TxtB128NegaVoltSlope.Location = new System.Drawing.Point(7, 218);
            this.TxtB128NegaVoltSlope.Name = "TxtB128NegaVoltSlope";
            this.TxtB128NegaVoltSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB128NegaVoltSlope.TabIndex = 7;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.TxtB128PosiCurrSlope);
            this.groupBox15.Controls.Add(this.TxtB64PosiCurrSlope);
            this.groupBox15.Controls.Add(this.TxtB32PosiCurrSlope);
            this.groupBox15.Controls.Add(this.TxtB16PosiCurrSlope);
            this.groupBox15.Controls.Add(this.TxtB8PosiCurrSlope);
            this.groupBox15.Controls.Add(this.TxtB4PosiCurrSlope);
            this.groupBox15.Controls.Add(this.TxtB2PosiCurrSlope);
            this.groupBox15.Controls.Add(this.TxtB1PosiCurrSlope);
            this.groupBox15.Location = new System.Drawing.Point(454, 8);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(90, 252);
            this.groupBox15.TabIndex = 12;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "正电流斜率";
            // 
            // TxtB1PosiCurrSlope
            // 
            this.TxtB1PosiCurrSlope.Location = new System.Drawing.Point(7, 22);
            this.TxtB1PosiCurrSlope.Name = "TxtB1PosiCurrSlope";
            this.TxtB1PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB1PosiCurrSlope.TabIndex = 0;
            // 
            // TxtB2PosiCurrSlope
            // 
            this.TxtB2PosiCurrSlope.Location = new System.Drawing.Point(7, 50);
            this.TxtB2PosiCurrSlope.Name = "TxtB2PosiCurrSlope";
            this.TxtB2PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB2PosiCurrSlope.TabIndex = 1;
            // 
            // TxtB4PosiCurrSlope
            // 
            this.TxtB4PosiCurrSlope.Location = new System.Drawing.Point(7, 78);
            this.TxtB4PosiCurrSlope.Name = "TxtB4PosiCurrSlope";
            this.TxtB4PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB4PosiCurrSlope.TabIndex = 2;
            // 
            // TxtB8PosiCurrSlope
            // 
            this.TxtB8PosiCurrSlope.Location = new System.Drawing.Point(7, 106);
            this.TxtB8PosiCurrSlope.Name = "TxtB8PosiCurrSlope";
            this.TxtB8PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB8PosiCurrSlope.TabIndex = 3;
            // 
            // TxtB16PosiCurrSlope
            // 
            this.TxtB16PosiCurrSlope.Location = new System.Drawing.Point(7, 134);
            this.TxtB16PosiCurrSlope.Name = "TxtB16PosiCurrSlope";
            this.TxtB16PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB16PosiCurrSlope.TabIndex = 4;
            // 
            // TxtB32PosiCurrSlope
            // 
            this.TxtB32PosiCurrSlope.Location = new System.Drawing.Point(7, 162);
            this.TxtB32PosiCurrSlope.Name = "TxtB32PosiCurrSlope";
            this.TxtB32PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB32PosiCurrSlope.TabIndex = 5;
            // 
            // TxtB64PosiCurrSlope
            // 
            this.TxtB64PosiCurrSlope.Location = new System.Drawing.Point(7, 190);
            this.TxtB64PosiCurrSlope.Name = "TxtB64PosiCurrSlope";
            this.TxtB64PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB64PosiCurrSlope.TabIndex = 6;
            // 
            // TxtB128PosiCurrSlope
            // 
            this.TxtB128PosiCurrSlope.Location = new System.Drawing.Point(7, 218);
            this.TxtB128PosiCurrSlope.Name = "TxtB128PosiCurrSlope";
            this.TxtB128PosiCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB128PosiCurrSlope.TabIndex = 7;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.TxtB128NegaCurrSlope);
            this.groupBox20.Controls.Add(this.TxtB64NegaCurrSlope);
            this.groupBox20.Controls.Add(this.TxtB32NegaCurrSlope);
            this.groupBox20.Controls.Add(this.TxtB16NegaCurrSlope);
            this.groupBox20.Controls.Add(this.TxtB8NegaCurrSlope);
            this.groupBox20.Controls.Add(this.TxtB4NegaCurrSlope);
            this.groupBox20.Controls.Add(this.TxtB2NegaCurrSlope);
            this.groupBox20.Controls.Add(this.TxtB1NegaCurrSlope);
            this.groupBox20.Location = new System.Drawing.Point(550, 8);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(90, 252);
            this.groupBox20.TabIndex = 13;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "负电流斜率";
            // 
            // TxtB1NegaCurrSlope
            // 
            this.TxtB1NegaCurrSlope.Location = new System.Drawing.Point(7, 22);
            this.TxtB1NegaCurrSlope.Name = "TxtB1NegaCurrSlope";
            this.TxtB1NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB1NegaCurrSlope.TabIndex = 0;
            // 
            // TxtB2NegaCurrSlope
            // 
            this.TxtB2NegaCurrSlope.Location = new System.Drawing.Point(7, 50);
            this.TxtB2NegaCurrSlope.Name = "TxtB2NegaCurrSlope";
            this.TxtB2NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB2NegaCurrSlope.TabIndex = 1;
            // 
            // TxtB4NegaCurrSlope
            // 
            this.TxtB4NegaCurrSlope.Location = new System.Drawing.Point(7, 78);
            this.TxtB4NegaCurrSlope.Name = "TxtB4NegaCurrSlope";
            this.TxtB4NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB4NegaCurrSlope.TabIndex = 2;
            // 
            // TxtB8NegaCurrSlope
            // 
            this.TxtB8NegaCurrSlope.Location = new System.Drawing.Point(7, 106);
            this.TxtB8NegaCurrSlope.Name = "TxtB8NegaCurrSlope";
            this.TxtB8NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB8NegaCurrSlope.TabIndex = 3;
            // 
            // TxtB16NegaCurrSlope
            // 
            this.TxtB16NegaCurrSlope.Location = new System.Drawing.Point(7, 134);
            this.TxtB16NegaCurrSlope.Name = "TxtB16NegaCurrSlope";
            this.TxtB16NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB16NegaCurrSlope.TabIndex = 4;
            // 
            // TxtB32NegaCurrSlope
            // 
            this.TxtB32NegaCurrSlope.Location = new System.Drawing.Point(7, 162);
            this.TxtB32NegaCurrSlope.Name = "TxtB32NegaCurrSlope";
            this.TxtB32NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB32NegaCurrSlope.TabIndex = 5;
            // 
            // TxtB64NegaCurrSlope
            // 
            this.TxtB64NegaCurrSlope.Location = new System.Drawing.Point(7, 190);
            this.TxtB64NegaCurrSlope.Name = "TxtB64NegaCurrSlope";
            this.TxtB64NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB64NegaCurrSlope.TabIndex = 6;
            // 
            // TxtB128NegaCurrSlope
            // 
            this.TxtB128NegaCurrSlope.Location = new System.Drawing.Point(7, 218);
            this.TxtB128NegaCurrSlope.Name = "TxtB128NegaCurrSlope";
            this.TxtB128NegaCurrSlope.Size = new System.Drawing.Size(76, 23);
            this.TxtB128NegaCurrSlope.TabIndex = 7;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 272);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(68, 17);
            this.label40.TabIndex = 14;
            this.label40.Text = "校准信息：";
            // 
            // LblBInfo
            // 
            this.LblBInfo.Location = new System.Drawing.Point(80, 272);
            this.LblBInfo.Name = "LblBInfo";
            this.LblBInfo.Size = new System.Drawing.Size(560, 40);
            this.LblBInfo.TabIndex = 15;
            // 
            // BtnAutoCaliB
            // 
            this.BtnAutoCaliB.Location = new System.Drawing.Point(8, 320);
            this.BtnAutoCaliB.Name = "BtnAutoCaliB";
            this.BtnAutoCaliB.Size = new System.Drawing.Size(120, 32);
            this.BtnAutoCaliB.TabIndex = 16;
            this.BtnAutoCaliB.Text = "自动校准";
            this.BtnAutoCaliB.UseVisualStyleBackColor = true;
            this.BtnAutoCaliB.Click += new System.EventHandler(this.BtnAutoCaliB_Click);
            // 
            // BtnStopCaliB
            // 
            this.BtnStopCaliB.Location = new System.Drawing.Point(136, 320);
            this.BtnStopCaliB.Name = "BtnStopCaliB";
            this.BtnStopCaliB.Size = new System.Drawing.Size(120, 32);
            this.BtnStopCaliB.TabIndex = 17;
            this.BtnStopCaliB.Text = "停止校准";
            this.BtnStopCaliB.UseVisualStyleBackColor = true;
            this.BtnStopCaliB.Click += new System.EventHandler(this.BtnStopCaliB_Click);
            // 
            // BtnSaveDataB
            // 
            this.BtnSaveDataB.Location = new System.Drawing.Point(264, 320);
            this.BtnSaveDataB.Name = "BtnSaveDataB";
            this.BtnSaveDataB.Size = new System.Drawing.Size(120, 32);
            this.BtnSaveDataB.TabIndex = 18;
            this.BtnSaveDataB.Text = "保存数据";
            this.BtnSaveDataB.UseVisualStyleBackColor = true;
            this.BtnSaveDataB.Click += new System.EventHandler(this.BtnSaveDataB_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox13);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(652, 390);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "源表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.k2400);
            this.groupBox13.Location = new System.Drawing.Point(8, 8);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(427, 330);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Keithley 2400";
            // 
            // k2400
            // 
            this.k2400.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.k2400.Dock = System.Windows.Forms.DockStyle.Fill;
            this.k2400.Location = new System.Drawing.Point(8, 20);
            this.k2400.Name = "k2400";
            this.k2400.Size = new System.Drawing.Size(411, 302);
            this.k2400.TabIndex = 0;
            // 
            // IDA4U
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "IDA4U";
            this.Size = new System.Drawing.Size(660, 420);
            this.Load += new System.EventHandler(this.IDA4U_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
