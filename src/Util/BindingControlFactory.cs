using System;
using System.Collections.Generic;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

using Gartatia.Rebounder.Model;

namespace Gartatia.Rebounder.Util
{
    /// <summary>
    /// Binds lookup lists to grid columns and vertical-grid rows: the ItemKey is stored, the ItemValueLocalized
    /// shown. One lookup item per control and field is kept and reused until ClearCache.
    /// </summary>
    public static class BindingControlFactory
    {
        private static readonly Dictionary<Tuple<object, string>, RepositoryItemLookUpEdit> _cache = new Dictionary<Tuple<object, string>, RepositoryItemLookUpEdit>();

        /// <summary>
        /// The row's list may change with the instrument model, so a cached item is bound to the given list.
        /// </summary>
        public static RepositoryItemLookUpEdit CreateBindingLookupTable(VGridControl grid, BaseRow row, List<LookupTableItem> items)
        {
            RepositoryItemLookUpEdit lookup = GetLookup(grid, row.Properties.FieldName, items, true, item => grid.RepositoryItems.Add(item));
            row.Properties.RowEdit = lookup;
            return lookup;
        }

        public static RepositoryItemLookUpEdit CreateBindingLookupTable(GridControl grid, GridColumn column, List<LookupTableItem> items)
        {
            return CreateBindingLookupTable(grid, column, items, false);
        }

        /// <param name="rebind">true for a column whose list changes with the instrument model (PouringSurface,
        /// CarbonationDepth): a cached item is bound to the given list; false reuses the cached item as it is.</param>
        public static RepositoryItemLookUpEdit CreateBindingLookupTable(GridControl grid, GridColumn column, List<LookupTableItem> items, bool rebind)
        {
            RepositoryItemLookUpEdit lookup = GetLookup(grid, column.FieldName, items, rebind, item => grid.RepositoryItems.Add(item));
            column.ColumnEdit = lookup;
            return lookup;
        }

        /// <summary>
        /// Forgets the lookup items and reads the lookup tables again, so that the next binding shows them in the
        /// language just chosen.
        /// </summary>
        public static void ClearCache()
        {
            _cache.Clear();
            GlobalVariables.LoadLookupTables();
        }

        private static RepositoryItemLookUpEdit GetLookup(object control, string fieldName, List<LookupTableItem> items, bool rebind, Action<RepositoryItemLookUpEdit> add)
        {
            Tuple<object, string> key = Tuple.Create(control, fieldName);
            RepositoryItemLookUpEdit lookup;
            if (!_cache.TryGetValue(key, out lookup))
            {
                lookup = new RepositoryItemLookUpEdit { ValueMember = "ItemKey", DisplayMember = "ItemValueLocalized", NullText = string.Empty };
                add(lookup);
                _cache[key] = lookup;
            }
            else if (!rebind)
            {
                return lookup;
            }
            lookup.DataSource = items;
            return lookup;
        }
    }
}
