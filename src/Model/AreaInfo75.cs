/*
 * Gives the HT75D area its fixed-length layout for BaseHelper.ParseFixedLengthStringRecursion,
 * which hands each [MaxLength] property its slice in declaration order. The area's 400 characters
 * go 40 to each position, and each position's 40 go 4 to each PointInfo. The parser finishes a
 * nested record, including its ToList, before setting it, so each position's Points is already
 * filled when the area's ToList collects the positions.
 */
using System.Collections.Generic;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// HT75D area: ten 40-byte positions, 10 * 40 = 400 bytes.
    /// </summary>
    public class AreaInfo75 : AreaInfo
    {
        /// <summary>
        /// Characters 0 to 39, and Position10 takes 360 to 399. The 40 must stay equal to the
        /// widths inside PositionInfo75, because the parser slices by this number and not by the
        /// nested type.
        /// </summary>
        [MaxLength(40, true)]
        public PositionInfo75 Position1 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position2 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position3 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position4 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position5 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position6 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position7 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position8 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position9 { get; set; }
        [MaxLength(40, true)]
        public PositionInfo75 Position10 { get; set; }
        /// <summary>
        /// Invoked through reflection once all ten positions are set; the list keeps declaration
        /// order, so index 0 is Position1.
        /// </summary>
        public override List<PositionInfo> ToList()
        {
            List<PositionInfo> positions = new List<PositionInfo>();
            positions.Add(this.Position1);
            positions.Add(this.Position2);
            positions.Add(this.Position3);
            positions.Add(this.Position4);
            positions.Add(this.Position5);
            positions.Add(this.Position6);
            positions.Add(this.Position7);
            positions.Add(this.Position8);
            positions.Add(this.Position9);
            positions.Add(this.Position10);
            this.Positions = positions;
            return positions;
        }
    }
    /// <summary>
    /// Ten 4-byte points, 10 * 4 = 40 bytes.
    /// </summary>
    public class PositionInfo75 : PositionInfo
    {
        /// <summary>
        /// Characters 0 to 3 of the position. The PointInfo takes the whole slice as its Value, so
        /// "0255" reads as a rebound of 25.5.
        /// </summary>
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
            this.Points = points;
            return points;
        }
    }
}
