namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// A project and the organisations named on its report; MeasureUnit is the testing organisation.
    /// </summary>
    public class ProjectInfo
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string MeasureUnit { get; set; }
        public string EntrustingUnit { get; set; }
        public string ConstructUnit { get; set; }
        public string DesignUnit { get; set; }
        public string SupervisionUnit { get; set; }
    }
}
