namespace _IXTEVEL
{
    partial class FrmConnect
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
            this.LblIMSPort = new System.Windows.Forms.Label();
            this.TxtIMSPort = new System.Windows.Forms.TextBox();
            this.LblDataCollector = new System.Windows.Forms.Label();
            this.CboDataCollector = new System.Windows.Forms.ComboBox();
            this.LblIDAPort = new System.Windows.Forms.Label();
            this.TxtIDAPort = new System.Windows.Forms.TextBox();
            this.LblSR830Port = new System.Windows.Forms.Label();
            this.TxtSR830Port = new System.Windows.Forms.TextBox();
            this.LblSR810Port = new System.Windows.Forms.Label();
            this.TxtSR810Port = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblIMSPort
            // 
            this.LblIMSPort.AutoSize = true;
            this.LblIMSPort.Location = new System.Drawing.Point(24, 24);
            this.LblIMSPort.Name = "LblIMSPort";
            this.LblIMSPort.Size = new System.Drawing.Size(64, 17);
            this.LblIMSPort.TabIndex = 0;
            this.LblIMSPort.Text = "7IMS端口";
            // 
            // TxtIMSPort
            // 
            this.TxtIMSPort.Location = new System.Drawing.Point(130, 20);
            this.TxtIMSPort.Name = "TxtIMSPort";
            this.TxtIMSPort.Size = new System.Drawing.Size(140, 25);
            this.TxtIMSPort.TabIndex = 1;
            // 
            // LblDataCollector
            // 
            this.LblDataCollector.AutoSize = true;
            this.LblDataCollector.Location = new System.Drawing.Point(24, 59);
            this.LblDataCollector.Name = "LblDataCollector";
            this.LblDataCollector.Size = new System.Drawing.Size(64, 17);
            this.LblDataCollector.TabIndex = 2;
            this.LblDataCollector.Text = "数据采集器";
            // 
            // CboDataCollector
            // 
            this.CboDataCollector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDataCollector.FormattingEnabled = true;
            this.CboDataCollector.Items.AddRange(new object[] {
            "无",
            "7IDA1",
            "SR830",
            "SR810",
            "7IDA4"});
            this.CboDataCollector.Location = new System.Drawing.Point(130, 55);
            this.CboDataCollector.Name = "CboDataCollector";
            this.CboDataCollector.Size = new System.Drawing.Size(140, 25);
            this.CboDataCollector.TabIndex = 3;
            // 
            // LblIDAPort
            // 
            this.LblIDAPort.AutoSize = true;
            this.LblIDAPort.Location = new System.Drawing.Point(24, 94);
            this.LblIDAPort.Name = "LblIDAPort";
            this.LblIDAPort.Size = new System.Drawing.Size(64, 17);
            this.LblIDAPort.TabIndex = 4;
            this.LblIDAPort.Text = "7IDA1端口";
            // 
            // TxtIDAPort
            // 
            this.TxtIDAPort.Location = new System.Drawing.Point(130, 90);
            this.TxtIDAPort.Name = "TxtIDAPort";
            this.TxtIDAPort.Size = new System.Drawing.Size(140, 25);
            this.TxtIDAPort.TabIndex = 5;
            // 
            // LblSR830Port
            // 
            this.LblSR830Port.AutoSize = true;
            this.LblSR830Port.Location = new System.Drawing.Point(24, 129);
            this.LblSR830Port.Name = "LblSR830Port";
            this.LblSR830Port.Size = new System.Drawing.Size(64, 17);
            this.LblSR830Port.TabIndex = 6;
            this.LblSR830Port.Text = "SR830端口";
            // 
            // TxtSR830Port
            // 
            this.TxtSR830Port.Location = new System.Drawing.Point(130, 125);
            this.TxtSR830Port.Name = "TxtSR830Port";
            this.TxtSR830Port.Size = new System.Drawing.Size(140, 25);
            this.TxtSR830Port.TabIndex = 7;
            // 
            // LblSR810Port
            // 
            this.LblSR810Port.AutoSize = true;
            this.LblSR810Port.Location = new System.Drawing.Point(24, 164);
            this.LblSR810Port.Name = "LblSR810Port";
            this.LblSR810Port.Size = new System.Drawing.Size(64, 17);
            this.LblSR810Port.TabIndex = 8;
            this.LblSR810Port.Text = "SR810端口";
            // 
            // TxtSR810Port
            // 
            this.TxtSR810Port.Location = new System.Drawing.Point(130, 160);
            this.TxtSR810Port.Name = "TxtSR810Port";
            this.TxtSR810Port.Size = new System.Drawing.Size(140, 25);
            this.TxtSR810Port.TabIndex = 9;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(60, 200);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 28);
            this.BtnOK.TabIndex = 10;
            this.BtnOK.Text = "确定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(170, 200);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 28);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 246);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.TxtSR810Port);
            this.Controls.Add(this.LblSR810Port);
            this.Controls.Add(this.TxtSR830Port);
            this.Controls.Add(this.LblSR830Port);
            this.Controls.Add(this.TxtIDAPort);
            this.Controls.Add(this.LblIDAPort);
            this.Controls.Add(this.CboDataCollector);
            this.Controls.Add(this.LblDataCollector);
            this.Controls.Add(this.TxtIMSPort);
            this.Controls.Add(this.LblIMSPort);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "连接设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmConnect_FormClosed);
            this.Load += new System.EventHandler(this.FrmConnect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblIMSPort;
        private System.Windows.Forms.TextBox TxtIMSPort;
        private System.Windows.Forms.Label LblDataCollector;
        private System.Windows.Forms.ComboBox CboDataCollector;
        private System.Windows.Forms.Label LblIDAPort;
        private System.Windows.Forms.TextBox TxtIDAPort;
        private System.Windows.Forms.Label LblSR830Port;
        private System.Windows.Forms.TextBox TxtSR830Port;
        private System.Windows.Forms.Label LblSR810Port;
        private System.Windows.Forms.TextBox TxtSR810Port;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
    }
}
