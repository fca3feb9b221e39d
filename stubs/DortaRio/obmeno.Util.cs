// Stand-in for the outside library obmeno.Util (log file and XML files), written from its
// callers in DortaRio.
using System;
using System.IO;
using System.Xml.Serialization;

namespace obmeno.Util
{
    public static class Logger
    {
        /// <summary>
        /// The log, obmeno.log, lies in the OBMENO-Pilot data folder (a relative folder under Mono).
        /// </summary>
        public const string LogVerzeichnis = "C:\\obmeno-pilot-data\\";

        public static void writeToLogFile(string Text)
        {
            Directory.CreateDirectory(LogVerzeichnis);
            File.AppendAllText(Path.Combine(LogVerzeichnis, "obmeno.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + Text + Environment.NewLine);
        }
    }

    public static class Cl_XmlSerDeser<T>
    {
        public static void SerializeXmlFile(string Datei, T Objekt)
        {
            using (StreamWriter tmpWriter = new StreamWriter(Datei))
            {
                new XmlSerializer(typeof(T)).Serialize(tmpWriter, Objekt);
            }
        }

        public static T DeserializeXMLFile(string Datei)
        {
            using (StreamReader tmpReader = new StreamReader(Datei))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(tmpReader);
            }
        }
    }
}
