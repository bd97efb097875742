// Stand-in for the DevExpress WinForms control suite: the form, panel, label and editors used by
// the main window, each on its plain Windows Forms counterpart.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Only stored here, with no effect on drawing; in DevExpress it chooses the control's skin
        /// and paint style.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    /// <summary>The Properties object of an editor.</summary>
    public class EditorProperties : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public EditorProperties Properties { get; } = new EditorProperties();
    }

    public class ProgressBarProperties : EditorProperties
    {
        readonly ProgressBar bar;

        internal ProgressBarProperties(ProgressBar bar) { this.bar = bar; }

        public int Minimum { get => bar.Minimum; set => bar.Minimum = value; }
        public int Maximum { get => bar.Maximum; set => bar.Maximum = value; }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new ProgressBarProperties(this); }

        public ProgressBarProperties Properties { get; }

        /// <summary>Kept within Minimum..Maximum.</summary>
        public int Position { get => Value; set => Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
    }

    public class ComboBoxProperties : EditorProperties
    {
        readonly ComboBox combo;

        internal ComboBoxProperties(ComboBox combo) { this.combo = combo; }

        public ComboBox.ObjectCollection Items => combo.Items;
        public bool AutoHeight { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        /// <summary>
        /// Only stored: no prompt is drawn, whereas DevExpress shows this text in an empty editor.
        /// </summary>
        public string NullValuePrompt { get; set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            // Typing is blocked here, while a DevExpress ComboBoxEdit accepts typed text by
            // default.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new ComboBoxProperties(this);
        }

        public ComboBoxProperties Properties { get; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    /// <summary>The combo box draws its own drop-down button.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }
}
