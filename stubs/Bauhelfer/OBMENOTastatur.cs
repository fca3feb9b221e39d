// Stand-in for the outside library OBMENOTastatur: plain Windows Forms on-screen keyboards, a
// numeric keypad and a text entry, as their callers in the Bauhelfer use them.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace OBMENOTastatur
{
    public static class TastaturNum
    {
        /// <summary>
        /// Shows a modal keypad and writes the typed number into Ziel.Text; "" when cancelled, or
        /// when OK is pressed on text that is no number (invariant culture), such as "." or "-".
        /// The keys are the digits, the decimal point when mitKomma, the sign when mitVorzeichen;
        /// verdeckt hides the typed digits.
        /// </summary>
        public static void Eingabe(TextBox Ziel, bool mitKomma, bool mitVorzeichen, bool verdeckt)
        {
            using (Form Tastatur = new Form { Text = "Eingabe", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(180, 250), StartPosition = FormStartPosition.CenterScreen })
            {
                TextBox Anzeige = new TextBox { Location = new Point(5, 5), Width = 170, ReadOnly = true, UseSystemPasswordChar = verdeckt };
                Tastatur.Controls.Add(Anzeige);
                string[] Tasten = { "7", "8", "9", "4", "5", "6", "1", "2", "3", mitVorzeichen ? "-" : "", "0", mitKomma ? "." : "", "<", "Abbruch", "OK" };
                for (int i = 0; i < Tasten.Length; i++)
                {
                    if (Tasten[i] == "") { continue; }
                    Button Taste = new Button { Text = Tasten[i], Location = new Point(5 + (i % 3) * 57, 35 + (i / 3) * 42), Size = new Size(55, 40) };
                    if (Tasten[i] == "OK") { Taste.DialogResult = DialogResult.OK; }
                    else if (Tasten[i] == "Abbruch") { Taste.DialogResult = DialogResult.Cancel; }
                    else if (Tasten[i] == "<") { Taste.Click += (s, e) => { if (Anzeige.Text.Length > 0) Anzeige.Text = Anzeige.Text.Substring(0, Anzeige.Text.Length - 1); }; }
                    else if (Tasten[i] == "-") { Taste.Click += (s, e) => { Anzeige.Text = Anzeige.Text.StartsWith("-") ? Anzeige.Text.Substring(1) : "-" + Anzeige.Text; }; }
                    else if (Tasten[i] == ".") { Taste.Click += (s, e) => { if (!Anzeige.Text.Contains(".")) Anzeige.Text += "."; }; }
                    else { string Ziffer = Tasten[i]; Taste.Click += (s, e) => Anzeige.Text += Ziffer; }
                    Tastatur.Controls.Add(Taste);
                }
                double Zahl;
                Ziel.Text = Tastatur.ShowDialog() == DialogResult.OK && double.TryParse(Anzeige.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Zahl) ? Anzeige.Text : "";
            }
        }
    }

    public static class TastaturKomplett
    {
        /// <summary>
        /// Shows a modal text entry filled with Text and returns the entered text; the old text
        /// when cancelled. Sprache is the two-letter language of the key labels (the system
        /// keyboard is used here).
        /// </summary>
        public static string Eingabe(string Text, string Sprache)
        {
            using (Form Tastatur = new Form { Text = "Eingabe", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(300, 70), StartPosition = FormStartPosition.CenterScreen })
            {
                TextBox Anzeige = new TextBox { Location = new Point(5, 5), Width = 290, Text = Text };
                Button OK = new Button { Text = "OK", Location = new Point(140, 35), DialogResult = DialogResult.OK };
                Button Abbruch = new Button { Text = "Abbruch", Location = new Point(220, 35), DialogResult = DialogResult.Cancel };
                Tastatur.Controls.AddRange(new Control[] { Anzeige, OK, Abbruch });
                Tastatur.AcceptButton = OK;
                return Tastatur.ShowDialog() == DialogResult.OK ? Anzeige.Text : Text;
            }
        }
    }
}
