/*
 * Keeps a list of named web links (a name plus an address) in one static list that every Websites
 * object shares, and saves or loads that list as XML. Website_Standart resets the list to three
 * named links followed by six blank placeholders. Website_Einfügen and Website_Erstellen use up
 * the first blank entry for a new link, Website_Ersetzen overwrites a given slot, and
 * Website_Angleichen moves the first blank to the end. Each editing method works on the list
 * passed in and then makes that same list object the shared one. BHSerialize writes a Websites
 * object through XmlSerializer and reads it back into the shared list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace Taschenrechner.Schnellzugriffe
{
    public class Websites
    {

        /// <summary>
        /// Static, so every Websites instance, including ones XmlSerializer creates, reads and
        /// writes this one list; the setter and the editing methods replace it with the caller's
        /// list object rather than a copy of it.
        /// </summary>
        static List<Website_Struct> websites = new List<Website_Struct>();

        public struct Website_Struct
        {
            public string Name;
            public string Pfad;
        }

        /// <summary>
        /// Private, so XmlSerializer skips this and Pfad; only List_Websites ends up in the XML.
        /// </summary>
        private string Name { get; set; }
        private string Pfad { get; set; }

        /// <summary>
        /// Liste der Websites.
        /// </summary>
        public List<Website_Struct> List_Websites 
        {
            set
            {
                websites = value;
            }

            get
            {
                return websites;
            }
        }
        
        /// <summary>
        /// Überschreibt alle Eingaben neu
        /// </summary>
        public void Website_Standart()
        {
            // Clearing first means the result is always exactly nine entries: three links and six
            // blanks that the insert methods use as free slots.
            websites.Clear();
            websites.Add(new Website_Struct
            {
                //OBMENO Links
                Name = "OBMENO-ONLINE",
                Pfad = "https://www.hersteller.example/"
            });
            websites.Add(new Website_Struct
            {
                //OBMENO Links
                Name = "OBMENO-CONFLUENCE",
                Pfad = "https://doku.hersteller.example/"
            });

            websites.Add(new Website_Struct
            {
                Name = "Geodätischer Raumbezug",
                Pfad = "https://www.lgl-bw.de/lgl-internet/opencms/de/05_Geoinformation/Raumbezug/"
            });
            websites.Add(new Website_Struct
            {
                //Leer
                Name = "",
                Pfad = ""
            });
            websites.Add(new Website_Struct
            {
                //Leer
                Name = "",
                Pfad = ""
            });
            websites.Add(new Website_Struct
            {
                //Leer
                Name = "",
                Pfad = ""
            });
            websites.Add(new Website_Struct
            {
                //Leer
                Name = "",
                Pfad = ""
            });
            websites.Add(new Website_Struct
            {
                //Leer
                Name = "",
                Pfad = ""
            });
            websites.Add(new Website_Struct
            {
                //Leer
                Name = "",
                Pfad = ""
            });
        }

        /// <summary>
        /// Fügt eine neue Platzhalter im Array hinzu, dabei wird dieser nur gefüllt, wenn der Platzhalter auch leer ist. Danach wird der Platzhalter gelöscht.
        /// </summary>
        public List<Website_Struct> Website_Einfügen(List<Website_Struct> Liste_website_struct, string name, string pfad, int state)
        {
            // foreach gives no index, so state_i tracks it; it stops at the first entry whose Name
            // equals String.Empty, and a null Name does not match.
            int state_i = 0;
            foreach (Website_Struct website_struct in Liste_website_struct)
            {
                if (website_struct.Name == String.Empty)
                {
                    // Removing before inserting keeps the count unchanged, but state is applied to
                    // the already shortened list, so it must be between 0 and Count or Insert
                    // throws. Example with the nine default entries: the first blank is at 3,
                    // removal leaves eight, and state 1 puts the new link at index 1, moving the
                    // old entries at 1 and 2 to 2 and 3.
                    Liste_website_struct.RemoveAt(state_i);
                    Liste_website_struct.Insert(state, new Website_Struct
                                                            {
                                                                Name = name,
                                                                Pfad = pfad
                                                            });
                    // Leaving right after changing the list keeps foreach from advancing its
                    // enumerator, which would throw on a modified list. If there is no blank, the
                    // list stays as it was.
                    break;
                }
                state_i = state_i + 1;
            }
            websites = Liste_website_struct;
            return Liste_website_struct;
        }

        /// <summary>
        /// Überschreibt einen vorhandenen Platzhalter im Array.
        /// </summary>
        public List<Website_Struct> Website_Ersetzen(List<Website_Struct> Liste_website_struct, string name, string pfad, int state)
        {
            // state must be a valid index from 0 to Count-1, or RemoveAt throws; whatever entry
            // sits there is replaced, blank or not.
            Liste_website_struct.RemoveAt(state);
            Liste_website_struct.Insert(state, new Website_Struct
            {
                Name = name,
                Pfad = pfad
            });
            websites = Liste_website_struct;
            return Liste_website_struct;
        }

        /// <summary>
        /// Entfernt den ersten leeren Platzhalter und hängt dafür einen neuen Eintrag am Ende an.
        /// </summary>
        public List<Website_Struct> Website_Erstellen(List<Website_Struct> Liste_website_struct, string name, string pfad)
        {
            int state_i = 0;
            foreach (Website_Struct website_struct in Liste_website_struct)
            {
                if (website_struct.Name == String.Empty)
                {
                    Liste_website_struct.RemoveAt(state_i);
                    // The new link goes to the end, so with the default list the blank at index 3
                    // disappears and the new link becomes the ninth entry; with no blank, nothing
                    // is added.
                    Liste_website_struct.Add(new Website_Struct
                    {
                        Name = name,
                        Pfad = pfad
                    });
                    break;
                }
                state_i = state_i + 1;
            }
            websites = Liste_website_struct;
            return Liste_website_struct;
        }
        /// <summary>
        /// Verschiebt den ersten leeren Platzhalter an das Ende der Liste.
        /// </summary>
        public List<Website_Struct> Website_Angleichen(List<Website_Struct> Liste_website_struct)
        {
            int state_i = 0;
            foreach (Website_Struct website_struct in Liste_website_struct)
            {
                if (website_struct.Name == String.Empty)
                {
                    Liste_website_struct.RemoveAt(state_i);
                    // Re-adds the removed blank at the end, so the entries behind it move up one
                    // place and the count stays the same.
                    Liste_website_struct.Add(new Website_Struct
                    {
                        Name = website_struct.Name,
                        Pfad = website_struct.Pfad
                    });
                    break;
                }
                state_i = state_i + 1;
            }
            websites = Liste_website_struct;
            return Liste_website_struct;
        }
    }

    static class BHSerialize
    {

        /// <summary>
        /// Speichert die Websites in eine XML-Datei.
        /// </summary>
        public static void SerializeToXML(Websites WebSites, string path)
        {
            XmlSerializer ser = new XmlSerializer(typeof(Websites));

            // The folder does not exist before the first save.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // false overwrites an existing file instead of appending to it.
            TextWriter writer = new StreamWriter(path, false);
            ser.Serialize(writer, WebSites);

            writer.Close();
        }

        /// <summary>
        /// Liest die Websites aus einer XML-Datei.
        /// </summary>
        public static Websites DeSerializeFromXML(string path)
        {
            XmlSerializer ser = new XmlSerializer(typeof(Websites));

            TextReader reader = new StreamReader(path);
            // Because DTD processing is prohibited, a file that contains a document type
            // declaration makes Deserialize throw instead of being read.
            XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
            // The serializer adds to the shared list, so it starts empty; the file is closed
            // also when the XML is refused.
            new Websites().List_Websites = new List<Websites.Website_Struct>();
            Websites WebSites;
            // The result's List_Websites reads the static field, so after this call the loaded
            // entries are what every Websites instance sees.
            try { WebSites = (Websites)ser.Deserialize(xmlReader); }
            finally { reader.Close(); }

            return WebSites;
        }
    }
}
