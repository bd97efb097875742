/*
 * Round-trips curve data and the report through .xls files read with NPOI. The curve test fills
 * three StrengthCurve rows with distinct values, shows and captions as many curve columns as the
 * model uses, and exports the grid. It then changes one cell and imports with the visible
 * captions: shown curves come back, hidden ones come back null. The report test runs PrintPreview
 * with a file (export) or without (print). It collects "R<row>C<col>: value" lines either from
 * every sheet of the saved file or from the console text the Worksheet stub prints, and requires
 * the same cells in both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Gartatia.Rebounder.BLL;
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

public class ExcelTests
{
    /// <summary>
    /// Reads CurveN by reflection. An i outside 1 to 19 has no such property and throws.
    /// </summary>
    static decimal? Curve(StrengthCurve curve, int i) => (decimal?)typeof(StrengthCurve).GetProperty("Curve" + i).GetValue(curve);

    /// <summary>Curve columns shown and captioned as frmContainer.BindingStrengthCurve does per model.</summary>
    [Theory]
    [InlineData("HT225D", 13)]
    [InlineData("HT224D", 5)]
    [InlineData("HT75D", 6)]
    public void ImportCurveReadsBackTheExportedCurvesWithTheUsersChange(string model, int shown)
    {
        BindingList<StrengthCurve> curves = new BindingList<StrengthCurve>();
        for (int r = 0; r < 3; r++)
        {
            StrengthCurve curve = new StrengthCurve { Id = r + 1, Rebound = 20 + r, InstrumentModel = model };
            // Values are r * 100 + i + 0.5, for example 102.5 for the second curve's Curve2, so no
            // two cells are equal and a misplaced column is caught.
            for (int i = 1; i <= 19; i++) typeof(StrengthCurve).GetProperty("Curve" + i).SetValue(curve, r * 100 + i + 0.5m);
            curves.Add(curve);
        }
        GridView view = new GridView();
        GridControl grid = new GridControl { MainView = view, DataSource = curves };
        for (int i = 1; i <= 19; i++)
        {
            GridColumn col = view.Columns.ColumnByFieldName("Curve" + i);
            col.Visible = i <= shown;
            // Caption of column 3, for example: "1.0mm" for HT225D, "α 0°" for HT224D, "M3"
            // otherwise.
            col.Caption = model == "HT225D" ? ((i - 1) * 0.5).ToString("n1") + "mm" : model == "HT224D" ? "α " + (-90 + (i - 1) * 45) + "°" : "M" + i;
        }
        view.Columns.ColumnByFieldName("InstrumentModel").Visible = view.Columns.ColumnByFieldName("CurveType").Visible = false;
        string file = Path.GetTempFileName();
        view.ExportToXls(file);

        HSSFWorkbook book;
        using (FileStream stream = File.OpenRead(file)) book = new HSSFWorkbook(stream);
        // One header row plus the three curves.
        Assert.Equal(4, book.GetSheetAt(0).PhysicalNumberOfRows);
        // Row 2 is the third physical row, after the header and the first curve. Column 2 holds
        // Curve1 because two columns come before it.
        book.GetSheetAt(0).GetRow(2).GetCell(2).SetCellValue(77.5); // Curve1 of the second curve
        using (FileStream stream = File.Create(file)) book.Write(stream);

        List<string> names = view.Columns.Where(c => c.Visible).Select(c => c.Caption).ToList(); // as frmContainer.GetColumnNames
        // Blank curves, one per exported row, which ImportCurve fills in place.
        BindingList<StrengthCurve> imported = new BindingList<StrengthCurve>(curves.Select(c => new StrengthCurve()).ToList());
        Assert.True(RebounderBLL.ImportCurve(file, names, imported));
        for (int r = 0; r < 3; r++)
            for (int i = 1; i <= 19; i++)
                Assert.Equal(r == 1 && i == 1 ? 77.5m : i <= shown ? Curve(curves[r], i) : null, Curve(imported[r], i));
    }

    /// <summary>Export (a file, no preview) and Print (no file) fill the same cells of the report's sheets.</summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ReportHoldsTheProjectThePartAndItsPoints(bool export)
    {
        GlobalVariables.Load();
        Project project = new Project { Name = "Bridge", MeasureUnit = "Test Lab", EntrustingUnit = "City" };
        PartTree part = new PartTree { ID = 1, Name = "Beam A" };
        part.Measure.InstrumentModel = "HT225D";
        part.Measure.AvgRebound = 35.5m;
        part.Measure.Notes = "checked";
        part.Measure.MeasureDetails.Add(new MeasureDetail { Point1 = 34, Point9 = 37 });

        List<string> lines = new List<string>();
        // A null file name selects printing.
        string file = export ? Path.GetTempFileName() : null;
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // The stub's PrintPreview writes to the console, so output is captured here and the
        // console is restored in finally.
        Console.SetOut(output);
        try
        {
            RebounderBLL.PrintPreview(project, part, file);
        }
        finally
        {
            Console.SetOut(console);
        }
        if (export)
        {
            // Exporting must print nothing.
            Assert.Equal("", output.ToString());
            using (FileStream stream = File.OpenRead(file))
                foreach (ISheet sheet in new HSSFWorkbook(stream))
                    foreach (IRow row in sheet)
                        foreach (ICell cell in row)
                            lines.Add(string.Format("R{0}C{1}: {2}", cell.RowIndex + 1, cell.ColumnIndex + 1, cell));
        }
        else
        {
            lines.AddRange(output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }
        // Lines from all sheets are pooled, so each expected cell only has to appear on some
        // sheet.
        foreach (string cell in new[] { "R1C1: Test Lab", "R4C4: Bridge", "R4C11: City", "R8C1: 1", "R8C2: Beam A", "R8C4: 35.5", "R10C6: 34", "R11C6: 37", "R42C1: checked", "R4C3: 34" })
            Assert.Contains(cell, lines);
    }
}
