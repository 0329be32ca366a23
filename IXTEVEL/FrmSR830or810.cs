using System;
using System.Windows.Forms;

namespace _IXTEVEL
{
    /// <summary>
    /// SR830/SR810锁相放大器窗口
    /// </summary>
    public partial class FrmSR830or810 : Form
    {
        private FrmMain frmMain;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmSR830or810(FrmMain fMain)
        {
            InitializeComponent();
            frmMain = fMain;
        }

        /// <summary>
        /// 每次显示时按主窗体的语言显示，并实时刷新读数
        /// </summary>
        private void FrmSR830or810_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            sR830810.Language = frmMain.ShrLanguage;
            if (frmMain.ShrLanguage == 0)
            {
                this.Text = "SR830/SR810锁相放大器";
            }
            else
            {
                this.Text = "SR830/SR810 lock-in amplifier";
            }
            // FrmMain turns refreshing off after connecting; the window is modal and opens only
            // while no run is active, so it may refresh while it is shown.
            sR830810.RealTimeRefresh = true;
        }
        /// <summary>
        /// 关闭时停止刷新并清除打开标记
        /// </summary>
        private void FrmSR830or810_FormClosed(object sender, FormClosedEventArgs e)
        {
            sR830810.RealTimeRefresh = false;
            frmMain.frmSR830or810Show = false;
        }
    }
}
