// Stand-in for the outside library OBMENOMessageBoxen: a plain Windows Forms message dialog with
// the title, button layouts and constructor its callers in the Bauhelfer use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBMENOMessageBoxen
{
    public enum MsgTitle
    {
        Information,
        Hinweis,
        Warning,
        Warnung,
        Fehler,
    }

    /// <summary>
    /// The buttons to show. "Ja" answers DialogResult.OK like "OK"; withbottom alone shows OK.
    /// </summary>
    [Flags]
    public enum ButLayout
    {
        withbottom = 0,
        OK = 1, Ok = 1, ok = 1,
        Hilfe = 2,
        No = 4,
        Abbruch = 8, cancelbottom = 8,
        Yes = 16, yesbottom = 16,
        OK_Hilfe = OK | Hilfe,
        OkNo = OK | No,
        YesNo = Yes | No,
        OkAbbruch = OK | Abbruch,
    }

    public class ObmenoMessageBox : Form
    {
        public ObmenoMessageBox(MsgTitle Titel, ButLayout Layout, string Text, Point Position, Size Groesse, bool ImVordergrund)
        {
            this.Text = Titel.ToString();
            StartPosition = FormStartPosition.Manual;
            Location = Position;
            Size = Groesse;
            TopMost = ImVordergrund;
            FlowLayoutPanel Knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 45 };
            if (Layout == ButLayout.withbottom) { Layout = ButLayout.OK; }
            if (Layout.HasFlag(ButLayout.Abbruch)) { Knoepfe.Controls.Add(new Button { Text = "Abbruch", DialogResult = DialogResult.Cancel }); }
            if (Layout.HasFlag(ButLayout.No)) { Knoepfe.Controls.Add(new Button { Text = "Nein", DialogResult = DialogResult.No }); }
            if (Layout.HasFlag(ButLayout.Yes)) { Knoepfe.Controls.Add(new Button { Text = "Ja", DialogResult = DialogResult.OK }); }
            if (Layout.HasFlag(ButLayout.OK)) { Knoepfe.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK }); }
            if (Layout.HasFlag(ButLayout.Hilfe)) { Knoepfe.Controls.Add(new Button { Text = "Hilfe" }); }
            Controls.Add(new Label { Text = Text, Dock = DockStyle.Fill, Padding = new Padding(10) });
            Controls.Add(Knoepfe);
        }
    }
}
