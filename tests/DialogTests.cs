/*
 * Drives two dialogs in process, each shown modelessly so the test keeps control. The part import
 * dialog gets its items from the instrument's part count in global state, then has boxes ticked
 * and OK clicked, and its SelectedParts are compared. The About dialog is built under the zh-CN UI
 * culture, its localized texts are checked and its close button must hide it. The previous culture
 * is restored afterwards.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.UI;
using Xunit;

public class DialogTests
{
    [Theory]
    [InlineData(false, new[] { 0, 2 }, new[] { "Part001", "Part003" })]
    [InlineData(false, new int[0], new string[0])]
    [InlineData(true, new int[0], new[] { "Part001", "Part002", "Part003" })]
    public void ImportPartReturnsTheTickedParts(bool selectAll, int[] ticked, string[] expected)
    {
        // The three items the next assertion expects, and the names Part001 to Part003, come from
        // this count.
        GlobalVariables.CurrentInstrumentInfo.PartCount = 3;
        using (frmImportPart frm = new frmImportPart { ShowInTaskbar = false })
        {
            frm.Show();
            CheckedListBox parts = (CheckedListBox)frm.Controls["clbParts"];
            Assert.Equal(3, parts.Items.Count);
            ((CheckBox)frm.Controls["chkSelectAll"]).Checked = selectAll;
            foreach (int i in ticked) parts.SetItemChecked(i, true);
            ((Button)frm.Controls["btnOK"]).PerformClick();
            // Select all with no ticks gives all three parts; no ticks and no select all gives an
            // empty list.
            Assert.Equal(expected, frm.SelectedParts);
        }
    }

    [Fact]
    public void AboutShowsTheAssemblyLocalizedAndCloses()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
        try
        {
            using (frmAbout frm = new frmAbout { ShowInTaskbar = false })
            {
                frm.Show();
                Assert.Equal("关于", frm.Text);
                Assert.Equal("版本 1.0.0", frm.Controls["lblVersion"].Text);
                Assert.Equal("Copyright © Gartatia", frm.Controls["lblCopyright"].Text);
                ((Button)frm.Controls["btnClose"]).PerformClick();
                Assert.False(frm.Visible);
            }
        }
        finally
        {
            // Restored in finally so a failed assertion doesn't leave later tests on the Chinese
            // culture.
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
