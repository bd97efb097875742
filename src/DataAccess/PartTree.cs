/*
 * PartTree extends PartTreeInfo with one Measure, created in the constructor so new trees never
 * hold null.
 */
using System.Xml.Serialization;

using Gartatia.Rebounder.Model;

namespace Gartatia.Rebounder.DataAccess
{
    public class PartTree : PartTreeInfo
    {
        public PartTree()
            : base()
        {
            this.Measure = new Measure();
        }

        public Measure Measure { get; set; }
    }
}
