/*
 * Lets the user pick a building-material category. Each button stores the category's file name and
 * window name in File_Write_Read_Klasse. NewWindow then optionally shows a disclaimer, opens a
 * fresh Baustoffe window and hides this one. Closing only hides this window, unless
 * MainWindow.Programmende is set, so the same instance can come back through the start page. A
 * one-second timer keeps the clock label current.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using OBMENOMessageBoxen;

namespace Taschenrechner.Umrechnung_Seiten {
    /// <summary>
    /// Interaktionslogik für Umrechnung_Baustoffe.xaml
    /// </summary>
    public partial class Umrechnung_Baustoffe : Window {
        /// <summary>
        /// This instance is replaced every time a material window opens. It only holds the most
        /// recent one, and none until the first category is clicked.
        /// </summary>
        private Baustoffe Neues_Fenster = null;

        /// <summary>
        /// Text for the disclaimer box, set at the start of each NewWindow call.
        /// </summary>
        String MessageboxMessage;
        /// <summary>
        /// When true, NewWindow asks with the disclaimer first; answering No clears it, so later
        /// clicks open directly. It starts false.
        /// </summary>
        bool Messagebox_NewWindow;

        public Umrechnung_Baustoffe() {
            InitializeComponent();
            // The timer starts after InitializeComponent, because its tick writes to lbl_time,
            // which that call creates.
            startclock();
        }

        /// <summary>
        /// DispatcherTimer ticks on the UI thread, so the handler can set the label directly. The
        /// first update comes one second after start, and the label shows its XAML content until
        /// then.
        /// </summary>
        private void startclock() {
            DispatcherTimer dt = new DispatcherTimer();
            dt.Interval = TimeSpan.FromSeconds(1);
            dt.Tick += new EventHandler(tickevent);
            dt.Start();
        }
        private void tickevent(object sender, EventArgs e) {
            this.lbl_time.Content = DateTime.Now.ToString();
        }

        private void btn_Schließen_Click(object sender, RoutedEventArgs e) {
            MainWindow.Umrechnung_Startseite_Fenster.Show();
            this.Hide();
        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            // During program shutdown the close goes through. Otherwise it is cancelled and the
            // window hidden, since a closed WPF window cannot be shown again.
            if (MainWindow.Programmende) return;
            e.Cancel = true;
            MainWindow.Umrechnung_Startseite_Fenster.Show();
            this.Hide();
        }

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e) {
            this.Umrechnung_Baustoffe_Window.WindowState = WindowState.Minimized;
        }
        private void Btn_Blöcke_Click(object sender, RoutedEventArgs e) {
            // The shared names must be set before NewWindow runs, because NewWindow creates the
            // next window.
            Umrechnung_Klassen.File_Write_Read_Klasse.Filename = "Blöcke";
            Umrechnung_Klassen.File_Write_Read_Klasse.WindowName = "Blöcke";
            NewWindow();
        }

        private void Btn_Steine_Erde_Click(object sender, RoutedEventArgs e) {
            Umrechnung_Klassen.File_Write_Read_Klasse.Filename = "Steine";
            Umrechnung_Klassen.File_Write_Read_Klasse.WindowName = "Steine";
            NewWindow();
        }

        private void Btn_Kieskorn_Click(object sender, RoutedEventArgs e) {
            Umrechnung_Klassen.File_Write_Read_Klasse.Filename = "Kieskorn";
            Umrechnung_Klassen.File_Write_Read_Klasse.WindowName = "Kieskorn";            
            NewWindow();
        }

        private void Btn_Sandkorn_Click(object sender, RoutedEventArgs e) {
            Umrechnung_Klassen.File_Write_Read_Klasse.Filename = "Sandkorn";
            Umrechnung_Klassen.File_Write_Read_Klasse.WindowName = "Sandkorn";
            NewWindow();
        }

        private void Btn_Schluff_Tonkorn_Click(object sender, RoutedEventArgs e) {
            // Here the file name keeps underscores while the window name uses spaces.
            Umrechnung_Klassen.File_Write_Read_Klasse.Filename = "Schluff_Tonkorn";
            Umrechnung_Klassen.File_Write_Read_Klasse.WindowName = "Schluff und Tonkorn";
            NewWindow();
        }

        private void Btn_Sonstige_Böden_RC_Click(object sender, RoutedEventArgs e) {
            Umrechnung_Klassen.File_Write_Read_Klasse.Filename = "sonstige_Böden";
            Umrechnung_Klassen.File_Write_Read_Klasse.WindowName = "sonstige Böden";
            NewWindow();
        }

        private void NewWindow() {
            MessageboxMessage = "HINWEIS!\n\n Alle Angaben ohne Gewähr!";
            try {
                // With the flag set, the disclaimer decides. OK opens the window, No opens it and
                // stops further prompts, and any other answer opens nothing.
                if (Messagebox_NewWindow) {
                    using (ObmenoMessageBox messagebox = new ObmenoMessageBox(MsgTitle.Hinweis, ButLayout.OkNo, MessageboxMessage, new System.Drawing.Point(30, 30), new System.Drawing.Size(700, 500), Convert.ToBoolean(DialogResult))) {
                        messagebox.ShowDialog();
                        if (messagebox.DialogResult == System.Windows.Forms.DialogResult.OK)
                            Neues_Fenster_Öffnen();
                        else if (messagebox.DialogResult == System.Windows.Forms.DialogResult.No) {
                            Messagebox_NewWindow = false;
                            Neues_Fenster_Öffnen();
                        }
                    }
                }
                else
                    Neues_Fenster_Öffnen();
            }
            catch (InvalidCastException InvalidCast_) {
                using (ObmenoMessageBox messagebox = new ObmenoMessageBox(MsgTitle.Hinweis, ButLayout.OkNo, InvalidCast_.Message, new System.Drawing.Point(30, 30), new System.Drawing.Size(700, 500), Convert.ToBoolean(DialogResult))) {
                        messagebox.ShowDialog();
                }
            }
        }

        private void Neues_Fenster_Öffnen() {
            // Both branches create a fresh Baustoffe. A visible earlier one is only hidden, not
            // closed, before the field is overwritten.
            if (Neues_Fenster == null || !Neues_Fenster.IsVisible) {
                Neues_Fenster = new Baustoffe();
                Neues_Fenster.Show();
                this.Hide();
            }
            else {
                Neues_Fenster.Hide();
                Neues_Fenster = new Baustoffe();
                Neues_Fenster.Show();
                this.Hide();
            }
        }
    }
}
