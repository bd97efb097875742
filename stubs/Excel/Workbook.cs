// Stand-in for Excel driven through COM (Microsoft.Office.Interop.Excel): an open workbook and its
// worksheets (indexed from 1), held as an NPOI workbook.
using System.Collections.Generic;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private readonly Application _application;
        private readonly IWorkbook _book;

        internal Workbook(Application application, IWorkbook book)
        {
            _application = application;
            _book = book;
            Worksheets = new Sheets();
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                Worksheets.Items.Add(new Worksheet(application, book.GetSheetAt(i)));
            }
        }

        public Sheets Worksheets { get; }

        /// <summary>
        /// Nothing is written back to the opened file.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            _book.Close();
            _application.ActiveWorkbook = null;
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        public int Count
        {
            get { return Items.Count; }
        }

        public object this[int Index]
        {
            get { return Items[Index - 1]; }
        }
    }
}
