/*
 * Hosts ucTemplate filled into a shown 800x600 form. It checks that pnlItems has dpNavigate on its
 * left, dpSummary on its right and dpInformation below, each spanning its side. It also checks
 * that disposing the form disposes the template's dockManager.
 */
using System.Drawing;
using System.Windows.Forms;
using Gartatia.Rebounder.UI;
using Xunit;

public class TemplateTests
{
    [Fact]
    public void TemplateDocksItsPanelsAroundItemsAndReleasesThemWithTheForm()
    {
        bool released = false;
        using (Form form = new Form { ClientSize = new Size(800, 600) })
        {
            ucTemplate template = new ucTemplate { Dock = DockStyle.Fill };
            template.dockManager.Disposed += (s, e) => released = true;
            form.Controls.Add(template);
            form.Show();
            // Lets pending layout and docking messages run before the bounds are read.
            Application.DoEvents();

            Rectangle items = template.pnlItems.Bounds;
            // The navigation panel is reached by name through Controls.
            Rectangle navigate = template.Controls["dpNavigate"].Bounds;
            Rectangle summary = template.dpSummary.Bounds;
            Rectangle information = template.dpInformation.Bounds;
            Assert.True(items.Width > 0 && items.Height > 0);
            Assert.Equal(navigate.Right, items.Left);
            Assert.Equal(summary.Left, items.Right);
            Assert.Equal(information.Top, items.Bottom);
            Assert.True(navigate.Top <= items.Top && navigate.Bottom >= items.Bottom);
            Assert.True(summary.Top <= items.Top && summary.Bottom >= items.Bottom);
            Assert.True(information.Left <= items.Left && information.Right >= items.Right);
        }
        // Checked after the using block, once disposing the form has disposed the dock manager.
        Assert.True(released);
    }
}
