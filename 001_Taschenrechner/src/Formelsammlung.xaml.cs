/*
 * Menu window for a formula collection that switches among five groups of shape buttons. A label
 * shows the current time, refreshed each second. Every shape button writes its number into the
 * static Geometrieform.Geometrieform_Nummer. If the number differs from the stored one, Rücksetzen
 * first clears the other shared Geometrieform fields. Fenster_Öffnen then builds a new
 * Formelsammlung_Fenster and hides this window. The order is always reset, then set the number,
 * then open, so the new window is created only after the shared state has its final values.
 * Closing is turned into hiding, and the Owner window is restored to Normal state.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using obmeno.WPF.OBMENO_Button;
using Taschenrechner.Seiten_für_die_Formelsammlung;

namespace Taschenrechner
{
    /// <summary>
    /// Interaktionslogik für Formelsammlung.xaml
    /// </summary>
    public partial class Formelsammlung : Window
    {
        public Formelsammlung()
        {
            // Must run before startclock, because it creates lbl_time and the other named elements
            // that the handlers below use.
            this.InitializeComponent();

            startclock();
        }

        /// <summary>
        /// The timer is a local variable, but the WPF dispatcher keeps an enabled DispatcherTimer
        /// alive. It is never stopped, so it keeps ticking while the window is hidden. lbl_time
        /// stays at its XAML content until the first tick, one second after construction.
        /// </summary>
        void startclock()
        {
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += new EventHandler(tickevent);
            timer.Start();
        }
        /// <summary>
        /// Runs on the UI thread, so it can write to the label directly. DateTime.ToString()
        /// formats the date and time in the current culture.
        /// </summary>
        void tickevent(object sender, EventArgs e)
        {
            lbl_time.Content = DateTime.Now.ToString();
        }

        //Button schließt das Fenster
        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            // Fenster nicht wirklich schließen, sondern dem Besitzer wieder anzeigen
            Owner.WindowState = WindowState.Normal;
            // Fenster verstecken
            this.Hide();
        }

        /// <summary>
        /// Setting e.Cancel stops the close, so the window object stays usable and can be shown
        /// again later. Owner must be set before the window is closed, because the next line reads
        /// it.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Fenster nicht wirklich schließen, sondern dem Besitzer wieder anzeigen
            e.Cancel = true;
            Owner.WindowState = WindowState.Normal;
            // Fenster verstecken
            this.Hide();
        }

        /// <summary>
        /// Runs once the window has actually closed and repeats the same steps: restore the owner,
        /// then hide.
        /// </summary>
        private void Formelsammlung_Fenster_Closed(object sender, EventArgs e)
        {
            Owner.WindowState = WindowState.Normal;
            this.Hide();
        }

        //Button verkleinert das Fenster
        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            //Fensterstatus Minimiert
            Formelsammlung_Hauptmenüfenster.WindowState = System.Windows.WindowState.Minimized;
        }

        #region Geometrieformen ein und ausblenden
        /// <summary>
        /// Each category button clears at most one other selection. The else-if chain stops at the
        /// first selected button it finds, which is enough only while at most one button is
        /// selected at a time. A second click on an already selected button changes nothing, so a
        /// group cannot be toggled off this way.
        /// </summary>
        private void btn_Viereck_Click(object sender, RoutedEventArgs e)
        {
            // Anzeige Mehrfachbuttonklick
            if (obmenoButtonExtension.GetIsSelected(btn_Dreieck)) obmenoButtonExtension.SetIsSelected(btn_Dreieck, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Kreis)) obmenoButtonExtension.SetIsSelected(btn_Kreis, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Körper1)) obmenoButtonExtension.SetIsSelected(btn_Körper1, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Körper2)) obmenoButtonExtension.SetIsSelected(btn_Körper2, false);

            // Wenn der button nicht gedruckt ist, seine Grids anzeigen und den Button auf ausgedrückt setzen
            if (obmenoButtonExtension.GetIsSelected(btn_Viereck) == false)
            {
                // The selection flag and the five grid visibilities are set together, keeping
                // exactly one grid visible. Hidden, unlike Collapsed, still reserves the grid's
                // layout space.
                obmenoButtonExtension.SetIsSelected(btn_Viereck, true);
                grid_Viereck.Visibility = Visibility.Visible;
                grid_Dreieck.Visibility = Visibility.Hidden;
                grid_Kreis.Visibility = Visibility.Hidden;
                grid_Körper1.Visibility = Visibility.Hidden;
                grid_Körper2.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Same pattern as btn_Viereck_Click, with the triangle button and grid taking the selected
        /// and visible role.
        /// </summary>
        private void btn_Dreieck_Click(object sender, RoutedEventArgs e)
        {
            // Anzeige Mehrfachbuttonklick
            if (obmenoButtonExtension.GetIsSelected(btn_Viereck)) obmenoButtonExtension.SetIsSelected(btn_Viereck, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Kreis)) obmenoButtonExtension.SetIsSelected(btn_Kreis, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Körper1)) obmenoButtonExtension.SetIsSelected(btn_Körper1, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Körper2)) obmenoButtonExtension.SetIsSelected(btn_Körper2, false);

            // Wenn der button nicht gedruckt ist, seine Grids anzeigen und den Button auf ausgedrückt setzen
            if (obmenoButtonExtension.GetIsSelected(btn_Dreieck) == false)
            {
                obmenoButtonExtension.SetIsSelected(btn_Dreieck, true);
                grid_Viereck.Visibility = Visibility.Hidden;
                grid_Dreieck.Visibility = Visibility.Visible;
                grid_Kreis.Visibility = Visibility.Hidden;
                grid_Körper1.Visibility = Visibility.Hidden;
                grid_Körper2.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Same pattern, for the circle group.
        /// </summary>
        private void btn_Kreis_Click(object sender, RoutedEventArgs e)
        {
            // Anzeige Mehrfachbuttonklick
            if (obmenoButtonExtension.GetIsSelected(btn_Viereck)) obmenoButtonExtension.SetIsSelected(btn_Viereck, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Dreieck)) obmenoButtonExtension.SetIsSelected(btn_Dreieck, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Körper1)) obmenoButtonExtension.SetIsSelected(btn_Körper1, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Körper2)) obmenoButtonExtension.SetIsSelected(btn_Körper2, false);

            // Wenn der button nicht gedruckt ist, seine Grids anzeigen und den Button auf ausgedrückt setzen
            if (obmenoButtonExtension.GetIsSelected(btn_Kreis) == false)
            {
                obmenoButtonExtension.SetIsSelected(btn_Kreis, true);
                grid_Viereck.Visibility = Visibility.Hidden;
                grid_Dreieck.Visibility = Visibility.Hidden;
                grid_Kreis.Visibility = Visibility.Visible;
                grid_Körper1.Visibility = Visibility.Hidden;
                grid_Körper2.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Same pattern, for the first group of solid bodies.
        /// </summary>
        private void btn_Körper1_Click(object sender, RoutedEventArgs e)
        {
            // Anzeige Mehrfachbuttonklick
            if (obmenoButtonExtension.GetIsSelected(btn_Viereck)) obmenoButtonExtension.SetIsSelected(btn_Viereck, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Dreieck)) obmenoButtonExtension.SetIsSelected(btn_Dreieck, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Kreis)) obmenoButtonExtension.SetIsSelected(btn_Kreis, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Körper2)) obmenoButtonExtension.SetIsSelected(btn_Körper2, false);

            // Wenn der button nicht gedruckt ist, seine Grids anzeigen und den Button auf ausgedrückt setzen
            if (obmenoButtonExtension.GetIsSelected(btn_Körper1) == false)
            {
                obmenoButtonExtension.SetIsSelected(btn_Körper1, true);
                grid_Viereck.Visibility = Visibility.Hidden;
                grid_Dreieck.Visibility = Visibility.Hidden;
                grid_Kreis.Visibility = Visibility.Hidden;
                grid_Körper1.Visibility = Visibility.Visible;
                grid_Körper2.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Same pattern, for the second group of solid bodies.
        /// </summary>
        private void btn_Körper2_Click(object sender, RoutedEventArgs e)
        {
            // Anzeige Mehrfachbuttonklick
            if (obmenoButtonExtension.GetIsSelected(btn_Viereck)) obmenoButtonExtension.SetIsSelected(btn_Viereck, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Dreieck)) obmenoButtonExtension.SetIsSelected(btn_Dreieck, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Kreis)) obmenoButtonExtension.SetIsSelected(btn_Kreis, false);
            else if (obmenoButtonExtension.GetIsSelected(btn_Körper1)) obmenoButtonExtension.SetIsSelected(btn_Körper1, false);

            // Wenn der button nicht gedruckt ist, seine Grids anzeigen und den Button auf ausgedrückt setzen
            if (obmenoButtonExtension.GetIsSelected(btn_Körper2) == false)
            {
                obmenoButtonExtension.SetIsSelected(btn_Körper2, true);
                grid_Viereck.Visibility = Visibility.Hidden;
                grid_Dreieck.Visibility = Visibility.Hidden;
                grid_Kreis.Visibility = Visibility.Hidden;
                grid_Körper1.Visibility = Visibility.Hidden;
                grid_Körper2.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region Geometrieform ausgewählt (nummer entspricht der in Geometrieform.Geometrieform_Nummer)
        // Steigung
        private void btn_Steigung_Click(object sender, RoutedEventArgs e)
        {
            // Resets only when switching to another shape number. Clicking the same shape again
            // keeps the values already in Geometrieform. For example, with 23 stored, a second
            // click here skips Rücksetzen. A click on Quadrat, by contrast, resets first and then
            // stores 11.
            if (Geometrieform.Geometrieform_Nummer != 23) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 23;
            Fenster_Öffnen();
        }
        // Pythagoräischer Lehrsatz
        private void btn_phytagoras_Click(object sender, RoutedEventArgs e)
        {
            // The reset check compares against the same constant that is assigned on the next
            // statement; the two must stay equal.
            if (Geometrieform.Geometrieform_Nummer != 21) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 21;
            Fenster_Öffnen();
        }

        #region Viereck
        // Quadrat
        private void btn_Quadrat_Click(object sender, RoutedEventArgs e)
        {
            // Each shape handler below follows this compare, assign and open sequence, with its
            // own constant.
            if (Geometrieform.Geometrieform_Nummer != 11) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 11;
            Fenster_Öffnen();
        }
        // Rechteck
        private void btn_Rechteck_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 9) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 9;
            Fenster_Öffnen();
        }
        // Parallelogramm
        private void btn_Parallelogramm_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 20) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 20;
            Fenster_Öffnen();
        }
        // Raute
        private void btn_Raute_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 12) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 12;
            Fenster_Öffnen();
        }
        // Trapez
        private void btn_Trapez_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 16) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 16;
            Fenster_Öffnen();
        }
        #endregion

        #region Dreieck
        // Rechtwinkliges Dreieck
        private void btn_Rechtwinklig_Click(object sender, RoutedEventArgs e)
        {
            // Triangle shapes use 2, 13, 14, 10 and 1. Each number must be unique among all
            // handlers, or two shapes would share the shared state without a reset.
            if (Geometrieform.Geometrieform_Nummer != 2) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 2;
            Fenster_Öffnen();
        }
        // Spitzwinkliges Dreieck
        private void btn_Spitzwinklig_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 13) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 13;
            Fenster_Öffnen();
        }
        // Stumpfwinkliges Dreieck
        private void btn_Stumpfwinklig_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 14) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 14;
            Fenster_Öffnen();
        }
        // Gleichseitiges Dreieck
        private void btn_Gleichseitig_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 10) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 10;
            Fenster_Öffnen();
        }

        // Gleichschenkliges Dreieck
        private void btn_Gleichschenklig_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 1) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 1;
            Fenster_Öffnen();
        }
        #endregion

        #region Kreis
        // Kreis
        private void btn_Kreis_Kreis_Click(object sender, RoutedEventArgs e)
        {
            // Circle group: the numbers 8, 5, 19 and 7 follow the same rule.
            if (Geometrieform.Geometrieform_Nummer != 8) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 8;
            Fenster_Öffnen();
        }
        // Kreisausschnitt
        private void btn_Kreisausschnitt_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 5) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 5;
            Fenster_Öffnen();
        }
        // Kreisabschnitt
        private void btn_Kreisabschnitt_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 19) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 19;
            Fenster_Öffnen();
        }
        // Ellipse
        private void btn_Ellipse_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 7) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 7;
            Fenster_Öffnen();
        }
        #endregion

        #region Körper1

        // Quader
        private void btn_Quader_Click(object sender, RoutedEventArgs e)
        {
            // First body group: 18, 6 and 4.
            if (Geometrieform.Geometrieform_Nummer != 18) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 18;
            Fenster_Öffnen();
        }
        // Würfel
        private void btn_Würfel_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 6) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 6;
            Fenster_Öffnen();
        }
        // Zylinder
        private void btn_Zylinder_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 4) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 4;
            Fenster_Öffnen();
        }
        #endregion

        #region Körper2
        // Pyramide
        private void btn_Pyramide_Click(object sender, RoutedEventArgs e)
        {
            // Second body group: 3, 17, 15 and 22.
            if (Geometrieform.Geometrieform_Nummer != 3) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 3;
            Fenster_Öffnen();
        }
        // Pyramidenstumpf
        private void btn_Pyramidenstumpf_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 17) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 17;
            Fenster_Öffnen();
        }
        // Kegel
        private void btn_Kegel_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 15) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 15;
            Fenster_Öffnen();
        }
        // Kegelstumpf
        private void btn_Kegelstumpf_Click(object sender, RoutedEventArgs e)
        {
            if (Geometrieform.Geometrieform_Nummer != 22) Rücksetzen();

            Geometrieform.Geometrieform_Nummer = 22;
            Fenster_Öffnen();
        }
        #endregion
        #endregion

        //Winkelumrechnung button
        private void btn_Winkelumrechnung_Click(object sender, RoutedEventArgs e)
        {
            // A new Winkelumrechnung is created on every click and is given no owner here. This
            // window is only hidden, so it remains available to be shown again.
            Winkelumrechnung Winkelrechner = new Winkelumrechnung();
            this.Hide();
            Winkelrechner.Show();
        }

        //Neue Fenster bzw. neue DialogMethode im Hauptdialog
        private Seiten_für_die_Formelsammlung.Formelsammlung_Fenster Formelsammlung_Fenster = null;
        /// <summary>
        /// Builds a new instance on every call, after the caller has already set
        /// Geometrieform_Nummer and possibly reset the shared fields. An earlier instance is only
        /// hidden, not closed, before the field is pointed at the new one.
        /// </summary>
        public void Fenster_Öffnen()
        {
            if (Formelsammlung_Fenster == null)
            {
                Formelsammlung_Fenster = new Seiten_für_die_Formelsammlung.Formelsammlung_Fenster();
            }
            else
            {
                Formelsammlung_Fenster.Hide();
                Formelsammlung_Fenster = new Seiten_für_die_Formelsammlung.Formelsammlung_Fenster();
            }
            // The new window is shown before this menu hides, so at least one of the application's
            // windows stays visible.
            Formelsammlung_Fenster.Show();
            this.Hide();
        }

        #region Rücksetzen
        /// <summary>
        /// Clears the shared Geometrieform state back to an empty page: five button labels become
        /// empty strings, five button numbers become 0, and the image, title and message get
        /// default values. All of this is static, so every window that reads Geometrieform sees the
        /// change immediately.
        /// </summary>
        void Rücksetzen()
        {
            Geometrieform.Btn1_Name = "";
            Geometrieform.Btn2_Name = "";
            Geometrieform.Btn3_Name = "";
            Geometrieform.Btn4_Name = "";
            Geometrieform.Btn5_Name = "";
            // The numbers are reset together with the names, so no button slot keeps a number from
            // the previous shape.
            Geometrieform.Btn1_number = 0 ;
            Geometrieform.Btn2_number = 0 ;
            Geometrieform.Btn3_number = 0 ;
            Geometrieform.Btn4_number = 0 ;
            Geometrieform.Btn5_number = 0 ;
            // This pack URI points into the OBMENO-Bauhelfer assembly, so renaming the assembly
            // or moving the image breaks it.
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/logo-OBMENO.gif";
            // Title and message replace whatever the previously selected shape left in them.
            Geometrieform.Title = ("Leere Seite");
            Geometrieform.Message = string.Empty ;
        }
        #endregion
    }
}
