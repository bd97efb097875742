// Stand-in for Excel driven through COM (Microsoft.Office.Interop.Excel): a worksheet and its cells
// on NPOI. With no printer here, PrintPreview writes the filled cells to standard output.
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        private readonly ISheet _sheet;

        internal Worksheet(Application application, ISheet sheet)
        {
            Application = application;
            _sheet = sheet;
            Cells = new Range(sheet);
        }

        public Application Application { get; }

        public Range Cells { get; }

        /// <summary>
        /// Writes the whole workbook, as Excel does.
        /// </summary>
        public void SaveAs(string Filename)
        {
            using (FileStream stream = File.Create(Filename))
            {
                _sheet.Workbook.Write(stream);
            }
        }

        /// <summary>
        /// One "R8C2: value" line per filled cell, under a line with the sheet's name.
        /// </summary>
        public void PrintPreview()
        {
            Console.WriteLine(_sheet.SheetName);
            foreach (IRow row in _sheet)
            {
                foreach (ICell cell in row)
                {
                    if (cell.CellType != CellType.Blank)
                    {
                        Console.WriteLine("R{0}C{1}: {2}", cell.RowIndex + 1, cell.ColumnIndex + 1, cell);
                    }
                }
            }
        }
    }

    public class Range
    {
        private readonly ISheet _sheet;

        internal Range(ISheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// Row and column start at 1. Numbers become numeric cells, null a blank cell, anything
        /// else its text.
        /// </summary>
        public object this[int RowIndex, int ColumnIndex]
        {
            set
            {
                IRow row = _sheet.GetRow(RowIndex - 1) ?? _sheet.CreateRow(RowIndex - 1);
                ICell cell = row.GetCell(ColumnIndex - 1) ?? row.CreateCell(ColumnIndex - 1);
                TypeCode type = Convert.GetTypeCode(value);
                if (value == null)
                    cell.SetBlank();
                else if (type >= TypeCode.SByte && type <= TypeCode.Decimal)
                    cell.SetCellValue(Convert.ToDouble(value));
                else
                    cell.SetCellValue(value.ToString());
            }
        }
    }
}
