/*
 * Hosts the IDA4U control in a fixed dialog whose close resets the main form's open flag.
 */
using System;
using System.Windows.Forms;

namespace _IXTEVEL
{
    /// <summary>
    /// 7IDA4窗口：承载7IDA4控件（采集卡与源表），由主窗口以ShowDialog打开。
    /// </summary>
    public partial class Frm7IDA4 : Form
    {
        /// <summary>
        /// Main form reference, kept only to clear its flag on close.
        /// </summary>
        private FrmMain frmMain;

        public Frm7IDA4(FrmMain fMain)
        {
            InitializeComponent();
            frmMain = fMain;
        }

        /// <summary>
        /// 关闭时清除主窗口的打开标志，以便再次打开
        /// </summary>
        private void Frm7IDA4_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.frm7IDA4Show = false;
        }
    }
}
