using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// One measured part as the instrument sends it. Each model's subclass declares the record
    /// layout with [MaxLength] properties that read and write these fields.
    /// </summary>
    public abstract class InstrumentPartInfo
    {
        /// <summary>
        /// The record's length including its "\n" terminator.
        /// </summary>
        public int Length { get; protected set; }

        public string PartNameField;
        public int AreaCountField;
        public int CurrentAreaField;
        public string CurrentPartField;
        public string MortarTypeField;
        public ArrayOf3Multiply16 PouringSurfaceField;
        public ArrayOf3Multiply16 ImpactAngleField;
        public ArrayOf3Multiply16 CarbonationDepthField;
        public int CompressiveStrengthField;
        public int StandardDeviationField;
        public AvgReboundOfAreaInfo AvgReboundOfAreaField;
        public ArrayOf4Multiply16 AvgStrengthOfAreaField;
        public string MeasureDateStringField;
        public int PresumeReboundField;
        public ArrayOf1Multiply16 PumpField;
        public int MeasureTimesField;
        public int MeasureModelField;
        public string Unknown2Field;
        public int LowerReboundField;
        public string TerminatorField;

        public DateTime? MeasureDate { get; set; }

        public List<AreaInfo> Areas { get; set; }

        public abstract List<AreaInfo> ToList();

        /// <summary>
        /// Reads an 8-character yyyyMMdd date; null when it is not one.
        /// </summary>
        protected static DateTime? ToDateTime(string input)
        {
            DateTime date;
            return DateTime.TryParseExact(input, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }
    }

    public abstract class AreaInfo
    {
        public List<PositionInfo> Positions { get; set; }

        public abstract List<PositionInfo> ToList();
    }

    public abstract class PositionInfo
    {
        public List<PointInfo> Points { get; set; }

        public abstract List<PointInfo> ToList();
    }

    /// <summary>
    /// One rebound reading: four digits in tenths, "0255" is 25.5. Text that is not a number, such
    /// as the blanks of a point not measured, gives null.
    /// </summary>
    public class PointInfo
    {
        [MaxLength(4)]
        public string Value { get; set; }

        public decimal? Rebound
        {
            get
            {
                decimal tenths;
                return decimal.TryParse(this.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out tenths) ? tenths / 10 : (decimal?)null;
            }
        }
    }

    /// <summary>
    /// The sixteen area averages, laid out as a sixteen-point position.
    /// </summary>
    public class AvgReboundOfAreaInfo : PositionInfo224
    {
    }

    /// <summary>
    /// Sixteen values of one width, one per area, kept as their text.
    /// </summary>
    public abstract class ArrayOfMultiply16
    {
        public List<string> Values { get; set; }

        protected void Split(string text, int width)
        {
            this.Values = Enumerable.Range(0, 16).Select(i => text.Substring(i * width, width)).ToList();
        }
    }

    public class ArrayOf1Multiply16 : ArrayOfMultiply16
    {
        [MaxLength(16)]
        public string Text { get { return string.Concat(this.Values); } set { this.Split(value, 1); } }
    }

    public class ArrayOf3Multiply16 : ArrayOfMultiply16
    {
        [MaxLength(48)]
        public string Text { get { return string.Concat(this.Values); } set { this.Split(value, 3); } }
    }

    public class ArrayOf4Multiply16 : ArrayOfMultiply16
    {
        [MaxLength(64)]
        public string Text { get { return string.Concat(this.Values); } set { this.Split(value, 4); } }
    }
}
