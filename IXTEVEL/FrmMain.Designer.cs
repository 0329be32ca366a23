namespace _IXTEVEL
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TolOpen = new System.Windows.Forms.ToolStripButton();
            this.TolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TolConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Tol7IMS = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TolStart = new System.Windows.Forms.ToolStripButton();
            this.TolStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TolZoomOut = new System.Windows.Forms.ToolStripButton();
            this.TolAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.TolAboutUs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.LblVoltage = new System.Windows.Forms.ToolStripLabel();
            this.CboVoltUnit = new System.Windows.Forms.ToolStripComboBox();
            this.LblCurrent = new System.Windows.Forms.ToolStripLabel();
            this.CboCurrUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.LblWavelen = new System.Windows.Forms.ToolStripLabel();
            this.LblCurrWavelen = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.LblScanTimeName = new System.Windows.Forms.ToolStripLabel();
            this.LblScanTime = new System.Windows.Forms.ToolStripLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSysParam = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuImpoPara = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuExpoPara = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuImpoOldPara = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuExpoOldPara = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu7IMS = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu7IDA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSR830or810 = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu7IDA4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCalibration = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAboutUs = new System.Windows.Forms.ToolStripMenuItem();
            this.LblStability = new System.Windows.Forms.Label();
            this.PicStability = new System.Windows.Forms.PictureBox();
            this.GrdStability = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrdFreqDomain = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblFreqDomain = new System.Windows.Forms.Label();
            this.PicFreqDomain = new System.Windows.Forms.PictureBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LblCurrPosi = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.MnuOperat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuChangeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.GrdData = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicStability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdStability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdFreqDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFreqDomain)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.MnuOperat.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolOpen,
            this.TolSave,
            this.toolStripSeparator6,
            this.TolConnect,
            this.toolStripSeparator1,
            this.Tol7IMS,
            this.toolStripSeparator8,
            this.TolStart,
            this.TolStop,
            this.toolStripSeparator5,
            this.TolZoomOut,
            this.TolAuto,
            this.toolStripSeparator9,
            this.TolAboutUs,
            this.toolStripSeparator7,
            this.LblVoltage,
            this.CboVoltUnit,
            this.LblCurrent,
            this.CboCurrUnit,
            this.toolStripSeparator4,
            this.LblWavelen,
            this.LblCurrWavelen,
            this.toolStripLabel7,
            this.toolStripSeparator3,
            this.LblScanTimeName,
            this.LblScanTime});
            this.toolStrip1.Location = new System.Drawing.Point(0, 27);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1359, 40);
            this.toolStrip1.TabIndex = 43;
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
            // TolConnect
            // 
            this.TolConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolConnect.Image = global::_IXTEVEL.Properties.Resources.Connect;
            this.TolConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolConnect.Name = "TolConnect";
            this.TolConnect.Size = new System.Drawing.Size(36, 37);
            this.TolConnect.Text = "连接设置";
            this.TolConnect.Click += new System.EventHandler(this.TolConnect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // Tol7IMS
            // 
            this.Tol7IMS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tol7IMS.Image = global::_IXTEVEL.Properties.Resources.Monochromator;
            this.Tol7IMS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tol7IMS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tol7IMS.Name = "Tol7IMS";
            this.Tol7IMS.Size = new System.Drawing.Size(36, 37);
            this.Tol7IMS.Text = "7IMS手动控制";
            this.Tol7IMS.Click += new System.EventHandler(this.Tol7IMS_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 40);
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
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator9.Visible = false;
            // 
            // TolAboutUs
            // 
            this.TolAboutUs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolAboutUs.Image = global::_IXTEVEL.Properties.Resources.AboutUS;
            this.TolAboutUs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolAboutUs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolAboutUs.Name = "TolAboutUs";
            this.TolAboutUs.Size = new System.Drawing.Size(36, 37);
            this.TolAboutUs.Text = "关于我们";
            this.TolAboutUs.Visible = false;
            this.TolAboutUs.Click += new System.EventHandler(this.TolAboutUs_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 40);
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
            this.CboVoltUnit.Items.AddRange(new object[] {
            "V",
            "mV",
            "uV"});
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
            this.CboCurrUnit.Items.AddRange(new object[] {
            "A",
            "mA",
            "uA",
            "nA"});
            this.CboCurrUnit.Name = "CboCurrUnit";
            this.CboCurrUnit.Size = new System.Drawing.Size(50, 27);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
            // 
            // LblWavelen
            // 
            this.LblWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblWavelen.Name = "LblWavelen";
            this.LblWavelen.Size = new System.Drawing.Size(74, 37);
            this.LblWavelen.Text = "当前波长：";
            // 
            // LblCurrWavelen
            // 
            this.LblCurrWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrWavelen.Name = "LblCurrWavelen";
            this.LblCurrWavelen.Size = new System.Drawing.Size(17, 37);
            this.LblCurrWavelen.Text = "  ";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(29, 37);
            this.toolStripLabel7.Text = "nm";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // LblScanTimeName
            // 
            this.LblScanTimeName.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblScanTimeName.Name = "LblScanTimeName";
            this.LblScanTimeName.Size = new System.Drawing.Size(74, 37);
            this.LblScanTimeName.Text = "扫描时间：";
            // 
            // LblScanTime
            // 
            this.LblScanTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblScanTime.Name = "LblScanTime";
            this.LblScanTime.Size = new System.Drawing.Size(21, 37);
            this.LblScanTime.Text = "   ";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuFile,
            this.MnuConnect,
            this.MnuSysParam,
            this.MnuDevice,
            this.MnuCalibration,
            this.MnuLanguage,
            this.MnuAboutUs});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1359, 27);
            this.menuStrip1.TabIndex = 42;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MnuFile
            // 
            this.MnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuOpen,
            this.MnuSave,
            this.toolStripSeparator2,
            this.MnuExit});
            this.MnuFile.Name = "MnuFile";
            this.MnuFile.Size = new System.Drawing.Size(47, 23);
            this.MnuFile.Text = "文件";
            // 
            // MnuOpen
            // 
            this.MnuOpen.Name = "MnuOpen";
            this.MnuOpen.Size = new System.Drawing.Size(156, 24);
            this.MnuOpen.Text = "打开数据文件";
            this.MnuOpen.Click += new System.EventHandler(this.MnuOpen_Click);
            // 
            // MnuSave
            // 
            this.MnuSave.Name = "MnuSave";
            this.MnuSave.Size = new System.Drawing.Size(156, 24);
            this.MnuSave.Text = "保存数据文件";
            this.MnuSave.Click += new System.EventHandler(this.MnuSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            // 
            // MnuExit
            // 
            this.MnuExit.Name = "MnuExit";
            this.MnuExit.Size = new System.Drawing.Size(156, 24);
            this.MnuExit.Text = "退出";
            this.MnuExit.Click += new System.EventHandler(this.MnuExit_Click);
            // 
            // MnuConnect
            // 
            this.MnuConnect.Name = "MnuConnect";
            this.MnuConnect.Size = new System.Drawing.Size(73, 23);
            this.MnuConnect.Text = "连接设置";
            this.MnuConnect.Click += new System.EventHandler(this.MnuConnect_Click);
            // 
            // MnuSysParam
            // 
            this.MnuSysParam.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuImpoPara,
            this.MnuExpoPara,
            this.MnuImpoOldPara,
            this.MnuExpoOldPara});
            this.MnuSysParam.Name = "MnuSysParam";
            this.MnuSysParam.Size = new System.Drawing.Size(73, 23);
            this.MnuSysParam.Text = "系统参数";
            // 
            // MnuImpoPara
            // 
            this.MnuImpoPara.Name = "MnuImpoPara";
            this.MnuImpoPara.Size = new System.Drawing.Size(156, 24);
            this.MnuImpoPara.Text = "导入参数";
            this.MnuImpoPara.Click += new System.EventHandler(this.MnuImpoPara_Click);
            // 
            // MnuExpoPara
            // 
            this.MnuExpoPara.Name = "MnuExpoPara";
            this.MnuExpoPara.Size = new System.Drawing.Size(156, 24);
            this.MnuExpoPara.Text = "导出参数";
            this.MnuExpoPara.Click += new System.EventHandler(this.MnuExpoPara_Click);
            // 
            // MnuImpoOldPara
            // 
            this.MnuImpoOldPara.Name = "MnuImpoOldPara";
            this.MnuImpoOldPara.Size = new System.Drawing.Size(156, 24);
            this.MnuImpoOldPara.Text = "导入旧版参数";
            this.MnuImpoOldPara.Click += new System.EventHandler(this.MnuImpoOldPara_Click);
            // 
            // MnuExpoOldPara
            // 
            this.MnuExpoOldPara.Name = "MnuExpoOldPara";
            this.MnuExpoOldPara.Size = new System.Drawing.Size(156, 24);
            this.MnuExpoOldPara.Text = "导出旧版参数";
            this.MnuExpoOldPara.Click += new System.EventHandler(this.MnuExpoOldPara_Click);
            // 
            // MnuDevice
            // 
            this.MnuDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu7IMS,
            this.Mnu7IDA1,
            this.MnuSR830or810,
            this.Mnu7IDA4});
            this.MnuDevice.Name = "MnuDevice";
            this.MnuDevice.Size = new System.Drawing.Size(47, 23);
            this.MnuDevice.Text = "设备";
            // 
            // Mnu7IMS
            // 
            this.Mnu7IMS.Name = "Mnu7IMS";
            this.Mnu7IMS.Size = new System.Drawing.Size(144, 24);
            this.Mnu7IMS.Text = "7IMS窗口";
            this.Mnu7IMS.Click += new System.EventHandler(this.Mnu7IMS_Click);
            // 
            // Mnu7IDA1
            // 
            this.Mnu7IDA1.Name = "Mnu7IDA1";
            this.Mnu7IDA1.Size = new System.Drawing.Size(144, 24);
            this.Mnu7IDA1.Text = "7IDA1窗口";
            this.Mnu7IDA1.Click += new System.EventHandler(this.Mnu7IDA1_Click);
            // 
            // MnuSR830or810
            // 
            this.MnuSR830or810.Name = "MnuSR830or810";
            this.MnuSR830or810.Size = new System.Drawing.Size(144, 24);
            this.MnuSR830or810.Text = "SR830窗口";
            this.MnuSR830or810.Click += new System.EventHandler(this.MnuSR830or810_Click);
            // 
            // Mnu7IDA4
            // 
            this.Mnu7IDA4.Name = "Mnu7IDA4";
            this.Mnu7IDA4.Size = new System.Drawing.Size(144, 24);
            this.Mnu7IDA4.Text = "7IDA4窗口";
            this.Mnu7IDA4.Click += new System.EventHandler(this.Mnu7IDA4_Click);
            // 
            // MnuCalibration
            // 
            this.MnuCalibration.Name = "MnuCalibration";
            this.MnuCalibration.Size = new System.Drawing.Size(73, 23);
            this.MnuCalibration.Text = "光栅校正";
            this.MnuCalibration.Visible = false;
            this.MnuCalibration.Click += new System.EventHandler(this.MnuCalibration_Click);
            // 
            // MnuLanguage
            // 
            this.MnuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuChinese,
            this.MnuEnglish});
            this.MnuLanguage.Name = "MnuLanguage";
            this.MnuLanguage.Size = new System.Drawing.Size(73, 23);
            this.MnuLanguage.Text = "语言选择";
            // 
            // MnuChinese
            // 
            this.MnuChinese.Name = "MnuChinese";
            this.MnuChinese.Size = new System.Drawing.Size(130, 24);
            this.MnuChinese.Text = "简体中文";
            this.MnuChinese.Click += new System.EventHandler(this.MnuChinese_Click);
            // 
            // MnuEnglish
            // 
            this.MnuEnglish.Name = "MnuEnglish";
            this.MnuEnglish.Size = new System.Drawing.Size(130, 24);
            this.MnuEnglish.Text = "英文";
            this.MnuEnglish.Click += new System.EventHandler(this.MnuEnglish_Click);
            // 
            // MnuAboutUs
            // 
            this.MnuAboutUs.Name = "MnuAboutUs";
            this.MnuAboutUs.Size = new System.Drawing.Size(73, 23);
            this.MnuAboutUs.Text = "关于我们";
            this.MnuAboutUs.Visible = false;
            this.MnuAboutUs.Click += new System.EventHandler(this.MnuAboutUs_Click);
            // 
            // LblStability
            // 
            this.LblStability.AutoSize = true;
            this.LblStability.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.LblStability.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblStability.Location = new System.Drawing.Point(35, 207);
            this.LblStability.Name = "LblStability";
            this.LblStability.Size = new System.Drawing.Size(74, 19);
            this.LblStability.TabIndex = 51;
            this.LblStability.Text = "稳定度测量";
            // 
            // PicStability
            // 
            this.PicStability.Image = global::_IXTEVEL.Properties.Resources.Fold;
            this.PicStability.Location = new System.Drawing.Point(16, 210);
            this.PicStability.Name = "PicStability";
            this.PicStability.Size = new System.Drawing.Size(15, 15);
            this.PicStability.TabIndex = 50;
            this.PicStability.TabStop = false;
            this.PicStability.Click += new System.EventHandler(this.PicStability_Click);
            // 
            // GrdStability
            // 
            this.GrdStability.AllowUserToAddRows = false;
            this.GrdStability.AllowUserToDeleteRows = false;
            this.GrdStability.AllowUserToOrderColumns = true;
            this.GrdStability.AllowUserToResizeColumns = false;
            this.GrdStability.AllowUserToResizeRows = false;
            this.GrdStability.BackgroundColor = System.Drawing.Color.White;
            this.GrdStability.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdStability.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.GrdStability.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdStability.ColumnHeadersVisible = false;
            this.GrdStability.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GrdStability.DefaultCellStyle = dataGridViewCellStyle20;
            this.GrdStability.GridColor = System.Drawing.Color.Gainsboro;
            this.GrdStability.Location = new System.Drawing.Point(38, 232);
            this.GrdStability.Name = "GrdStability";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdStability.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.GrdStability.RowHeadersVisible = false;
            this.GrdStability.RowTemplate.Height = 30;
            this.GrdStability.Size = new System.Drawing.Size(199, 302);
            this.GrdStability.TabIndex = 46;
            this.GrdStability.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 77;
            // 
            // GrdFreqDomain
            // 
            this.GrdFreqDomain.AllowUserToAddRows = false;
            this.GrdFreqDomain.AllowUserToDeleteRows = false;
            this.GrdFreqDomain.AllowUserToOrderColumns = true;
            this.GrdFreqDomain.AllowUserToResizeColumns = false;
            this.GrdFreqDomain.AllowUserToResizeRows = false;
            this.GrdFreqDomain.BackgroundColor = System.Drawing.Color.White;
            this.GrdFreqDomain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdFreqDomain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.GrdFreqDomain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdFreqDomain.ColumnHeadersVisible = false;
            this.GrdFreqDomain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GrdFreqDomain.DefaultCellStyle = dataGridViewCellStyle24;
            this.GrdFreqDomain.GridColor = System.Drawing.Color.Gainsboro;
            this.GrdFreqDomain.Location = new System.Drawing.Point(38, 108);
            this.GrdFreqDomain.Name = "GrdFreqDomain";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdFreqDomain.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.GrdFreqDomain.RowHeadersVisible = false;
            this.GrdFreqDomain.RowTemplate.Height = 30;
            this.GrdFreqDomain.Size = new System.Drawing.Size(199, 92);
            this.GrdFreqDomain.TabIndex = 45;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle26;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Width = 77;
            // 
            // LblFreqDomain
            // 
            this.LblFreqDomain.AutoSize = true;
            this.LblFreqDomain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.LblFreqDomain.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblFreqDomain.Location = new System.Drawing.Point(35, 85);
            this.LblFreqDomain.Name = "LblFreqDomain";
            this.LblFreqDomain.Size = new System.Drawing.Size(61, 19);
            this.LblFreqDomain.TabIndex = 49;
            this.LblFreqDomain.Text = "频域测量";
            this.LblFreqDomain.Click += new System.EventHandler(this.PicFreqDomain_Click);
            // 
            // PicFreqDomain
            // 
            this.PicFreqDomain.Image = global::_IXTEVEL.Properties.Resources.Expand;
            this.PicFreqDomain.Location = new System.Drawing.Point(16, 88);
            this.PicFreqDomain.Name = "PicFreqDomain";
            this.PicFreqDomain.Size = new System.Drawing.Size(15, 15);
            this.PicFreqDomain.TabIndex = 48;
            this.PicFreqDomain.TabStop = false;
            this.PicFreqDomain.Click += new System.EventHandler(this.PicFreqDomain_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Location = new System.Drawing.Point(0, 75);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(240, 718);
            this.toolStrip2.TabIndex = 44;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Location = new System.Drawing.Point(243, 75);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 984);
            this.panel1.TabIndex = 52;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(248, 74);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1109, 720);
            this.tabControl1.TabIndex = 53;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.tabPage1.Controls.Add(this.LblCurrPosi);
            this.tabPage1.Controls.Add(this.chart1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1101, 688);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "曲线图";
            // 
            // LblCurrPosi
            // 
            this.LblCurrPosi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblCurrPosi.AutoSize = true;
            this.LblCurrPosi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LblCurrPosi.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrPosi.Location = new System.Drawing.Point(4, 665);
            this.LblCurrPosi.Name = "LblCurrPosi";
            this.LblCurrPosi.Size = new System.Drawing.Size(84, 19);
            this.LblCurrPosi.TabIndex = 31;
            this.LblCurrPosi.Text = "X轴=，Y轴=";
            this.LblCurrPosi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.Center;
            this.chart1.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont;
            chartArea1.AxisX.LabelStyle.Format = "N2";
            chartArea1.AxisX.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.ScrollBar.Size = 17D;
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
            chartArea1.AxisY.ScrollBar.Size = 17D;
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
            chartArea1.CursorX.Interval = 1E-06D;
            chartArea1.CursorX.IntervalOffset = 1E-06D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.CursorY.Interval = 1E-06D;
            chartArea1.CursorY.IntervalOffset = 1E-06D;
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
            legend1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 0;
            legend1.MaximumAutoSize = 20F;
            legend1.Name = "Legend1";
            legend1.ShadowColor = System.Drawing.Color.White;
            legend1.TitleAlignment = System.Drawing.StringAlignment.Far;
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(1, 0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(1097, 685);
            this.chart1.TabIndex = 32;
            this.chart1.Text = "chart1";
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            // 
            // MnuOperat
            // 
            this.MnuOperat.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MnuOperat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuZoomOut,
            this.MnuAuto,
            this.MnuDelete,
            this.MnuReverse,
            this.MnuChangeColor,
            this.MnuDeleteAll});
            this.MnuOperat.Name = "MnuOperater";
            this.MnuOperat.Size = new System.Drawing.Size(157, 148);
            this.MnuOperat.Text = "缩小";
            // 
            // MnuZoomOut
            // 
            this.MnuZoomOut.Name = "MnuZoomOut";
            this.MnuZoomOut.Size = new System.Drawing.Size(156, 24);
            this.MnuZoomOut.Text = "缩小显示";
            this.MnuZoomOut.Click += new System.EventHandler(this.MnuZoomOut_Click);
            // 
            // MnuAuto
            // 
            this.MnuAuto.Name = "MnuAuto";
            this.MnuAuto.Size = new System.Drawing.Size(156, 24);
            this.MnuAuto.Text = "自动显示";
            this.MnuAuto.Click += new System.EventHandler(this.MnuAuto_Click);
            // 
            // MnuDelete
            // 
            this.MnuDelete.Name = "MnuDelete";
            this.MnuDelete.Size = new System.Drawing.Size(156, 24);
            this.MnuDelete.Text = "删除曲线";
            this.MnuDelete.Click += new System.EventHandler(this.MnuDelete_Click);
            // 
            // MnuReverse
            // 
            this.MnuReverse.Name = "MnuReverse";
            this.MnuReverse.Size = new System.Drawing.Size(156, 24);
            this.MnuReverse.Text = "翻转曲线";
            this.MnuReverse.Click += new System.EventHandler(this.MnuReverse_Click);
            // 
            // MnuChangeColor
            // 
            this.MnuChangeColor.Name = "MnuChangeColor";
            this.MnuChangeColor.Size = new System.Drawing.Size(156, 24);
            this.MnuChangeColor.Text = "修改颜色";
            this.MnuChangeColor.Click += new System.EventHandler(this.MnuChangeColor_Click);
            // 
            // MnuDeleteAll
            // 
            this.MnuDeleteAll.Name = "MnuDeleteAll";
            this.MnuDeleteAll.Size = new System.Drawing.Size(156, 24);
            this.MnuDeleteAll.Text = "删除所有曲线";
            this.MnuDeleteAll.Click += new System.EventHandler(this.MnuDeleteAll_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.tabPage2.Controls.Add(this.GrdData);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1101, 688);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "测试数据";
            // 
            // GrdData
            // 
            this.GrdData.AllowUserToAddRows = false;
            this.GrdData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.GrdData.ColumnHeadersHeight = 30;
            this.GrdData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8});
            this.GrdData.Location = new System.Drawing.Point(0, 0);
            this.GrdData.Name = "GrdData";
            this.GrdData.RowHeadersWidth = 20;
            this.GrdData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GrdData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrdData.RowTemplate.Height = 23;
            this.GrdData.Size = new System.Drawing.Size(1101, 688);
            this.GrdData.TabIndex = 30;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Index";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 50;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1180, 45);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 54;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1359, 796);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.LblStability);
            this.Controls.Add(this.PicStability);
            this.Controls.Add(this.GrdStability);
            this.Controls.Add(this.GrdFreqDomain);
            this.Controls.Add(this.LblFreqDomain);
            this.Controls.Add(this.PicFreqDomain);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "7IMSSC单色仪控制软件";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicStability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdStability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdFreqDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFreqDomain)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.MnuOperat.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TolConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel LblVoltage;
        public System.Windows.Forms.ToolStripComboBox CboVoltUnit;
        private System.Windows.Forms.ToolStripLabel LblCurrent;
        public System.Windows.Forms.ToolStripComboBox CboCurrUnit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel LblWavelen;
        public System.Windows.Forms.ToolStripLabel LblCurrWavelen;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel LblScanTimeName;
        private System.Windows.Forms.ToolStripLabel LblScanTime;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MnuFile;
        private System.Windows.Forms.ToolStripMenuItem MnuOpen;
        private System.Windows.Forms.ToolStripMenuItem MnuSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MnuExit;
        private System.Windows.Forms.ToolStripMenuItem MnuConnect;
        private System.Windows.Forms.ToolStripMenuItem MnuSysParam;
        private System.Windows.Forms.ToolStripMenuItem MnuImpoPara;
        private System.Windows.Forms.ToolStripMenuItem MnuExpoPara;
        private System.Windows.Forms.ToolStripMenuItem MnuImpoOldPara;
        private System.Windows.Forms.ToolStripMenuItem MnuExpoOldPara;
        private System.Windows.Forms.ToolStripMenuItem MnuDevice;
        private System.Windows.Forms.ToolStripMenuItem Mnu7IMS;
        private System.Windows.Forms.ToolStripMenuItem Mnu7IDA1;
        private System.Windows.Forms.ToolStripMenuItem MnuSR830or810;
        private System.Windows.Forms.ToolStripMenuItem MnuCalibration;
        private System.Windows.Forms.ToolStripMenuItem MnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem MnuChinese;
        private System.Windows.Forms.ToolStripMenuItem MnuEnglish;
        private System.Windows.Forms.ToolStripMenuItem MnuAboutUs;
        public System.Windows.Forms.Label LblStability;
        public System.Windows.Forms.PictureBox PicStability;
        public System.Windows.Forms.DataGridView GrdStability;
        public System.Windows.Forms.DataGridView GrdFreqDomain;
        public System.Windows.Forms.Label LblFreqDomain;
        public System.Windows.Forms.PictureBox PicFreqDomain;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label LblCurrPosi;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton TolStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton TolStop;
        public System.Windows.Forms.DataGridView GrdData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ContextMenuStrip MnuOperat;
        private System.Windows.Forms.ToolStripMenuItem MnuZoomOut;
        private System.Windows.Forms.ToolStripMenuItem MnuAuto;
        private System.Windows.Forms.ToolStripMenuItem MnuDelete;
        private System.Windows.Forms.ToolStripMenuItem MnuReverse;
        private System.Windows.Forms.ToolStripMenuItem MnuChangeColor;
        private System.Windows.Forms.ToolStripMenuItem MnuDeleteAll;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.ToolStripMenuItem Mnu7IDA4;
        private System.Windows.Forms.ToolStripButton TolOpen;
        private System.Windows.Forms.ToolStripButton TolSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton Tol7IMS;
        private System.Windows.Forms.ToolStripButton TolAboutUs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton TolZoomOut;
        private System.Windows.Forms.ToolStripButton TolAuto;
    }
}
