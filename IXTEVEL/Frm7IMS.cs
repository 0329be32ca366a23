/*
 * Keeps the monochromator control alive in a window that hides rather than closes, and copies each
 * wavelength change into the main form's label.
 */
using System;
using System.Windows.Forms;

namespace _IXTEVEL
{
    /// <summary>
    /// 7IMS窗口：单色仪手动控制
    /// </summary>
    public partial class Frm7IMS : Form
    {
        private FrmMain frmMain;

        /// <summary>
        /// 构造方法
        /// </summary>
        public Frm7IMS(FrmMain fMain)
        {
            InitializeComponent();
            frmMain = fMain;
        }
        /// <summary>
        /// 用户关闭时只隐藏窗口，单色仪保持连接
        /// </summary>
        private void Frm7IMS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit, are not cancelled.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                frmMain.frm7IMSShow = false;
            }
        }
        /// <summary>
        /// 手动运行后刷新主窗口的当前波长
        /// </summary>
        private void IMSU_WaveLenChanged(object sender, EventArgs e)
        {
            // Format 0.## keeps up to two decimals: 532.456 shows as 532.46, and 500 as 500.
            frmMain.LblCurrWavelen.Text = IMSU.CurrentWaveLen.ToString("0.##");
        }
    }
}
