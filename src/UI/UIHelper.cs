using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Reflection;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.Resources;
using DevExpress.XtraBars;
using Gartatia.Rebounder.Core;
using Gartatia.Util.Logger;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTreeList.Columns;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
namespace Gartatia.Rebounder.UI
{
    /// <summary>
    /// Helper class for UI
    /// </summary>
    public static class UIHelper 
    {
        /// <summary>
        /// Shared by LoclalizeString and the grid Localize overloads. A missing key yields null,
        /// which every caller treats as "keep the original text".
        /// </summary>
        private static ResourceManager m_Resource = new ResourceManager(typeof(ResourceString));

        /// <summary>
        /// Show the message box
        /// </summary>
        /// <param name="message"></param>
        /// <param name="button"></param>
        /// <param name="icon"></param>
        public static DialogResult ShowMessage
            (string message, MessageBoxButtons button, MessageBoxIcon icon)
        {
            // The message is localised before logging, so the log holds the same text the user
            // sees.
            message =  LoclalizeString(message);

            // Every message is logged at Error severity, whatever icon or buttons are shown.
            Logger.Log.Write(Severity.Error, message);

            return MessageBox.Show(message, Application.ProductName, button,icon);
        }

        /// <summary>
        /// Show the message box
        /// </summary>
        /// <param name="message"></param>
        /// <param name="button"></param>
        public static DialogResult ShowMessage(string message, MessageBoxButtons button)
        {
            return ShowMessage(message, button, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Show the message box
        /// </summary>
        /// <param name="message"></param>
        /// <param name="icon"></param>
        public static DialogResult ShowMessage(string message, MessageBoxIcon icon)
        {
            return ShowMessage(message, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Show the message box
        /// </summary>
        /// <param name="message"></param>
        public static DialogResult ShowMessage(string message)
        {
            // Defaults are the OK button and the Information icon. The message is still logged as
            // Error.
            return ShowMessage(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Convert any List to BindingList
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objs"></param>
        /// <returns></returns>
        public static BindingList<T> ConvertListToBindingList<T>(IList<T> objs)
        {
            // Copies into a new list, so adding to or removing from the result leaves objs
            // unchanged. A null objs throws at the foreach.
            BindingList<T> objList = new BindingList<T>();

            foreach (T obj in objs)
            {
                objList.Add(obj);
            }

            return objList;
        }

        /// <summary>
        /// Used to set the Visible property for lookedup columns
        /// </summary>
        /// <param name="riLookup"></param>
        public static void SetVisiableColumns(RepositoryItemLookUpEdit riLookup)
        {
            // Hides every column except the display and value members. Nothing is made visible
            // again, and the columns must already exist.
            foreach (LookUpColumnInfo column in riLookup.Columns)
            {
                if (column.FieldName != riLookup.DisplayMember
                    && column.FieldName != riLookup.ValueMember)
                {
                    column.Visible = false;
                }
            }
        }

        /// <summary>
        /// Used to set the Visible property for lookedup columns
        /// </summary>
        /// <param name="riLookup"></param>
        public static void SetVisiableColumns(LookUpEdit riLookup)
        {
            // Rebuilds the column list from the current data source first, so the editor must be
            // bound. Columns set up earlier are replaced.
            riLookup.Properties.PopulateColumns();
            foreach (LookUpColumnInfo column in riLookup.Properties.Columns)
            {
                if (column.FieldName != riLookup.Properties.DisplayMember
                    && column.FieldName != riLookup.Properties.ValueMember)
                {
                    column.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides the columns of the properties declared by the specified type
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="type"></param>
        public static void SetVisiableColumns(GridView gridView, Type type)
        {
            // Only public properties declared on type itself are hidden. Inherited ones stay
            // visible: for a derived type, its own properties are hidden and base-class ones
            // remain.
            foreach (PropertyInfo c in type.GetProperties())
            {
                if (c.DeclaringType == type)
                {
                    if (gridView.Columns.ColumnByFieldName(c.Name) != null)
                    {
                        gridView.Columns.ColumnByFieldName(c.Name).Visible = false;
                    }
                }
            }

            // These names are handled whatever the type. Linked and Active are hidden, while Id
            // stays visible but cannot be edited.
            if (gridView.Columns.ColumnByFieldName("Linked") !=null)
            {
                gridView.Columns.ColumnByFieldName("Linked").Visible = false;
            }
            if (gridView.Columns.ColumnByFieldName("Active") !=null)
            {
                gridView.Columns.ColumnByFieldName("Active").Visible = false;
            }
            if (gridView.Columns.ColumnByFieldName("Id") != null)
            {
                gridView.Columns.ColumnByFieldName("Id").OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// Hides the rows of the properties declared by the specified type
        /// </summary>
        /// <param name="vGrid"></param>
        /// <param name="type"></param>
        public static void SetVisiableColumns(VGridControl vGrid, Type type)
        {
            // Same rule as the GridView overload, plus MaxRowCount, which is also hidden. Id is
            // made read-only rather than hidden.
            foreach (PropertyInfo c in type.GetProperties())
            {
                if (c.DeclaringType == type)
                {
                    if (vGrid.Rows.GetRowByFieldName(c.Name) != null)
                    {
                        vGrid.Rows.GetRowByFieldName(c.Name).Visible = false;
                    }
                }
            }

            if (vGrid.Rows.GetRowByFieldName("Linked") != null)
            {
                vGrid.Rows.GetRowByFieldName("Linked").Visible = false;
            }
            if (vGrid.Rows.GetRowByFieldName("Active") != null)
            {
                vGrid.Rows.GetRowByFieldName("Active").Visible = false;
            }
            if (vGrid.Rows.GetRowByFieldName("Id") != null)
            {
                vGrid.Rows.GetRowByFieldName("Id").Properties.ReadOnly = true;
            }
            if (vGrid.Rows.GetRowByFieldName("MaxRowCount") != null)
            {
                vGrid.Rows.GetRowByFieldName("MaxRowCount").Visible = false;
            }
        }

        /// <summary>
        /// To Initial GridView
        /// </summary>
        /// <param name="gridview"></param>
        public static void InitGridView(GridView gridview)
        {
            gridview.OptionsView.ColumnAutoWidth = true;
            gridview.OptionsView.EnableAppearanceEvenRow = true;
            gridview.OptionsView.EnableAppearanceOddRow = true;
            gridview.OptionsSelection.EnableAppearanceFocusedCell = false;
            // Initial focus goes to the auto-filter row that is switched on below.
            gridview.FocusedRowHandle = GridControl.AutoFilterRowHandle;

            gridview.OptionsSelection.MultiSelect = true;
            // The new-item row is the only way to add rows here, because the navigator's Append
            // button is hidden.
            gridview.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gridview.OptionsView.ShowAutoFilterRow = true;
            gridview.GridControl.UseEmbeddedNavigator = true;
            // The navigator is kept for moving between records; its editing buttons are hidden.
            gridview.GridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            gridview.GridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible
                = false;
            gridview.GridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gridview.GridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gridview.GridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
        }

        /// <summary>
        /// Strikeout the rows whose specified column has the given value, in gray
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridColumn"></param>
        public static void StrikeoutCondition(GridView gridView, GridColumn gridColumn,
            bool value)
        {
            // Matches rows whose column equals value exactly and strikes out the whole row in
            // grey. Each call adds another condition and a new Font; there is no duplicate check.
            StyleFormatCondition s = new StyleFormatCondition(FormatConditionEnum.Equal,
                gridColumn, null, value);
            s.ApplyToRow = true;
            s.Appearance.Font = new Font(AppearanceObject.DefaultFont,FontStyle.Strikeout);
            s.Appearance.ForeColor = SystemColors.ControlDark;
            gridView.FormatConditions.Add(s);
        }

        /// <summary>
        /// Strikeout the rows whose specified column has the given value, in gray
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="columnName"></param>
        public static void StrikeoutCondition(GridView gridView, string columnName, bool value)
        {
            // An unknown field name is ignored without error.
            GridColumn column = gridView.Columns.ColumnByFieldName(columnName);
            if (column != null)
            {
                StrikeoutCondition(gridView, column, value);
            }
        }

        /// <summary>
        /// Sets the specified column of the selected rows to the given value
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="columnName"></param>
        public static void StrikeoutRow(GridView gridView, string columnName, bool value)
        {
            // Only writes the value. The strike-out look appears only if StrikeoutCondition was
            // set up for the same column and value. With no selected rows nothing changes.
            GridColumn column = gridView.Columns.ColumnByFieldName(columnName);
            if (column != null)
            {
                foreach (int i in gridView.GetSelectedRows())
                {
                    gridView.SetRowCellValue(i, column, value);
                    gridView.RefreshRow(i);
                }
            }
        }

        /// <summary>
        /// Sets the specified column of the selected rows to true
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="columnName"></param>
        public static void StrikeoutRow(GridView gridView, string columnName)
        {
            StrikeoutRow(gridView, columnName, true);
        }

        /// <summary>
        /// Change the color of specified column 
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridColumn"></param>
        public static void ChangeColor(GridView gridView, GridColumn gridColumn, object value, Color color)
        {
            ChangeColor(gridView, gridColumn, FormatConditionEnum.Equal, value, color);
        }

        /// <summary>
        /// Change the color of specified column 
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridColumn"></param>
        public static void ChangeColor(GridView gridView, GridColumn gridColumn, FormatConditionEnum formatcondition, object value, Color color)
        {
            // Returns early if any condition already targets this column, including ones from
            // StrikeoutCondition or ChangeBackgroudColor. So the first rule per column wins, and a
            // later call with a different value or colour is ignored.
            foreach (StyleFormatCondition s in gridView.FormatConditions)
            {
                if (s.ColumnName == gridColumn.Name)
                {
                    return;
                }
            }

            StyleFormatCondition s2 = new StyleFormatCondition(formatcondition,
    gridColumn, null, value);
            s2.ApplyToRow = true;
            s2.Appearance.ForeColor = color;
            gridView.FormatConditions.Add(s2);
        }

        /// <summary>
        /// Change the background color of specified column 
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridColumn"></param>
        public static void ChangeBackgroudColor(GridView gridView, GridColumn gridColumn, FormatConditionEnum formatcondition, object value, Color color)
        {           
            // No duplicate check here, so every call adds a condition. It sets only BackColor and
            // can combine with a ForeColor rule on the same row.
            StyleFormatCondition s2 = new StyleFormatCondition(formatcondition,
                gridColumn, null, value);
            s2.ApplyToRow = true;
            s2.Appearance.BackColor = color;
            gridView.FormatConditions.Add(s2);
        }

        /// <summary>
        /// Change the background color of specified column 
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridColumn"></param>
        public static void ChangeBackgroudColor(GridView gridView, GridColumn gridColumn, object value, Color color)
        {
            ChangeBackgroudColor(gridView, gridColumn, FormatConditionEnum.Equal, value, color);
        }

        /// <summary>
        /// Convert any List to BindingList
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="range"></param>
        /// <returns></returns>
        public static BindingList<T> ToBindingList<T>(this IEnumerable<T> range)
        {
            // Like ConvertListToBindingList but accepts any sequence, which is enumerated once. A
            // null range throws.
            BindingList<T> objList = new BindingList<T>();

            foreach (T obj in range)
            {
                objList.Add(obj);
            }

            return objList;
        }

        /// <summary>
        /// Wraps a single object in a BindingList
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static BindingList<T> ObjectToBindingList<T>(this T item)
        {
            BindingList<T> objList = new BindingList<T>();
            // The item is added even if it is null, giving a one-element list.
            objList.Add(item);
            return objList;
        }

        /// <summary>
        /// 返回List的第一个对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lists"></param>
        /// <returns></returns>
        public static T ListToObject<T>(IList<T> lists)
        {
            // A null or empty list returns default(T), which is null or zero. A caller cannot tell
            // that apart from a first element that equals the default.
            if (lists != null && lists.Count > 0)
                return lists[0];
            return default(T);
        }

        public static T ListToObject<T>(object lists)
        {
            // Anything that is not an IList<T> gives default(T). For example, a List<object>
            // passed with T = string does not match.
            if (lists != null && lists is IList<T>)
            {
                return ListToObject(lists as IList<T>);
            }
            return default(T);
        }

        public static T BindingListToObject<T>(object obj)
        {
            // Needs a BindingList<T> or a subclass; a plain List<T> returns default(T). Empty also
            // returns default(T).
            if (obj != null && obj is BindingList<T>)
            {
                BindingList<T> bindingList = obj as BindingList<T>;
                if (bindingList != null && bindingList.Count > 0)
                {
                    return bindingList[0];
                }
                return default(T);
            }
            return default(T);
        }

        /// <summary>
        /// Convert any sequence to List
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="range"></param>
        /// <returns></returns>
        public static List<T> ToList<T>(IEnumerable<T> range)
        {
            List<T> objList = new List<T>();

            foreach (T obj in range)
            {
                objList.Add(obj);
            }

            return objList;
        }
              
        /// <summary>
        /// There are a key word "$this" in the Resource.resx which is used
        /// to localize WindowForm or DevExpressForm.
        /// </summary>
        /// <param name="frm"></param>
        public static void Localize(Form frm)
        {
            // Resources come from the .resx of the form's own runtime type. Properties with no
            // entry keep their designer values.
            ComponentResourceManager resx = new ComponentResourceManager(frm.GetType()); //resource manager for every form 
            resx.ApplyResources(frm, "$this");                        //Apply resources for form must be called before
            Localize(frm, resx);                                      //Localize each control of the form
        }

        /// <summary>
        /// Localize the specified control
        /// </summary>
        /// <param name="control"></param>
        /// <param name="resource"></param>
        public static void Localize(Control control, ComponentResourceManager resource)
        {
            // Walks the child controls recursively, keyed by each control's Name. Items that are
            // not child controls, such as grid columns and bar items, need the other overloads.
            resource.ApplyResources(control,control.Name);
            if (control.HasChildren)
            {
                foreach (Control childControl in control.Controls)
                {
                    Localize(childControl, resource);
                }
            }
        }

        /// <summary>
        /// Localize the specified message
        /// </summary>
        /// <param name="msgName"></param>
        public static string LoclalizeString(string msgName)
        {
            // GetString returns null for a missing key, so literal text can be passed and comes
            // back unchanged. An empty resource value also falls back to the key.
            string msg = m_Resource.GetString(msgName);
            if (string.IsNullOrEmpty(msg))
                return msgName;
            else
                return msg;
        }

        /// <summary>
        /// Localize the specified DataGridView
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="formName"></param>
        public static void Localize(DataGridView gridView, string formName)
        {
            foreach (DataGridViewColumn gridColumn in gridView.Columns)
            {
                // The key is form_grid_HeaderText, for example frmMain_dgvItems_Name. Because it
                // uses the current header text, a second call looks up the already translated
                // text.
                string headerText = m_Resource.GetString(string.Format(@"{0}_{1}_{2}", formName
                                                                        , gridView.Name, gridColumn.HeaderText)); 
                if (!string.IsNullOrEmpty(headerText))
                {
                    gridColumn.HeaderText = headerText;
                }
            }
        }

        /// <summary>
        /// Localize the specified GridView
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="formName"></param>
        public static void Localize(GridView gridView, string formName)
        {
            foreach (GridColumn gridColumn in gridView.Columns)
            {
                // The key uses FieldName, for example frmOrders_gvOrders_Id, so repeated calls
                // find the same entry. Columns without an entry keep their caption.
                string headerText = m_Resource.GetString(string.Format(@"{0}_{1}_{2}", formName
                                                                         ,gridView.Name, gridColumn.FieldName));
                if (!string.IsNullOrEmpty(headerText))
                {
                    gridColumn.Caption = headerText;
                }
            }
        }

        /// <summary>
        /// Localize the specified VerticalGrid
        /// </summary>
        /// <param name="vGrid"></param>
        /// <param name="formName"></param>
        public static void Localize(VGridControl vGrid, string formName)
        {
            foreach (BaseRow gridRow in vGrid.Rows)
            {
                // Same form_grid_FieldName key scheme, applied to the row captions.
                string headerText = m_Resource.GetString(string.Format(@"{0}_{1}_{2}", formName
                                                                         ,vGrid.Name, gridRow.Properties.FieldName));
                if (!string.IsNullOrEmpty(headerText))
                {
                    gridRow.Properties.Caption = headerText;
                }
            }
        }

        /// <summary>
        /// Localize the specified TreeList
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="formName"></param>
        public static void Localize(DevExpress.XtraTreeList.TreeList tree, string formName)
        {
            foreach (TreeListColumn column in tree.Columns)
            {
                // Same form_tree_FieldName key scheme as the GridView overload.
                string headerText = m_Resource.GetString(string.Format(@"{0}_{1}_{2}", formName
                                                                         ,tree.Name, column.FieldName));
                if (!string.IsNullOrEmpty(headerText))
                {
                    column.Caption = headerText;
                }
            }
        }

        /// <summary>
        /// Localize the items of the specified bar manager.
        /// </summary>
        /// <param name="barManager"></param>
        public static void Localize(BarManager barManager)
        {
            // Resources are read from the type of the form hosting the bar manager, so
            // barManager.Form must be set. Each item is matched by its Name.
            ComponentResourceManager resource = new ComponentResourceManager(barManager.Form.GetType());
            foreach (BarItem barItem in barManager.Items)
            {             
                resource.ApplyResources(barItem, barItem.Name);
            }
        }

        /// <summary>
        /// To set tips for BarButtonItem
        /// </summary>
        /// <param name="bbi"></param>
        /// <param name="toolTip"></param>
        public static void SetToolTip(BarButtonItem bbi, string toolTip)
        {
            // The localised text becomes the tooltip title, replacing any SuperTip already on the
            // item.
            toolTip = LoclalizeString(toolTip);
            SuperToolTip superTooltip = new SuperToolTip();
            ToolTipTitleItem t1 = new ToolTipTitleItem();
            t1.Text = toolTip;
            superTooltip.Items.Add(t1);
            bbi.SuperTip = superTooltip;
        }
    }


}
