/*
 * Start page of the conversions. It creates one instance of each conversion window up front. On a
 * button click it shows that window if it is hidden and hides itself. Closing never really closes
 * it: the owner window is restored to normal state and this one is hidden for reuse.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace Taschenrechner.Umrechnung_Seiten {
    /// <summary>
    /// Interaktionslogik für Umrechnung_Startseite.xaml
    /// </summary>
    public partial class Umrechnung_Startseite : Window {

        private Pflaster Pflaster_Fenster = new Pflaster();
        private Palisaden_Stufen_Platten PSP_Fenster = new Palisaden_Stufen_Platten();
        /// <summary>
        /// Public and static, so it is shared by all start pages and created once, when the type is
        /// first used.
        /// </summary>
        public static Umrechnung_Baustoffe Umrechnung_Baustoffe_Fenster = new Umrechnung_Baustoffe();
        private Asphaltrechner Asphaltrechner_Fenster = new Asphaltrechner();
        public Umrechnung_Startseite() {
            InitializeComponent();
            // A one-shot flag: if set, it is cleared and MainWindow.Taschenrechner_Fenster is
            // hidden. Later start pages skip this unless the flag is set again.
            if (TRoffen.ÜberprüfungZustand) {
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }
           startclock();
        }
        private void startclock() {
            DispatcherTimer dt = new DispatcherTimer();
            dt.Interval = TimeSpan.FromSeconds(1);
            dt.Tick += new EventHandler(tickevent);
            dt.Start();
        }
        private void tickevent(object sender, EventArgs e) {
            this.lbl_time.Content = DateTime.Now.ToString();
        }

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e) {
            this.Umrechnung_Startseite_Window.WindowState = WindowState.Minimized;
        }

        private void btn_Schließen_Click(object sender, RoutedEventArgs e) {
            // Owner must be set before this runs, or this line throws NullReferenceException.
            this.Owner.WindowState = WindowState.Normal;
            this.Hide();
        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            this.Owner.WindowState = WindowState.Normal;            
            // Cancelling keeps the window alive, since a closed WPF window cannot be shown again.
            e.Cancel = true;
            this.Hide();
        }

        private void Umrechnung_Startseite_Window_Closed(object sender, EventArgs e) {
            this.Owner.WindowState = WindowState.Normal;
            this.Hide();
        }

        private void Btn_Pflaster_Click(object sender, RoutedEventArgs e) {
            // A window that is already visible is left as it is; the start page hides in both
            // cases.
            if (!Pflaster_Fenster.IsVisible){
                Pflaster_Fenster.Show();
                this.Hide();
            }
            else {
                this.Hide();                
            }
        }

        private void Btn_Umrechnung_Baustoffe_Click(object sender, RoutedEventArgs e) {
            if (!Umrechnung_Baustoffe_Fenster.IsVisible) {
                Umrechnung_Baustoffe_Fenster.Show();
                this.Hide();
            }
            else
                this.Hide();
        }

        private void Btn_Palisaden_Stufen_Platten_Click(object sender, RoutedEventArgs e) {
            if (!PSP_Fenster.IsVisible) {
                PSP_Fenster.Show();
                this.Hide();
            }
            else
                this.Hide();
        }

        /// <summary>
        /// This button opens the Asphaltrechner window, following the same show-or-hide rule.
        /// </summary>
        private void Btn_Verdichter_Click(object sender, RoutedEventArgs e) {
            if (!Asphaltrechner_Fenster.IsVisible) {
                Asphaltrechner_Fenster.Show();
                this.Hide();
            }
            else
                this.Hide();
        }

    }
}
