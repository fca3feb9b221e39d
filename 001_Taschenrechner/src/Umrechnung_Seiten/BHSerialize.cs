using System.IO;
using System.Xml.Serialization;

namespace Taschenrechner.Umrechnung_Seiten
{
    static class BHSerialize
    {
        public static void SerializeToXML( AsphaltInfo Asphalt, string path )
        {
            // Write the object to disk.
            XmlSerializer mySerializer = new XmlSerializer( typeof( AsphaltInfo ) );
            // False overwrites an existing file rather than appending, so each file holds one
            // record.
            TextWriter writer = new StreamWriter( path, false );
            mySerializer.Serialize( writer, Asphalt );
            writer.Close();
        }

        /// <summary>
        /// Expects a file written by SerializeToXML; other XML makes Deserialize throw.
        /// </summary>
        public static AsphaltInfo DeSerializeFromXML( string path )
        {
            XmlSerializer mySerializer = new XmlSerializer( typeof( AsphaltInfo ) );
            // To read the file, create a StreamReader.
            TextReader reader = new StreamReader( path );
            // Pass the reader to Deserialize; the file is closed also when it throws.
            AsphaltInfo Asphalt;
            try { Asphalt = ( AsphaltInfo )mySerializer.Deserialize( reader ); }
            finally { reader.Close(); }

            return Asphalt;
        }
    }
}
