using System;
using System.Collections.Generic;
using System.Linq;

using Gartatia.Rebounder.Model;

namespace Gartatia.Rebounder.UI
{
    /// <summary>
    /// Lists the parts of the connected instrument (Part001, Part002 ...) to tick for import.
    /// After OK, SelectedParts holds the ticked ids, empty when none is ticked.
    /// </summary>
    public partial class frmImportPart : Gartatia.Rebounder.UI.frmTemplate
    {
        public frmImportPart()
        {
            InitializeComponent();
        }

        public List<string> SelectedParts { get; private set; }

        private void frmImportPart_Load(object sender, EventArgs e)
        {
            UIHelper.Localize(this);
            for (int i = 1; i <= GlobalVariables.CurrentInstrumentInfo.PartCount; i++)
            {
                this.clbParts.Items.Add("Part" + i.ToString("000"));
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.clbParts.Items.Count; i++)
            {
                this.clbParts.SetItemChecked(i, this.chkSelectAll.Checked);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.SelectedParts = this.clbParts.CheckedItems.Cast<string>().ToList();
        }
    }
}
