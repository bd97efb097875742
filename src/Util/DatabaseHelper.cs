using System;
using System.Data;

namespace Gartatia.Util.Helper
{
    public static class DatabaseHelper
    {
        public static string ReplaceNullToDefault(string value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// The cell converted to T; null when the column is missing or the cell is DBNull or blank.
        /// </summary>
        public static T? GetDataFromDataRow<T>(this DataRow row, string columnName) where T : struct
        {
            if (!row.Table.Columns.Contains(columnName)) return null;

            object value = row[columnName];
            if (value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString())) return null;

            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
