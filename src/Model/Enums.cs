namespace Gartatia.Rebounder.Model
{
    public enum InstrumentModel
    {
        HT75D,
        HT75W,
        HT225D,
        HT20D,
        HT224D,
        HT224E
    }

    /// <summary>
    /// The strength unit of a measure.
    /// </summary>
    public enum MeasureUnit
    {
        Mpa,
        Psi
    }

    /// <summary>
    /// The one-digit measure model of a part record.
    /// </summary>
    public enum MeasureModel
    {
        Normal,
        Sample
    }

    /// <summary>
    /// HT225D curve types, in the instrument's order; types from Regional on are the writable ones.
    /// </summary>
    public enum CurveType
    {
        Unified,
        Pumped,
        Regional,
        Special
    }

    /// <summary>
    /// In the order of the language menu's items.
    /// </summary>
    public enum Languages
    {
        English,
        Chinese,
        German
    }

    public enum BrickType
    {
        M1 = 1
    }
}
