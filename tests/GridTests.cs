/*
 * Adds colour rules to a grid over an empty MeasureDetail list and checks the view's format
 * conditions in order. A second ChangeColor on AreaId is dropped while the first, red, rule stays.
 * A rule on Point1 and a back colour rule on AreaId are both still added.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.UI;
using Xunit;

public class GridTests
{
    [Fact]
    public void ChangeColorKeepsTheFirstRulePerColumnWhileBackColorsAddUp()
    {
        GridView view = new GridView();
        // Binding the data source creates the columns from MeasureDetail's properties. The control
        // itself is not kept.
        new GridControl { MainView = view, DataSource = new List<MeasureDetail>() };
        UIHelper.ChangeColor(view, view.Columns["AreaId"], 1, Color.Red);
        UIHelper.ChangeColor(view, view.Columns["AreaId"], 2, Color.Blue);
        UIHelper.ChangeColor(view, view.Columns["Point1"], 30m, Color.Blue);
        UIHelper.ChangeBackgroudColor(view, view.Columns["AreaId"], 2, Color.Yellow);

        Assert.Equal(new[] { "colAreaId", "colPoint1", "colAreaId" }, view.FormatConditions.Select(c => c.ColumnName));
        Assert.Equal(Color.Red, view.FormatConditions[0].Appearance.ForeColor);
    }
}
