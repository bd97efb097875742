/*
 * Saves an object as an XML file through XmlSerializer and reads one back as T; the short
 * Serialize overload writes indented UTF-8.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Gartatia.Util.Helper
{
    public static class XmlHelper
    {
        public static void Serialize(object obj, string fileName)
        {
            Serialize(obj, fileName, Encoding.UTF8, true);
        }

        /// <summary>
        /// Writes obj as XML to fileName, creating its folder when missing.
        /// </summary>
        /// <param name="indent">true writes one element per line, indented.</param>
        public static void Serialize(object obj, string fileName, Encoding encoding, bool indent)
        {
            string folder = Path.GetDirectoryName(fileName);
            // A bare file name gives an empty folder, so nothing is created and the file is
            // written to the current directory.
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);

            using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Encoding = encoding, Indent = indent }))
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
            }
        }

        public static T Deserialize<T>(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                // T must match the type the file was written with, since Serialize names the root
                // element after obj's runtime type.
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
