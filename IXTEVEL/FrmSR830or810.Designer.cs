namespace _IXTEVEL
{
    partial class FrmSR830or810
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
            this.sR830810 = new SR830810s.SR830810();
            this.SuspendLayout();
            // 
            // sR830810
            // 
            this.sR830810.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sR830810.Location = new System.Drawing.Point(0, 0);
            this.sR830810.Name = "sR830810";
            this.sR830810.Size = new System.Drawing.Size(316, 234);
            this.sR830810.TabIndex = 0;
            // 
            // FrmSR830or810
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 234);
            this.Controls.Add(this.sR830810);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSR830or810";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SR830/SR810锁相放大器";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSR830or810_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.FrmSR830or810_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        public SR830810s.SR830810 sR830810;
    }
}
