/*
 * Declares PartInfo, a model class that has no members.
 */
namespace Gartatia.Rebounder.Model
{
    public class PartInfo
    {
    }
}
