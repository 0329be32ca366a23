/*
 * Checks that FrmMain, built from the shipped settings that Ui.Run restores, comes up with its
 * title, language 1, data collector 4, a 400 to 800 nm scan in 10 nm steps and the stability
 * table's defaults.
 */
using System.Windows.Forms;
using _IXTEVEL;
using Xunit;

namespace IXTEVEL.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The start: FrmMain as Program creates it, with the shipped SysParam.ini.
        /// </summary>
        [Fact]
        public void MainWindowComesUpFromTheShippedSettings()
        {
            Ui.Run(() =>
            {
                FrmMain frmMain = new FrmMain();
                frmMain.Show();
                Assert.Equal("IXTEVEL Monochromator Control Software", frmMain.Text);
                Assert.Equal(1, frmMain.ShrLanguage);
                Assert.Equal(4, frmMain.ShrDataCollector);
                DataGridView GrdFreqDomain = frmMain.GrdFreqDomain;
                Assert.Equal(new[] { "Start(nm)", "400" }, new[] { GrdFreqDomain.Rows[0].Cells[0].Value, GrdFreqDomain.Rows[0].Cells[1].Value });
                Assert.Equal("800", GrdFreqDomain.Rows[1].Cells[1].Value);
                Assert.Equal("10", GrdFreqDomain.Rows[2].Cells[1].Value);
                Assert.Equal("A:Max value", frmMain.GrdStability.Rows[0].Cells[0].Value);
                Assert.Equal("0", frmMain.GrdStability.Rows[9].Cells[1].Value);
                // Ui's timer answers and records any message box, so an empty list means none
                // opened during start-up.
                Assert.Empty(Ui.Messages);
            });
        }
    }
}
