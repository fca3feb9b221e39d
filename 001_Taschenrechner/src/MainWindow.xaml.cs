using System.Globalization;
using System.Windows;
using Taschenrechner.Umrechnung_Seiten;

namespace Taschenrechner
{
    /// <summary>
    /// Start of the Bauhelfer: creates the windows that the others reach through these static
    /// members and opens the ones nothing else opens. It owns them all, because their close
    /// handlers restore Owner.WindowState.
    /// </summary>
    public partial class MainWindow : Window
    {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        public static TaschenrechnerFenster Taschenrechner_Fenster;
        public static Formelsammlung Formelsammlung_Hauptfenster;
        public static Umrechnung_Startseite Umrechnung_Startseite_Fenster;
        public static EingabefeldZahlen Eingabefeldzahlen_Fenster;
        private Bodenverbesserung.Bodenverbesserung Bodenverbesserung_Fenster;
        private Schnellzugriffe.Schnellzugriffe Schnellzugriffe_Fenster;
        /// <summary>
        /// Set when this window closes and the program ends: the windows it owns are closed with
        /// it, so the others' Closing handlers must not show them again.
        /// </summary>
        public static bool Programmende;

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Owner can only be set once this window is shown.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Taschenrechner_Fenster = new TaschenrechnerFenster { Owner = this };
            Formelsammlung_Hauptfenster = new Formelsammlung { Owner = this };
            Umrechnung_Startseite_Fenster = new Umrechnung_Startseite { Owner = this };
            Eingabefeldzahlen_Fenster = new EingabefeldZahlen { Owner = this };
            Bodenverbesserung_Fenster = new Bodenverbesserung.Bodenverbesserung { Owner = this };
            Schnellzugriffe_Fenster = new Schnellzugriffe.Schnellzugriffe { Owner = this };
        }

        /// <summary>
        /// Standalone mode: the calculator hides its OK button and the other windows hide it
        /// before they open it as a dialog.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Programmende = true;
        }

        private void btn_Taschenrechner_Click(object sender, RoutedEventArgs e)
        {
            TRVomMainWindow.TROpenMW = true;
            TRoffen.ÜberprüfungZustand = true;
            Taschenrechner_Fenster.Show();
        }

        private void btn_Formelsammlung_Click(object sender, RoutedEventArgs e)
        {
            Formelsammlung_Hauptfenster.Show();
        }

        private void btn_Umrechnung_Click(object sender, RoutedEventArgs e)
        {
            Umrechnung_Startseite_Fenster.Show();
        }

        private void btn_Bodenverbesserung_Click(object sender, RoutedEventArgs e)
        {
            Bodenverbesserung_Fenster.Show();
        }

        private void btn_Schnellzugriffe_Click(object sender, RoutedEventArgs e)
        {
            Schnellzugriffe_Fenster.Show();
        }
    }
}
