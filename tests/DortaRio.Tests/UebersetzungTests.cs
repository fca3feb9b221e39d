/*
 * Tests how FRM_Sprache translates controls and texts from a resource stream in the current
 * language. Each test gets a new FRM_Sprache with development mode off and the texts of Test.gxres
 * loaded, and some tests swap the stream or the mode. The tests cover lookups and presence checks
 * per language, the key forms of the overloads, missing texts, placeholders and line breaks, an
 * empty resource, translating a whole form with its title and tooltip, the panel switches and WPF
 * elements.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DortaRio.Tests
{
    public class UebersetzungTests : LeererOrdner
    {
        private readonly FRM_Sprache m_Sprache = new FRM_Sprache();

        public UebersetzungTests()
        {
            // With development mode off, a missing text returns the given default instead of
            // "**ERR".
            m_Sprache.Entwicklung = false;
            // The file is copied into memory, so the test does not hold the resource file open.
            m_Sprache.ResourceStream = new MemoryStream(File.ReadAllBytes(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Test.gxres")));
        }

        [Fact]
        public void UebersetztInDerAktuellenSprache()
        {
            Label label = new Label { Name = "LBL_Titel", Text = "alt" };
            // Returns true when a text is found for the control's name, and writes that text into
            // the control.
            Assert.True(m_Sprache.UebersetzeObjekt(label));
            Assert.Equal("Titel", label.Text);
            // Changing Code switches the language for later lookups without reloading the stream.
            m_Sprache.Code = "en-US";
            Assert.Equal("Title", m_Sprache.UebersetzeText("LBL_Titel"));
            Assert.True(m_Sprache.TextVorhanden("LBL_Titel"));
            // TXT_Zeilen has a German text (used further down) but no English one, so presence is
            // checked per language.
            Assert.False(m_Sprache.TextVorhanden("TXT_Zeilen"));
        }

        [Fact]
        public void MitgelieferteTexteGibtEsInJederAktivenSprache()
        {
            m_Sprache.ResourceStream = new MemoryStream(File.ReadAllBytes(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "gtcOBMENO_Resources.gxres")));
            // The code is passed as the assert message, so a failure names the language that lacks
            // the text.
            foreach (string Code in m_Sprache.verfuegbareSprachen().Keys)
            {
                m_Sprache.Code = Code;
                Assert.True(m_Sprache.TextVorhanden("LBL_Kopf"), Code);
                Assert.True(m_Sprache.TextVorhanden("BTN_OK"), Code);
            }
            m_Sprache.Code = "fr-CH";
            Assert.Equal("Choix du pays", m_Sprache.UebersetzeText("LBL_Kopf"));
        }

        [Fact]
        public void SchluesselformenDerUeberladungen()
        {
            // Prefix "LBL_" and name "Titel" make the key LBL_Titel, and "!" is appended to the
            // result.
            Assert.Equal("Titel!", m_Sprache.UebersetzeText("LBL_", "Titel", "", "!", "x"));
            // Name "BTN_X" with "_True" looks up the text stored under BTN_X_True.
            Assert.Equal("Ein mit Strich", m_Sprache.UebersetzeText("", "BTN_X", "_True", "", "x"));
            Button knopf = new Button { Name = "BTN_X" };
            // With the same true flag the two object overloads end at different texts, so they
            // build their keys differently.
            m_Sprache.UebersetzeObjekt(knopf, true, ":");
            Assert.Equal("Ein ohne Strich:", knopf.Text);
            m_Sprache.UebersetzeObjekt("", knopf, true, "");
            Assert.Equal("Ein mit Strich", knopf.Text);
        }

        [Fact]
        public void FehlenderTextZeigtStandardOderImEntwicklungsmodusERR()
        {
            Assert.Equal("Standard", m_Sprache.UebersetzeText("FEHLT", "Standard"));
            Label label = new Label { Name = "LBL_Fehlt", Text = "bleibt" };
            // A missing key leaves the label's text untouched.
            m_Sprache.UebersetzeObjekt(label);
            Assert.Equal("bleibt", label.Text);
            m_Sprache.Entwicklung = true;
            // In development mode a missing text shows "**ERR", even when a default is given.
            Assert.Equal("**ERR", m_Sprache.UebersetzeText("FEHLT", "Standard"));
        }

        [Fact]
        public void EinfuegungenZeilenumbruchUndSuffix()
        {
            // "3" and "5" fill the placeholders of TXT_Seiten in order.
            Assert.Equal("3 von 5", m_Sprache.UebersetzeText("", "TXT_Seiten", "", "", "", "3", "5"));
            // The stored text holds a line break, which comes back as CR LF, followed by the "|"
            // suffix.
            Assert.Equal("Erste\r\nZweite|", m_Sprache.UebersetzeText("TXT_Zeilen", "|", ""));
        }

        [Fact]
        public void OhneTexteBleibtAllesWieEsIst()
        {
            m_Sprache.ResourceStream = new MemoryStream();
            Label label = new Label { Name = "LBL_Titel", Text = "alt" };
            // With an empty stream there are no texts: the call returns false, the label keeps its
            // text and lookups return the default.
            Assert.False(m_Sprache.UebersetzeObjekt(label));
            Assert.Equal("alt", label.Text);
            Assert.Equal("Standard", m_Sprache.UebersetzeText("LBL_Titel", "Standard"));
        }

        [Fact]
        public void UebersetzteAllesMitPCRegelTooltipUndTitel()
        {
            using (Form form = new Form { Name = "FRM_KassePC" })
            using (ToolTip tooltip = new ToolTip())
            {
                Panel panel = new Panel();
                Label kopf = new Label { Name = "LBL_Kopf" };
                panel.Controls.Add(kopf);
                form.Controls.Add(panel);
                // LBL_Nichtda has no control in the form, and the call still completes and
                // translates the rest.
                Dictionary<string, ListenEintrag> liste = new Dictionary<string, ListenEintrag> { { "LBL_Kopf", new ListenEintrag(true, true) }, { "LBL_Nichtda", new ListenEintrag() } };
                // The label nested in the panel gets its text, and with these arguments the form
                // title and the tooltip are set as well.
                m_Sprache.UebersetzteAlles(form, true, liste, tooltip, true, true);
                Assert.Equal("Kasse", kopf.Text);
                Assert.Equal("Kasse", form.Text);
                Assert.Equal("Hilfe zur Kasse", tooltip.GetToolTip(kopf));
            }
        }

        [Fact]
        public void UebersetztePanelBeachtetDieSchalter()
        {
            Panel panel = new Panel();
            Label label = new Label { Name = "LBL_Titel" };
            OBMENO_Controls.CustomButton gesperrt = new OBMENO_Controls.CustomButton { Name = "LBL_Titel", Text = "fest", Translate = false };
            Button knopf = new Button { Name = "LBL_Titel" };
            panel.Controls.AddRange(new Control[] { label, gesperrt, knopf });
            // With (false, true) the label is translated, the CustomButton with Translate set to
            // false keeps "fest", and the plain Button is left empty.
            m_Sprache.UebersetztePanel(panel, false, true);
            Assert.Equal(new[] { "Titel", "fest", "" }, new[] { label.Text, gesperrt.Text, knopf.Text });
            // With (true, false) the plain Button is translated too, and the CustomButton still
            // keeps its text.
            m_Sprache.UebersetztePanel(panel, true, false);
            Assert.Equal(new[] { "fest", "Titel" }, new[] { gesperrt.Text, knopf.Text });
        }

        [Fact]
        public void UebersetztWpfElemente()
        {
            System.Windows.Controls.ContentControl inhalt = new System.Windows.Controls.ContentControl { Name = "LBL_Titel", Content = "alt" };
            System.Windows.Controls.TextBlock text = new System.Windows.Controls.TextBlock { Name = "LBL_Titel", Text = "alt" };
            m_Sprache.UebersetzeObjekt(inhalt);
            m_Sprache.UebersetzeObjekt(text);
            // For WPF a ContentControl gets the text in Content and a TextBlock gets it in Text.
            Assert.Equal("Titel", inhalt.Content);
            Assert.Equal("Titel", text.Text);
        }
    }
}
