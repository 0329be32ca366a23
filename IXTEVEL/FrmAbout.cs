/*
 * Shows the program name and assembly version in Chinese or English according to the main form's
 * language setting, and marks itself open on the main form from load until close.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace _IXTEVEL
{
    /// <summary>
    /// 关于我们窗口：软件名称及版本
    /// </summary>
    public partial class FrmAbout : Form
    {
        private FrmMain frmMain;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmAbout(FrmMain fMain)
        {
            InitializeComponent();
            frmMain = fMain;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmAbout_Load(object sender, EventArgs e)
        {
            // The flag is set on Load, not in the constructor, so it is true only while the window
            // is actually shown.
            frmMain.frmAboutShow = true;
            ChangeLanguage();
        }
        /// <summary>
        /// 关闭时清除打开标记
        /// </summary>
        private void FrmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.frmAboutShow = false;
        }
        /// <summary>
        /// 语言切换方法，名称与主窗体标题一致
        /// </summary>
        private void ChangeLanguage()
        {
            // The version is read from the running assembly on each load, so it follows the build
            // without editing the label.
            string StrVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Language 0 selects Chinese; any other value falls to English.
            if (frmMain.ShrLanguage == 0)
            {
                this.Text = "关于我们";
                LblName.Text = "7IMSSC单色仪控制软件";
                LblVersion.Text = "版本：" + StrVersion;
                BtnOK.Text = "确定";
            }
            else
            {
                this.Text = "About us";
                LblName.Text = "IXTEVEL Monochromator Control Software";
                LblVersion.Text = "Version: " + StrVersion;
                BtnOK.Text = "OK";
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
