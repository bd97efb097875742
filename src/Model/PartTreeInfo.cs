namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// A node of a project's part tree; ParentID 0 marks the root.
    /// </summary>
    public class PartTreeInfo
    {
        public long? ID { get; set; }
        public long? ParentID { get; set; }
        public long? ProjectId { get; set; }
        public string Name { get; set; }
    }
}
