namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// One entry of a lookup table: the stored key and its English and localized texts.
    /// </summary>
    public class LookupTableItem
    {
        public string ItemKey { get; set; }
        public string ItemValue { get; set; }
        public string ItemValueLocalized { get; set; }
    }
}
