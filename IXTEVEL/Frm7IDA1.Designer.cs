namespace _IXTEVEL
{
    partial class Frm7IDA1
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.IDAU1 = new IDA1U.IDA1();
            this.SuspendLayout();
            // 
            // IDAU1
            // 
            this.IDAU1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IDAU1.Language = ((short)(0));
            this.IDAU1.Location = new System.Drawing.Point(0, 0);
            this.IDAU1.Name = "IDAU1";
            this.IDAU1.Size = new System.Drawing.Size(404, 196);
            this.IDAU1.TabIndex = 0;
            // 
            // Frm7IDA1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 196);
            this.Controls.Add(this.IDAU1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm7IDA1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "7IDA1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm7IDA1_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        public IDA1U.IDA1 IDAU1;
    }
}
