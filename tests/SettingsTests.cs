/*
 * Exercises shared settings and helpers: a config save and load cycle, cached lookup editors in
 * BindingControlFactory, the logger's file and trace output, and the null rules of
 * GetDataFromDataRow. GlobalVariables.Config is global state. Tests that change the language or
 * skin set en-US and skin 0 again in finally, and clear the editor cache, so later tests start in
 * English.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.Util;
using Gartatia.Util.Helper;
using Gartatia.Util.Logger;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void LanguageAndSkinSurviveARestart()
    {
        // Load creates Config before it is changed. The second Load proves the values came back
        // from the saved file.
        GlobalVariables.Load();
        try
        {
            GlobalVariables.Config.Language = "zh-CN";
            GlobalVariables.Config.SkinIndex = 3;
            GlobalVariables.Config.Save();
            GlobalVariables.Load();
            Assert.Equal("zh-CN", GlobalVariables.Config.Language);
            Assert.Equal(3, GlobalVariables.Config.SkinIndex);
        }
        finally
        {
            // Sets en-US and skin 0, not the earlier values, and saves them so the next load sees
            // them.
            GlobalVariables.Config.Language = "en-US";
            GlobalVariables.Config.SkinIndex = 0;
            GlobalVariables.Config.Save();
        }
    }

    [Fact]
    public void LookupsTurnChineseAfterClearCache()
    {
        GlobalVariables.Load();
        GridControl grid = DetailGrid();
        GridColumn column = ((GridView)grid.MainView).Columns["Pump"];
        RepositoryItemLookUpEdit english = BindingControlFactory.CreateBindingLookupTable(grid, column, GlobalVariables.LookupTables.Pump);
        // A second call for the same column and table returns the cached editor instance.
        Assert.Same(english, BindingControlFactory.CreateBindingLookupTable(grid, column, GlobalVariables.LookupTables.Pump));
        Assert.Equal("Pumped", Text(english, "1"));
        try
        {
            GlobalVariables.Config.Language = "zh-CN";
            // Without clearing, the English editor built above would come back from the cache.
            BindingControlFactory.ClearCache();
            RepositoryItemLookUpEdit chinese = BindingControlFactory.CreateBindingLookupTable(grid, column, GlobalVariables.LookupTables.Pump);
            // The rebuilt editor is also set as the column's ColumnEdit.
            Assert.Same(chinese, column.ColumnEdit);
            Assert.Equal("泵送", Text(chinese, "1"));
        }
        finally
        {
            GlobalVariables.Config.Language = "en-US";
            // Clears again so no later test receives the Chinese editor from the cache.
            BindingControlFactory.ClearCache();
        }
    }

    [Fact]
    public void ColumnWhoseListChangesWithTheModelShowsTheNewList()
    {
        GlobalVariables.Load();
        GridControl grid = DetailGrid();
        GridColumn column = ((GridView)grid.MainView).Columns["PouringSurface"];
        BindingControlFactory.CreateBindingLookupTable(grid, column, GlobalVariables.LookupTables.PouringSurface, true);
        // With the true argument, a later call with a different table on the same column returns
        // an editor bound to the new table, not the PouringSurface one.
        RepositoryItemLookUpEdit lookup = BindingControlFactory.CreateBindingLookupTable(grid, column, GlobalVariables.LookupTables.BrickType, true);
        Assert.Same(GlobalVariables.LookupTables.BrickType, lookup.DataSource);
    }

    [Fact]
    public void LoggerWritesBracesAsTheyAreToFileAndTrace()
    {
        MemoEdit memo = new MemoEdit();
        ControlTraceListener listener = new ControlTraceListener(memo);
        Debug.Listeners.Add(listener);
        // The Guid makes the text unique, so the log file check matches this run's entry. The
        // braces test that the message is written as it is rather than as a format pattern.
        string message = "text {0} {" + Guid.NewGuid() + "}";
        try
        {
            Logger.Log.Write(Severity.Warning, message);
        }
        finally
        {
            // Removed in finally so later Debug output does not reach this memo.
            Debug.Listeners.Remove(listener);
        }
        Assert.Contains("[Warning] " + message, memo.Text);
        Assert.Contains("[Warning] " + message, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rebounder.log")));
    }

    [Fact]
    public void GetDataFromDataRowGivesNullForMissingOrEmptyCells()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Rebound", typeof(object));
        // A single space in the cell must read as empty.
        DataRow row = table.Rows.Add(" ");
        Assert.Null(row.GetDataFromDataRow<decimal>("Rebound"));
        // Asking for a column the table lacks gives null.
        Assert.Null(row.GetDataFromDataRow<decimal>("Curve6"));
        row[0] = DBNull.Value;
        Assert.Null(row.GetDataFromDataRow<decimal>("Rebound"));
        // A boxed double converts to 25.5m.
        row[0] = 25.5;
        Assert.Equal(25.5m, row.GetDataFromDataRow<decimal>("Rebound"));
    }

    private static GridControl DetailGrid()
    {
        // The empty MeasureDetail list gives the view its row type. Callers look up the Pump and
        // PouringSurface columns by name.
        return new GridControl { MainView = new GridView(), DataSource = new List<MeasureDetail>() };
    }

    private static string Text(RepositoryItemLookUpEdit lookup, string key)
    {
        // Single throws unless exactly one item has the key. ItemValueLocalized gives the text in
        // the current language.
        return ((List<LookupTableItem>)lookup.DataSource).Single(i => i.ItemKey == key).ItemValueLocalized;
    }
}
