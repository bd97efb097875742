/*
 * Saves and loads lists of strength curves as UTF-8 XML files in the application's Config folder,
 * named after the instrument model and an optional curve type. A static file name is shared by all
 * calls: GetDefaultFileName stores each name it builds there, so any Load or Save by model and
 * type also becomes the target of the later parameterless Save.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using Gartatia.Rebounder.Model;
using Gartatia.Util.Helper;

namespace Gartatia.Rebounder.DataAccess
{
    [XmlRoot("StrengthCurves")]
    public class StrengthCurve : StrengthCurveInfo
    {
        private static string _fileName = string.Empty;

        public static bool Save(List<StrengthCurve> curves)
        {
            // Only when no name is remembered does the current instrument's model pick the file,
            // with no curve type.
            if (string.IsNullOrEmpty(_fileName))
                _fileName = StrengthCurve.GetDefaultFileName(GlobalVariables.CurrentInstrumentInfo.InstrumentModel, null);

            return StrengthCurve.Save(curves, _fileName);
        }

        public static bool Save(List<StrengthCurve> curves, string fileName)
        {
            XmlHelper.Serialize(curves, fileName, Encoding.UTF8, true);
            return true;
        }

        public static bool Save(List<StrengthCurve> curves, string instrumentModel, int? curveType)
        {
            return Save(curves, GetDefaultFileName(instrumentModel, curveType));
        }

        public static string GetDefaultFileName(string instrumentModel, int? curveType)
        {
            string fileName = "";
            // An empty model falls back to HT75D; model HT225D with type 2 gives
            // Config/StrengthCurve.HT225D.2.xml under the application folder.
            if (string.IsNullOrEmpty(instrumentModel)) instrumentModel = "HT75D";
            if (curveType.HasValue)
                fileName = string.Format(@"Config/StrengthCurve.{0}.{1}.xml", instrumentModel, curveType);
            else
                fileName = string.Format(@"Config/StrengthCurve.{0}.xml", instrumentModel);
            fileName = Path.Combine(GlobalVariables.ApplicationFolder, fileName);

            _fileName = fileName;
            return fileName;
        }

        public static List<StrengthCurve> Load(string instrumentModel, int? curveType)
        {
            return Load(GetDefaultFileName(instrumentModel, curveType));
        }

        public static List<StrengthCurve> Load(string fileName)
        {
            // A missing file or an empty path gives an empty list, not null.
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                return XmlHelper.Deserialize<List<StrengthCurve>>(fileName);
            else
                return new List<StrengthCurve>();
        }
    }
}
