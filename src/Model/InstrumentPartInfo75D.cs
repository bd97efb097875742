/*
 * Declares a 4735-wide instrument record. It keeps the same 334-wide header layout as the
 * 1359-wide records, with the same forwarding to inherited backing fields. In place of sixteen
 * 64-wide areas, it has eleven 400-wide AreaInfo75 blocks. The first of these,
 * AvgReboundOfPosition, sits before Area1 and is left out of ToList, so Areas carries only Area1
 * to Area10.
 */
using System.Collections.Generic;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// 混凝土回弹仪设备信息表. V300, V301,V306. Length = 4735
    /// </summary>
    public class InstrumentPartInfo75D : InstrumentPartInfo
    {
        /// <summary>
        /// 4735 = a 334-wide header + 11 × 400 (AvgReboundOfPosition plus Area1 to Area10) + the
        /// 1-wide Terminator.
        /// </summary>
        public InstrumentPartInfo75D()
        {
            this.Length = 4735;
        }
        [MaxLength(5)]
        public string PartName { get { return this.PartNameField; } set { this.PartNameField = value; } }
        /// <summary>
        /// ToList never reads this count, so Areas always gets ten entries whatever value it holds.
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
        [MaxLength(1)]
        public string Unknown2 { get { return this.Unknown2Field; } set { this.Unknown2Field = value; } }
        [MaxLength(4)]
        public int LowerRebound { get { return this.LowerReboundField; } set { this.LowerReboundField = value; } }
        /// <summary>
        /// This block has the same type and the same 400 width as the areas and counts toward
        /// Length, but ToList skips it. It can be reached only through this property.
        /// </summary>
        [MaxLength(400, true)]
        public AreaInfo75 AvgReboundOfPosition { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area1 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area2 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area3 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area4 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area5 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area6 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area7 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area8 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area9 { get; set; }
        [MaxLength(400, true)]
        public AreaInfo75 Area10 { get; set; }
        /// <summary>
        /// The closing 1-wide field; without it the widths sum to 4734.
        /// </summary>
        [MaxLength(1)]
        public string Terminator { get { return this.TerminatorField; } set { this.TerminatorField = value; } }
        /// <summary>
        /// Lists Area1 to Area10 only, with nulls for unset slots, and stores the list in Areas.
        /// Here Areas has 10 entries, against 16 in the 1359-wide records, so code that walks Areas
        /// across record types cannot assume one count.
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
            this.Areas = areas;
            return areas;
        }
    }
}
