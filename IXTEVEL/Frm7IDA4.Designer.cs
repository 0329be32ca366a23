namespace _IXTEVEL
{
    partial class Frm7IDA4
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
            this.IDAU4 = new IDA4Us.IDA4U();
            this.SuspendLayout();
            // 
            // IDAU4
            // 
            this.IDAU4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IDAU4.Location = new System.Drawing.Point(0, 0);
            this.IDAU4.Name = "IDAU4";
            this.IDAU4.Size = new System.Drawing.Size(660, 420);
            this.IDAU4.TabIndex = 0;
            // 
            // Frm7IDA4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 420);
            this.Controls.Add(this.IDAU4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm7IDA4";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "7IDA4";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm7IDA4_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        public IDA4Us.IDA4U IDAU4;
    }
}
