using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.UI;
using Gartatia.Rebounder.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainWindowTests
{
    [Fact]
    public void StartShowsTheDefaultProjectWithItsRootPart()
    {
        // As Program.Main does, with no project left from another test.
        GlobalVariables.Load();
        GlobalVariables.Config.LastSavedFileName = null;
        GlobalVariables.Config.Language = "en-US";
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalVariables.Config.Language);

        using (frmContainer frm = new frmContainer())
        {
            int messages = 0;
            // A message box would mean an error at start; close it so the test fails instead of hanging.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open != frm && open.Modal) { messages++; open.Close(); break; }
            };
            closer.Start();
            frm.Show();
            Application.DoEvents();
            closer.Stop();

            Assert.Equal(0, messages);
            Assert.Equal("Project", GlobalVariables.CurrentProject.Name);
            Assert.Single(GlobalVariables.CurrentProject.PartTrees);
            Assert.Same(GlobalVariables.CurrentProject.PartTrees[0].Measure, GlobalVariables.CurrentPartTree.Measure);
            Assert.Equal("Project", GlobalVariables.CurrentPartTree.Name);
        }
        foreach (TraceListener listener in Debug.Listeners)
            if (listener is ControlTraceListener) { Debug.Listeners.Remove(listener); break; }
    }
}
