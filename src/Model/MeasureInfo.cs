/*
 * Holds one part's measurement as flat values: the header fields as the instrument reported them,
 * nullable statistics, notes and a linked flag.
 */
using System;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// One part's measurement: what the instrument reported and the statistics derived from it.
    /// </summary>
    public class MeasureInfo
    {
        public long Id { get; set; }
        public long? PartTreeID { get; set; }
        public string PartName { get; set; }
        public string InstrumentModel { get; set; }
        public DateTime? MeasureDate { get; set; }
        /// <summary>
        /// The strength unit, a MeasureUnit name.
        /// </summary>
        public string MeasureUnit { get; set; }
        public int AreaCount { get; set; }
        public int CurrentArea { get; set; }
        public string CurrentPart { get; set; }
        public string MortarType { get; set; }
        /// <summary>
        /// An int here, while MeasureDetailInfo.MeasureModel is a string; 0 and 1 match the
        /// MeasureModel enum's Normal and Sample.
        /// </summary>
        public int MeasureModel { get; set; }
        public int MeasureTimes { get; set; }
        public decimal? MinRebound { get; set; }
        public decimal? MaxRebound { get; set; }
        public decimal? AvgRebound { get; set; }
        public decimal? CompressiveStrength { get; set; }
        public decimal? StandardDeviation { get; set; }
        public decimal? PresumeRebound { get; set; }
        public int LowerRebound { get; set; }
        public string Unknown2 { get; set; }
        public string Notes { get; set; }
        public bool Linked { get; set; }

        /// <summary>
        /// Only sets Linked, and nothing here clears it, so a measure once linked stays so unless
        /// Linked is set directly.
        /// </summary>
        public void Link()
        {
            this.Linked = true;
        }
    }
}
