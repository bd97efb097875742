// Stand-in for the DevExpress WinForms control suite: the lookup editor (a drop-down list showing
// DisplayMember texts for ValueMember values) and its column and change-event types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }

        public string FieldName { get; }
        public bool Visible { get; set; } = true;
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public string NullText { get; set; } = "";
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();

        public event ChangingEventHandler EditValueChanging;

        /// <summary>One column per property of the data source's items, replacing the present ones.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(DataSource))
            {
                Columns.Add(new LookUpColumnInfo(p.Name));
            }
        }

        IEnumerable<object> Items => (DataSource as IEnumerable ?? new object[0]).Cast<object>();

        static object Member(object item, string name) => TypeDescriptor.GetProperties(item)[name].GetValue(item);

        /// <summary>The DisplayMember text of the item whose ValueMember equals value; NullText for null.</summary>
        internal string GetDisplayText(object value)
        {
            if (value == null) return NullText;
            object item = Items.FirstOrDefault(i => Equals(Member(i, ValueMember), value));
            return Convert.ToString(item == null ? value : Member(item, DisplayMember));
        }

        /// <summary>The ValueMember value of the item showing text; null if none does.</summary>
        internal object GetValue(object text)
        {
            object item = Items.FirstOrDefault(i => Equals(Convert.ToString(Member(i, DisplayMember)), text));
            return item == null ? null : Member(item, ValueMember);
        }

        internal object[] GetTexts() => Items.Select(i => (object)Convert.ToString(Member(i, DisplayMember))).ToArray();

        /// <summary>Raises EditValueChanging; false when a handler cancels the change.</summary>
        internal bool RaiseChanging(object sender, object oldValue, object newValue)
        {
            ChangingEventArgs e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging?.Invoke(sender, e);
            return !e.Cancel;
        }
    }

    /// <summary>A grid cell holding a property value; emptying a nullable value makes it null.</summary>
    internal class ValueCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (Equals(formattedValue, "") && Nullable.GetUnderlyingType(OwningColumn.ValueType) != null) return null;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    /// <summary>A drop-down cell holding a lookup's ValueMember value and showing and listing its DisplayMember texts.</summary>
    internal class LookUpCell : DataGridViewComboBoxCell
    {
        internal RepositoryItemLookUpEdit Edit;

        public override object Clone()
        {
            LookUpCell cell = (LookUpCell)base.Clone();
            cell.Edit = Edit;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            Items.Clear();
            Items.AddRange(Edit.GetTexts());
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // The base call raises CellFormatting, which lays the grid's styles on the cell.
            base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            return Edit.GetDisplayText(value);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) => Edit.GetValue(formattedValue);
    }
}

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    public class LookUpEdit : ComboBox
    {
        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
    }
}
