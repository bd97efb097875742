namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// The instrument's reply to "R\n": model and serial number padded to 8, the part count as 3
    /// digits, and the "\n" terminator, e.g. "HT225D  SN000013005\n".
    /// </summary>
    public class InstrumentInfo
    {
        public InstrumentInfo()
        {
            // 8 + 8 + 3 + 1
            this.Length = 20;
        }

        [MaxLength(8)]
        public string InstrumentModel { get; set; }
        [MaxLength(8)]
        public string SerialNumber { get; set; }
        [MaxLength(3)]
        public int PartCount { get; set; }
        [MaxLength(1)]
        public string Terminator { get; set; }

        public int Length { get; private set; }
    }
}
