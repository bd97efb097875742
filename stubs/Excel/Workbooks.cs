// Stand-in for Excel driven through COM (Microsoft.Office.Interop.Excel): the workbook collection,
// opening an .xls file with NPOI.
using System.IO;
using NPOI.HSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Every argument but Filename is ignored, and only the .xls format is read, unlike Excel,
    /// which honours ReadOnly, Password and the rest and opens other formats too.
    /// </summary>
    public class Workbooks
    {
        private readonly Application _application;

        internal Workbooks(Application application)
        {
            _application = application;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            using (FileStream stream = File.OpenRead(Filename))
            {
                _application.ActiveWorkbook = new Workbook(_application, new HSSFWorkbook(stream));
            }
            return _application.ActiveWorkbook;
        }
    }
}
