/*
 * Builds part records in the hammer's fixed-width text format and serves them through the Hammer
 * simulator. The parts are imported with RebounderBLL.ImportParts under part 3 of project 7, then
 * the resulting PartTree, Measure and MeasureDetail values are checked. The HT225D and HT75W cases
 * cover scaling, the presumed strength and rejection of a record of the wrong length. HT75D covers
 * positions and the smallest-strength rule; HT20D covers the "<10" mark and its ×100 fields. The
 * last test saves a project to a temporary file and loads it back.
 */
using System;
using System.IO;
using System.Linq;
using Gartatia.Rebounder.BLL;
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;
using Xunit;

public class ModelTests
{
    private static string Repeat(string text, int count)
    {
        return string.Concat(Enumerable.Repeat(text, count));
    }

    /// <summary>
    /// A part record without its "\n": the 334-character v22/v24 header of part "Beam1" measured on
    /// 2024-03-15 (surfaces, angle 090, carbonation 005, area averages 30.0, every area's strength
    /// the part's, pump 1), then the blocks.
    /// </summary>
    private static string Record(int areaCount, int strength, int deviation, string surface, string blocks)
    {
        // Lengths add up to 334: 5 + 3 + 10, three runs of 16 three-character fields (144), 4 + 4,
        // two runs of 16 four-character fields (128), 8 + 4 + 16 + 2 + 1 + 1 + 4.
        return "Beam1" + areaCount.ToString("000") + "001P001000"
            + Repeat(surface, 16) + Repeat("090", 16) + Repeat("005", 16)
            + strength.ToString("0000") + deviation.ToString("0000")
            + Repeat("0300", 16) + Repeat(strength.ToString("0000"), 16)
            + "20240315" + "0000" + Repeat("1", 16) + "01" + "0" + "0" + "0000"
            + blocks;
    }

    /// <summary>
    /// Areas whose points read 20 + area number (in tenths, "0210" is 21.0); areas past filled are blank.
    /// </summary>
    private static string Areas(int total, int filled, int positions, int points)
    {
        // Each area takes positions × points fields of four characters. Areas(16, 10, 1, 16) is 16
        // × 16 × 4 = 1024 characters, with area 3 reading "0230" (23.0) and areas 11 to 16 blank.
        return string.Concat(Enumerable.Range(1, total).Select(a => Repeat(a <= filled ? ((20 + a) * 10).ToString("0000") : "    ", positions * points)));
    }

    /// <summary>
    /// Imports parts P001, P002... from a hammer holding these records, under part 3 of project 7.
    /// </summary>
    private static Project Import(string model, params string[] parts)
    {
        Project project = new Project { Id = 7 };
        GlobalVariables.CurrentProject = project;
        // Info record such as "HT225D  SN000013002": the model padded to 8 characters, then the
        // part count in three digits.
        using (Hammer.Start(model, model.PadRight(8) + "SN000013" + parts.Length.ToString("000"), parts))
        {
            Assert.True(RebounderBLL.Connect());
            // Names Part001, Part002... pick the records; 3 is the parent part.
            RebounderBLL.ImportParts(project, Enumerable.Range(1, parts.Length).Select(i => "Part" + i.ToString("000")).ToList(), 3);
        }
        return project;
    }

    /// <summary>
    /// HT225D (strength in tenths) and HT75W (hundredths): ten areas, so the presumed strength is
    /// strength - 1.645 deviations; a reply of the wrong length adds no part.
    /// </summary>
    [Theory]
    [InlineData("HT225D", 10)]
    [InlineData("HT75W", 100)]
    public void ImportedPartOf16AreasBecomesAMeasure(string model, int scale)
    {
        // The second record, "short", has the wrong length, which is why one part remains.
        Project project = Import(model, Record(10, 30 * scale, 2 * scale, "001", Areas(16, 10, 1, 16)), "short");

        PartTree tree = Assert.Single(project.PartTrees);
        Assert.Equal("Beam1", tree.Name);
        // ID 1, parent 3, project 7, and the measure linked to part 1.
        Assert.Equal(new long?[] { 1, 3, 7, 1 }, new[] { tree.ID, tree.ParentID, tree.ProjectId, tree.Measure.PartTreeID });
        Measure measure = tree.Measure;
        Assert.Equal(model, measure.InstrumentModel);
        Assert.Equal(new DateTime(2024, 3, 15), measure.MeasureDate);
        // Presumed 30 - 1.645 × 2 = 26.71, so 26.7. Areas 1 to 10 read 21 to 30, giving min 21,
        // max 30 and average 25.5. HT75W's 3000 hundredths is the same 30.
        Assert.Equal(new decimal?[] { 30, 2, 26.7m, 21, 30, 25.5m }, new[] { measure.CompressiveStrength, measure.StandardDeviation, measure.PresumeRebound, measure.MinRebound, measure.MaxRebound, measure.AvgRebound });

        Assert.Equal(16, measure.MeasureDetails.Count);
        MeasureDetail first = measure.MeasureDetails[0], tenth = measure.MeasureDetails[9], blank = measure.MeasureDetails[10];
        // The first area averages 30 from the header's "0300" fields, not 21 from its points, and
        // its strength is the header's 30.
        Assert.Equal(new decimal?[] { 21, 21, 30, 30, 30, null }, new[] { first.Point1, first.Point16, first.AvgRebound, first.CompressiveStrength, tenth.Point16, blank.Point1 });
        // Leading zeros are dropped ("090" becomes "90"), and a blank area has no pump.
        Assert.Equal(new[] { "1", "90", "5", "1", null }, new[] { first.PouringSurface, first.ImpactAngle, first.CarbonationDepth, first.Pump, blank.Pump });
        // Blank areas are kept, numbered in order.
        Assert.Equal(11, blank.AreaId);
    }

