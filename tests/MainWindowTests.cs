/*
 * Runs the main window in the test process and counts the message boxes it shows. Run loads the
 * configuration, forces English and starts a UI timer that closes any modal form other than the
 * main one. The form is clicking Yes where such a button exists and is counted and closed
 * otherwise. The first test checks the default project and adds and deletes parts through the
 * toolbar. The second talks to a simulated HT225D hammer. Parallel test runs are turned off
 * because the tests share GlobalVariables, the console and the pty link.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.UI;
using Gartatia.Rebounder.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainWindowTests
{
    /// <summary>Message boxes shown while the window ran; a question (Delete Part) is answered Yes and not counted.</summary>
    private int messages;

    [Fact]
    public void StartShowsTheDefaultProjectWithItsRootPartAndAddsParts()
    {
        Run(frm =>
        {
            // Starting up shows no message box.
            Assert.Equal(0, messages);
            Assert.Equal("Project", GlobalVariables.CurrentProject.Name);
            Assert.Single(GlobalVariables.CurrentProject.PartTrees);
            Assert.Same(GlobalVariables.CurrentProject.PartTrees[0].Measure, GlobalVariables.CurrentPartTree.Measure);
            Assert.Equal("Project", GlobalVariables.CurrentPartTree.Name);

            // Two parts under the root, the first deleted, one more added: every ID stays unique.
            TreeList tree = (TreeList)frm.Controls.Find("treParts", true)[0];
            ToolStripItem add = Item(frm, "tbiAddPart"), delete = Item(frm, "tbiDeletePart");
            // The root is focused before each add so both new parts go under it.
            for (int i = 0; i < 2; i++)
            {
                tree.FocusedNode = tree.Nodes[0];
                add.PerformClick();
            }
            tree.FocusedNode = tree.Nodes[0].Nodes[0];
            // The delete question is answered Yes by the timer and is not counted.
            delete.PerformClick();
            tree.FocusedNode = tree.Nodes[0];
            add.PerformClick();
            List<PartTree> parts = ((IEnumerable<PartTree>)tree.DataSource).ToList();
            Assert.Equal(0, messages);
            // Root and two children, with the part added after the deletion taking an ID not in
            // use.
            Assert.Equal(3, parts.Select(p => p.ID).Distinct().Count());
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
        });
    }

    /// <summary>HT225D writes only its regional and special curves (types 2 and 3).</summary>
    [Fact]
    public void WriteCurveReportsSuccessOnlyWhenTheCurvesWereWritten()
    {
        using (Hammer.Start("HT225D", "HT225D  SN000042000"))
            Run(frm =>
            {
                ComboBoxEdit curveType = (ComboBoxEdit)frm.Controls.Find("cboCurveType", true)[0];
                Item(frm, "tbiConnect").PerformClick();
                // Connecting shows one message.
                Assert.Equal(1, messages);
                curveType.SelectedIndex = 0;
                Item(frm, "tbiWriteCurve").PerformClick();
                // Writing with the first curve type adds no message.
                Assert.Equal(1, messages);
                curveType.SelectedIndex = 2;
                Item(frm, "tbiReadCurve").PerformClick();
                Item(frm, "tbiWriteCurve").PerformClick();
                // Reading and writing with the third type add one message each.
                Assert.Equal(3, messages);
            });
    }

    /// <summary>Starts the main window as Program.Main does, with no project left from another test.</summary>
    private void Run(Action<frmContainer> use)
    {
        GlobalVariables.Load();
        // With no last file name the default project is used.
        GlobalVariables.Config.LastSavedFileName = null;
        GlobalVariables.Config.Language = "en-US";
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalVariables.Config.Language);

        using (frmContainer frm = new frmContainer())
        {
            // Each message box is closed so the test goes on instead of hanging.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            // The tick also runs while a message box is up, because its modal loop keeps pumping
            // messages; only the first modal form found is handled per tick.
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open != frm && open.Modal)
                    {
                        // Matching the text "Yes" works because Run sets the UI culture to en-US.
                        Button yes = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                        if (yes != null) yes.PerformClick(); else { messages++; open.Close(); }
                        break;
                    }
            };
            closer.Start();
            frm.Show();
            // Pending messages are handled so the window is fully shown before the test acts.
            Application.DoEvents();
            try
            {
                use(frm);
            }
            finally
            {
                closer.Stop();
            }
        }
        // The break is needed: removing from Debug.Listeners inside foreach would make the next
        // step of the loop throw.
        foreach (TraceListener listener in Debug.Listeners)
            if (listener is ControlTraceListener) { Debug.Listeners.Remove(listener); break; }
    }

    private static ToolStripItem Item(Control parent, string name)
    {
        // Searches tool strips first, then every child control recursively, and returns null if no
        // item has the name.
        return parent.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Find(name, true)).Concat(parent.Controls.Cast<Control>().Select(c => Item(c, name))).FirstOrDefault(i => i != null);
    }
}
