// Stand-in for Excel driven through COM (Microsoft.Office.Interop.Excel): the Excel application,
// a plain class here; its workbooks are handled by NPOI.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public Workbook ActiveWorkbook { get; internal set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Ends the application: its workbook, if one is still open, is closed without saving.
        /// </summary>
        public void Quit()
        {
            if (ActiveWorkbook != null)
            {
                ActiveWorkbook.Close(false);
            }
        }
    }
}
