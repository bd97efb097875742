/*
 * Declares a third 1359-wide instrument record along with its own area and position types,
 * AreaInfo75W and PositionInfo75W. Their layout matches the AreaInfo224 and PositionInfo224 pair:
 * one 64-wide position per area, and sixteen 4-wide points per position. Header properties read
 * and write backing fields inherited from InstrumentPartInfo. Each level's ToList fills the
 * matching inherited list (Areas, Positions or Points). The record's ToList does not call down
 * into the areas, so Positions and Points change only when ToList is called on each area and each
 * position.
 */
using System.Collections.Generic;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// 混凝土回弹仪设备信息表. v22, v24, Length = 1359
    /// </summary>
    public class InstrumentPartInfo75W : InstrumentPartInfo
    {
        /// <summary>
        /// The widths run as follows: 5+3+3+4+3 = 18; 18 + 3×48 = 162; + 4+4 = 170; + 64+64 = 298;
        /// + 8+4+16 = 326; + 2+1+1+4 = 334. The sixteen areas add 16×64 = 1024, and Terminator adds
        /// 1, giving 1359.
        /// </summary>
        public InstrumentPartInfo75W()
        {
            this.Length = 1359;
        }
        [MaxLength(5)]
        public string PartName { get { return this.PartNameField; } set { this.PartNameField = value; } }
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
        [MaxLength(64, true)]
        public ArrayOf4Multiply16 AvgStrengthOfArea { get { return this.AvgStrengthOfAreaField; } set { this.AvgStrengthOfAreaField = value; } }
        /// <summary>
        /// Setting this string also sets MeasureDate from ToDateTime(value), so MeasureDate follows
        /// the last string written here. A direct write to MeasureDateStringField leaves
        /// MeasureDate unchanged.
        /// </summary>
        [MaxLength(8)]
        public string MeasureDateString { get { return this.MeasureDateStringField; } set { this.MeasureDateStringField = value; MeasureDate = ToDateTime(value); } }
        [MaxLength(4)]
        public int PresumeRebound { get { return this.PresumeReboundField; } set { this.PresumeReboundField = value; } }
        [MaxLength(16, true)]
        public ArrayOf1Multiply16 Pump { get { return PumpField; } set { PumpField = value; } }
        [MaxLength(2)]
        public int MeasureTimes { get { return this.MeasureTimesField; } set { this.MeasureTimesField = value; } }
        [MaxLength(1)]
        public int MeasureModel { get { return this.MeasureModelField; } set { this.MeasureModelField = value; } }
        /// <summary>
        /// This 1-wide slot is part of the 334-wide header; dropping it would put the total one
        /// short of Length.
        /// </summary>
        [MaxLength(1)]
        public string Unknown2 { get { return this.Unknown2Field; } set { this.Unknown2Field = value; } }
        [MaxLength(4)]
        public int LowerRebound { get { return this.LowerReboundField; } set { this.LowerReboundField = value; } }
        //16*64=1024
        [MaxLength(64, true)]
        public AreaInfo75W Area1 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area2 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area3 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area4 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area5 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area6 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area7 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area8 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area9 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area10 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area11 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area12 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area13 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area14 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area15 { get; set; }
        [MaxLength(64, true)]
        public AreaInfo75W Area16 { get; set; }
        /// <summary>
        /// The closing 1-wide field; it brings the total from 1358 to 1359.
        /// </summary>
        [MaxLength(1)]
        public string Terminator { get { return this.TerminatorField; } set { this.TerminatorField = value; } }
        /// <summary>
        /// Returns a new list of Area1 to Area16 in order, with nulls for unset areas, after
        /// assigning it to Areas. Its count is always 16, independent of AreaCount.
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
    /// <summary>v22</summary>
    public class AreaInfo75W : AreaInfo
    {
        /// <summary>
        /// The width of 64 equals PositionInfo75W's sixteen 4-wide points, so each area holds
        /// exactly one position.
        /// </summary>
        [MaxLength(64, true)]
        public PositionInfo75W Position1 { get; set; }
        /// <summary>
        /// Returns a fresh one-item list holding Position1, which is null if unset, and stores the
        /// same list in Positions.
        /// </summary>
        public override List<PositionInfo> ToList()
        {
            List<PositionInfo> positions = new List<PositionInfo>();
            positions.Add(this.Position1 );
            this.Positions = positions;
            return positions;
        }

    }
    /// <summary>
    /// Sixteen 4-wide PointInfo slots, 64 in all, which is the width each area gives its single
    /// position.
    /// </summary>
    public class PositionInfo75W : PositionInfo
    {
        [MaxLength(4, true)]
        public PointInfo Point1 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point2 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point3 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point4 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point5 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point6 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point7 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point8 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point9 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point10 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point11 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point12 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point13 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point14 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point15 { get; set; }
        [MaxLength(4, true)]
        public PointInfo Point16 { get; set; }
        /// <summary>
        /// Collects Point1 to Point16 in order into a new list, assigns it to Points and returns
        /// it. Unset points stay as nulls, so the count is always 16.
        /// </summary>
        public override List<PointInfo> ToList()
        {
            List<PointInfo> points = new List<PointInfo>();
            points.Add(Point1);
            points.Add(Point2);
            points.Add(Point3);
            points.Add(Point4);
            points.Add(Point5);
            points.Add(Point6);
            points.Add(Point7);
            points.Add(Point8);
            points.Add(Point9);
            points.Add(Point10);
            points.Add(Point11);
            points.Add(Point12);
            points.Add(Point13);
            points.Add(Point14);
            points.Add(Point15);
            points.Add(Point16);
            this.Points = points;
            return points;
        }
    }
}
