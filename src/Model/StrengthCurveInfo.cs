/*
 * Holds one row of a conversion table keyed by rebound value, with nineteen nullable curve columns
 * plus the instrument model and curve type the row belongs to.
 */
namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// One row of a strength-conversion table: the strength each curve gives for a rebound value.
    /// </summary>
    public class StrengthCurveInfo
    {
        public int Id { get; set; }
        public decimal? Rebound { get; set; }
        /// <summary>
        /// Nullable, so a curve without a value for this rebound can stay empty.
        /// </summary>
        public decimal? Curve1 { get; set; }
        public decimal? Curve2 { get; set; }
        public decimal? Curve3 { get; set; }
        public decimal? Curve4 { get; set; }
        public decimal? Curve5 { get; set; }
        public decimal? Curve6 { get; set; }
        public decimal? Curve7 { get; set; }
        public decimal? Curve8 { get; set; }
        public decimal? Curve9 { get; set; }
        public decimal? Curve10 { get; set; }
        public decimal? Curve11 { get; set; }
        public decimal? Curve12 { get; set; }
        public decimal? Curve13 { get; set; }
        public decimal? Curve14 { get; set; }
        public decimal? Curve15 { get; set; }
        public decimal? Curve16 { get; set; }
        public decimal? Curve17 { get; set; }
        public decimal? Curve18 { get; set; }
        public decimal? Curve19 { get; set; }
        public string InstrumentModel { get; set; }
        /// <summary>
        /// A nullable int, while the CurveType enum numbers Unified, Pumped, Regional and Special
        /// from 0.
        /// </summary>
        public int? CurveType { get; set; }
    }
}
