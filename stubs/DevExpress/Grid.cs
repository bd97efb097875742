// Stand-in for the DevExpress WinForms control suite: the data grid (GridControl with its GridView,
// columns, format conditions and record navigator) on a Windows Forms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int AutoFilterRowHandle = -2147483646;

        internal readonly BindingSource Source = new BindingSource();
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
        };
        BaseView mainView;
        object dataSource;
        bool useNavigator;

        public GridControl()
        {
            EmbeddedNavigator = new GridControlNavigator(this) { Dock = DockStyle.Bottom, Visible = false };
            Controls.Add(Grid);
            Controls.Add(EmbeddedNavigator);
        }

        public GridControlNavigator EmbeddedNavigator { get; }
        public bool UseEmbeddedNavigator { get => useNavigator; set => EmbeddedNavigator.Visible = useNavigator = value; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItemLookUpEdit> RepositoryItems { get; } = new List<RepositoryItemLookUpEdit>();

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                ((GridView)value).GridControl = this;
                ((GridView)value).Bind();
            }
        }

        /// <summary>The bound list; setting it rebinds the main view.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                ((GridView)mainView)?.Bind();
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The record navigator under the grid; Append goes to the new-item row, Remove deletes the selected rows.</summary>
    public class GridControlNavigator : BindingNavigator
    {
        internal GridControlNavigator(GridControl control) : base(control.Source)
        {
            DataGridView grid = control.Grid;
            ToolStripItem append = AddNewItem, remove = DeleteItem;
            AddNewItem = DeleteItem = null;
            append.Click += (s, e) => ((GridView)control.MainView).FocusGridRow(grid.RowCount - 1);
            remove.Click += (s, e) => ((GridView)control.MainView).DeleteSelectedRows();
            Buttons = new NavigatorButtons
            {
                Append = new NavigatorButton(append),
                Remove = new NavigatorButton(remove),
                Edit = new NavigatorButton(Items.Add("Edit", null, (s, e) => grid.BeginEdit(true))),
                EndEdit = new NavigatorButton(Items.Add("End edit", null, (s, e) => grid.EndEdit())),
                CancelEdit = new NavigatorButton(Items.Add("Cancel edit", null, (s, e) => grid.CancelEdit())),
            };
        }

        public NavigatorButtons Buttons { get; }
        /// <summary>
        /// These three are only stored here; DevExpress uses them to lay out the navigator's button
        /// texts and tooltips.
        /// </summary>
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }

        /// <summary>Held only: the navigator stays docked under the grid.</summary>
        public new AnchorStyles Anchor { get; set; }
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; internal set; }
        public NavigatorButton CancelEdit { get; internal set; }
        public NavigatorButton Edit { get; internal set; }
        public NavigatorButton EndEdit { get; internal set; }
        public NavigatorButton Remove { get; internal set; }
    }

    public class NavigatorButton
    {
        readonly ToolStripItem item;

        internal NavigatorButton(ToolStripItem item) { this.item = item; }

        public bool Visible { get => item.Available; set => item.Available = value; }
    }

    public enum FormatConditionEnum { Equal, NotEqual, Less, Greater }

    /// <summary>Lays Appearance over the rows (or the column's cells) whose Column value meets Condition against Value1.</summary>
    public class StyleFormatCondition
    {
        /// <summary>
        /// The tag argument is dropped here; DevExpress keeps it in the condition's Tag property.
        /// </summary>
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1)
        {
            Condition = condition;
            Column = column;
            Value1 = value1;
        }

        public FormatConditionEnum Condition { get; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public bool ApplyToRow { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ColumnName => Column.Name;

        internal bool Match(object value)
        {
            if (value == null || Value1 == null)
                return Condition == FormatConditionEnum.Equal ? value == Value1 : Condition == FormatConditionEnum.NotEqual && value != Value1;
            int c = Comparer.Default.Compare(value, Convert.ChangeType(Value1, value.GetType()));
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c == 0;
                case FormatConditionEnum.NotEqual: return c != 0;
                case FormatConditionEnum.Less: return c < 0;
                default: return c > 0;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>A column bound to one property of the items; its header and visibility live on the DataGridView column.</summary>
    public class GridColumn
    {
        readonly GridView view;
        readonly Type type;
        RepositoryItemLookUpEdit columnEdit;
        int visibleIndex;

        internal GridColumn(GridView view, PropertyDescriptor property, int visibleIndex)
        {
            this.view = view;
            this.visibleIndex = visibleIndex;
            type = property.PropertyType;
            FieldName = property.Name;
            Col = NewColumn();
            Col.Name = "col" + FieldName;
            // The caption is the bare field name here, while DevExpress splits a name such as
            // FirstName into "First Name".
            Col.HeaderText = FieldName;
            view.Grid.Columns.Add(Col);
        }

        internal DataGridViewColumn Col { get; private set; }

        public string FieldName { get; }
        public string Name => Col.Name;
        public string Caption { get => Col.HeaderText; set => Col.HeaderText = value; }
        public bool Visible { get => Col.Visible; set => Col.Visible = value; }
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value;
                view.ArrangeColumns();
            }
        }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        /// <summary>A lookup turns the column into a drop-down list of its texts; null makes it a plain one again.</summary>
        public RepositoryItemLookUpEdit ColumnEdit
        {
            get => columnEdit;
            set
            {
                columnEdit = value;
                DataGridViewColumn old = Col;
                Col = NewColumn();
                Col.Name = old.Name;
                Col.HeaderText = old.HeaderText;
                Col.Visible = old.Visible;
                Col.Width = old.Width;
                view.ArrangeColumns();
            }
        }

        DataGridViewColumn NewColumn()
        {
            DataGridViewColumn c = columnEdit != null ? new DataGridViewComboBoxColumn { CellTemplate = new LookUpCell { Edit = columnEdit } }
                : type == typeof(bool) ? new DataGridViewCheckBoxColumn()
                : (DataGridViewColumn)new DataGridViewTextBoxColumn { CellTemplate = new ValueCell() };
            c.ValueType = type;
            // Clicking a header never sorts here; only SortInfo orders the rows. A DevExpress
            // column sorts on a header click by default.
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            c.Tag = this;
            return c;
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => Find(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView { }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Bottom }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }

        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        /// <summary>
        /// Both even/odd flags are only stored here; DevExpress paints alternate rows with the
        /// view's EvenRow and OddRow appearances when they are set.
        /// </summary>
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        /// <summary>
        /// Only stored: no auto-filter row is shown here, so no row handle ever equals
        /// GridControl.AutoFilterRowHandle. DevExpress adds a filter row under the headers.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    /// <summary>
    /// Shows the GridControl's list as rows sorted by SortInfo (row handle = row index), with a
    /// new-item row at the bottom. Edited cells are written to their items; a value entered in the
    /// new-item row makes a new item (raising InitNewRow) and adds it to the list. Columns are made
    /// from the item type's properties when the type changes.
    /// </summary>
    public class GridView : BaseView, ISupportInitialize
    {
        GridControl control;
        IList list;
        BindingList<object> rows = new BindingList<object>();
        Type itemType;
        int focused = -1;
        object focusedRow;
        bool filling;

        public GridView()
        {
            SortInfo.CollectionChanged += (s, e) => RefreshData();
            FormatConditions.CollectionChanged += (s, e) => control?.Grid.Invalidate();
        }

        public string Name { get; set; }
        /// <summary>
        /// Only stored: no group panel is drawn here, while DevExpress shows this text in the panel
        /// above the column headers.
        /// </summary>
        public string GroupPanelText { get; set; }
        /// <summary>Held: the rows are sorted by SortInfo, without group rows.</summary>
        public int GroupCount { get; set; }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public ObservableCollection<GridColumnSortInfo> SortInfo { get; } = new ObservableCollection<GridColumnSortInfo>();
        public ObservableCollection<StyleFormatCondition> FormatConditions { get; } = new ObservableCollection<StyleFormatCondition>();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event InitNewRowEventHandler InitNewRow;

        public GridControl GridControl
        {
            get => control;
            set
            {
                if (control == value) return;
                control = value;
                DataGridView grid = value.Grid;
                grid.CellFormatting += Grid_CellFormatting;
                grid.CellPainting += Grid_CellPainting;
                grid.CellBeginEdit += (s, e) => e.Cancel = !((GridColumn)grid.Columns[e.ColumnIndex].Tag).OptionsColumn.AllowEdit;
                grid.CurrentCellDirtyStateChanged += (s, e) =>
                {
                    if (!(grid.CurrentCell is DataGridViewTextBoxCell)) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                };
                grid.CellValueChanged += Grid_CellValueChanged;
                grid.CellClick += (s, e) =>
                {
                    if (grid.CurrentCell is LookUpCell && grid.BeginEdit(false)) ((ComboBox)grid.EditingControl).DroppedDown = true;
                };
                grid.CurrentCellChanged += (s, e) =>
                {
                    if (!filling && grid.CurrentCell != null && grid.CurrentCell.RowIndex < rows.Count) control.Source.Position = grid.CurrentCell.RowIndex;
                };
                // A value the cell cannot take is dropped here without a message, whereas
                // DevExpress reports an invalid value to the user by default.
                grid.DataError += (s, e) => e.Cancel = true;
                value.Source.PositionChanged += (s, e) =>
                {
                    if (filling) return;
                    FocusGridRow(control.Source.Position);
                    RaiseFocusedRowChanged();
                };
            }
        }

        public int FocusedRowHandle
        {
            get => control.Source.Position;
            // Only data rows can be focused here: a negative handle or one past the last item is
            // ignored. DevExpress also accepts special handles such as the new-item row's.
            set { if (value >= 0 && value < rows.Count) control.Source.Position = value; }
        }

        /// <summary>Takes up the GridControl's DataSource: new columns when the item type changed, then the rows.</summary>
        internal void Bind()
        {
            list = control.DataSource as IList;
            Type type = list == null ? null : ListBindingHelper.GetListItemType(list);
            if (type != itemType)
            {
                itemType = type;
                Columns.Clear();
                LeaveCurrentCell();
                control.Grid.Columns.Clear();
                if (type != null)
                {
                    foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(type))
                    {
                        Columns.Add(new GridColumn(this, p, Columns.Count));
                    }
                }
            }
            RefreshData();
        }

        /// <summary>Shows the bound list anew, sorted by SortInfo, keeping the focused row handle.</summary>
        public void RefreshData()
        {
            if (control == null) return;
            DataGridView grid = control.Grid;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            // Turning the flag off switches the grid to full-row selection here; in DevExpress it
            // only stops the focused cell from being highlighted.
            grid.SelectionMode = OptionsSelection.EnableAppearanceFocusedCell ? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.FullRowSelect;

            IEnumerable<object> items = list == null ? new object[0] : list.Cast<object>();
            IOrderedEnumerable<object> sorted = null;
            foreach (GridColumnSortInfo s in SortInfo.Where(s => s.Column != null))
            {
                Func<object, object> key = item => GetValue(item, s.Column.FieldName);
                bool descending = s.SortOrder == ColumnSortOrder.Descending;
                sorted = sorted == null
                    ? (descending ? items.OrderByDescending(key) : items.OrderBy(key))
                    : (descending ? sorted.ThenByDescending(key) : sorted.ThenBy(key));
            }
            int position = control.Source.Position;
            rows = new BindingList<object>((sorted ?? items).ToList());
            filling = true;
            control.Source.DataSource = rows;
            control.Source.Position = position;
            filling = false;
            ShowRows();
        }

        public void RefreshRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < rows.Count) ShowRow(rowHandle);
        }

        public object GetFocusedRow() => control.Source.Current;

        /// <summary>Commits the cell being edited to its item.</summary>
        public void PostEditor() => control.Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);

        /// <summary>Ends the edit of the focused row.</summary>
        public void UpdateCurrentRow() => control.Grid.EndEdit();

        /// <summary>Every row is shown: there are no collapsed groups.</summary>
        public void ExpandAllGroups() { }

        public void SetFocusedRowCellValue(string fieldName, object value) => SetValue(FocusedRowHandle, fieldName, value);

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) => SetValue(rowHandle, column.FieldName, value);

        /// <summary>Handles of the rows that are selected or hold a selected cell, the new-item row excluded.</summary>
        public int[] GetSelectedRows()
        {
            return control.Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)
                .Where(i => i < rows.Count).Distinct().OrderBy(i => i).ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>Removes the selected rows' items from the bound list.</summary>
        public void DeleteSelectedRows()
        {
            filling = true;
            foreach (int i in GetSelectedRows().Reverse())
            {
                list.Remove(rows[i]);
                rows.RemoveAt(i);
            }
            filling = false;
            ShowRows();
        }

        /// <summary>
        /// Writes the rows as an .xls sheet: the visible columns' captions in visible order, then
        /// one line per row; numbers as numeric cells, lookups as their texts, null as no cell.
        /// </summary>
        public void ExportToXls(string fileName)
        {
            // Only raw values and lookup texts are written here; DisplayFormat and
            // format-condition appearances do not reach the sheet.
            List<GridColumn> columns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(columns[c].Caption);
            }
            for (int r = 0; r < rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns.Count; c++)
                {
                    object value = GetValue(rows[r], columns[c].FieldName);
                    if (value != null && columns[c].ColumnEdit != null) value = columns[c].ColumnEdit.GetDisplayText(value);
                    if (value == null) continue;
                    TypeCode code = Type.GetTypeCode(value.GetType());
                    if (code >= TypeCode.SByte && code <= TypeCode.Decimal && !(value is Enum))
                        row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                    else
                        row.CreateCell(c).SetCellValue(value.ToString());
                }
            }
            using (FileStream stream = File.Create(fileName))
            {
                book.Write(stream);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal DataGridView Grid => control.Grid;

        /// <summary>Fills the grid's rows from the items, then the new-item row when NewItemRowPosition asks for one.</summary>
        internal void ShowRows()
        {
            DataGridView grid = control.Grid;
            LeaveCurrentCell();
            filling = true;
            grid.Rows.Clear();
            if (grid.ColumnCount > 0)
            {
                foreach (object item in rows)
                {
                    grid.Rows.Add();
                }
                if (OptionsView.NewItemRowPosition != NewItemRowPosition.None) grid.Rows[grid.Rows.Add()].HeaderCell.Value = "*";
            }
            filling = false;
            for (int i = 0; i < rows.Count; i++)
            {
                ShowRow(i);
            }
            FocusGridRow(control.Source.Position);
            RaiseFocusedRowChanged();
        }

        /// <summary>
        /// Puts the grid's columns in VisibleIndex order and refills the rows. The columns are added
        /// afresh because Mono sorts columns whose DisplayIndex is set only loosely.
        /// </summary>
        internal void ArrangeColumns()
        {
            DataGridView grid = control.Grid;
            List<DataGridViewColumn> order = Columns.OrderBy(c => c.VisibleIndex).Select(c => c.Col).ToList();
            if (order.SequenceEqual(grid.Columns.Cast<DataGridViewColumn>())) return;
            LeaveCurrentCell();
            filling = true;
            grid.Columns.Clear();
            for (int i = 0; i < order.Count; i++)
            {
                order[i].DisplayIndex = i;
                grid.Columns.Add(order[i]);
            }
            filling = false;
            ShowRows();
        }

        /// <summary>Moves the grid's current cell to the row, keeping its column if that is visible.</summary>
        internal void FocusGridRow(int row)
        {
            DataGridView grid = control.Grid;
            DataGridViewColumn column = grid.CurrentCell?.OwningColumn ?? grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (row < 0 || row >= grid.RowCount || column == null || !column.Visible || grid.CurrentCell?.RowIndex == row) return;
            filling = true;
            grid.CurrentCell = grid[column.Index, row];
            filling = false;
        }

        /// <summary>
        /// Ends the edit (keeping a value that converts) and leaves the current cell, before rows or
        /// columns go: Mono's grid fails on a current cell that is gone.
        /// </summary>
        void LeaveCurrentCell()
        {
            DataGridView grid = control.Grid;
            grid.EndEdit();
            grid.CancelEdit();
            grid.CurrentCell = null;
        }

        static object GetValue(object item, string fieldName) => TypeDescriptor.GetProperties(item)[fieldName].GetValue(item);

        void ShowRow(int index)
        {
            filling = true;
            foreach (DataGridViewCell cell in control.Grid.Rows[index].Cells)
            {
                object value = GetValue(rows[index], ((GridColumn)cell.OwningColumn.Tag).FieldName);
                if (!Equals(cell.Value, value)) cell.Value = value;
            }
            filling = false;
        }

        void SetValue(int rowHandle, string fieldName, object value)
        {
            object item = rows[rowHandle];
            PropertyDescriptor p = TypeDescriptor.GetProperties(item)[fieldName];
            p.SetValue(item, value == null ? null : Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
            ShowRow(rowHandle);
        }

        void RaiseFocusedRowChanged()
        {
            int previous = focused;
            if (previous == FocusedRowHandle && focusedRow == GetFocusedRow()) return;
            focused = FocusedRowHandle;
            focusedRow = GetFocusedRow();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, focused));
        }

        /// <summary>Writes an edited cell to its item; a value in the new-item row first makes the item.</summary>
        void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (filling || e.RowIndex < 0) return;
            DataGridView grid = control.Grid;
            object value = grid[e.ColumnIndex, e.RowIndex].Value;
            if (e.RowIndex == rows.Count)
            {
                // Leaving an untouched new-item row also commits its empty cell.
                if (value == null || Equals(value, "")) return;
                // The new item goes into the bound list as soon as its first value is entered, and
                // InitNewRow fires before that value is written to it; DevExpress adds a new row's
                // item to the source only when the row is posted.
                object item = Activator.CreateInstance(itemType);
                list.Add(item);
                filling = true;
                rows.Add(item);
                control.Source.Position = e.RowIndex;
                grid.Rows[e.RowIndex].HeaderCell.Value = null;
                grid.Rows[grid.Rows.Add()].HeaderCell.Value = "*";
                filling = false;
                RaiseFocusedRowChanged();
                InitNewRow?.Invoke(this, new InitNewRowEventArgs(e.RowIndex));
            }
            SetValue(e.RowIndex, ((GridColumn)grid.Columns[e.ColumnIndex].Tag).FieldName, value);
        }

        /// <summary>Applies the display format and lays on matching format conditions.</summary>
        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            GridColumn column = (GridColumn)control.Grid.Columns[e.ColumnIndex].Tag;
            if (column.DisplayFormat.FormatType != FormatType.None) e.CellStyle.Format = column.DisplayFormat.FormatString;
            foreach (StyleFormatCondition condition in FormatConditions)
            {
                if ((condition.ApplyToRow || condition.Column == column) && condition.Match(GetValue(rows[e.RowIndex], condition.Column.FieldName)))
                    condition.Appearance.Apply(e.CellStyle);
            }
        }

        /// <summary>Draws the line of a strike-out font, which Mono's text rendering leaves out.</summary>
        void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.CellStyle.Font == null || !e.CellStyle.Font.Strikeout) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            int y = e.CellBounds.Top + e.CellBounds.Height / 2;
            int width = TextRenderer.MeasureText(Convert.ToString(e.FormattedValue), e.CellStyle.Font).Width;
            using (Pen pen = new Pen(e.CellStyle.ForeColor))
            {
                e.Graphics.DrawLine(pen, e.CellBounds.Left + 2, y, e.CellBounds.Left + width, y);
            }
            e.Handled = true;
        }
    }
}
