/*
 * Concrete measure-detail type that adds nothing to MeasureDetailInfo.
 */
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;

namespace Gartatia.Rebounder.DataAccess
{
    public class MeasureDetail : MeasureDetailInfo
    {
    }
}
