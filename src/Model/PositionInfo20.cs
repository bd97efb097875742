/*
 * Declares a position block of sixteen 4-wide PointInfo values, 64 wide in all. Its ToList
 * override exposes those values in order through the inherited Points list.
 */
using System.Collections.Generic;
using Gartatia.Util.Helper;

namespace Gartatia.Rebounder.Model
{
    /// <summary> 回弹仪零件信息 v20 </summary>
    public class PositionInfo20 : PositionInfo
    {
        /// <summary>
        /// The order in which ToList adds Point1 to Point16 sets each point's index in Points, so
        /// index 0 is Point1 and index 15 is Point16.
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
        /// Builds a new 16-item list on each call, keeping nulls for unset points. It then replaces
        /// Points with that list, so earlier references to Points no longer follow later changes.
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
