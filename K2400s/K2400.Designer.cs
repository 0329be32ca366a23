namespace K2400s
{
    partial class K2400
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
            this.RadFront = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RadRear = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Rad4wire = new System.Windows.Forms.RadioButton();
            this.Rad2wire = new System.Windows.Forms.RadioButton();
            this.LblCurrentValue = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RadCurrentSource = new System.Windows.Forms.RadioButton();
            this.RadVoltageSource = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtSourceValue = new System.Windows.Forms.TextBox();
            this.TxtLimitValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.BtnSet = new System.Windows.Forms.Button();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.BtnOpenOutput = new System.Windows.Forms.Button();
            this.BtnCloseOutput = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // RadFront
            // 
            this.RadFront.AutoSize = true;
            this.RadFront.Location = new System.Drawing.Point(12, 23);
            this.RadFront.Name = "RadFront";
            this.RadFront.Size = new System.Drawing.Size(90, 23);
            this.RadFront.TabIndex = 7;
            this.RadFront.TabStop = true;
            this.RadFront.Text = "前   面   板";
            this.RadFront.UseVisualStyleBackColor = true;
            this.RadFront.CheckedChanged += new System.EventHandler(this.RadFrontOrRear_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RadRear);
            this.groupBox1.Controls.Add(this.RadFront);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(154, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(118, 86);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "终端输出";
            // 
            // RadRear
            // 
            this.RadRear.AutoSize = true;
            this.RadRear.Location = new System.Drawing.Point(12, 51);
            this.RadRear.Name = "RadRear";
            this.RadRear.Size = new System.Drawing.Size(90, 23);
            this.RadRear.TabIndex = 8;
            this.RadRear.TabStop = true;
            this.RadRear.Text = "后   面   板";
            this.RadRear.UseVisualStyleBackColor = true;
            this.RadRear.CheckedChanged += new System.EventHandler(this.RadFrontOrRear_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Rad4wire);
            this.groupBox2.Controls.Add(this.Rad2wire);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(279, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(126, 86);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "电阻模式";
            // 
            // Rad4wire
            // 
            this.Rad4wire.AutoSize = true;
            this.Rad4wire.Location = new System.Drawing.Point(12, 51);
            this.Rad4wire.Name = "Rad4wire";
            this.Rad4wire.Size = new System.Drawing.Size(85, 23);
            this.Rad4wire.TabIndex = 8;
            this.Rad4wire.TabStop = true;
            this.Rad4wire.Text = "4   线   法";
            this.Rad4wire.UseVisualStyleBackColor = true;
            this.Rad4wire.CheckedChanged += new System.EventHandler(this.RadWire_CheckedChanged);
            // 
            // Rad2wire
            // 
            this.Rad2wire.AutoSize = true;
            this.Rad2wire.Location = new System.Drawing.Point(12, 23);
            this.Rad2wire.Name = "Rad2wire";
            this.Rad2wire.Size = new System.Drawing.Size(85, 23);
            this.Rad2wire.TabIndex = 7;
            this.Rad2wire.TabStop = true;
            this.Rad2wire.Text = "2   线   法";
            this.Rad2wire.UseVisualStyleBackColor = true;
            this.Rad2wire.CheckedChanged += new System.EventHandler(this.RadWire_CheckedChanged);
            // 
            // LblCurrentValue
            // 
            this.LblCurrentValue.BackColor = System.Drawing.Color.Black;
            this.LblCurrentValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblCurrentValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblCurrentValue.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrentValue.ForeColor = System.Drawing.Color.Lime;
            this.LblCurrentValue.Location = new System.Drawing.Point(8, 10);
            this.LblCurrentValue.Name = "LblCurrentValue";
            this.LblCurrentValue.Size = new System.Drawing.Size(397, 62);
            this.LblCurrentValue.TabIndex = 8;
            this.LblCurrentValue.Text = "0.000";
            this.LblCurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RadCurrentSource);
            this.groupBox3.Controls.Add(this.RadVoltageSource);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(8, 81);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(139, 86);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "信号源";
            // 
            // RadCurrentSource
            // 
            this.RadCurrentSource.AutoSize = true;
            this.RadCurrentSource.Location = new System.Drawing.Point(12, 51);
            this.RadCurrentSource.Name = "RadCurrentSource";
            this.RadCurrentSource.Size = new System.Drawing.Size(102, 23);
            this.RadCurrentSource.TabIndex = 8;
            this.RadCurrentSource.TabStop = true;
            this.RadCurrentSource.Text = " 电    流    源";
            this.RadCurrentSource.UseVisualStyleBackColor = true;
            this.RadCurrentSource.CheckedChanged += new System.EventHandler(this.RadSource_CheckedChanged);
            // 
            // RadVoltageSource
            // 
            this.RadVoltageSource.AutoSize = true;
            this.RadVoltageSource.Location = new System.Drawing.Point(12, 23);
            this.RadVoltageSource.Name = "RadVoltageSource";
            this.RadVoltageSource.Size = new System.Drawing.Size(102, 23);
            this.RadVoltageSource.TabIndex = 7;
            this.RadVoltageSource.TabStop = true;
            this.RadVoltageSource.Text = " 电    压    源";
            this.RadVoltageSource.UseVisualStyleBackColor = true;
            this.RadVoltageSource.CheckedChanged += new System.EventHandler(this.RadSource_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(11, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 19);
            this.label2.TabIndex = 10;
            this.label2.Text = "输  出  电  压(V)";
            // 
            // TxtSourceValue
            // 
            this.TxtSourceValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSourceValue.Location = new System.Drawing.Point(137, 177);
            this.TxtSourceValue.Name = "TxtSourceValue";
            this.TxtSourceValue.Size = new System.Drawing.Size(153, 25);
            this.TxtSourceValue.TabIndex = 11;
            // 
            // TxtLimitValue
            // 
            this.TxtLimitValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtLimitValue.Location = new System.Drawing.Point(137, 207);
            this.TxtLimitValue.Name = "TxtLimitValue";
            this.TxtLimitValue.Size = new System.Drawing.Size(153, 25);
            this.TxtLimitValue.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(11, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 19);
            this.label4.TabIndex = 12;
            this.label4.Text = "限  制  电  流(A)";
            // 
            // BtnSet
            // 
            this.BtnSet.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSet.Location = new System.Drawing.Point(296, 176);
            this.BtnSet.Name = "BtnSet";
            this.BtnSet.Size = new System.Drawing.Size(109, 27);
            this.BtnSet.TabIndex = 14;
            this.BtnSet.Text = "确    定";
            this.BtnSet.UseVisualStyleBackColor = true;
            this.BtnSet.Click += new System.EventHandler(this.BtnSet_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRefresh.Location = new System.Drawing.Point(296, 206);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(109, 27);
            this.BtnRefresh.TabIndex = 15;
            this.BtnRefresh.Text = "刷    新";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnOpenOutput
            // 
            this.BtnOpenOutput.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOpenOutput.Location = new System.Drawing.Point(8, 248);
            this.BtnOpenOutput.Name = "BtnOpenOutput";
            this.BtnOpenOutput.Size = new System.Drawing.Size(186, 41);
            this.BtnOpenOutput.TabIndex = 16;
            this.BtnOpenOutput.Text = "开  启  输  出";
            this.BtnOpenOutput.UseVisualStyleBackColor = true;
            this.BtnOpenOutput.Click += new System.EventHandler(this.BtnOpenOutput_Click);
            // 
            // BtnCloseOutput
            // 
            this.BtnCloseOutput.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCloseOutput.Location = new System.Drawing.Point(219, 248);
            this.BtnCloseOutput.Name = "BtnCloseOutput";
            this.BtnCloseOutput.Size = new System.Drawing.Size(186, 41);
            this.BtnCloseOutput.TabIndex = 17;
            this.BtnCloseOutput.Text = "关  闭  输  出";
            this.BtnCloseOutput.UseVisualStyleBackColor = true;
            this.BtnCloseOutput.Click += new System.EventHandler(this.BtnCloseOutput_Click);
            // 
            // K2400
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.BtnCloseOutput);
            this.Controls.Add(this.BtnOpenOutput);
            this.Controls.Add(this.BtnRefresh);
            this.Controls.Add(this.BtnSet);
            this.Controls.Add(this.TxtLimitValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TxtSourceValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.LblCurrentValue);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "K2400";
            this.Size = new System.Drawing.Size(411, 302);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton RadFront;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RadRear;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton Rad4wire;
        private System.Windows.Forms.RadioButton Rad2wire;
        private System.Windows.Forms.Label LblCurrentValue;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton RadCurrentSource;
        private System.Windows.Forms.RadioButton RadVoltageSource;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtSourceValue;
        private System.Windows.Forms.TextBox TxtLimitValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button BtnSet;
        private System.Windows.Forms.Button BtnRefresh;
        private System.Windows.Forms.Button BtnOpenOutput;
        private System.Windows.Forms.Button BtnCloseOutput;
    }
}
