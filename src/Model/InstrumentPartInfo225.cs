namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// 混凝土回弹仪设备信息表. HT225D. Length = 1359. The layout of InstrumentPartInfo224E, which is
    /// the HT225D record under the HT224E name.
    /// </summary>
    public class InstrumentPartInfo225 : InstrumentPartInfo224E
    {
    }

    /// <summary>
    /// HT225D area: one 64-byte position of sixteen points, as in AreaInfo224.
    /// </summary>
    public class AreaInfo225 : AreaInfo224
    {
    }
}
