using System;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// Marks a member of a fixed-length record with its width in characters. IsRecord says that the
    /// member is itself a record, parsed from its slice by BaseHelper.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MaxLengthAttribute : Attribute
    {
        public MaxLengthAttribute(int length, bool isRecord = false)
        {
            this.Length = length;
            this.IsRecord = isRecord;
        }

        public int Length { get; private set; }

        public bool IsRecord { get; private set; }
    }
}
