/*
 * Connects to a simulated instrument started by Hammer, checks the identity that Connect stores in
 * GlobalVariables, and reads and writes strength curves through RebounderBLL. Each model case
 * fixes the first curve column and the scale that divides the raw cell values.
 */
using System.ComponentModel;
using Gartatia.Rebounder.BLL;
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;
using Xunit;

public class SerialTests
{
    /// <summary>
    /// The stand-in's curve table starts with 100 * column + row + 1 in every cell; HT225D curve
    /// type 2 starts at column 26, the others at column 1.
    /// </summary>
    [Theory]
    [InlineData("HT225D", 2, 26, 10)]
    [InlineData("HT75D", null, 1, 100)]
    [InlineData("HT75W", null, 1, 100)]
    [InlineData("HT20D", null, 1, 10)]
    public void ConnectReadsTheInstrumentAndMovesItsCurves(string model, int? curveType, int firstColumn, int scale)
    {
        // The reply holds an 8-character model field, the serial SN000042 and a three-digit part
        // count, so "002" becomes PartCount 2. The simulation ends with the using block.
        using (Hammer.Start(model, model.PadRight(8) + "SN000042" + "002"))
        {
            Assert.True(RebounderBLL.Connect());
            Assert.Equal(model, GlobalVariables.CurrentInstrumentInfo.InstrumentModel);
            Assert.Equal("SN000042", GlobalVariables.CurrentInstrumentInfo.SerialNumber);
            Assert.Equal(2, GlobalVariables.CurrentInstrumentInfo.PartCount);

            BindingList<StrengthCurve> curves = RebounderBLL.ReadCurve(new BindingList<StrengthCurve>(), curveType);
            // For HT225D, row 1 of column 26 holds 2602, so Curve1 is 2602 / 10 = 260.2. For HT75D
            // it is 102 / 100 = 1.02.
            Assert.Equal<decimal?>((100m * firstColumn + 2) / scale, curves[1].Curve1);
            // Curve6 is five columns past the first. For HT225D that is column 31, row 0: 3101 /
            // 10 = 310.1.
            Assert.Equal<decimal?>((100m * (firstColumn + 5) + 1) / scale, curves[0].Curve6);

            // Every read and write on one connection starts again at the first column.
            foreach (decimal value in new[] { 7m, 8m })
            {
                curves[1].Curve1 = value;
                curves[0].Curve6 = value;
                Assert.True(RebounderBLL.WriteCurve(curves, curveType));
            }
            // Reading 8 after two writes shows that the second write went to the same cells as the
            // first.
            curves = RebounderBLL.ReadCurve(new BindingList<StrengthCurve>(), curveType);
            Assert.Equal<decimal?>(8, curves[1].Curve1);
            Assert.Equal<decimal?>(8, curves[0].Curve6);
        }
    }

    [Fact]
    public void ConnectFailsWithoutTheHammer()
    {
        // Runs outside any Hammer block, so Connect has nothing to answer and must return false.
        Assert.False(RebounderBLL.Connect());
    }
}