    /// <summary>
    /// HT75D: ten areas of ten positions of ten points, strength taken as is; under ten areas the
    /// presumed value is the smallest area strength.
    /// </summary>
    [Fact]
    public void ImportedHT75DPartBecomesAMeasure()
    {
        // Three filled areas out of ten, after 400 blank characters. Strength 25 and deviation 1
        // have no scale.
        Measure measure = Import("HT75D", Record(3, 25, 1, "001", Repeat(" ", 400) + Areas(10, 3, 10, 10))).PartTrees.Single().Measure;

        // Presumed 25 is the smallest area strength, all 25 here. Areas 1 to 3 read 21 to 23,
        // giving min 21, max 23 and average 22.
        Assert.Equal(new decimal?[] { 25, 1, 25, 21, 23, 22 }, new[] { measure.CompressiveStrength, measure.StandardDeviation, measure.PresumeRebound, measure.MinRebound, measure.MaxRebound, measure.AvgRebound });
        Assert.Equal(100, measure.MeasureDetails.Count);
        // Index 99 is area 10 position 10; index 29 is area 3's tenth position, as areas 1 to 3
        // fill indexes 0 to 29.
        MeasureDetail last = measure.MeasureDetails[99], area3 = measure.MeasureDetails[29];
        Assert.Equal(new[] { 10, 10, 3 }, new int[] { last.AreaId, last.PositionId, area3.AreaId });
        // Point11 is null as positions hold ten points; area 10 is blank.
        Assert.Equal(new decimal?[] { 23, null, null, 25 }, new[] { area3.Point10, area3.Point11, last.Point1, measure.MeasureDetails[2].CompressiveStrength });
    }

    /// <summary>
    /// HT20D sends surface and angle times 100; one point under 10 marks the part "&lt;10" (-10).
    /// </summary>
    [Fact]
    public void ImportedHT20DPartWithAPointUnder10IsMarked()
    {
        // "0085" replaces only the first point: Substring(4) drops its four characters, so that
        // point reads 8.5.
        Measure measure = Import("HT20D", Record(10, 300, 20, "250", "0085" + Areas(16, 10, 1, 16).Substring(4))).PartTrees.Single().Measure;

        // Strength 300 in tenths is 30; the point at 8.5 sets min 8.5 and the -10 mark.
        Assert.Equal(new decimal?[] { -10, 8.5m, 30, 30 }, new[] { measure.PresumeRebound, measure.MinRebound, measure.CompressiveStrength, measure.MeasureDetails[0].CompressiveStrength });
        // "250" gives 2.5 and "090" gives 0.9; expected through ToString, so the decimal separator
        // follows the current culture.
        Assert.Equal(new[] { 2.5m.ToString(), 0.9m.ToString() }, new[] { measure.MeasureDetails[0].PouringSurface, measure.MeasureDetails[0].ImpactAngle });
    }

    [Fact]
    public void ProjectSavesAndLoadsBackWhole()
    {
        GlobalVariables.Load();
        string file = Path.GetTempFileName();
        try
        {
            Project project = new Project { Id = 2, Name = "Bridge", EntrustingUnit = "City" };
            PartTree root = new PartTree { ID = 1, ParentID = 0, ProjectId = 2, Name = "Bridge" };
            PartTree part = new PartTree { ID = 2, ParentID = 1, ProjectId = 2, Name = "Pier" };
            part.Measure.InstrumentModel = "HT225D";
            part.Measure.MeasureDate = new DateTime(2024, 3, 15);
            // -10 is the "<10" mark seen in the HT20D import.
            part.Measure.PresumeRebound = -10;
            part.Measure.MeasureUnit = "Psi";
            part.Measure.MeasureDetails.Add(new MeasureDetail { AreaId = 1, Point1 = 25.5m, Pump = "1" });
            part.Measure.MeasureDetails.Add(new MeasureDetail { AreaId = 2, Point16 = 31 });
            project.PartTrees.AddRange(new[] { root, part });
            project.Save(file);

            Project loaded = Project.Load(file);
            Assert.Equal(new object[] { 2L, "Bridge", "City" }, new object[] { loaded.Id, loaded.Name, loaded.EntrustingUnit });
            // Flattened (ID, ParentID) pairs: root (1, 0), then part (2, 1).
            Assert.Equal(new long?[] { 1, 0, 2, 1 }, loaded.PartTrees.SelectMany(t => new[] { t.ID, t.ParentID }));
            Measure measure = loaded.PartTrees[1].Measure;
            Assert.Equal(new object[] { "Pier", "HT225D", new DateTime(2024, 3, 15), -10m, "Psi" }, new object[] { loaded.PartTrees[1].Name, measure.InstrumentModel, measure.MeasureDate, measure.PresumeRebound, measure.MeasureUnit });
            // Points never set come back null, not 0.
            Assert.Equal(new decimal?[] { 25.5m, null, null, 31 }, measure.MeasureDetails.SelectMany(d => new[] { d.Point1, d.Point16 }));
            // AreaId is compared as a boxed byte, so it must load back as byte.
            Assert.Equal(new object[] { (byte)2, "1" }, new object[] { measure.MeasureDetails[1].AreaId, measure.MeasureDetails[0].Pump });
        }
        finally
        {
            // Deleted in finally even when an assertion fails.
            File.Delete(file);
        }
    }
}
