/*
 * A WPF window that converts an angle between two units chosen in a pair of combo boxes. Indices 0
 * to 4 are treated as single-number units (rad, °, gon, ', ''), and index 5 as a
 * degree/minute/second split with its own input grids. Every number comes in through TRopen,
 * either from the calculator dialog or from a numeric on-screen keyboard, and is handed over in
 * Global.HöhenÜbergabe as an invariant-culture string. Each input handler then calls Berechnung,
 * which converts the value itself or leaves the work to Umrechnung_DMS. Fensterauswahl picks the
 * window height and which of the four grids is shown from the two selected indices. A one-second
 * DispatcherTimer keeps a clock label current.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using Taschenrechner.TrigonoFunkt;
using static Taschenrechner.MainWindow;
using System.Windows.Threading;
using obmeno.WPF.OBMENO_Button;

namespace Taschenrechner.Seiten_für_die_Formelsammlung
{
    /// <summary>
    /// Interaktionslogik für Winkelumrechnung.xaml
    /// </summary>
    public partial class Winkelumrechnung : Window
    {
        #region Instanzierung
        /// <summary>
        /// Holds what ShowDialog returned on the calculator path; the keyboard path sets it to
        /// false.
        /// </summary>
        private bool? result;
        /// <summary>
        /// Provides every pairwise unit conversion; all arithmetic outside the DMS split goes
        /// through this object.
        /// </summary>
        private UmrechnungVonBogenmaß Umrechnung_Winkelmaße_Klasse = new UmrechnungVonBogenmaß();
        private Winkelart Winkelart_Klasse = new Winkelart();
        /// <summary>
        /// Filled by Combobox_füllen; the order of this list fixes the combo box indices that every
        /// index check in this class depends on.
        /// </summary>
        private List<Winkelart.Winkelart_Struct> Winkelart_StructList = new List<Winkelart.Winkelart_Struct>();
        /// <summary>
        /// Invariant culture, so numbers are parsed and shown with '.' as the decimal separator
        /// whatever the system locale is.
        /// </summary>
        private static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Number of decimal places for displayed results; btn_round_Click changes it and keeps it
        /// between 0 and 15.
        /// </summary>
        private int round = 3;
        /// <summary>
        /// Window height used while any DMS grid is shown; smallwindow is the height used for the
        /// plain single-number grid.
        /// </summary>
        private int bigwindow = 655;
        private int smallwindow = 525;
        #endregion

        public Winkelumrechnung()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            // Filling the combo boxes moves their selections onto the last item added, so the two
            // assignments below set the default pair afterwards.
            Combobox_füllen();
            btn_round.Content = Convert.ToString(round);
            startclock();
            // The default pair is index 0 on the left and index 1 on the right, which is rad to °
            // going by Einheitenbezeichnungen.
            combo_linke_Auswahl.SelectedIndex = 0;
            combo_rechte_Auswahl.SelectedIndex = 1;
        }

        /// <summary>
        /// Starts a DispatcherTimer whose Tick handler runs on the UI thread, so it can write to
        /// the label directly.
        /// </summary>
        private void startclock() //Einstellung der Datum- und Zeiteinstellung
        {
            DispatcherTimer Timer = new DispatcherTimer();
            Timer.Interval = TimeSpan.FromSeconds(1);
            Timer.Tick += new EventHandler(tickevent);
            Timer.Start();
        }
        private void tickevent(object sender, EventArgs e)
        {
            // DateTime.ToString without arguments uses the current culture's date and time format,
            // unlike the invariant culture used for numbers.
            lbl_time.Content = DateTime.Now.ToString();
        }

        /// <summary>
        /// Gets one number from the user and leaves it as a string in Global.HöhenÜbergabe, or
        /// leaves it empty, for the calling handler to read. The toggle btn_TR_mode chooses between
        /// a modal calculator dialog and the on-screen numeric keyboard.
        /// </summary>
        private void TRopen()
        {
            // When the flag is set, the calculator window is hidden first, because WPF's
            // ShowDialog throws on a window that is already visible.
            if (TRoffen.ÜberprüfungZustand == true)
            {
                TRoffen.ÜberprüfungZustand = false;
                Taschenrechner_Fenster.Hide();
            }

            if (btn_TR_mode.GetIsSelected() == true)
            {
                // Blocks until the calculator dialog closes; the handler then reads
                // Global.HöhenÜbergabe as it stands.
                result = Taschenrechner_Fenster.ShowDialog();
            }
            else
            {
                // A hidden WinForms TextBox serves only as a container for the text the keyboard
                // returns.
                System.Windows.Forms.TextBox eingabe = new System.Windows.Forms.TextBox();
                eingabe.Visible = false;

                OBMENOTastatur.TastaturNum.Eingabe(eingabe, true, false, false);

                // An empty entry gives an empty hand-over, which every handler takes as "no
                // input". Otherwise the value is stored as its absolute value, for example "-12.5"
                // becomes "12.5".
                if (eingabe.Text != string.Empty)
                    Global.HöhenÜbergabe = Convert.ToString(Math.Abs(Convert.ToDouble(eingabe.Text, cultInfo)), cultInfo);
                else
                    Global.HöhenÜbergabe = string.Empty;

                result = false;
            }
        }

        /// <summary>
        /// Flips the selected state of the mode toggle; TRopen reads that state on the next input
        /// to choose its input path.
        /// </summary>
        private void btn_TR_mode_Click(object sender, RoutedEventArgs e)
        {
            if (btn_TR_mode.GetIsSelected() == false)
                btn_TR_mode.SetIsSelected(true);
            else
                btn_TR_mode.SetIsSelected(false);
        }

        /// <summary>
        /// Clears the plain-mode input and output and both unit labels; the DMS fields keep their
        /// contents.
        /// </summary>
        private void Textfelder_leeren()
        {
            btn_Eingabe.Content = "";
            lbl_rechte_Ausgabe.Content = "";
            lbl_Winkelart_links.Content = "";
            lbl_Winkelart_rechts.Content = "";
        }

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            Name_Winkelumrechnung.WindowState = WindowState.Minimized;
        }

        private void Fenster_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close and hiding instead keeps this instance alive, since WPF cannot
            // show a window again once it has been closed.
            e.Cancel = true;
            Hide();
        }

        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            // Closing returns to the formula collection's main window and only hides this one, so
            // its inputs are still there when it is shown again.
            MainWindow.Formelsammlung_Hauptfenster.Show();
            this.Hide();
        }

        /// <summary>
        /// Recalculates each mode that holds input against the new unit pair, then refreshes the
        /// unit labels and the layout. Berechnung runs before Fensterauswahl, so grid visibility
        /// still reflects the old pair here. Fenster_Groß repeats the DMS calculation once the
        /// right grid is visible.
        /// </summary>
        private void combo_linke_Auswahl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Convert.ToString(btn_Eingabe.Content) != string.Empty)
            {
                lbl_rechte_Ausgabe.Content = Convert.ToString(Math.Round(Berechnung(Convert.ToDouble(btn_Eingabe.Content, MainWindow.cultInfo)), round, MidpointRounding.AwayFromZero), MainWindow.cultInfo);
            }

            if (Convert.ToString(btn_Eingabe_links_Grad.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Minuten.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Sekunden.Content) != string.Empty)
            {
                // Berechnung(1) is called only for its side effect of running Umrechnung_DMS; its
                // return value is ignored.
                Berechnung(1);
            }

            if (Convert.ToString(btn_rechts_Ausgabe_links_DMS.Content) != string.Empty)
            {
                Berechnung(1);
            }

            Einheitenbezeichnungen();
            Fensterauswahl();

            return;
        }

        /// <summary>
        /// Same steps as the left-hand handler; both combo boxes must trigger them, because the
        /// result depends on the pair of indices.
        /// </summary>
        private void combo_rechte_Auswahl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Convert.ToString(btn_Eingabe.Content) != string.Empty)
            {
                lbl_rechte_Ausgabe.Content = Convert.ToString(Math.Round(Berechnung(Convert.ToDouble(btn_Eingabe.Content, MainWindow.cultInfo)), round, MidpointRounding.AwayFromZero), MainWindow.cultInfo);
            }

            if (Convert.ToString(btn_Eingabe_links_Grad.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Minuten.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Sekunden.Content) != string.Empty)
            {
                Berechnung(1);
            }

            if (Convert.ToString(btn_rechts_Ausgabe_links_DMS.Content) != string.Empty)
            {
                Berechnung(1);
            }

            Einheitenbezeichnungen();
            Fensterauswahl();

            return;
        }

        /// <summary>
        /// Swaps the two units and moves the previous result into the input, so the conversion runs
        /// the other way. Example: 180 ° to rad shows 3.142, and after the swap 3.142 rad is the
        /// input with ° as the target.
        /// </summary>
        private void btn_Image_change_Click(object sender, RoutedEventArgs e) //Funktion Auswahlbuttons jeder Eingabemaske
        {
            // The left index is saved before the reassignments below overwrite it.
            int Zwischenspeicher = combo_linke_Auswahl.SelectedIndex;

            if (combo_linke_Auswahl.SelectedIndex == 5 && combo_rechte_Auswahl.SelectedIndex != 5)
            {
                // Left DMS to a single number: the single-number result becomes the plain input,
                // because after the swap the left side is no longer DMS.
                btn_Eingabe.Content = lbl_links_Ausgabe_rechts_DMS.Content;
            }
            if (combo_linke_Auswahl.SelectedIndex != 5 && combo_rechte_Auswahl.SelectedIndex == 5)
            {
                // Single number to DMS: the three DMS result labels become the left DMS inputs,
                // because after the swap the left side is the DMS side.
                btn_Eingabe_links_Grad.Content = lbl_Eingabe_rechts_Grad.Content;
                btn_Eingabe_links_Minuten.Content = lbl_Eingabe_rechts_Minuten.Content;
                btn_Eingabe_links_Sekunden.Content = lbl_Eingabe_rechts_Sekunden.Content;
            }
            if (combo_linke_Auswahl.SelectedIndex != 5 && combo_rechte_Auswahl.SelectedIndex != 5)
            {
                btn_Eingabe.Content = lbl_rechte_Ausgabe.Content;
            }

            // Each assignment raises SelectionChanged, so the first one briefly produces a pair
            // with both sides equal before the right side is set.
            combo_linke_Auswahl.SelectedIndex = combo_rechte_Auswahl.SelectedIndex;
            combo_rechte_Auswahl.SelectedIndex = Zwischenspeicher;

            return;
        }

        /// <summary>
        /// Plain-mode input: the entered value is rounded to the current number of places, shown,
        /// converted, and the result is rounded again for display.
        /// </summary>
        private void btn_Eingabe_Click(object sender, RoutedEventArgs e) //Eingabe in der Mitte ohne DMS
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Eingabe.Content = Convert.ToString(Math.Round(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), round, MidpointRounding.AwayFromZero), cultInfo);
                lbl_rechte_Ausgabe.Content = Convert.ToString(Math.Round(Berechnung(Convert.ToDouble(btn_Eingabe.Content, MainWindow.cultInfo)), round, MidpointRounding.AwayFromZero), MainWindow.cultInfo);
                Einheitenbezeichnungen();
            }

            return;
        }
        /// <summary>
        /// Stores the unrounded degree part for left-side DMS input; the result appears only once
        /// all three parts are filled, because Umrechnung_DMS checks each one.
        /// </summary>
        private void btn_Eingabe_links_Grad_Click(object sender, RoutedEventArgs e) //linke Eingabe Button DMS Grad
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Eingabe_links_Grad.Content = Convert.ToString(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), cultInfo);
                Berechnung(1);
            }

            return;
        }
        /// <summary>
        /// Minute part of the left-side DMS input; it is stored as entered and may be fractional.
        /// </summary>
        private void btn_Eingabe_links_Minuten_Click(object sender, RoutedEventArgs e) //linke Eingabe Button DMS Minuten
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Eingabe_links_Minuten.Content = Convert.ToString(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), cultInfo);
                Berechnung(1);
            }

            return;
        }
        /// <summary>
        /// Seconds part of the left-side DMS input; together with degrees and minutes it forms the
        /// value that Umrechnung_DMS converts.
        /// </summary>
        private void btn_Eingabe_links_Sekunden_Click(object sender, RoutedEventArgs e) //linke Eingabe Button DMS Sekunden
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Eingabe_links_Sekunden.Content = Convert.ToString(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), cultInfo);
                Berechnung(1);
            }

            return;
        }

        /// <summary>
        /// Single-number input used when only the right side is DMS; Umrechnung_DMS converts it to
        /// degrees and then splits it into degrees, minutes and seconds.
        /// </summary>
        private void btn_rechts_Ausgabe_links_DMS_Click(object sender, RoutedEventArgs e) //rechte Eingabemaske Eingabe Button
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_rechts_Ausgabe_links_DMS.Content = Convert.ToString(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), cultInfo);
                Berechnung(1);
            }
            return;
        }

        /// <summary>
        /// Degree part of the input when both sides are DMS; Umrechnung_DMS copies all three parts
        /// to the right-hand labels after rounding.
        /// </summary>
        private void btn_Eingabe_beide_Grad_links_Click(object sender, RoutedEventArgs e) //beide Eingaben Button DMS Grad
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Eingabe_beide_Grad_links.Content = Convert.ToString(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), cultInfo);
                Berechnung(1);
            }

            return;
        }
        private void btn_Eingabe_beide_Minuten_links_Click(object sender, RoutedEventArgs e) //beide Eingaben Button DMS Minuten
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Eingabe_beide_Minuten_links.Content = Convert.ToString(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), cultInfo);
                Berechnung(1);
            }

            return;
        }
        /// <summary>
        /// Seconds part of the input when both sides are DMS; the same rule applies, so nothing is
        /// shown until all three parts are filled.
        /// </summary>
        private void btn_Eingabe_beide_Sekunden_links_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Eingabe_beide_Sekunden_links.Content = Convert.ToString(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), cultInfo);
                Berechnung(1);
            }

            return;
        }

        /// <summary>
        /// Sets the number of decimal places from the next input, then recalculates whichever grid
        /// is currently visible so the output uses the new precision at once.
        /// </summary>
        private void btn_round_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                // The entry is first rounded to a whole number with midpoints away from zero, so
                // 4.5 gives 5 places.
                btn_round.Content = Convert.ToString(Math.Round(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), 0, MidpointRounding.AwayFromZero), cultInfo);

                // The integer is read back from the button's text, so the text and the field stay
                // in step.
                round = Convert.ToInt32(btn_round.Content, cultInfo);
                // A count outside 0 to 15 is brought to the nearest end of that range.
                round = Math.Max(0, Math.Min(15, round));
                // The limited count is written back so the button shows the value actually in use;
                // for example, an entry of 20 shows 15. Math.Round throws for a digit count above
                // 15.
                btn_round.Content = Convert.ToString(round, cultInfo);

                // Only the grid the user can see is recalculated; the other grids keep their old
                // rounding until they are shown again.
                if (Grid_ohne_DMS.IsVisible == true)
                {
                    if (Convert.ToString(btn_Eingabe.Content) != string.Empty)
                    {
                        lbl_rechte_Ausgabe.Content = Convert.ToString(Math.Round(Berechnung(Convert.ToDouble(btn_Eingabe.Content, cultInfo)), round, MidpointRounding.AwayFromZero), cultInfo);
                    }
                }

                if (Grid_rechts_DMS.IsVisible == true)
                {
                    if (Convert.ToString(btn_rechts_Ausgabe_links_DMS.Content) != string.Empty)
                    {
                        Berechnung(1);
                    }

                }

                if (Grid_links_DMS.IsVisible == true)
                {
                    if (Convert.ToString(btn_Eingabe_links_Grad.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Minuten.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Sekunden.Content) != string.Empty)
                    {
                        Berechnung(1);
                    }
                }

                if (Grid_beide_DMS.IsVisible == true)
                {
                    if (Convert.ToString(btn_Eingabe_beide_Grad_links.Content) != string.Empty && Convert.ToString(btn_Eingabe_beide_Minuten_links.Content) != string.Empty && Convert.ToString(btn_Eingabe_beide_Sekunden_links.Content) != string.Empty)
                    {
                        Berechnung(1);
                    }
                }

                Einheitenbezeichnungen();
            }

            return;
        }

        /// <summary>
        /// Converts x from the left unit to the right unit. For every pair that involves index 5,
        /// it calls Umrechnung_DMS, which writes its results straight to labels, and returns x
        /// unchanged. Equal units return x as it is, and any index outside 0 to 5 returns 0.
        /// </summary>
        private double Berechnung(double x)
        {
            if (combo_linke_Auswahl.SelectedIndex == 0)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    x *= 1;
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    x = Umrechnung_Winkelmaße_Klasse.vonRADzuDEG(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    x = Umrechnung_Winkelmaße_Klasse.vonRADzuGON(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    x = Umrechnung_Winkelmaße_Klasse.vonRADzuMINUTE(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    x = Umrechnung_Winkelmaße_Klasse.vonRADzuSEKUNDE(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else
                    x = 0;
            }

            else if (combo_linke_Auswahl.SelectedIndex == 1)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    x = Umrechnung_Winkelmaße_Klasse.vonDEGzuRAD(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    x *= 1;
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    x = Umrechnung_Winkelmaße_Klasse.vonDEGzuGON(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    x = Umrechnung_Winkelmaße_Klasse.vonDEGzuMINUTE(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    x = Umrechnung_Winkelmaße_Klasse.vonDEGzuSEKUNDE(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else
                    x = 0;
            }

            else if (combo_linke_Auswahl.SelectedIndex == 2)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    x = Umrechnung_Winkelmaße_Klasse.vonGONzuRAD(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    x = Umrechnung_Winkelmaße_Klasse.vonGONzuDEG(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    x *= 1;
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    x = Umrechnung_Winkelmaße_Klasse.vonGONzuMINUTE(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    x = Umrechnung_Winkelmaße_Klasse.vonGONzuSEKUNDE(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else
                    x = 0;
            }

            else if (combo_linke_Auswahl.SelectedIndex == 3)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    x = Umrechnung_Winkelmaße_Klasse.vonMINUTEzuRAD(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    x = Umrechnung_Winkelmaße_Klasse.vonMINUTEzuDEG(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    x = Umrechnung_Winkelmaße_Klasse.vonMINUTEzuGON(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    x *= 1;
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    x = Umrechnung_Winkelmaße_Klasse.vonMINUTEzuSEKUNDE(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else
                    x = 0;
            }

            else if (combo_linke_Auswahl.SelectedIndex == 4)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    x = Umrechnung_Winkelmaße_Klasse.vonSEKUNDEzuRAD(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    x = Umrechnung_Winkelmaße_Klasse.vonSEKUNDEzuDEG(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    x = Umrechnung_Winkelmaße_Klasse.vonSEKUNDEzuGON(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    x = Umrechnung_Winkelmaße_Klasse.vonSEKUNDEzuMINUTE(x);
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    x *= 1;
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else
                    x = 0;
            }

            else if (combo_linke_Auswahl.SelectedIndex == 5)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Umrechnung_DMS(combo_linke_Auswahl.SelectedIndex, combo_rechte_Auswahl.SelectedIndex);
                else
                    x = 0;
            }

            else
                x = 0;

            // Callers that display this value should only do so for pairs without DMS, because in
            // DMS cases x comes back unconverted.
            return x;
        }

        /// <summary>
        /// Handles the three DMS combinations and writes results directly to the labels of the
        /// matching grid. Each branch writes only while that grid's IsVisible is true, which is
        /// also false while the window itself is not shown. For that reason, callers set grid
        /// visibility before calling here.
        /// </summary>
        private void Umrechnung_DMS(int linke_Auswahl, int rechte_auswahl)
        {
            if (linke_Auswahl == 5 && rechte_auswahl != 5)
            {
                if (Grid_links_DMS.IsVisible == true)
                {
                    if (Convert.ToString(btn_Eingabe_links_Grad.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Minuten.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Sekunden.Content) != string.Empty)
                    {
                        // Folds degrees, minutes and seconds into decimal degrees. Example: 10°
                        // 30' 36" gives 36/60 = 0.6, plus 30 = 30.6, divided by 60 = 0.51, plus 10
                        // = 10.51 degrees.
                        double StoreNumber = (((Convert.ToDouble(btn_Eingabe_links_Sekunden.Content, cultInfo) / 60 + Convert.ToDouble(btn_Eingabe_links_Minuten.Content, cultInfo)) / 60) + Convert.ToDouble(btn_Eingabe_links_Grad.Content, cultInfo));

                        // The decimal degrees are then converted to the target unit, and index 1
                        // keeps them as they are.
                        switch (rechte_auswahl)
                        {
                            case 0:
                                StoreNumber = Umrechnung_Winkelmaße_Klasse.vonDEGzuRAD(StoreNumber);
                                break;

                            case 1:
                                StoreNumber *= 1;
                                break;

                            case 2:
                                StoreNumber = Umrechnung_Winkelmaße_Klasse.vonDEGzuGON(StoreNumber);
                                break;

                            case 3:
                                StoreNumber = Umrechnung_Winkelmaße_Klasse.vonDEGzuMINUTE(StoreNumber);
                                break;

                            case 4:
                                StoreNumber = Umrechnung_Winkelmaße_Klasse.vonDEGzuSEKUNDE(StoreNumber);
                                break;

                            case 5:

                                break;
                        }
                        // The result is rounded with midpoints away from zero to the current
                        // number of places.
                        lbl_links_Ausgabe_rechts_DMS.Content = Convert.ToString(Math.Round(StoreNumber, round, MidpointRounding.AwayFromZero), cultInfo);
                    }
                }
            }

            if (linke_Auswahl != 5 && rechte_auswahl == 5)
            {
                if (Grid_rechts_DMS.IsVisible == true)
                {
                    if (Convert.ToString(btn_rechts_Ausgabe_links_DMS.Content) != string.Empty)
                    {
                        // The single input is converted from the left unit into decimal degrees
                        // before it is split.
                        double StoreNumber = Convert.ToDouble(btn_rechts_Ausgabe_links_DMS.Content, cultInfo);

                        switch (linke_Auswahl)
                        {
                            case 0:
                                StoreNumber = Umrechnung_Winkelmaße_Klasse.vonRADzuDEG(StoreNumber);
                                break;
                            case 1:
                                StoreNumber *= 1;
                                break;

                            case 2:
                                StoreNumber = Umrechnung_Winkelmaße_Klasse.vonGONzuDEG(StoreNumber);
                                break;

                            case 3:
                                StoreNumber = Umrechnung_Winkelmaße_Klasse.vonMINUTEzuDEG(StoreNumber);
                                break;

                            case 4:
                                StoreNumber = Umrechnung_Winkelmaße_Klasse.vonSEKUNDEzuDEG(StoreNumber);
                                break;

                            case 5:

                                break;
                        }

                        if (Convert.ToString(btn_rechts_Ausgabe_links_DMS) != string.Empty)
                        {
                            double Input = StoreNumber;
                            // Splits decimal degrees with Math.Floor. For 10.51, degrees are 10,
                            // 0.51 × 60 = 30.6 gives 30 minutes, and 0.6 × 60 gives 36 seconds.
                            // Only the seconds are rounded, so a float result such as 35.9999
                            // shows as 36 with 3 places.
                            double Grad = Math.Floor(Input);
                            double Grad_nachkomma = (Input - Grad) * 60;
                            double Minute = Math.Floor(Grad_nachkomma);
                            double Minute_nachkomma = Math.Round((Grad_nachkomma - Minute) * 60, round, MidpointRounding.AwayFromZero);

                            lbl_Eingabe_rechts_Grad.Content = Grad;
                            lbl_Eingabe_rechts_Minuten.Content = Minute;
                            lbl_Eingabe_rechts_Sekunden.Content = Minute_nachkomma;
                        }
                    }
                }
            }

            else if (linke_Auswahl == 5 && rechte_auswahl == 5)
            {
                if (Grid_beide_DMS.IsVisible == true)
                {
                    if (Convert.ToString(btn_Eingabe_beide_Grad_links.Content) != string.Empty && Convert.ToString(btn_Eingabe_beide_Minuten_links.Content) != string.Empty && Convert.ToString(btn_Eingabe_beide_Sekunden_links.Content) != string.Empty)
                    {
                        // With DMS on both sides, the parts are only copied after rounding.
                        // Math.Round without a mode rounds midpoints to even, for example 2.5 with
                        // 0 places gives 2.
                        lbl_Eingabe_beide_Grad_rechts.Content = Convert.ToString(Math.Round(Convert.ToDouble(btn_Eingabe_beide_Grad_links.Content, cultInfo), round), cultInfo);
                        lbl_Eingabe_beide_Minuten_rechts.Content = Convert.ToString(Math.Round(Convert.ToDouble(btn_Eingabe_beide_Minuten_links.Content, cultInfo), round), cultInfo);
                        lbl_Eingabe_beide_Sekunden_rechts.Content = Convert.ToString(Math.Round(Convert.ToDouble(btn_Eingabe_beide_Sekunden_links.Content, cultInfo), round), cultInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Enlarges the window, shows exactly one of the three DMS grids for the current pair, and
        /// recalculates it. Empty fields in the left-only and both-DMS grids are filled from each
        /// other, so entered parts carry over when the mode changes.
        /// </summary>
        private void Fenster_Groß()
        {
            Name_Winkelumrechnung.Height = bigwindow;
            Grid_ohne_DMS.Visibility = Visibility.Hidden;

            if (combo_linke_Auswahl.SelectedIndex == 5 && combo_rechte_Auswahl.SelectedIndex != 5)
            {
                Grid_links_DMS.Visibility = Visibility.Visible;
                Grid_rechts_DMS.Visibility = Visibility.Hidden;
                Grid_beide_DMS.Visibility = Visibility.Hidden;
                if (Convert.ToString(btn_Eingabe_links_Grad.Content) == string.Empty)
                    btn_Eingabe_links_Grad.Content = btn_Eingabe_beide_Grad_links.Content;

                if (Convert.ToString(btn_Eingabe_links_Minuten.Content) == string.Empty)
                    btn_Eingabe_links_Minuten.Content = btn_Eingabe_beide_Minuten_links.Content;

                if (Convert.ToString(btn_Eingabe_links_Sekunden.Content) == string.Empty)
                    btn_Eingabe_links_Sekunden.Content = btn_Eingabe_beide_Sekunden_links.Content;

                if (Convert.ToString(btn_Eingabe_links_Grad.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Minuten.Content) != string.Empty && Convert.ToString(btn_Eingabe_links_Sekunden.Content) != string.Empty)
                {
                    Berechnung(1);
                }
            }
            else if (combo_linke_Auswahl.SelectedIndex != 5 && combo_rechte_Auswahl.SelectedIndex == 5)
            {
                Grid_links_DMS.Visibility = Visibility.Hidden;
                Grid_rechts_DMS.Visibility = Visibility.Visible;
                Grid_beide_DMS.Visibility = Visibility.Hidden;

                // Moving into right-side DMS, the current plain input becomes that grid's single
                // input, so a value entered before the switch is converted at once.
                if (Convert.ToString(btn_Eingabe.Content) != string.Empty)
                {
                    btn_rechts_Ausgabe_links_DMS.Content = btn_Eingabe.Content;
                    Berechnung(1);
                }
            }
            else if (combo_linke_Auswahl.SelectedIndex == 5 && combo_rechte_Auswahl.SelectedIndex == 5)
            {
                Grid_links_DMS.Visibility = Visibility.Hidden;
                Grid_rechts_DMS.Visibility = Visibility.Hidden;
                Grid_beide_DMS.Visibility = Visibility.Visible;

                if (Convert.ToString(btn_Eingabe_beide_Grad_links.Content) == string.Empty)
                    btn_Eingabe_beide_Grad_links.Content = btn_Eingabe_links_Grad.Content;

                if (Convert.ToString(btn_Eingabe_beide_Minuten_links.Content) == string.Empty)
                    btn_Eingabe_beide_Minuten_links.Content = btn_Eingabe_links_Minuten.Content;

                if (Convert.ToString(btn_Eingabe_beide_Sekunden_links.Content) == string.Empty)
                    btn_Eingabe_beide_Sekunden_links.Content = btn_Eingabe_links_Sekunden.Content;

                if (Convert.ToString(btn_Eingabe_beide_Grad_links.Content) != string.Empty && Convert.ToString(btn_Eingabe_beide_Minuten_links.Content) != string.Empty && Convert.ToString(btn_Eingabe_beide_Sekunden_links.Content) != string.Empty)
                {
                    Berechnung(1);
                }
            }
        }

        /// <summary>
        /// Returns to the plain single-number layout and hides all DMS grids; their contents stay
        /// in place for when they are shown again.
        /// </summary>
        private void Fenster_Klein()
        {
            Name_Winkelumrechnung.Height = smallwindow;
            Grid_ohne_DMS.Visibility = Visibility.Visible;
            Grid_links_DMS.Visibility = Visibility.Hidden;
            Grid_rechts_DMS.Visibility = Visibility.Hidden;
            Grid_beide_DMS.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Uses the large layout whenever either side is index 5, and the small one otherwise. If
        /// either index is outside 0 to 5, for example -1 when nothing is selected, the layout is
        /// left as it is.
        /// </summary>
        private void Fensterauswahl()
        {
            if (combo_linke_Auswahl.SelectedIndex == 0)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Fenster_Groß();
            }
            else if (combo_linke_Auswahl.SelectedIndex == 1)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Fenster_Groß();
            }
            else if (combo_linke_Auswahl.SelectedIndex == 2)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Fenster_Groß();
            }
            else if (combo_linke_Auswahl.SelectedIndex == 3)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Fenster_Groß();
            }
            else if (combo_linke_Auswahl.SelectedIndex == 4)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    Fenster_Klein();
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Fenster_Groß();
            }
            else if (combo_linke_Auswahl.SelectedIndex == 5)
            {
                if (combo_rechte_Auswahl.SelectedIndex == 0)
                    Fenster_Groß();
                else if (combo_rechte_Auswahl.SelectedIndex == 1)
                    Fenster_Groß();
                else if (combo_rechte_Auswahl.SelectedIndex == 2)
                    Fenster_Groß();
                else if (combo_rechte_Auswahl.SelectedIndex == 3)
                    Fenster_Groß();
                else if (combo_rechte_Auswahl.SelectedIndex == 4)
                    Fenster_Groß();
                else if (combo_rechte_Auswahl.SelectedIndex == 5)
                    Fenster_Groß();
            }
        }

        /// <summary>
        /// Sets the unit symbol beside each side for indices 0 to 4. For index 5 or any other
        /// value, the label keeps whatever it showed before.
        /// </summary>
        private void Einheitenbezeichnungen()
        {
            if (combo_linke_Auswahl.SelectedIndex == 0)
                lbl_Winkelart_links.Content = "rad";
            if (combo_linke_Auswahl.SelectedIndex == 1)
                lbl_Winkelart_links.Content = "°";
            if (combo_linke_Auswahl.SelectedIndex == 2)
                lbl_Winkelart_links.Content = "gon";
            if (combo_linke_Auswahl.SelectedIndex == 3)
                lbl_Winkelart_links.Content = "'";
            if (combo_linke_Auswahl.SelectedIndex == 4)
                lbl_Winkelart_links.Content = "''";

            if (combo_rechte_Auswahl.SelectedIndex == 0)
                lbl_Winkelart_rechts.Content = "rad";
            if (combo_rechte_Auswahl.SelectedIndex == 1)
                lbl_Winkelart_rechts.Content = "°";
            if (combo_rechte_Auswahl.SelectedIndex == 2)
                lbl_Winkelart_rechts.Content = "gon";
            if (combo_rechte_Auswahl.SelectedIndex == 3)
                lbl_Winkelart_rechts.Content = "'";
            if (combo_rechte_Auswahl.SelectedIndex == 4)
                lbl_Winkelart_rechts.Content = "''";
        }

        /// <summary>
        /// Adds each angle unit's name to both combo boxes in list order. Add returns the new
        /// item's index, so each step selects the newest item and the last item ends up selected.
        /// </summary>
        private void Combobox_füllen()
        {
            this.Winkelart_StructList = Winkelart_Klasse.Get_Winkelart_Objekte_Liste;

            foreach (Winkelart.Winkelart_Struct temp_Winkelart in this.Winkelart_StructList)
            {
                combo_linke_Auswahl.SelectedIndex = combo_linke_Auswahl.Items.Add(temp_Winkelart.Name);
                combo_rechte_Auswahl.SelectedIndex = combo_rechte_Auswahl.Items.Add(temp_Winkelart.Name);
            }
        }
    }
}
