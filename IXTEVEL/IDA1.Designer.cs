namespace IDA1U
{
    partial class IDA1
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
            this.LblChlA = new System.Windows.Forms.Label();
            this.LblChlAValue = new System.Windows.Forms.Label();
            this.LblChlB = new System.Windows.Forms.Label();
            this.LblChlBValue = new System.Windows.Forms.Label();
            this.GrpSignalOutput = new System.Windows.Forms.GroupBox();
            this.OptBothChannels = new System.Windows.Forms.RadioButton();
            this.OptChannelB = new System.Windows.Forms.RadioButton();
            this.OptChannelA = new System.Windows.Forms.RadioButton();
            this.BtnRead = new System.Windows.Forms.Button();
            this.GrpSignalOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblChlA
            // 
            this.LblChlA.AutoSize = true;
            this.LblChlA.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblChlA.Location = new System.Drawing.Point(8, 10);
            this.LblChlA.Name = "LblChlA";
            this.LblChlA.Size = new System.Drawing.Size(46, 19);
            this.LblChlA.TabIndex = 0;
            this.LblChlA.Text = "通道A";
            // 
            // LblChlAValue
            // 
            this.LblChlAValue.BackColor = System.Drawing.Color.Black;
            this.LblChlAValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblChlAValue.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblChlAValue.ForeColor = System.Drawing.Color.Lime;
            this.LblChlAValue.Location = new System.Drawing.Point(8, 32);
            this.LblChlAValue.Name = "LblChlAValue";
            this.LblChlAValue.Size = new System.Drawing.Size(190, 44);
            this.LblChlAValue.TabIndex = 1;
            this.LblChlAValue.Text = "0";
            this.LblChlAValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblChlB
            // 
            this.LblChlB.AutoSize = true;
            this.LblChlB.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblChlB.Location = new System.Drawing.Point(206, 10);
            this.LblChlB.Name = "LblChlB";
            this.LblChlB.Size = new System.Drawing.Size(46, 19);
            this.LblChlB.TabIndex = 2;
            this.LblChlB.Text = "通道B";
            // 
            // LblChlBValue
            // 
            this.LblChlBValue.BackColor = System.Drawing.Color.Black;
            this.LblChlBValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblChlBValue.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblChlBValue.ForeColor = System.Drawing.Color.Lime;
            this.LblChlBValue.Location = new System.Drawing.Point(206, 32);
            this.LblChlBValue.Name = "LblChlBValue";
            this.LblChlBValue.Size = new System.Drawing.Size(190, 44);
            this.LblChlBValue.TabIndex = 3;
            this.LblChlBValue.Text = "0";
            this.LblChlBValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GrpSignalOutput
            // 
            this.GrpSignalOutput.Controls.Add(this.OptBothChannels);
            this.GrpSignalOutput.Controls.Add(this.OptChannelB);
            this.GrpSignalOutput.Controls.Add(this.OptChannelA);
            this.GrpSignalOutput.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrpSignalOutput.Location = new System.Drawing.Point(8, 86);
            this.GrpSignalOutput.Name = "GrpSignalOutput";
            this.GrpSignalOutput.Size = new System.Drawing.Size(388, 56);
            this.GrpSignalOutput.TabIndex = 4;
            this.GrpSignalOutput.TabStop = false;
            this.GrpSignalOutput.Text = "信号输出";
            // 
            // OptBothChannels
            // 
            this.OptBothChannels.AutoSize = true;
            this.OptBothChannels.Location = new System.Drawing.Point(250, 23);
            this.OptBothChannels.Name = "OptBothChannels";
            this.OptBothChannels.Size = new System.Drawing.Size(120, 23);
            this.OptBothChannels.TabIndex = 7;
            this.OptBothChannels.Tag = "2";
            this.OptBothChannels.Text = "双通道";
            this.OptBothChannels.UseVisualStyleBackColor = true;
            this.OptBothChannels.CheckedChanged += new System.EventHandler(this.OptSignalOutput_CheckedChanged);
            // 
            // OptChannelB
            // 
            this.OptChannelB.AutoSize = true;
            this.OptChannelB.Location = new System.Drawing.Point(131, 23);
            this.OptChannelB.Name = "OptChannelB";
            this.OptChannelB.Size = new System.Drawing.Size(100, 23);
            this.OptChannelB.TabIndex = 6;
            this.OptChannelB.Tag = "1";
            this.OptChannelB.Text = "通道B";
            this.OptChannelB.UseVisualStyleBackColor = true;
            this.OptChannelB.CheckedChanged += new System.EventHandler(this.OptSignalOutput_CheckedChanged);
            // 
            // OptChannelA
            // 
            this.OptChannelA.AutoSize = true;
            this.OptChannelA.Checked = true;
            this.OptChannelA.Location = new System.Drawing.Point(12, 23);
            this.OptChannelA.Name = "OptChannelA";
            this.OptChannelA.Size = new System.Drawing.Size(100, 23);
            this.OptChannelA.TabIndex = 5;
            this.OptChannelA.TabStop = true;
            this.OptChannelA.Tag = "0";
            this.OptChannelA.Text = "通道A";
            this.OptChannelA.UseVisualStyleBackColor = true;
            this.OptChannelA.CheckedChanged += new System.EventHandler(this.OptSignalOutput_CheckedChanged);
            // 
            // BtnRead
            // 
            this.BtnRead.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRead.Location = new System.Drawing.Point(8, 152);
            this.BtnRead.Name = "BtnRead";
            this.BtnRead.Size = new System.Drawing.Size(388, 36);
            this.BtnRead.TabIndex = 8;
            this.BtnRead.Text = "读    取";
            this.BtnRead.UseVisualStyleBackColor = true;
            this.BtnRead.Click += new System.EventHandler(this.BtnRead_Click);
            // 
            // IDA1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.BtnRead);
            this.Controls.Add(this.GrpSignalOutput);
            this.Controls.Add(this.LblChlBValue);
            this.Controls.Add(this.LblChlB);
            this.Controls.Add(this.LblChlAValue);
            this.Controls.Add(this.LblChlA);
            this.Name = "IDA1";
            this.Size = new System.Drawing.Size(404, 196);
            this.GrpSignalOutput.ResumeLayout(false);
            this.GrpSignalOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblChlA;
        private System.Windows.Forms.Label LblChlAValue;
        private System.Windows.Forms.Label LblChlB;
        private System.Windows.Forms.Label LblChlBValue;
        private System.Windows.Forms.GroupBox GrpSignalOutput;
        private System.Windows.Forms.RadioButton OptBothChannels;
        private System.Windows.Forms.RadioButton OptChannelB;
        private System.Windows.Forms.RadioButton OptChannelA;
        private System.Windows.Forms.Button BtnRead;
    }
}
