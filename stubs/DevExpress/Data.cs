// Stand-in for the DevExpress WinForms control suite: sort order, cell appearance and display
// format shared by the grids.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { Ascending, Descending }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class AppearanceObject
    {
        public static Font DefaultFont => Control.DefaultFont;

        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }

        /// <summary>Lays the values that are set over a cell's style.</summary>
        internal void Apply(DataGridViewCellStyle style)
        {
            if (Font != null) style.Font = Font;
            if (!ForeColor.IsEmpty) style.ForeColor = ForeColor;
            if (!BackColor.IsEmpty) style.BackColor = BackColor;
        }
    }
}
