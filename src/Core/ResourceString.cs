namespace Gartatia.Rebounder.Core
{
    /// <summary>
    /// Anchor type of the localized strings (ResourceString.resx and its satellites), read by
    /// UIHelper's ResourceManager.
    /// </summary>
    public class ResourceString
    {
    }
}
