namespace IMSUs
{
    partial class IMSU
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LblWaveLen = new System.Windows.Forms.Label();
            this.LblTargetWaveLen = new System.Windows.Forms.Label();
            this.TxtWaveLen = new System.Windows.Forms.TextBox();
            this.BtnRun = new System.Windows.Forms.Button();
            this.LblSpeed = new System.Windows.Forms.Label();
            this.CboSpeed = new System.Windows.Forms.ComboBox();
            this.GrpCalibration = new System.Windows.Forms.GroupBox();
            this.LblZeroOffset = new System.Windows.Forms.Label();
            this.TxtZeroOffset = new System.Windows.Forms.TextBox();
            this.LblStartWaveLen = new System.Windows.Forms.Label();
            this.TxtStartWaveLen = new System.Windows.Forms.TextBox();
            this.GrpCalibration.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblWaveLen
            // 
            this.LblWaveLen.BackColor = System.Drawing.Color.Black;
            this.LblWaveLen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblWaveLen.Font = new System.Drawing.Font("微软雅黑", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblWaveLen.ForeColor = System.Drawing.Color.Lime;
            this.LblWaveLen.Location = new System.Drawing.Point(8, 10);
            this.LblWaveLen.Name = "LblWaveLen";
            this.LblWaveLen.Size = new System.Drawing.Size(284, 54);
            this.LblWaveLen.TabIndex = 0;
            this.LblWaveLen.Text = "----";
            this.LblWaveLen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblTargetWaveLen
            // 
            this.LblTargetWaveLen.AutoSize = true;
            this.LblTargetWaveLen.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTargetWaveLen.Location = new System.Drawing.Point(8, 79);
            this.LblTargetWaveLen.Name = "LblTargetWaveLen";
            this.LblTargetWaveLen.Size = new System.Drawing.Size(87, 19);
            this.LblTargetWaveLen.TabIndex = 1;
            this.LblTargetWaveLen.Text = "目标波长(nm)";
            // 
            // TxtWaveLen
            // 
            this.TxtWaveLen.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtWaveLen.Location = new System.Drawing.Point(110, 76);
            this.TxtWaveLen.Name = "TxtWaveLen";
            this.TxtWaveLen.Size = new System.Drawing.Size(90, 25);
            this.TxtWaveLen.TabIndex = 2;
            this.TxtWaveLen.Text = "0";
            // 
            // BtnRun
            // 
            this.BtnRun.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRun.Location = new System.Drawing.Point(206, 75);
            this.BtnRun.Name = "BtnRun";
            this.BtnRun.Size = new System.Drawing.Size(86, 27);
            this.BtnRun.TabIndex = 3;
            this.BtnRun.Text = "运    行";
            this.BtnRun.UseVisualStyleBackColor = true;
            this.BtnRun.Click += new System.EventHandler(this.BtnRun_Click);
            // 
            // LblSpeed
            // 
            this.LblSpeed.AutoSize = true;
            this.LblSpeed.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblSpeed.Location = new System.Drawing.Point(8, 113);
            this.LblSpeed.Name = "LblSpeed";
            this.LblSpeed.Size = new System.Drawing.Size(87, 19);
            this.LblSpeed.TabIndex = 4;
            this.LblSpeed.Text = "速        度";
            // 
            // CboSpeed
            // 
            this.CboSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSpeed.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboSpeed.FormattingEnabled = true;
            this.CboSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.CboSpeed.Location = new System.Drawing.Point(110, 110);
            this.CboSpeed.Name = "CboSpeed";
            this.CboSpeed.Size = new System.Drawing.Size(90, 25);
            this.CboSpeed.TabIndex = 5;
            this.CboSpeed.SelectedIndexChanged += new System.EventHandler(this.CboSpeed_SelectedIndexChanged);
            // 
            // GrpCalibration
            // 
            this.GrpCalibration.Controls.Add(this.TxtStartWaveLen);
            this.GrpCalibration.Controls.Add(this.LblStartWaveLen);
            this.GrpCalibration.Controls.Add(this.TxtZeroOffset);
            this.GrpCalibration.Controls.Add(this.LblZeroOffset);
            this.GrpCalibration.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrpCalibration.Location = new System.Drawing.Point(8, 146);
            this.GrpCalibration.Name = "GrpCalibration";
            this.GrpCalibration.Size = new System.Drawing.Size(284, 86);
            this.GrpCalibration.TabIndex = 6;
            this.GrpCalibration.TabStop = false;
            this.GrpCalibration.Text = "校正参数";
            // 
            // LblZeroOffset
            // 
            this.LblZeroOffset.AutoSize = true;
            this.LblZeroOffset.Location = new System.Drawing.Point(8, 25);
            this.LblZeroOffset.Name = "LblZeroOffset";
            this.LblZeroOffset.Size = new System.Drawing.Size(100, 19);
            this.LblZeroOffset.TabIndex = 0;
            this.LblZeroOffset.Text = "零点偏移量(步)";
            // 
            // TxtZeroOffset
            // 
            this.TxtZeroOffset.Location = new System.Drawing.Point(150, 22);
            this.TxtZeroOffset.Name = "TxtZeroOffset";
            this.TxtZeroOffset.ReadOnly = true;
            this.TxtZeroOffset.Size = new System.Drawing.Size(124, 25);
            this.TxtZeroOffset.TabIndex = 1;
            // 
            // LblStartWaveLen
            // 
            this.LblStartWaveLen.AutoSize = true;
            this.LblStartWaveLen.Location = new System.Drawing.Point(8, 56);
            this.LblStartWaveLen.Name = "LblStartWaveLen";
            this.LblStartWaveLen.Size = new System.Drawing.Size(75, 19);
            this.LblStartWaveLen.TabIndex = 2;
            this.LblStartWaveLen.Text = "校正值(nm)";
            // 
            // TxtStartWaveLen
            // 
            this.TxtStartWaveLen.Location = new System.Drawing.Point(150, 53);
            this.TxtStartWaveLen.Name = "TxtStartWaveLen";
            this.TxtStartWaveLen.ReadOnly = true;
            this.TxtStartWaveLen.Size = new System.Drawing.Size(124, 25);
            this.TxtStartWaveLen.TabIndex = 3;
            // 
            // IMSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.GrpCalibration);
            this.Controls.Add(this.CboSpeed);
            this.Controls.Add(this.LblSpeed);
            this.Controls.Add(this.BtnRun);
            this.Controls.Add(this.TxtWaveLen);
            this.Controls.Add(this.LblTargetWaveLen);
            this.Controls.Add(this.LblWaveLen);
            this.Name = "IMSU";
            this.Size = new System.Drawing.Size(300, 240);
            this.GrpCalibration.ResumeLayout(false);
            this.GrpCalibration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblWaveLen;
        private System.Windows.Forms.Label LblTargetWaveLen;
        private System.Windows.Forms.TextBox TxtWaveLen;
        private System.Windows.Forms.Button BtnRun;
        private System.Windows.Forms.Label LblSpeed;
        private System.Windows.Forms.ComboBox CboSpeed;
        private System.Windows.Forms.GroupBox GrpCalibration;
        private System.Windows.Forms.Label LblZeroOffset;
        private System.Windows.Forms.TextBox TxtZeroOffset;
        private System.Windows.Forms.Label LblStartWaveLen;
        private System.Windows.Forms.TextBox TxtStartWaveLen;
    }
}
