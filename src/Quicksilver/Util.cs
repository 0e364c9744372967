/*
 * Saves and loads the single MainSructure settings object as XML in settings.xml beside the
 * executable. Both methods use XmlSerializer on that one path, so whatever one writes the other
 * can read back.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Quicksilver
{
    static class Util
    {
        private static readonly string fileName = Application.StartupPath + "\\settings.xml";
        public static void SerializeToXml(MainSructure jobList)
        {
            // StreamWriter creates or overwrites the file, so each save replaces the previous
            // settings entirely.
            using (TextWriter textWriter = new StreamWriter(fileName))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MainSructure));

                serializer.Serialize(textWriter, jobList);
            }
        }

        public static MainSructure DeSerializeInXml()
        {
            // With no saved file yet, callers get null and must supply their own defaults.
            if (!File.Exists(fileName))
            {
                return null;
            }
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MainSructure));

                XmlReader xmlReader = XmlReader.Create(fileStream);

                return (MainSructure)serializer.Deserialize(xmlReader);

            }
        }
    }
}
