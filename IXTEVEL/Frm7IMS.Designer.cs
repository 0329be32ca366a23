namespace _IXTEVEL
{
    partial class Frm7IMS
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
            this.IMSU = new IMSUs.IMSU();
            this.SuspendLayout();
            // 
            // IMSU
            // 
            this.IMSU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IMSU.Language = ((short)(0));
            this.IMSU.Location = new System.Drawing.Point(0, 0);
            this.IMSU.Name = "IMSU";
            this.IMSU.Size = new System.Drawing.Size(300, 240);
            this.IMSU.TabIndex = 0;
            this.IMSU.WaveLenChanged += new System.EventHandler(this.IMSU_WaveLenChanged);
            // 
            // Frm7IMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.Controls.Add(this.IMSU);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm7IMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "7IMS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm7IMS_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        public IMSUs.IMSU IMSU;
    }
}
