/*
 * Lays out the HT20D part record for BaseHelper's parser, which cuts the 1359-character reply into
 * these [MaxLength] properties in declaration order; the base class declares none. Each property
 * reads and writes the matching field of InstrumentPartInfo, so code holding the base type sees
 * the parsed values. Nested records are parsed from their own slices: the sixteen-value arrays,
 * the area averages and the sixteen areas. ToList then gathers the areas into Areas.
 */
using System.Collections.Generic;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// 混凝土回弹仪设备信息表. v20 (HT20D). Length = 1359
    /// </summary>
    public class InstrumentPartInfo20 : InstrumentPartInfo
    {
        public InstrumentPartInfo20()
        {
            // The layout of InstrumentPartInfo224: 334 bytes up to LowerRebound, sixteen 64-byte
            // areas = 1024 and 1 terminator.
            this.Length = 1359;
        }
        /// <summary>
        /// Characters 0 to 4; the header fields run on to LowerRebound, which ends at character
        /// 333.
        /// </summary>
        [MaxLength(5)]
        public string PartName { get { return this.PartNameField; } set { this.PartNameField = value; } }
        /// <summary>
        /// The parser trims int fields and parses them, so " 12" becomes 12, while blanks or other
        /// non-numbers give 0.
        /// </summary>
        [MaxLength(3)]
        public int AreaCount { get { return this.AreaCountField; } set { this.AreaCountField = value; } }
        [MaxLength(3)]
        public int CurrentArea { get { return this.CurrentAreaField; } set { this.CurrentAreaField = value; } }
        [MaxLength(4)]
        public string CurrentPart { get { return this.CurrentPartField; } set { this.CurrentPartField = value; } }
        [MaxLength(3)]
        public string MortarType { get { return this.MortarTypeField; } set { this.MortarTypeField = value; } }
        //48
        [MaxLength(48, true)]
        public ArrayOf3Multiply16 PouringSurface { get { return PouringSurfaceField; } set { PouringSurfaceField = value; } }
        /// <summary>
        /// Like PouringSurface before it, this is parsed as an ArrayOf3Multiply16, whose Text
        /// setter splits the 48 characters into sixteen 3-character values, one per area. For
        /// example, "001002..." gives "001" then "002".
        /// </summary>
        [MaxLength(48, true)]
        public ArrayOf3Multiply16 ImpactAngle { get { return ImpactAngleField; } set { ImpactAngleField = value; } }
        [MaxLength(48, true)]
        public ArrayOf3Multiply16 CarbonationDepth { get { return CarbonationDepthField; } set { CarbonationDepthField = value; } }
        [MaxLength(4)]
        public int CompressiveStrength { get { return this.CompressiveStrengthField; } set { this.CompressiveStrengthField = value; } }
        [MaxLength(4)]
        public int StandardDeviation { get { return this.StandardDeviationField; } set { this.StandardDeviationField = value; } }
        //16*4=64
        [MaxLength(64, true)]
        public AvgReboundOfAreaInfo AvgReboundOfArea { get { return this.AvgReboundOfAreaField; } set { this.AvgReboundOfAreaField = value; } }
        /// <summary>
        /// Sixteen 4-character strength values kept as text; nothing in this class turns them into
        /// numbers.
        /// </summary>
        [MaxLength(64, true)]
        public ArrayOf4Multiply16 AvgStrengthOfArea { get { return this.AvgStrengthOfAreaField; } set { this.AvgStrengthOfAreaField = value; } }
        /// <summary>
        /// The setter also fills MeasureDate, which is null unless the eight characters form a
        /// valid yyyyMMdd date.
        /// </summary>
        [MaxLength(8)]
        public string MeasureDateString { get { return this.MeasureDateStringField; } set { this.MeasureDateStringField = value; MeasureDate = ToDateTime(value); } }
        [MaxLength(4)]
        public int PresumeRebound { get { return this.PresumeReboundField; } set { this.PresumeReboundField = value; } }
        /// <summary>
        /// Sixteen one-character values, one per area.
        /// </summary>
        [MaxLength(16, true)]
        public ArrayOf1Multiply16 Pump { get { return PumpField; } set { PumpField = value; } }
        [MaxLength(2)]
        public int MeasureTimes { get { return this.MeasureTimesField; } set { this.MeasureTimesField = value; } }
        /// <summary>
        /// One digit; 0 and 1 are the values of the MeasureModel enum's Normal and Sample.
        /// </summary>
        [MaxLength(1)]
        public int MeasureModel { get { return this.MeasureModelField; } set { this.MeasureModelField = value; } }
        [MaxLength(1)]
        public string Unknown2 { get { return this.Unknown2Field; } set { this.Unknown2Field = value; } }
        /// <summary>
        /// Last header field, characters 330 to 333; Area1 starts at 334.
        /// </summary>
        [MaxLength(4)]
        public int LowerRebound { get { return this.LowerReboundField; } set { this.LowerReboundField = value; } }
        //16*64=1024
        [MaxLength(64, true)]
        public AreaInfo20 Area1 { get; set; }
        /// <summary>
        /// Each area takes the next 64 characters, so Area16 ends at 1357 and the terminator sits
        /// at 1358. Changing any width above moves all of them and must be matched in Length.
        /// </summary>
        [MaxLength(64, true)]
        public AreaInfo20 Area2 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area3 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area4 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area5 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area6 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area7 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area8 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area9 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area10 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area11 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area12 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area13 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area14 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area15 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo20 Area16 { get; set; }
        [MaxLength(1)]
        public string Terminator { get { return this.TerminatorField; } set { this.TerminatorField = value; } }
        /// <summary>
        /// Invoked by the parser after every property is set; Areas holds all sixteen areas in
        /// order, whatever AreaCount says.
        /// </summary>
        public override List<AreaInfo> ToList()
        {
            List<AreaInfo> areas = new List<AreaInfo>();
            areas.Add(this.Area1);
            areas.Add(this.Area2);
            areas.Add(this.Area3);
            areas.Add(this.Area4);
            areas.Add(this.Area5);
            areas.Add(this.Area6);
            areas.Add(this.Area7);
            areas.Add(this.Area8);
            areas.Add(this.Area9);
            areas.Add(this.Area10);
            areas.Add(this.Area11);
            areas.Add(this.Area12);
            areas.Add(this.Area13);
            areas.Add(this.Area14);
            areas.Add(this.Area15);
            areas.Add(this.Area16);
            this.Areas = areas;
            return areas;
        }
    }
    /// <summary>v20</summary>
    public class AreaInfo20 : AreaInfo
    {
        /// <summary>
        /// The area's whole 64-character slice goes to its single position, so ToList returns a
        /// list of one.
        /// </summary>
        [MaxLength(64, true)]
        public PositionInfo20 Position1 { get; set; }
        public override List<PositionInfo> ToList()
        {
            List<PositionInfo> positions = new List<PositionInfo>();
            positions.Add(this.Position1);
            this.Positions = positions;
            return positions;
        }
    }
}
