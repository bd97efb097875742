/*
 * Base DevExpress form that opens centered on screen with a 1005 by 657 client area and font-based
 * scaling.
 */
using DevExpress.XtraEditors;

namespace Gartatia.Rebounder.UI
{
    public class frmTemplate : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        public frmTemplate()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing explicitly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 657);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTemplate";
            this.ResumeLayout(false);
        }
    }

}
