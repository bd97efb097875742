using System;
using System.Reflection;
using System.Windows.Forms;

namespace Gartatia.Rebounder.UI
{
    /// <summary>
    /// Shows the product name, version and copyright of the program's assembly.
    /// </summary>
    public partial class frmAbout : Gartatia.Rebounder.UI.frmTemplate
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            UIHelper.Localize(this);
            // The localized version text holds {0} for the number.
            Assembly assembly = typeof(frmAbout).Assembly;
            this.lblProduct.Text = Application.ProductName;
            this.lblVersion.Text = string.Format(this.lblVersion.Text, assembly.GetName().Version.ToString(3));
            this.lblCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
