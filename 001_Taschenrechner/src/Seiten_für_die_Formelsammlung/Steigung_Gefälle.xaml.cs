/*
 * Window of a formula collection that derives an incline from any two of height, length, diagonal,
 * percent and ratio (length per unit of height). Each value button opens a modal entry dialog,
 * reads the returned text from Global.HöhenÜbergabe, parses it with the invariant culture and runs
 * Berechnung, which fills the remaining fields and, through Steigungsverhältniss, shows the ratio
 * as a reduced fraction. The button texts act as shared state: a block in Berechnung runs only
 * when its texts are non-empty, while the double fields hold the numbers it computes with. Unit
 * radio buttons rewrite the three length texts through MaßUmrechnung and then re-read them.
 * Closing only hides the window, so its values persist until it is shown again. A small Winkelart
 * class supplies a fixed list of angle unit names.
 */
using Taschenrechner.Klassen_für_Formelsammlung;
using obmeno.WPF.OBMENO_Button;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Taschenrechner.Seiten_für_die_Formelsammlung
{
    /// <summary>
    /// Interaktionslogik für Steigung_Gefälle.xaml
    /// </summary>
    public partial class Steigung_Gefälle : Window
    {
        /// <summary>
        /// Invariant culture makes '.' the decimal separator for every parse and output here;
        /// Steigungsverhältniss searches for that '.' to count decimal places.
        /// </summary>
        private static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;
        private bool? result;
        /// <summary>
        /// Window widths switched by Fensteranpassung: 450 on start and when shrunk, 950 when
        /// enlarged.
        /// </summary>
        int bigWindow = 950;
        int smallWindow = 450;
        /// <summary>
        /// Every derived value is rounded to this many decimals with MidpointRounding.AwayFromZero,
        /// so a derived diagonal of 30.14962 is shown as 30.15.
        /// </summary>
        int round = 3; //Nachkommastellen rechnen
        /// <summary>
        /// Numbers behind the five value fields; Berechnung reads one only when its button text is
        /// non-empty, so after a reset the old numbers stay in them but are not read until new
        /// input sets them.
        /// </summary>
        double höhe;
        double länge;
        double diagonale;
        double prozentzahl;
        double verhältniszahl;

        /// <summary>
        /// Unit of the three length texts; each radio handler moves the previous value into
        /// LastMeasure before setting this one, and the pair tells MaßUmrechnung which conversion
        /// to apply.
        /// </summary>
        string CurrentMeasure = "m";
        string LastMeasure = "m";

        MaßUmrechnung maßUmrechnung = new MaßUmrechnung();
        string Btn_1_pressed = string.Empty;

        string Btn_2_pressed = string.Empty;



        EingabefeldZahlen eingabefeld = new EingabefeldZahlen();
        public Steigung_Gefälle()
        {
            InitializeComponent();
            startclock();
            // maximal/Minimal Steuerung auf den Standartwert stellen.    
            Fenster_Name.Width = smallWindow;//Größe des Fensters
            // If the calculator window is flagged as open, it is hidden and the flag cleared, the
            // same check that TRopen and the reset run.
            if (TRoffen.ÜberprüfungZustand == true)
            {
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }
        }
        /// <summary>
        /// DispatcherTimer ticks on the UI thread once a second, so tickevent can set lbl_time
        /// directly; nothing here stops it, so it keeps ticking while the window is hidden.
        /// </summary>
        private void startclock()
        {
            System.Windows.Threading.DispatcherTimer timerclock = new System.Windows.Threading.DispatcherTimer();
            timerclock.Interval = TimeSpan.FromSeconds(1);
            timerclock.Tick += new EventHandler(tickevent);
            timerclock.Start();
        }
        private void tickevent(object sender, EventArgs e)
        {
            
            // Uses the current culture's date and time format, not cultInfo.
            lbl_time.Content = DateTime.Now.ToString();
        }
        /// <summary>
        /// Opens the entry dialog modally, so the clicking handler resumes only after it closes and
        /// can then read Global.HöhenÜbergabe; a selected btn_TR_mode chooses the calculator
        /// window, otherwise the number entry window opens.
        /// </summary>
        private void TRopen()
        {

            // WPF's ShowDialog throws on a window that is already visible, so a calculator window
            // flagged as open is hidden first.
            if (TRoffen.ÜberprüfungZustand == true)
            {
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }


            if (obmenoButtonExtension.GetIsSelected(btn_TR_mode))
                result = MainWindow.Taschenrechner_Fenster.ShowDialog();
            else result = MainWindow.Eingabefeldzahlen_Fenster.ShowDialog();

        }

        /// <summary>
        /// Toggles the selected state that TRopen reads to pick which dialog opens.
        /// </summary>
        private void btn_TR_mode_Click(object sender, RoutedEventArgs e)
        {
            if (!obmenoButtonExtension.GetIsSelected(btn_TR_mode))
                obmenoButtonExtension.SetIsSelected(btn_TR_mode, true);
            else obmenoButtonExtension.SetIsSelected(btn_TR_mode, false);
        }

        /// <summary>
        /// Clears only the display texts; the double fields keep their numbers, but with empty
        /// texts no block in Berechnung reads them.
        /// </summary>
        private void Btn_zurücksetzen_Click(object sender, RoutedEventArgs e)
        {
            Btn_Höhe.Content = string.Empty;
            Btn_Länge.Content = string.Empty;
            Btn_Prozentzahl.Content = string.Empty;
            Btn_Verhältniszahl.Content = string.Empty;
            Btn_Diagonale.Content = string.Empty;
            lbl_Steigungsverhältnis_Ausgabe.Content = string.Empty;

            if (TRoffen.ÜberprüfungZustand == true)
            {
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }
        }

        /// <summary>
        /// Because the close is cancelled, this same instance is shown again later with its values,
        /// unit and width intact.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Hiermit wird verhindert, dass der Benutzer das Programm durch Drücken von STRG + F4 beendet.
            e.Cancel = true;

            // Stattdessen wird das MainWindow gezeigt. 
            MainWindow.Formelsammlung_Hauptfenster.Show();

            // Das Fenster wird nur ausgeblendet.

            this.Hide();
        }

        /// <summary>
        /// Same outcome as closing: the main formula window is shown and this one is hidden, not
        /// closed.
        /// </summary>
        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Formelsammlung_Hauptfenster.Show();
            this.Hide();
        }


        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            Fenster_Name.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Clicks on either image and on btn_vergrößern all toggle the same state through
        /// Fensteranpassung.
        /// </summary>
        private void Image1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Fensteranpassung();
        }

        private void Image2_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Fensteranpassung();
        }

        private void btn_vergrößern_Click(object sender, RoutedEventArgs e)
        {
            Fensteranpassung();
        }
        /// <summary>
        /// The selected state of btn_vergrößern is the single toggle: unselected means narrow, so
        /// each call flips the width between 450 and 950 and shows the ZoomOut image while wide,
        /// the ZoomIn image while narrow.
        /// </summary>
        private void Fensteranpassung()
        {

            if (!obmenoButtonExtension.GetIsSelected(btn_vergrößern))
            {
                obmenoButtonExtension.SetIsSelected(btn_vergrößern, true);
                Fenster_Name.Width = bigWindow;
                Grid_Name.Margin = new System.Windows.Thickness(0, 0, 0, 0);
                image_Stackp_vergröß.Source = new BitmapImage(new Uri("pack://application:,,,/OBMENO-Bauhelfer;component/Images/ZoomOut.png"));


            }
            else
            {
                obmenoButtonExtension.SetIsSelected(btn_vergrößern, false);
                Fenster_Name.Width = smallWindow;
                Grid_Name.Margin = new System.Windows.Thickness(0, 0, 0, 0);
                image_Stackp_vergröß.Source = new BitmapImage(new Uri("pack://application:,,,/OBMENO-Bauhelfer;component/Images/ZoomIn.png"));

            }
        }

        private void Btn_höhe_Click(object sender, RoutedEventArgs e)
        {

            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                Btn_Höhe.Content = Global.HöhenÜbergabe;
                höhe = Convert.ToDouble(Btn_Höhe.Content, cultInfo);
                Berechnung();
            }
        }

        private void Btn_länge_Click(object sender, RoutedEventArgs e)
        {

            TRopen();
            // All five value buttons read the same shared Global.HöhenÜbergabe, whatever field
            // they fill.
            if (Global.HöhenÜbergabe != string.Empty)
            {
                Btn_Länge.Content = Global.HöhenÜbergabe;
                länge = Convert.ToDouble(Btn_Länge.Content, cultInfo);
                Berechnung();
            }
        }
        
        private void Btn_verhältniszahl_Click(object sender, RoutedEventArgs e)
        {

            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                Btn_Verhältniszahl.Content = Global.HöhenÜbergabe;
                verhältniszahl = Convert.ToDouble(Btn_Verhältniszahl.Content, cultInfo);
                // The old percent and diagonal belong to the old incline; they are derived anew.
                Btn_Prozentzahl.Content = string.Empty;
                Btn_Diagonale.Content = string.Empty;
                Berechnung();
            }
        }

        private void Btn_prozentzahl_Click(object sender, RoutedEventArgs e)
        {

            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                Btn_Prozentzahl.Content = Global.HöhenÜbergabe;
                // The field takes the plain number; Berechnung later rewrites the text with a " %"
                // suffix, but prozentzahl keeps the number, so the suffix is not parsed here.
                prozentzahl = Convert.ToDouble(Btn_Prozentzahl.Content, cultInfo);
                // The old ratio and diagonal belong to the old incline; they are derived anew.
                Btn_Verhältniszahl.Content = string.Empty;
                Btn_Diagonale.Content = string.Empty;

                Berechnung();
            }
        }

        private void Btn_Diagonale_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                // The diagonal does not clear the inclines, yet it decides the result because its
                // blocks come last in each group: with height 3 and diagonal 5, length becomes
                // √(25−9) = 4 and height √(25−16) = 3, overriding what the old percent and ratio
                // gave.
                Btn_Diagonale.Content = Global.HöhenÜbergabe;
                diagonale = Convert.ToDouble(Btn_Diagonale.Content, cultInfo);

                Berechnung();
            }
        }

        /// <summary>
        /// The unit switches convert the displayed texts; höhe, länge and diagonale take them over.
        /// </summary>
        private void Längen_übernehmen()
        {
            if (Convert.ToString(Btn_Höhe.Content) != "") höhe = Convert.ToDouble(Btn_Höhe.Content, cultInfo);
            if (Convert.ToString(Btn_Länge.Content) != "") länge = Convert.ToDouble(Btn_Länge.Content, cultInfo);
            if (Convert.ToString(Btn_Diagonale.Content) != "") diagonale = Convert.ToDouble(Btn_Diagonale.Content, cultInfo);
        }

        /// <summary>
        /// LastMeasure has to be taken before CurrentMeasure changes, or the conversion would go
        /// from the new unit to itself.
        /// </summary>
        private void RdBtn_m_Checked(object sender, RoutedEventArgs e)
        {
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "m";
            Masszahl_Höhe.Content = "m";
            Masszahl_Länge.Content = "m";
            Masszahl_Diagonale.Content = "m";
            // Only the three lengths are converted; percent and ratio have no unit and stay, and
            // Berechnung is not rerun, as scaling all lengths alike leaves the incline unchanged.
            Btn_Höhe.Content = (maßUmrechnung.Meter(Convert.ToString(Btn_Höhe.Content), LastMeasure, CurrentMeasure));
            Btn_Länge.Content = (maßUmrechnung.Meter(Convert.ToString(Btn_Länge.Content), LastMeasure, CurrentMeasure));
            Btn_Diagonale.Content = (maßUmrechnung.Meter(Convert.ToString(Btn_Diagonale.Content), LastMeasure, CurrentMeasure));
            Längen_übernehmen();
        }
        /// <summary>
        /// anzeiger Maßeinheit_ Hinweis für Berechnung wird auf dm umgestellt Ausgabe wird dm gerechnet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdBtn_dm_Checked(object sender, RoutedEventArgs e)
        {
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "dm";
            Masszahl_Höhe.Content = "dm";
            Masszahl_Länge.Content = "dm";
            Masszahl_Diagonale.Content = "dm";
            // Each unit handler calls the MaßUmrechnung method of its target unit with the same
            // (text, from, to) arguments.
            Btn_Höhe.Content = (maßUmrechnung.Decimeter(Convert.ToString(Btn_Höhe.Content), LastMeasure, CurrentMeasure));
            Btn_Länge.Content = (maßUmrechnung.Decimeter(Convert.ToString(Btn_Länge.Content), LastMeasure, CurrentMeasure));
            Btn_Diagonale.Content = (maßUmrechnung.Decimeter(Convert.ToString(Btn_Diagonale.Content), LastMeasure, CurrentMeasure));
            Längen_übernehmen();
        }

        private void btn_Minimieren_Click_1(object sender, RoutedEventArgs e)
        {
            Fenster_Name.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// anzeiger Maßeinheit_ Hinweis für Berechnung wird auf cm umgestellt Ausgabe wird cm gerechnet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdBtn_cm_Checked(object sender, RoutedEventArgs e)
        {
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "cm";
            Masszahl_Höhe.Content = "cm";
            Masszahl_Länge.Content = "cm";
            Masszahl_Diagonale.Content = "cm";
            Btn_Höhe.Content = (maßUmrechnung.Zentimeter(Convert.ToString(Btn_Höhe.Content), LastMeasure, CurrentMeasure));
            Btn_Länge.Content = (maßUmrechnung.Zentimeter(Convert.ToString(Btn_Länge.Content), LastMeasure, CurrentMeasure));
            Btn_Diagonale.Content = (maßUmrechnung.Zentimeter(Convert.ToString(Btn_Diagonale.Content), LastMeasure, CurrentMeasure));
            Längen_übernehmen();

        }

        private void RdBtn_mm_Checked(object sender, RoutedEventArgs e)
        {
            // Same order as the other unit handlers: LastMeasure first, then CurrentMeasure, the
            // unit labels, the converted texts and finally the doubles via Längen_übernehmen.
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "mm";
            Masszahl_Höhe.Content = "mm";
            Masszahl_Länge.Content = "mm";
            Masszahl_Diagonale.Content = "mm";
            Btn_Höhe.Content = (maßUmrechnung.Millimeter(Convert.ToString(Btn_Höhe.Content), LastMeasure, CurrentMeasure));
            Btn_Länge.Content = (maßUmrechnung.Millimeter(Convert.ToString(Btn_Länge.Content), LastMeasure, CurrentMeasure));
            Btn_Diagonale.Content = (maßUmrechnung.Millimeter(Convert.ToString(Btn_Diagonale.Content), LastMeasure, CurrentMeasure));
            Längen_übernehmen();

        }

        private void RdBtn_km_Checked(object sender, RoutedEventArgs e)
        {
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "km";
            Masszahl_Höhe.Content = "km";
            Masszahl_Länge.Content = "km";
            Masszahl_Diagonale.Content = "km";
            Btn_Höhe.Content = (maßUmrechnung.Kilometer(Convert.ToString(Btn_Höhe.Content), LastMeasure, CurrentMeasure));
            Btn_Länge.Content = (maßUmrechnung.Kilometer(Convert.ToString(Btn_Länge.Content), LastMeasure, CurrentMeasure));
            Btn_Diagonale.Content = (maßUmrechnung.Kilometer(Convert.ToString(Btn_Diagonale.Content), LastMeasure, CurrentMeasure));
            // Längen_übernehmen at the end keeps the doubles in step with the converted texts,
            // which later Berechnung calls compute with.
            Längen_übernehmen();
        }

        /// <summary>
        /// Each block runs whenever both of its fields show text. After one full pass all five
        /// fields are filled, so every later input runs every block; a new ratio or percent first
        /// empties the other incline and the diagonal. Later blocks overwrite what
        /// earlier ones set, which makes the order binding: length first, then height from that
        /// length, then the rest from height and length.
        /// </summary>
        private void Berechnung()
        {
            // Height and percent give length: 3 at 10 % yields 3 / 10 * 100 = 30. A percent of 0
            // divides by zero, giving an infinite length.
            if ((Convert.ToString(Btn_Höhe.Content) != "") && (Convert.ToString(Btn_Prozentzahl.Content) != ""))
            {//Länge
                länge = Math.Round(höhe / prozentzahl * 100, round, MidpointRounding.AwayFromZero);
                Btn_Länge.Content = Convert.ToString(länge, cultInfo);

            }


            // Ratio is length per unit of height, so height 3 at ratio 10 also gives 30; the
            // fraction label is refreshed here and again in the last block.
            if ((Convert.ToString(Btn_Höhe.Content) != "") && (Convert.ToString(Btn_Verhältniszahl.Content) != ""))
            {//Länge
                länge = Math.Round(verhältniszahl * höhe, round, MidpointRounding.AwayFromZero);
                Btn_Länge.Content = Convert.ToString(länge, cultInfo);
                Steigungsverhältniss();//Steigungsverhältnisss
            }

            // Pythagoras with the diagonal as hypotenuse; a diagonal shorter than the height makes
            // the root's argument negative, and Math.Sqrt returns NaN, which is then shown.
            if ((Convert.ToString(Btn_Diagonale.Content) != "") && (Convert.ToString(Btn_Höhe.Content) != ""))
            {//Länge
                länge = Math.Round(Math.Sqrt(Math.Pow(diagonale, 2) - Math.Pow(höhe, 2)), round, MidpointRounding.AwayFromZero);
                Btn_Länge.Content = Convert.ToString(länge, cultInfo);

            }


            // Height is recomputed from the length just set, so with only height and percent given
            // it returns the entered value: 30 * 10 / 100 = 3.
            if ((Convert.ToString(Btn_Länge.Content) != "") && (Convert.ToString(Btn_Prozentzahl.Content) != ""))
            {//Höhe
                höhe = Math.Round(länge * prozentzahl / 100, round, MidpointRounding.AwayFromZero);
                Btn_Höhe.Content = Convert.ToString(höhe, cultInfo);
            }

            if ((Convert.ToString(Btn_Länge.Content) != "") && (Convert.ToString(Btn_Verhältniszahl.Content) != ""))
            {//Höhe
                // A ratio of 0 divides by zero here.
                höhe = Math.Round(länge / verhältniszahl, round, MidpointRounding.AwayFromZero);
                Btn_Höhe.Content = Convert.ToString(höhe, cultInfo);
            }

            // Runs last among the height blocks, so a filled diagonal decides the height over
            // percent and ratio.
            if ((Convert.ToString(Btn_Diagonale.Content) != "") && (Convert.ToString(Btn_Länge.Content) != ""))
            {//Höhe
                höhe = Math.Round(Math.Sqrt(Math.Pow(diagonale, 2) - Math.Pow(länge, 2)), round, MidpointRounding.AwayFromZero);
                Btn_Höhe.Content = Convert.ToString(höhe, cultInfo);
            }


            // Final block derives ratio, percent and diagonal from height and length; a height of
            // 0 makes the ratio infinite. With height 3 and length 30: ratio 10, percent 1 / 10 *
            // 100 shown as "10 %", diagonal √909 shown as "30.15". The percent comes from the
            // rounded ratio, so height 3 and length 4 give ratio 1.333 and percent 75.019.
            if ((Convert.ToString(Btn_Höhe.Content) != "") && (Convert.ToString(Btn_Länge.Content) != ""))
            {
                //Verhältniszahl
                verhältniszahl = Math.Round(länge / höhe, round, MidpointRounding.AwayFromZero);
                Btn_Verhältniszahl.Content = Convert.ToString(verhältniszahl, cultInfo);
                Steigungsverhältniss();//Steigungsverhältnisss

                //Prozentzahl
                prozentzahl = Math.Round(1 / verhältniszahl * 100, round, MidpointRounding.AwayFromZero);
                Btn_Prozentzahl.Content = Convert.ToString(prozentzahl, cultInfo) + " %";

                //Diagonale
                diagonale = Math.Round(Math.Sqrt(Math.Pow(höhe, 2) + Math.Pow(länge, 2)), round, MidpointRounding.AwayFromZero);
                Btn_Diagonale.Content = Convert.ToString(diagonale, cultInfo);
            }
        }
        /// <summary>
        /// Shows the ratio as a height-to-length fraction by scaling 1 and the ratio by 10 to the
        /// power of the digits after '.', then dividing out shared factors 7, 5, 3 and 2 until none
        /// is left. Ratio "2.5" gives 10 and 25, divided by 5 into "2/5".
        /// </summary>
        private void Steigungsverhältniss()
        {
            if (Convert.ToString(Btn_Verhältniszahl.Content) != string.Empty)
            {
                double x = 1;
                double y = Convert.ToDouble(Convert.ToString(Btn_Verhältniszahl.Content), cultInfo);
                int kommastellen = 0;

                string d = Convert.ToString(Btn_Verhältniszahl.Content);

                // With no '.', IndexOf gives -1 and Substring(0) counts every character: "10"
                // counts 2, giving 100 and 1000, which reduce to "1/10".
                kommastellen = d.IndexOf('.');
                kommastellen = d.Substring((kommastellen + 1)).Length;
                if (kommastellen != 0)
                {

                    x = Math.Pow(10, kommastellen) * x;
                    // Rounded, as 1.1 scaled by 10 is not exactly 11 in binary.
                    y = Math.Round(Math.Pow(10, kommastellen) * y);
                    // Only the primes 2, 3, 5 and 7 are divided out; other shared factors remain,
                    // and pairs sharing none of them stay unchanged, so ratio 1.333 gives
                    // "1000/1333".
                    do
                    {
                        if ((x % 7 == 0) && (y % 7 == 0)) { x = x / 7; y = y / 7; }
                        if ((x % 5 == 0) && (y % 5 == 0)) { x = x / 5; y = y / 5; }
                        if ((x % 3 == 0) && (y % 3 == 0)) { x = x / 3; y = y / 3; }
                        if ((x % 2 == 0) && (y % 2 == 0)) { x = x / 2; y = y / 2; }
                    } while ((x % 7 == 0 && y % 7 == 0) || (x % 5 == 0 && y % 5 == 0) || (x % 3 == 0 && y % 3 == 0) || (x % 2 == 0 && y % 2 == 0));
                    // x and y hold whole numbers at this point, so they print without decimals.
                    lbl_Steigungsverhältnis_Ausgabe.Content = Convert.ToString(x + "/" + y);
                }
                else lbl_Steigungsverhältnis_Ausgabe.Content = 1 + "/" + Convert.ToDouble(Convert.ToString(Btn_Verhältniszahl.Content));

            }
            else lbl_Steigungsverhältnis_Ausgabe.Content = string.Empty;

        }
    }

    /// <summary>
    /// Supplies a fixed set of six angle unit names.
    /// </summary>
    class Winkelart // Liste der Winkeleinheiten

    {
        public static List<Winkelart_Struct> Winkelart_Objekte_Liste = new List<Winkelart_Struct>();

        public struct Winkelart_Struct
        {
            public string Name; // Name der Winkeleinheit
        }

        /// <summary>
        /// Every read clears and refills the one static list and returns that same instance, so a
        /// list obtained earlier is refilled in place rather than copied.
        /// </summary>
        public List<Winkelart_Struct> Get_Winkelart_Objekte_Liste
        {
            get
            {
                Winkelart_Objekte_Liste.Clear();
                Winkelart_Objekte_Liste.Add(new Winkelart_Struct { Name = "Bogenmaß [RAD]" });
                Winkelart_Objekte_Liste.Add(new Winkelart_Struct { Name = "Grad [°]" });
                Winkelart_Objekte_Liste.Add(new Winkelart_Struct { Name = "Gon [GON]" });
                Winkelart_Objekte_Liste.Add(new Winkelart_Struct { Name = "Winkelminute [']" });
                Winkelart_Objekte_Liste.Add(new Winkelart_Struct { Name = "Winkelsekunde ['']" });
                Winkelart_Objekte_Liste.Add(new Winkelart_Struct { Name = "Winkelmin /- sek ['/'']" });

                return Winkelart_Objekte_Liste;
            }
        }
    }
}
