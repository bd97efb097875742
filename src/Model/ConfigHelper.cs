using System;
using System.Configuration;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// The appSettings of App.config.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// A model name that overrides the connected instrument's model; empty by default.
        /// </summary>
        public static string InstrumentModel { get { return ConfigurationManager.AppSettings["InstrumentModel"]; } }

        public static string PortName { get { return ConfigurationManager.AppSettings["PortName"]; } }

        public static int BaudRate { get { return Convert.ToInt32(ConfigurationManager.AppSettings["BaudRate"]); } }

        /// <summary>
        /// Milliseconds to wait for a reply.
        /// </summary>
        public static int ReadTimeout { get { return Convert.ToInt32(ConfigurationManager.AppSettings["ReadTimeout"]); } }
    }
}
