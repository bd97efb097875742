/*
 * Holds one measured position of an area as flat values: nullable readings for up to sixteen
 * points, plus the area's settings, with the area and position identified by byte ids.
 */
namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// One measured position of an area: its points and the area's values.
    /// </summary>
    public class MeasureDetailInfo
    {
        public long Id { get; set; }
        public long MeasureId { get; set; }
        public string MeasureModel { get; set; }
        public byte AreaId { get; set; }
        public byte PositionId { get; set; }
        /// <summary>
        /// Nullable, so a point without a reading stays empty rather than 0.
        /// </summary>
        public decimal? Point1 { get; set; }
        public decimal? Point2 { get; set; }
        public decimal? Point3 { get; set; }
        public decimal? Point4 { get; set; }
        public decimal? Point5 { get; set; }
        public decimal? Point6 { get; set; }
        public decimal? Point7 { get; set; }
        public decimal? Point8 { get; set; }
        public decimal? Point9 { get; set; }
        public decimal? Point10 { get; set; }
        public decimal? Point11 { get; set; }
        public decimal? Point12 { get; set; }
        public decimal? Point13 { get; set; }
        public decimal? Point14 { get; set; }
        public decimal? Point15 { get; set; }
        public decimal? Point16 { get; set; }
        public decimal? AvgRebound { get; set; }
        public decimal? CompressiveStrength { get; set; }
        /// <summary>
        /// Kept as text, like the per-area values of ArrayOf3Multiply16 and ArrayOf1Multiply16.
        /// </summary>
        public string PouringSurface { get; set; }
        public string ImpactAngle { get; set; }
        public string CarbonationDepth { get; set; }
        public string Pump { get; set; }
    }
}
