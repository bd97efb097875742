using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.UI;

namespace Gartatia.Rebounder
{
    public static class Program
    {
        /// <summary>
        /// Loads the settings and lookup tables, takes the saved language and runs the main window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            GlobalVariables.Load();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalVariables.Config.Language);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmContainer());
        }
    }
}
