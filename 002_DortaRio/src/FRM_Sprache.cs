/*
 * A modal country picker that also serves as the program's translation service. The constructor
 * reads the saved country code from an XML file under the pilot directory. Unknown or inactive
 * codes fall back to de-DE, and the current Sprache is built from the resulting code. Strings then
 * load from a memory stream if one is set, or else from a .gxres file in the startup directory. On
 * load the form lays out one clickable flag tile per active country, and OK makes the highlighted
 * tile the current Code and writes it back to the XML file. The UebersetzeObjekt, UebersetzeText
 * and UebersetzteAlles methods look up keys built from prefix, control name and suffix in the
 * loaded strings; setting Code only switches the language, while setting aktuellesLand, DLLName or
 * ResourceStream reloads the strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using gtc.Language;
using obmeno.Util;

namespace DortaRio
{
    public partial class FRM_Sprache : Form
    {
        /// <summary>
        /// Offset of the cursor inside the header label, taken at MouseDown; MouseMove subtracts it
        /// from the screen cursor position to place the form.
        /// </summary>
        private Point MausPosition    = new Point();
        /// <summary>
        /// True only between MouseDown and MouseUp on the header label, so plain mouse movement
        /// over it does not move the form.
        /// </summary>
        private Boolean FensterBewegen = false;

        /// <summary>
        /// Maps each country code to its tile, filled in Load; Auswahl_Click looks up both the old
        /// and the new selection here by code.
        /// </summary>
        private Dictionary<String, Panel> PanelListe = new Dictionary<String, Panel>();
        /// <summary>
        /// Background of the highlighted tile, the same yellow as the buttons' ActiveBackColor.
        /// </summary>
        private Color FarbeAktiv = Color.FromArgb(255, 204, 0);
        /// <summary>
        /// Background given back to a tile when another one is picked.
        /// </summary>
        private Color FarbeInaktiv = SystemColors.Control;
        /// <summary>
        /// Holds the loaded strings and the active language; its Translate answers every lookup in
        /// UebersetzeText and TextVorhanden.
        /// </summary>
        private gtc.Language.CL_gtcLanguageSettings Uebersetzung = new CL_gtcLanguageSettings();
        /// <summary>
        /// Set by ResourceLaden; while false, text lookups return their default and
        /// UebersetzeObjekt leaves controls unchanged.
        /// </summary>
        private bool ResourcesVorhanden = true;
        /// <summary>
        /// File looked for in the application's startup directory when no ResourceStream is set; a
        /// non-empty DLLName replaces it.
        /// </summary>
        private string ResourceName = "gtcOBMENO_Resources.gxres";

        /// <summary>
        /// Code of the highlighted tile; set to the current country in Load, changed by tile clicks
        /// and applied only by OK.
        /// </summary>
        private String Ausgewaehlt = String.Empty;

        #region Properties

        /// <summary>
        /// When true, missing translations keep their **ERR text in UebersetzeText instead of
        /// showing the default; the constructor sets it from the Windows user name.
        /// </summary>
        private Boolean m_Entwicklung = false;

        /// <summary>
        /// Auf Entwicklungmodus wird festgelegt was im Überstezungsfall noch als Fehler 
        /// angezeigt wird (Entwicklung = true) und was als Original angezeigt wird 
        /// (Entwicklung = false)
        /// </summary>
        public bool Entwicklung
        {
            set
            {
                m_Entwicklung = value;
            }
        }


        /// <summary>
        /// The setter replaces any code that is missing or inactive in LaenderListe with de-DE, the
        /// same value this field starts with.
        /// </summary>
        private string m_Code = "de-DE";
        /// <summary>
        /// Code des Landes
        /// </summary>
        public string Code
        {
            get
            {
                return m_Code;
            }
            set
            {
                m_Code = value;
                // A missing code is replaced before the indexer below reads it; a code that is
                // present but mapped to false is replaced by the second check.
                if (!Konstante.LaenderListe.ContainsKey(m_Code))
                {
                    m_Code = "de-DE";
                }
                if (!Konstante.LaenderListe[m_Code])
                {
                    m_Code = "de-DE";
                }
                // This assigns the field, not the property, so nothing is reloaded; SetLanguage
                // only switches the language of the strings already loaded. The new country keeps
                // the Bribelia callback.
                m_aktuellesLand = FRM_Sprache.einLand(m_Code);
                m_aktuellesLand.BribeliaUmstellen = BribeliaIntern;

                Uebersetzung.SetLanguage(m_aktuellesLand.Bribelia);
            }
        }

        /// <summary>
        /// The setter briefly holds a path relative to the pilot directory here; LesenCode then
        /// turns it into the full directory that SchreibenCode writes to.
        /// </summary>
        private string m_ParameterVerzeichnis = string.Empty;
        /// <summary>
        /// Pfad zum Parameter Verzeichnis
        /// </summary>
        public string ParameterVerzeichnis
        {
            get
            {
                return m_ParameterVerzeichnis;
            }
            set
            {
                m_ParameterVerzeichnis = value;
                // Strips a leading pilot directory because LesenCode combines the value with that
                // directory again; a value equal to the pilot directory becomes empty, and
                // LesenCode then uses the pilot directory itself.
                if (m_ParameterVerzeichnis.StartsWith(Konstante.PilotVerzeichniss))
                {
                    m_ParameterVerzeichnis = m_ParameterVerzeichnis.Substring(Konstante.PilotVerzeichniss.Length);
                }
                // Reads the XML file in the new directory, creating it first if missing, and makes
                // its country current; LesenCode assigns Code itself, so this assignment only
                // repeats the same checks.
                Code = LesenCode(m_ParameterVerzeichnis);
            }
        }

        /// <summary>
        /// Replaced through einLand on every Code assignment; its Bribelia value picks the language
        /// that ResourceLaden loads.
        /// </summary>
        private Sprache m_aktuellesLand = new Sprache();
        /// <summary>
        /// Aktuelles Land
        /// </summary>
        public Sprache aktuellesLand
        {
            get
            {
                return m_aktuellesLand;
            }
            set
            {
                // Unlike the Code setter, this keeps m_Code and attaches no BribeliaUmstellen
                // callback; it only reloads the strings in the new country's language.
                m_aktuellesLand = value;
                ResourceLaden();
            }
        }

        #endregion


        #region Konstruktoren

        private string m_DLLName = "";
        public string DLLName
        {
            set
            {
                m_DLLName = value;
                if (!string.IsNullOrEmpty(m_DLLName))
                {
                    // DLLName "Kasse" loads gtcOBMENO_Resources_Kasse.gxres. A null or empty
                    // name keeps the current file name and does not reload.
                    ResourceName = @"gtcOBMENO_Resources_" + m_DLLName + ".gxres";
                    ResourceLaden();
                }
            }
        }

        private MemoryStream m_ResourceStream = null;
        /// <summary>
        /// When set, ResourceLaden reads strings from this stream instead of the .gxres file;
        /// setting it back to null returns to the file.
        /// </summary>
        public MemoryStream ResourceStream
        {
            set
            {
                m_ResourceStream = value;
                ResourceLaden();
            }
        }

        /// <summary>
        /// Default Konstruktor
        /// </summary>
        public FRM_Sprache()
        {
            // Programmparameter
            InitializeComponent();
            m_ParameterVerzeichnis = Konstante.PilotVerzeichniss;
            // LesenCode already sets Code and the language; Code falls back to de-DE for an
            // inactive country. The country is made afresh from that code, and the callback below
            // is attached to that object.
            LesenCode(m_ParameterVerzeichnis);
            m_aktuellesLand = einLand(m_Code);
            // Development mode is on when the lower-cased Windows user name contains any of three
            // fixed names; it decides whether **ERR markers stay visible.
            m_Entwicklung = (Environment.UserName.ToLower().Contains("devuser1")
                || Environment.UserName.ToLower().Contains("devuser2")
                || Environment.UserName.ToLower().Contains("devuser3"));

            m_aktuellesLand.BribeliaUmstellen = BribeliaIntern;
            // Runs last so the strings load in the language of the country just built.
            ResourceLaden();
        }

        #endregion

        #region Methoden

        #region Länderverwaltung

        /// <summary>
        /// Das zu übergebende Land verfügbar?
        /// </summary>
        /// <param name="Land">Länderkennung</param>
        /// <returns>true oder false</returns>
        public Boolean Landverfuegbar(string Land)
        {
            // Tests only that the code is listed and ignores its active flag, so an inactive code
            // passes here and is replaced later by the Code setter.
            return Konstante.LaenderListe.ContainsKey(Land);
        }

        /// <summary>
        /// Ermitteln des gewünschten Landes
        /// </summary>
        /// <param name="Code">Länder Code</param>
        /// <returns>das angeforderte Land</returns>
        public static Sprache einLand(string Code)
        {
            // Expects codes shaped like de-DE: that gives SprachCode de and Land DE. The flags are
            // looked up under the FlaggenListe name plus _64, _48 and _32 in the program
            // resources.
            Sprache LandAktiv = new Sprache();
            LandAktiv.Code = Code;
            LandAktiv.SprachCode = Code.Substring(0, 2);
            LandAktiv.Land = Code.Substring(3);
            LandAktiv.Bild_64 = (Image)DortaRio.Properties.Resources.ResourceManager.GetObject(Konstante.FlaggenListe[Code] + "_64");
            LandAktiv.Bild_48 = (Image)DortaRio.Properties.Resources.ResourceManager.GetObject(Konstante.FlaggenListe[Code] + "_48");
            LandAktiv.Bild_32 = (Image)DortaRio.Properties.Resources.ResourceManager.GetObject(Konstante.FlaggenListe[Code] + "_32");
            // The two-letter language code is parsed case-insensitively as an enum name, so de
            // must match an eGtcLanguage member; Enum.Parse throws ArgumentException if none does.
            LandAktiv.Bribelia = (eGtcLanguage)Enum.Parse(typeof(eGtcLanguage), LandAktiv.SprachCode, true);
            return LandAktiv;
        }

        /// <summary>
        /// die verfügbaren Sprachen ermitteln
        /// </summary>
        /// <returns>Liste der Sprachen</returns>
        public Dictionary<String, Sprache> verfuegbareSprachen()
        {
            // Only countries flagged true in LaenderListe are built, in its enumeration order,
            // which is also the order of the tiles in Load.
            Dictionary<String, Sprache> AktuelleListe = new Dictionary<String, Sprache>();
            Sprache SprachAktiv;

            foreach (KeyValuePair<String, Boolean> tmpSprache in Konstante.LaenderListe)
            {
                if (tmpSprache.Value)
                {
                    SprachAktiv = einLand(tmpSprache.Key);
                    AktuelleListe.Add(SprachAktiv.Code, SprachAktiv);
                }
            }

            return AktuelleListe;
        }

        /// <summary>
        /// Lesen der Ländereinstellung vom letzten Verwendung
        /// </summary>
        /// <param name="ParameterDatei">Verzeichnis, in dem die Datei abgelegt ist</param>
        /// <returns>Länderkennung</returns>
        public String LesenCode(String ParameterDatei)
        {

            // Both branches do the same work and differ only in the directory: the argument joined
            // to the pilot directory, or the pilot directory alone when the argument is null or
            // empty.
            if (!String.IsNullOrEmpty(ParameterDatei))
            {
                m_ParameterVerzeichnis = Path.Combine(Konstante.PilotVerzeichniss, ParameterDatei);
                // A missing file is first written from the current country, so the read below has
                // a file to parse.
                if (!File.Exists(Path.Combine(m_ParameterVerzeichnis, Konstante.XMLDatei)))
                {
                    // Land.xml nicht vorhanden
                    SchreibenCode();
                }
                LandXML tmpLand  = Cl_XmlSerDeser<LandXML>.DeserializeXMLFile(Path.Combine(m_ParameterVerzeichnis, Konstante.XMLDatei));
                // A code not listed in LaenderListe is reset to de-DE and written back, so the
                // file holds a listed code on the next start.
                if (!Landverfuegbar(tmpLand.Code))
                {
                    m_aktuellesLand = einLand(@"de-DE");
                    SchreibenCode();
                    tmpLand.Code = @"de-DE";
                }
                // The Code setter also replaces an inactive code, so the returned value can differ
                // from m_Code: a listed but inactive code is returned as read while m_Code becomes
                // de-DE.
                Code = tmpLand.Code;
                return tmpLand.Code;
            }
            else
            {
                m_ParameterVerzeichnis = Konstante.PilotVerzeichniss;
                if (!File.Exists(Path.Combine(m_ParameterVerzeichnis, Konstante.XMLDatei)))
                {
                    // Land.xml nicht vorhanden
                    SchreibenCode();
                }
                LandXML tmpLand  = Cl_XmlSerDeser<LandXML>.DeserializeXMLFile(Path.Combine(m_ParameterVerzeichnis, Konstante.XMLDatei));
                if (!Landverfuegbar(tmpLand.Code))
                {
                    m_aktuellesLand = einLand(@"de-DE");
                    SchreibenCode();
                    tmpLand.Code = @"de-DE";
                }
                Code = tmpLand.Code;
                return tmpLand.Code;
            }
        }

        /// <summary>
        /// Schreiben der Ländereinstellung
        /// </summary>
        /// <returns>true oder false</returns>
        public Boolean SchreibenCode()
        {
            // An empty subfolder writes the XML file straight into m_ParameterVerzeichnis.
            return SchreibenCode("");
        }

        /// <summary>
        /// Schreiben der Ländereinstellung
        /// </summary>
        /// <param name="ParameterDatei">Verzeichnis, in dem die Datei abgelegt ist</param>
        /// <returns>true oder false</returns>
        public Boolean SchreibenCode(String ParameterDatei)
        {
            // An empty directory falls back to the pilot directory before the path is built.
            if (String.IsNullOrEmpty(m_ParameterVerzeichnis))
            {
                m_ParameterVerzeichnis = Konstante.PilotVerzeichniss;
            }
            LandXML tmpLand = new LandXML();
            // This writes the country held in m_aktuellesLand; OK makes the picked tile that country
            // first.
            tmpLand.Code = m_aktuellesLand.Code;
            // Only m_ParameterVerzeichnis is created here; the file goes to that directory joined
            // with ParameterDatei.
            if (!Directory.Exists(m_ParameterVerzeichnis))
            {
                Directory.CreateDirectory(m_ParameterVerzeichnis);
            }
            Cl_XmlSerDeser<LandXML>.SerializeXmlFile(Path.Combine(Path.Combine(m_ParameterVerzeichnis, ParameterDatei), Konstante.XMLDatei), tmpLand);
            // Reports true whenever the write returned; there is no try block, so exceptions from
            // directory creation or serialization reach the caller.
            return true;
        }

        #endregion

        #region Resource Verwaltung

        /// <summary>
        /// Alle Steuerelemente der Formen übersetzen
        /// </summary>
        /// <param name="welcheForm">zu übersetzende Form</param>
        /// <param name="mitFormName">soll der Name der Form vorangestellt werden</param>
        /// <param name="UebersetzungListe">Liste der zü übersetzenden Elemente</param>
        public void UebersetzteAlles(Control welcheForm, Boolean mitFormName, Dictionary<String, ListenEintrag> UebersetzungListe, ToolTip welcherToolTip, Boolean MitKopfPC, Boolean IstPC)
        {
            // Keys are control names; Controls.Find also searches nested containers, the first
            // match wins, and names without a match are skipped.
            foreach (KeyValuePair<String, ListenEintrag> tmpEintrag in UebersetzungListe)
            {
                Control[] tmpTextFelder = welcheForm.Controls.Find(tmpEintrag.Key, true);
                if (tmpTextFelder.Length > 0)
                {
                    Control tmpTextFeld = tmpTextFelder[0];
                    String tmpPrefix = "";
                    // With mitFormName the key becomes form name, underscore and control name;
                    // IstPC then removes every PC from that prefix, so on a form FRM_KassePC the
                    // lookup is FRM_Kasse_BTN_OK.
                    if (mitFormName) { tmpPrefix = welcheForm.Name + @"_"; }
                    if (IstPC)       { tmpPrefix = tmpPrefix.Replace(@"PC", ""); }
                    if (tmpEintrag.Value.Uebersetzen)
                    {
                        UebersetzeObjekt(tmpPrefix, tmpTextFeld, "");
                    }
                    if ((tmpEintrag.Value.ToolTip) && (welcherToolTip != null))
                    {
                        // The tooltip key always uses the unchanged form name, whatever
                        // mitFormName and IstPC say: TTIP_ plus form name, underscore and control
                        // name.
                        welcherToolTip.SetToolTip(tmpTextFeld, UebersetzeText(@"TTIP_" + welcheForm.Name + @"_" + tmpTextFeld.Name));
                    }
                    // On PC forms the title bar takes the header label's text, which was
                    // translated just before if its entry asked for that.
                    if ((MitKopfPC)&&(IstPC)&&(tmpTextFeld.Name.Contains("LBL_Kopf")))
                    {
                        welcheForm.Text = tmpTextFeld.Text;
                    }
                }
            }
        }
        
        public Boolean UebersetzeObjekt(Object WelchesElement)
        {
            return UebersetzeObjekt("", WelchesElement, "");
        }

        public Boolean UebersetzeObjekt(Object WelchesElement, String SuffixText)
        {
            return UebersetzeObjekt("", WelchesElement, SuffixText);
        }

        /// <summary>
        /// Both Boolean overloads resolve to the five-parameter version with the flag as SuffixKey:
        /// this one appends True or False directly, as in BTN_OKTrue, while the next one inserts an
        /// underscore, as in BTN_OK_True.
        /// </summary>
        public Boolean UebersetzeObjekt(Object WelchesElement, Boolean Aktiv, String SuffixText)
        {
            return UebersetzeObjekt("", WelchesElement, Aktiv.ToString(), SuffixText);
        }

        public Boolean UebersetzeObjekt(String PrefixKey, Object WelchesElement, Boolean Aktiv, String SuffixText)
        {
            return UebersetzeObjekt(PrefixKey, WelchesElement, @"_" + Aktiv.ToString(), SuffixText);
        }

        public Boolean UebersetzeObjekt(String PrefixTabelle, Object WelchesElement, String SuffixText, params String[] InsertTexte)
        {
            return UebersetzeObjekt(PrefixTabelle, WelchesElement, "", SuffixText, InsertTexte);
        }

        public Boolean UebersetzeObjekt(String PrefixTabelle, Object WelchesElement, String SuffixKey, String SuffixText, params String[] InsertTexte)
        {
            // Without loaded strings the element keeps its text and the call reports false.
            if (!ResourcesVorhanden) { return false; }

            String tmpNameSpace = WelchesElement.GetType().Namespace;

            // Chooses between WinForms and WPF by the element's namespace name: anything whose
            // namespace contains Forms or OBMENO_Controls is handled as a WinForms Control.
            if (tmpNameSpace.Contains("Forms") || tmpNameSpace.Contains("OBMENO_Controls"))
            {
                // WinForms
                Control tmpControl = WelchesElement as Control;
                // The control's current text serves as the default, so outside development mode a
                // missing key leaves the text as it was.
                tmpControl.Text = UebersetzeText(PrefixTabelle, tmpControl.Name, SuffixKey, SuffixText, tmpControl.Text, InsertTexte);
            }
            else
            {
                // WPF
                if (WelchesElement is System.Windows.Controls.ContentControl)
                {
                    System.Windows.Controls.ContentControl wpfControl = WelchesElement as System.Windows.Controls.ContentControl;
                    // Only string content is translated; a ContentControl with other content, and
                    // any WPF type other than TextBlock, is left untouched but still reported as
                    // true.
                    if (wpfControl.Content is String)
                    {
                        wpfControl.Content = UebersetzeText(PrefixTabelle, wpfControl.Name, SuffixKey, SuffixText, (string)wpfControl.Content, InsertTexte);
                    }
                }
                else if (WelchesElement is System.Windows.Controls.TextBlock)
                {
                    System.Windows.Controls.TextBlock wpfTextBlockControl = (System.Windows.Controls.TextBlock)WelchesElement;
                    wpfTextBlockControl.Text = UebersetzeText(PrefixTabelle, wpfTextBlockControl.Name, SuffixKey, SuffixText, wpfTextBlockControl.Text, InsertTexte);
                }
            }
            return true;
        }

        public String UebersetzeText(String KeyTabelle)
        {
            return UebersetzeText("", KeyTabelle, "", "");
        }

        public String UebersetzeText(String KeyTabelle, String DefaultText)
        {
            return UebersetzeText("", KeyTabelle, "", DefaultText);
        }
        
        public String UebersetzeText(String KeyTabelle, String SuffixText, String DefaultText)
        {
            return UebersetzeText("", KeyTabelle, SuffixText, DefaultText);
        }

        public String UebersetzeText(String PrefixTabelle, String KeyTabelle, String SuffixText, String DefaultText, params String[] InsertTexte)
        {
            return UebersetzeText(PrefixTabelle, KeyTabelle, "", SuffixText, DefaultText, InsertTexte);
        }

        public String UebersetzeText(String PrefixTabelle, String KeyTabelle, String SuffixKey, String SuffixText, String DefaultText, params String[] InsertTexte)
        {
            String tmpText;
            if (!ResourcesVorhanden)
            {
                tmpText = DefaultText;
            }
            else
            {
                // The lookup key is the plain concatenation of prefix, key and suffix key, with no
                // separator added.
                tmpText = this.Uebersetzung.Translate(PrefixTabelle + KeyTabelle + SuffixKey);
            }

            // An empty or null answer is treated like a missing key, so the fallback below covers
            // both.
            if (String.IsNullOrEmpty(tmpText))
            {
                tmpText = "**ERR";
            }

            // Outside development mode any **ERR answer becomes DefaultText; in development mode
            // it is shown so that missing keys stand out.
            if ((tmpText.StartsWith("**ERR")) && (!m_Entwicklung))
            {
                tmpText = DefaultText;
            }

            // Placeholders are filled only when {0} is present; InsertTexte[n] replaces every {n},
            // so Seite {0} von {1} with 2 and 5 gives Seite 2 von 5.
            if ((tmpText.Contains("{0}")) && (InsertTexte.Length > 0))
            {
                int zahl = 0;
                foreach (String tmpInsertString in InsertTexte)
                {
                    String sucheString = @"{" + zahl + @"}";
                    tmpText = tmpText.Replace(sucheString, InsertTexte[zahl]);
                    zahl++;
                }
            }
            // A pipe in the stored text marks a line break; SuffixText is appended afterwards,
            // untranslated and without pipe conversion.
            tmpText = tmpText.Replace(@"|", "\r\n") + SuffixText;
            return tmpText;
        }

        public void UebersetztePanel(Panel WelchesPanel, Boolean Buttons, Boolean Label)
        {
            // Returns at once when both kinds are excluded; otherwise controls that are neither
            // buttons nor labels, such as text boxes, are translated too.
            if ((!Buttons) && (!Label)) { return; }
            if (WelchesPanel == null) { return; }
            // Only direct children of the panel are visited; nested containers are not searched.
            foreach (Control tmpControl in WelchesPanel.Controls)
            {
                if ((tmpControl is Button) && (!Buttons)) { continue; }
                if ((tmpControl is Label) && (!Label)) { continue; }
                // A CustomButton is skipped when its Translate flag is off or it has no text; the
                // exact type test does not match subclasses.
                if (tmpControl.GetType() == typeof(OBMENO_Controls.CustomButton))
                {
                    OBMENO_Controls.CustomButton tmpButton = (OBMENO_Controls.CustomButton)tmpControl;
                    if ((!tmpButton.Translate)||(String.IsNullOrEmpty(tmpButton.Text))) { continue; }
                }

                UebersetzeObjekt(tmpControl);
            }
        }

        /// <summary>
        /// Checks the key exactly as given, with no prefix, and ignores both ResourcesVorhanden and
        /// development mode.
        /// </summary>
        public Boolean TextVorhanden(String KeyTabelle)
        {
            String tmpText = this.Uebersetzung.Translate(KeyTabelle);
            if (String.IsNullOrEmpty(tmpText))
            {
                tmpText = "**ERR";
            }

            if (tmpText.StartsWith("**ERR"))
            {
                return false;
            }

            return true;
        }

        #endregion

        #endregion

        #region Eventverwaltung

        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e)
        {
            FensterBewegen = true;
            MausPosition = new Point(e.X, e.Y);
        }

        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
        {
            if (!FensterBewegen) { return; }
            // Places the form's top-left at the screen cursor minus the offset taken at MouseDown,
            // so the grab point follows the cursor.
            Location = new Point(Control.MousePosition.X - MausPosition.X, Control.MousePosition.Y - MausPosition.Y);
        }

        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e)
        {
            FensterBewegen = false;
        }

        private void FRM_Sprache_Load(object sender, EventArgs e)
        {
            Dictionary<String, Sprache> verfuegbareSprachenListe = verfuegbareSprachen();

            int LandSpalte = 0;
            int LandZeile = 0;

            // The current country starts highlighted, so pressing OK without a click keeps it.
            Ausgewaehlt = m_aktuellesLand.Code;

            foreach (KeyValuePair<String, Sprache> tmpLand in verfuegbareSprachenListe)
            {
                Panel Auswahl = new Panel();
                // Three tiles fill each column at y = 20, 120 and 220; each further three start a
                // new column 200 pixels to the right, reached by scrolling.
                Auswahl.Location = new Point(10 + (LandSpalte * 200), 20 + (LandZeile * 100));
                Auswahl.Size = new Size(180, 80);
                // The tile, its picture and its label all carry the country code as Name, so
                // Auswahl_Click can read it from whichever part was clicked.
                Auswahl.Name = tmpLand.Value.Code;
                if (Ausgewaehlt.Equals(tmpLand.Value.Code))
                {
                    Auswahl.BackColor = FarbeAktiv;
                }
                Auswahl.Click += Auswahl_Click;

                PictureBox Bild = new PictureBox();
                Bild.Location = new Point(12, 10);
                Bild.Size = new Size(64, 64);
                Bild.Image = tmpLand.Value.Bild_64;
                Bild.Name = tmpLand.Value.Code;
                Bild.Click += Auswahl_Click;
                Auswahl.Controls.Add(Bild);
                
                Label Bezeichnung = new Label();
                Bezeichnung.AutoSize = true;
                Bezeichnung.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
                Bezeichnung.Location = new Point(82, 28);
                Bezeichnung.Size = new Size(82, 29);
                Bezeichnung.Text = tmpLand.Value.Code;
                Bezeichnung.Name = tmpLand.Value.Code;
                Bezeichnung.Click += Auswahl_Click;

                Auswahl.Controls.Add(Bezeichnung);

                PNL_Daten.Controls.Add(Auswahl);
                // Registers the tile under its code for Auswahl_Click, which recolors tiles by
                // code.
                PanelListe.Add(tmpLand.Value.Code, Auswahl);

                // The fourth country lands in column 1, row 0, at (210, 20).
                LandZeile++;
                if (LandZeile == 3) { LandZeile = 0; LandSpalte++;}
            }
        }

        /// <summary>
        /// Shared by all three tile parts; the sender's Name is the picked country code.
        /// </summary>
        private void Auswahl_Click(object sender, EventArgs e)
        {
            String AuswahlID = @"";
            if (sender is Panel)
            {
                Panel tmpPanel = (Panel)sender;
                AuswahlID = tmpPanel.Name;
            }
            if (sender is Label)
            {
                Label tmpLabel = (Label)sender;
                AuswahlID = tmpLabel.Name;
            }
            if (sender is PictureBox)
            {
                PictureBox tmpPicture = (PictureBox)sender;
                AuswahlID = tmpPicture.Name;
            }

            // The old tile is reset before the new one is colored, so clicking the highlighted
            // tile again leaves it highlighted.
            if (!String.IsNullOrEmpty(Ausgewaehlt))
            {
                PanelListe[Ausgewaehlt].BackColor = FarbeInaktiv;
            }

            PanelListe[AuswahlID].BackColor = FarbeAktiv;
            Ausgewaehlt = AuswahlID;
        }

        #endregion

        /// <summary>
        /// Laden des verwendeten Language Objekt für die Übersetzung
        /// </summary>
        private void ResourceLaden()
        {

            // A set stream takes precedence over the file and is rewound, because every reload
            // reads it again from the start.
            if (m_ResourceStream != null)
            {
                m_ResourceStream.Position = 0;
                ResourcesVorhanden = Uebersetzung.LoadStrings(m_ResourceStream, m_aktuellesLand.Bribelia);

            }
            else
            {
                // Here ResourcesVorhanden is decided by whether the file exists.
                ResourcesVorhanden = File.Exists(Path.Combine(Application.StartupPath,ResourceName));
                if (ResourcesVorhanden)
                {
                    Uebersetzung.LoadStringsFromFile(Path.Combine(Application.StartupPath, ResourceName), m_aktuellesLand.Bribelia);
                }
            }
        }

        /// <summary>
        /// Attached as BribeliaUmstellen to every country that the Code setter and the constructor
        /// build, so a language reported through that callback becomes a Code change here.
        /// </summary>
        private void BribeliaIntern(eGtcLanguage BribeliaNeu)
        {
            // A language that is unknown or inactive in BribeliaMatrix falls back to de-DE.
            // Assigning Code also switches the translator language.
            string tmpCode = "de-DE";
            if (Konstante.BribeliaMatrix.ContainsKey(BribeliaNeu))
            {
                if (Konstante.BribeliaMatrix[BribeliaNeu].IstAktiv)
                {
                    tmpCode = Konstante.BribeliaMatrix[BribeliaNeu].LaenderCode;
                }
            }
            Code = tmpCode;
        }

        /// <summary>
        /// Abbruch der Länderauswahl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_Abbruch_Click(object sender, EventArgs e)
        {
            // Tile clicks change only Ausgewaehlt and the colors, so cancelling leaves Code and
            // the saved file as they were; the logo picture's click also leads here.
            DialogResult = DialogResult.Cancel; 
        }
        
        /// <summary>
        /// aktuelle Ländereinstellung verwenden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_OK_Click(object sender, EventArgs e)
        {
            // The picked tile becomes the current language and is saved for the next start.
            // DialogResult closes the form, which Program shows with ShowDialog.
            Code = Ausgewaehlt;
            // Writes into m_ParameterVerzeichnis, the directory that LesenCode last read from.
            SchreibenCode();
            DialogResult = DialogResult.OK;
        }

        private void PIC_Hilfe_Click(object sender, EventArgs e)
        {

        }

        private void PIC_Version_Click(object sender, EventArgs e)
        {

        }


    }

    /// <summary>
    /// Per-control options for UebersetzteAlles: whether the text is translated, which defaults to
    /// true, and whether a tooltip is set, which defaults to false.
    /// </summary>
    public class ListenEintrag
    {
        private Boolean m_Uebersetzen = true;
        public Boolean Uebersetzen
        {
            get { return m_Uebersetzen; }
            set { m_Uebersetzen = value; }
        }
        private Boolean m_ToolTip = false;
        public Boolean ToolTip
        {
            get { return m_ToolTip; }
            set { m_ToolTip = value; }
        }

        public ListenEintrag()
        {
        }

        public ListenEintrag(Boolean Text)
        {
            m_Uebersetzen = Text;
        }

        public ListenEintrag(Boolean Text, Boolean Tool)
        {
            m_Uebersetzen = Text;
            m_ToolTip = Tool;
        }
    }
}
