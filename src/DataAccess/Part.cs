/*
 * Concrete part type that adds nothing to PartInfo.
 */
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;

namespace Gartatia.Rebounder.DataAccess
{
    public class Part : PartInfo
    {
    }
}
