// Stand-in for the DevExpress WinForms control suite: the vertical grid, one record shown as rows
// of caption and editor (a text box, or a drop-down list for a lookup) stacked in a scrolling panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum LayoutViewStyle { BandsView, SingleRecordView }

    public class VGridRows : List<BaseRow>
    {
        public BaseRow GetRowByFieldName(string fieldName) => Find(r => r.Properties.FieldName == fieldName);
    }

    /// <summary>
    /// Shows the first record of DataSource, one row per property of the item type (made when the
    /// type changes). A value is written back when its text box is left or Enter is pressed; a
    /// lookup row raises its editor's EditValueChanging first, and a cancelled change is not written.
    /// </summary>
    public class VGridControl : UserControl, ISupportInitialize
    {
        internal readonly Panel Body = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        object dataSource;
        Type itemType;

        public VGridControl()
        {
            Controls.Add(Body);
        }

        public VGridRows Rows { get; } = new VGridRows();
        /// <summary>Held: the stand-in always shows a single record.</summary>
        public LayoutViewStyle LayoutStyle { get; set; }
        public List<RepositoryItemLookUpEdit> RepositoryItems { get; } = new List<RepositoryItemLookUpEdit>();
        internal object Record { get; private set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                IList list = value as IList;
                Record = list != null && list.Count > 0 ? list[0] : null;
                Type type = list == null ? null : ListBindingHelper.GetListItemType(list);
                if (type != itemType)
                {
                    itemType = type;
                    Body.SuspendLayout();
                    Rows.Clear();
                    Body.Controls.Clear();
                    if (type != null)
                    {
                        foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(type))
                        {
                            Rows.Add(new BaseRow(this, p));
                        }
                    }
                    Body.ResumeLayout();
                }
                Refresh();
            }
        }

        /// <summary>Writes the values typed but not yet written.</summary>
        public void PostEditor()
        {
            foreach (BaseRow row in Rows)
            {
                row.Commit();
            }
        }

        /// <summary>Shows the record's values anew.</summary>
        public override void Refresh()
        {
            foreach (BaseRow row in Rows)
            {
                row.ShowValue();
            }
            base.Refresh();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>One property of the record: a strip holding its caption label and its editor.</summary>
    public class BaseRow
    {
        readonly VGridControl owner;
        readonly PropertyDescriptor property;
        readonly Panel strip = new Panel { Dock = DockStyle.Top, Height = 24 };
        bool visible = true;
        bool readOnly;

        internal BaseRow(VGridControl owner, PropertyDescriptor property)
        {
            this.owner = owner;
            this.property = property;
            Properties = new RowProperties(this, property.Name);
            Label.Text = property.Name;
            strip.Controls.Add(Label);
            owner.Body.Controls.Add(strip);
            // The last strip added docks below the others.
            strip.BringToFront();
            SetEditor(null);
        }

        internal Label Label { get; } = new Label { Dock = DockStyle.Left, Width = 120, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        internal Control Editor { get; private set; }
        internal RepositoryItemLookUpEdit Edit { get; private set; }

        public RowProperties Properties { get; }

        public bool Visible
        {
            get => visible;
            set => strip.Visible = visible = value;
        }

        internal bool ReadOnly
        {
            get => readOnly;
            set
            {
                readOnly = value;
                if (Editor is TextBox text) text.ReadOnly = value;
                else Editor.Enabled = !value;
            }
        }

        /// <summary>A text box, or for a lookup a drop-down list of its texts.</summary>
        internal void SetEditor(RepositoryItemLookUpEdit edit)
        {
            Edit = edit;
            Editor?.Dispose();
            if (edit == null)
            {
                TextBox text = new TextBox();
                text.Leave += (s, e) => Commit();
                text.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(); };
                Editor = text;
            }
            else
            {
                ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.SelectionChangeCommitted += (s, e) => Write(edit.GetValue(combo.SelectedItem));
                Editor = combo;
            }
            Editor.Dock = DockStyle.Fill;
            strip.Controls.Add(Editor);
            Editor.BringToFront();
            ReadOnly = readOnly;
            ShowValue();
        }

        internal void ShowValue()
        {
            object value = owner.Record == null ? null : property.GetValue(owner.Record);
            if (Editor is ComboBox combo)
            {
                combo.Items.Clear();
                combo.Items.AddRange(Edit.GetTexts());
                combo.SelectedItem = Edit.GetDisplayText(value);
            }
            else
            {
                Editor.Text = Convert.ToString(value);
            }
        }

        /// <summary>Writes a value the user typed; text that does not convert is replaced by the record's value.</summary>
        internal void Commit()
        {
            if (!(Editor is TextBox text) || !text.Modified || owner.Record == null) return;
            text.Modified = false;
            try
            {
                Write(text.Text == "" && Nullable.GetUnderlyingType(property.PropertyType) != null ? null : property.Converter.ConvertFromString(text.Text));
            }
            catch (Exception)
            {
                ShowValue();
            }
        }

        void Write(object value)
        {
            object old = property.GetValue(owner.Record);
            if (!Equals(old, value) && (Edit == null || Edit.RaiseChanging(owner, old, value))) property.SetValue(owner.Record, value);
            ShowValue();
        }
    }

    public class RowProperties
    {
        readonly BaseRow row;

        internal RowProperties(BaseRow row, string fieldName)
        {
            this.row = row;
            FieldName = fieldName;
        }

        public string FieldName { get; }
        public string Caption { get => row.Label.Text; set => row.Label.Text = value; }
        public bool ReadOnly { get => row.ReadOnly; set => row.ReadOnly = value; }

        /// <summary>A lookup makes the value a drop-down list of its texts; null makes it a text box again.</summary>
        public RepositoryItemLookUpEdit RowEdit { get => row.Edit; set => row.SetEditor(value); }
    }
}
