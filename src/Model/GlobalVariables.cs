using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

using Gartatia.Rebounder.DataAccess;
using Gartatia.Util.Helper;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// The program's shared state: settings, lookup tables, the connected instrument and the open project.
    /// </summary>
    public static class GlobalVariables
    {
        public static string ApplicationFolder { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        public static ConfigInfo Config { get; private set; }

        public static LookupTablesInfo LookupTables { get; private set; }

        public static InstrumentInfo CurrentInstrumentInfo { get; set; } = new InstrumentInfo();

        public static Project CurrentProject { get; set; }

        public static PartTree CurrentPartTree { get; set; }

        internal static string ConfigFileName { get { return Path.Combine(ApplicationFolder, "Config", "Rebounder.config.xml"); } }

        /// <summary>
        /// Loads the saved settings (defaults when none were saved yet) and the lookup tables.
        /// </summary>
        public static void Load()
        {
            Config = File.Exists(ConfigFileName) ? XmlHelper.Deserialize<ConfigInfo>(ConfigFileName) : new ConfigInfo();
            LoadLookupTables();
        }

        /// <summary>
        /// Reads the lookup tables again, their texts in the language of Config.Language.
        /// </summary>
        public static void LoadLookupTables()
        {
            LookupTables = new LookupTablesInfo(Path.Combine(ApplicationFolder, "Config", "LookupTables.xml"), Config.Language == "zh-CN");
        }
    }

    public class ConfigInfo
    {
        public string Language { get; set; } = "en-US";

        public int SkinIndex { get; set; }

        public string LastSavedFileName { get; set; }

        public void Save()
        {
            XmlHelper.Serialize(this, GlobalVariables.ConfigFileName);
        }
    }

    /// <summary>
    /// The lists read from Config/LookupTables.xml: one element per table, named as the property, holding
    /// Item elements with Key (the stored value), Value (English) and Chinese.
    /// </summary>
    public class LookupTablesInfo
    {
        public LookupTablesInfo(string fileName, bool chinese)
        {
            foreach (XElement table in XDocument.Load(fileName).Root.Elements())
            {
                List<LookupTableItem> items = (List<LookupTableItem>)GetType().GetProperty(table.Name.LocalName).GetValue(this, null);
                foreach (XElement item in table.Elements())
                {
                    string value = (string)item.Attribute("Value");
                    items.Add(new LookupTableItem
                    {
                        ItemKey = (string)item.Attribute("Key"),
                        ItemValue = value,
                        ItemValueLocalized = (chinese ? (string)item.Attribute("Chinese") : null) ?? value
                    });
                }
            }
        }

        public List<LookupTableItem> BrickType { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> CarbonationDepth { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> CarbonationDepthRange { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> CurveType { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> ImpactAngle { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> MeasureUnit { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> MortarType { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> PartGrade { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> PouringSurface { get; } = new List<LookupTableItem>();
        public List<LookupTableItem> Pump { get; } = new List<LookupTableItem>();
    }
}
