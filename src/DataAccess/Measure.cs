/*
 * Measure extends MeasureInfo with MeasureDetail rows, starting each instance with an empty list
 * and the Mpa unit name.
 */
using System.Collections.Generic;

using Gartatia.Rebounder.Model;

namespace Gartatia.Rebounder.DataAccess
{
    public class Measure : MeasureInfo
    {
        public Measure()
            : base()
        {
            this.MeasureDetails =new List<MeasureDetail>();
            this.MeasureUnit = Gartatia.Rebounder.Model.MeasureUnit.Mpa.ToString();
        }
        
        public List<MeasureDetail> MeasureDetails { get; set; }
    }
}
