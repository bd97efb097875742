using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace Gartatia.Util.Helper
{
    /// <summary>
    /// Reads spreadsheets (.xls, .xlsx) through NPOI.
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// One table per sheet. With firstRowIsHeader the first row gives the column names;
        /// otherwise the columns are Column1, Column2 ... Numeric cells come as double, blank or
        /// missing cells as DBNull, other cells as their text.
        /// </summary>
        public static DataSet Import(string fileName, bool firstRowIsHeader)
        {
            DataSet ds = new DataSet();
            IWorkbook book;
            using (FileStream stream = File.OpenRead(fileName))
            {
                book = WorkbookFactory.Create(stream);
            }
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                ISheet sheet = book.GetSheetAt(i);
                DataTable table = ds.Tables.Add(sheet.SheetName);
                foreach (IRow row in sheet)
                {
                    if (firstRowIsHeader && row.RowNum == sheet.FirstRowNum)
                    {
                        for (int c = 0; c < row.LastCellNum; c++)
                        {
                            table.Columns.Add(Convert.ToString(row.GetCell(c)), typeof(object));
                        }
                        continue;
                    }
                    while (table.Columns.Count < row.LastCellNum)
                    {
                        table.Columns.Add(null, typeof(object));
                    }
                    DataRow dataRow = table.NewRow();
                    for (int c = 0; c < row.LastCellNum; c++)
                    {
                        ICell cell = row.GetCell(c);
                        if (cell != null && cell.CellType != CellType.Blank)
                        {
                            dataRow[c] = cell.CellType == CellType.Numeric ? (object)cell.NumericCellValue : cell.ToString();
                        }
                    }
                    table.Rows.Add(dataRow);
                }
            }
            return ds;
        }
    }
}
