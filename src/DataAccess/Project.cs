/*
 * Holds a project's part trees and saves or loads the whole project as one XML file. Every save
 * records its path in the global config as the last saved file. The parameterless Save and Load
 * both start from that path, so a save changes what the next load reads.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;
using Gartatia.Util.Helper;

namespace Gartatia.Rebounder.DataAccess
{
    public class Project : ProjectInfo
    {
        public Project()
            : base()
        {
            this.PartTrees = new List<PartTree>();
        }

        public List<PartTree> PartTrees { get; set; }

        #region Save

        public bool Save(Project project, string fileName)
        {
            XmlHelper.Serialize(project, fileName);
            GlobalVariables.Config.LastSavedFileName = fileName;

            return true;
        }

        public bool Save(Project project)
        {
            // The default name comes from this instance's Name, not from the project argument, and
            // it is stored before saving so that a timestamped name is reused by later saves.
            if (string.IsNullOrEmpty(GlobalVariables.Config.LastSavedFileName))
                GlobalVariables.Config.LastSavedFileName = GetDefaultFileName(this.Name);

            return Save(project, GlobalVariables.Config.LastSavedFileName);
        }

        public bool Save(string fileName)
        {
            return Save(this, fileName);
        }

        public bool Save()
        {
            return Save(this);
        }

        public string GetDefaultFileName()
        {
            return Project.GetDefaultFileName(this.Name);
        }

        public static string GetDefaultFileName(string projectName)
        {
            // An empty name becomes Project plus a 14-digit timestamp, so each such call yields a
            // new file; a name such as Bridge gives Rebounder.Bridge.xml in the application
            // folder.
            projectName = string.IsNullOrEmpty(projectName)
                                        ? "Project" + DateTime.Now.ToString("yyyyMMddHHmmss")
                                        : projectName;
            string fileName = Path.Combine(GlobalVariables.ApplicationFolder, string.Format(@"Rebounder.{0}.xml", projectName));
            return fileName;
        }

        #endregion Save

        #region Load

        public static Project Load()
        {
            return Load(GlobalVariables.Config.LastSavedFileName);
        }

        public static Project Load(string fileName)
        {
            // A missing file, or no last saved path, gives a new project named Project with Id 1
            // instead of null.
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                return XmlHelper.Deserialize<Project>(fileName);
            }
            else
                return new Project() { Name = "Project", Id = 1 };
        }

        #endregion Load
    }
}
