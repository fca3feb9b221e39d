/*
 * Drives one formula window: the user fills between three and seven value fields, each field press
 * asks for a number, and the chosen shape class computes the missing values. The shared
 * Geometrieform values carry everything between this window and the shape classes, including the
 * shape number, how many fields are shown, how many inputs a calculation needs, the field numbers,
 * units and an error text. The constructor first runs Klassenwahl, which calls Initialize on the
 * matching shape instance. It then clears the fields and lays out the window from Geometrieform.
 * Each field click goes TRopen → Buttonabfolge → the shape's Berechnung → Ausgabe → Buttonfarbe_1,
 * and the unit radio buttons convert the shown values and write them back into Geometrieform.
 */
using System;
using System.Windows;
using obmeno.WPF.OBMENO_Button;
using Taschenrechner.Klassen_für_Formelsammlung;
using Taschenrechner.Klassen_für_Formelsammlung._3_Button;
using Taschenrechner.Klassen_für_Formelsammlung._3_seitig;
using Taschenrechner.Klassen_für_Formelsammlung._4_seitig;
using Taschenrechner.Klassen_für_Formelsammlung._5_Button;
using Taschenrechner.Klassen_für_Formelsammlung._5_Seitig;
using Taschenrechner.Klassen_für_Formelsammlung._6_Button;
using Taschenrechner.Klassen_für_Formelsammlung._7_Button;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Threading;
using OBMENOTastatur;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;

namespace Taschenrechner.Seiten_für_die_Formelsammlung
{
    /// <summary>
    /// Interaktionslogik für Formelsammlung_Fenster.xaml
    /// </summary>
    public partial class Formelsammlung_Fenster
    {
        Boolean? result;
        /// <summary>
        /// Every parse and format in this window uses the invariant culture, so numbers are read
        /// and shown with '.' as the decimal separator whatever the system language is. The field
        /// is public and static, so any code can read or replace it.
        /// </summary>
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Unit converter used by the five radio-button handlers. Its Meter, QMeter, KMeter and
        /// related methods get the shown text together with the previous and the new length unit,
        /// and they return the new display value.
        /// </summary>
        MaßUmrechnung maßUmrechnung = new MaßUmrechnung();

        #region Klassen_einbinden

        /// <summary>
        /// One instance of each shape class is created with the window. Klassenwahl and
        /// Buttonabfolge select the instance through Geometrieform.Geometrieform_Nummer, so only
        /// the instance for the current number is initialised and asked to calculate.
        /// </summary>
        Dreieck_Gleichseitig DE_GS = new Dreieck_Gleichseitig();
                Dreieck_Rechtwinklig DE_RW = new Dreieck_Rechtwinklig();
        Dreieck_Spitzwinklig DE_SW = new Dreieck_Spitzwinklig();
        Dreieck_Stumpfwinklig DE_ST = new Dreieck_Stumpfwinklig();
        Dreieck_Gleichschenklig DE_GSG = new Dreieck_Gleichschenklig();

        Viereck_Quadrat VE_QD = new Viereck_Quadrat();
        SatzDesPhytagoras SdP = new SatzDesPhytagoras();

        Körper_Würfel KO_WÜ = new Körper_Würfel();
        Kreis_Ellipse KR_EL = new Kreis_Ellipse();
        Kreis_Kreis KR_KR = new Kreis_Kreis();
        Viereck_Rechteck VE_RE = new Viereck_Rechteck();
        Viereck_Raute VE_RA = new Viereck_Raute();

        Körper_Pyramide KO_PY = new Körper_Pyramide();
        Körper_Zylinder KO_ZY = new Körper_Zylinder();
        Kreis_Kreisausschnitt KR_KA = new Kreis_Kreisausschnitt();
        Viereck_Parallelogramm VE_PA = new Viereck_Parallelogramm();
        Viereck_Trapez VE_TR = new Viereck_Trapez();

        Körper_Kegel KÖ_KS = new Körper_Kegel();
        Körper_Pyramidenstumpf KÖ_PYS = new Körper_Pyramidenstumpf();
        Körper_Quader KÖ_QU = new Körper_Quader();
        Kreis_Kreisabschnitt KR_KB = new Kreis_Kreisabschnitt();
        Körper_Kegelstumpf KÖ_KE = new Körper_Kegelstumpf();
        Körper_Kegelstumpf KE_ST = new Körper_Kegelstumpf();

        Steigung_Gefaelle_7 StGe = new Steigung_Gefaelle_7();

        #endregion

        #region Variablen

        /// <summary>
        /// Window width in pixels while the enlarged view is on. Fensteranpassung switches between
        /// this value and the width of the left grid plus 14.
        /// </summary>
        int bigWindow = 950;
        /// <summary>
        /// Number of decimal places given to Math.Round before a value is shown. For example,
        /// 2.34567 is displayed as "2.346".
        /// </summary>
        int round = 3;
        /// <summary>
        /// Length unit the displayed values are currently in. Each radio handler moves this value
        /// into LastMeasure before it overwrites it, so the converter always gets the pair (from,
        /// to).
        /// </summary>
        String CurrentMeasure = "m";
        /// <summary>
        /// Unit the values were in before the last radio switch. It starts as "m", the same as
        /// CurrentMeasure, so the first switch converts from metres.
        /// </summary>
        String LastMeasure = "m";

        /// <summary>
        /// Selection queue of field names such as "btn3". Btn_1_pressed holds the newest selection,
        /// Btn_2_pressed the one before it, and Btn_3_pressed the oldest. An empty string marks a
        /// slot with no selection yet, and Buttonabfolge treats that as "not enough inputs".
        /// </summary>
        string Btn_1_pressed = string.Empty;
        string Btn_2_pressed = string.Empty;
        string Btn_3_pressed = string.Empty;

        /// <summary>
        /// The seven value buttons in order. Ausgabe iterates over this list, and
        /// Button_und_Fensterinitialisierung fills it.
        /// </summary>
        List<System.Windows.Controls.Button> list_of_buttons = new List<System.Windows.Controls.Button> { };

        /// <summary>
        /// Window heights indexed by the number of visible fields: 3 → 727, 4 → 772, 5 → 817, 6 →
        /// 862 and 7 → 907, so each extra row adds 45 pixels. Entries 0 to 2 are never read,
        /// because only the branches for 3 to 7 index into the array.
        /// </summary>
        int[] width_X = { 0, 0, 0, 727, 772, 817, 862, 907 };

        #endregion

        #region Startinitialisierungen

        /// <summary>
        /// Aufrufen der Funktionalität.
        /// </summary>
        public Formelsammlung_Fenster()
        {
            // The named XAML elements (btn_btn1, lbl_btn1, Masszahl_btn1, txt_messagebox and so
            // on) exist only after this call. Every later step in the constructor depends on it.
            InitializeComponent();


            #region Fensteranpassung

            //Setzen der Fensterbreite in abhängigkeit der Zeichnung
            Name_Fenster_Formelsammlung_Eingabefenster.Width = Name_Grid_links.Width + 14;

            //Schließen des Taschenrechners wenn er geöffnet ist.
            if (TRoffen.ÜberprüfungZustand)
            {
                // The calculator window is shared through MainWindow. Its open flag is reset
                // before the window is hidden, so TRopen and this constructor see the same state.
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }
            #endregion

            #region von Funktionswahl aufgerufene Funktionen sowie der Klassenaufruf

            // The order matters. Klassenwahl runs the selected class's Initialize first, and only
            // then do the following steps read ZuNutzendeButtons, the unit texts and the field
            // names from Geometrieform. ClearAllTextboxes also resets the seven Geometrieform
            // numbers, so that no values from an earlier shape are carried over.
            Klassenwahl();
            ClearAllTextboxes();
            Button_und_Fensterinitialisierung();

            #endregion

            #region Kopfzeilenstatus/Label/Bilder

            // The title, header label and both pictures come from Geometrieform after Klassenwahl
            // has run. BildQuelle is converted to a string and used as an absolute URI for the
            // images.
            Name_Fenster_Formelsammlung_Eingabefenster.Title = Geometrieform.Title;
            label_Titel.Content = Geometrieform.Title;
            Name_Fenster_Formelsammlung_Eingabefenster.Icon = BitmapFrame.Create(new Uri("pack://application:,,,/OBMENO-Bauhelfer;component/Images/OBMENO_CleverX_Icon.ico"));
            image1.Source = new BitmapImage(new Uri(Convert.ToString(Geometrieform.BildQuelle)));
            image2.Source = new BitmapImage(new Uri(Convert.ToString(Geometrieform.BildQuelle)));

            // Starts the header clock. The timer keeps running until the window is hidden.
            startclock();
            
            #endregion
        }

        private void startclock()
            {
            // A DispatcherTimer raises Tick on the UI thread, so tickevent can set the label
            // content directly without marshalling.
            DispatcherTimer timer = new DispatcherTimer();

            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += tickevent;
            // The clock runs only while the page is shown.
            IsVisibleChanged += (s, e) => timer.IsEnabled = IsVisible;

            timer.Start();
            }
        /// <summary>
        /// Writes the current local date and time into the header label once per second, formatted
        /// by DateTime.ToString with the current culture.
        /// </summary>
        private void tickevent(object sender, EventArgs e)
            {
            lbl_time.Content = DateTime.Now.ToString();
            }
        /// <summary>
        /// Shows and enables exactly as many value buttons as Geometrieform.ZuNutzendeButtons asks
        /// for, and fills their unit and name labels. It also sets the window height from width_X.
        /// For a value outside 3 to 7, all seven buttons stay hidden and disabled, and the height
        /// stays as it is.
        /// </summary>
        private void Button_und_Fensterinitialisierung()
        {

            #region Buttonaktivierung+List

            // Clearing first keeps the list at exactly seven entries if this method runs again on
            // the same window instance.
            list_of_buttons.Clear();
            list_of_buttons.Add(btn_btn1);
            list_of_buttons.Add(btn_btn2);
            list_of_buttons.Add(btn_btn3);
            list_of_buttons.Add(btn_btn4);
            list_of_buttons.Add(btn_btn5);
            list_of_buttons.Add(btn_btn6);
            list_of_buttons.Add(btn_btn7);

            // Every button starts disabled and hidden, and the branch below re-enables only the
            // first N. This matters because Berechnete_Ergebnisse_übergeben and Ausgabe write
            // results only into enabled buttons, so unused fields never receive a number.
            btn_btn1.IsEnabled = false;
            btn_btn2.IsEnabled = false;
            btn_btn3.IsEnabled = false;
            btn_btn4.IsEnabled = false;
            btn_btn5.IsEnabled = false;
            btn_btn6.IsEnabled = false;
            btn_btn7.IsEnabled = false;

            btn_btn1.Visibility = Visibility.Hidden;
            btn_btn2.Visibility = Visibility.Hidden;
            btn_btn3.Visibility = Visibility.Hidden;
            btn_btn4.Visibility = Visibility.Hidden;
            btn_btn5.Visibility = Visibility.Hidden;
            btn_btn6.Visibility = Visibility.Hidden;
            btn_btn7.Visibility = Visibility.Hidden;

            #endregion

            #region abfolge_Anzahl_der_Eingabefelder

            // Three fields: the height is width_X[3] = 727. Units, names and enabled state are set
            // for fields 1 to 3, and fields 4 to 7 stay disabled and hidden.
            if (Geometrieform.ZuNutzendeButtons == 3)
            {
                //Windowgröße
                Name_Fenster_Formelsammlung_Eingabefenster.Height = width_X[Geometrieform.ZuNutzendeButtons];

                //Messeinheitswahl
                Masszahl_btn1.Content = Geometrieform.Maßeinheit_1;
                Masszahl_btn2.Content = Geometrieform.Maßeinheit_2;
                Masszahl_btn3.Content = Geometrieform.Maßeinheit_3;

                //Name des Buttons
                lbl_btn1.Content = Convert.ToString(Geometrieform.Btn1_Name, cultInfo);
                lbl_btn2.Content = Convert.ToString(Geometrieform.Btn2_Name, cultInfo);
                lbl_btn3.Content = Convert.ToString(Geometrieform.Btn3_Name, cultInfo);

                //Sichtbarkeit  
                Masszahl_btn1.IsEnabled = true;
                Masszahl_btn2.IsEnabled = true;
                Masszahl_btn3.IsEnabled = true;

                btn_btn1.IsEnabled = true;
                btn_btn2.IsEnabled = true;
                btn_btn3.IsEnabled = true;

                btn_btn1.Visibility = Visibility.Visible;
                btn_btn2.Visibility = Visibility.Visible;
                btn_btn3.Visibility = Visibility.Visible;

            }
            // Four fields: the height is width_X[4] = 772, and fields 1 to 4 get their units and
            // names and are enabled and shown.
            if (Geometrieform.ZuNutzendeButtons == 4)
            {
                //Windowgröße
                Name_Fenster_Formelsammlung_Eingabefenster.Height = width_X[Geometrieform.ZuNutzendeButtons];

                //Messeinheitswahl
                Masszahl_btn1.Content = Geometrieform.Maßeinheit_1;
                Masszahl_btn2.Content = Geometrieform.Maßeinheit_2;
                Masszahl_btn3.Content = Geometrieform.Maßeinheit_3;
                Masszahl_btn4.Content = Geometrieform.Maßeinheit_4;

                //Name des Buttons
                lbl_btn1.Content = Convert.ToString(Geometrieform.Btn1_Name, cultInfo);
                lbl_btn2.Content = Convert.ToString(Geometrieform.Btn2_Name, cultInfo);
                lbl_btn3.Content = Convert.ToString(Geometrieform.Btn3_Name, cultInfo);
                lbl_btn4.Content = Convert.ToString(Geometrieform.Btn4_Name, cultInfo);

                //Sichtbarkeit 
                Masszahl_btn1.IsEnabled = true;
                Masszahl_btn2.IsEnabled = true;
                Masszahl_btn3.IsEnabled = true;
                Masszahl_btn4.IsEnabled = true;

                btn_btn1.IsEnabled = true;
                btn_btn2.IsEnabled = true;
                btn_btn3.IsEnabled = true;
                btn_btn4.IsEnabled = true;

                btn_btn1.Visibility = Visibility.Visible;
                btn_btn2.Visibility = Visibility.Visible;
                btn_btn3.Visibility = Visibility.Visible;
                btn_btn4.Visibility = Visibility.Visible;

            }
            // Five fields: the height is width_X[5] = 817, and fields 1 to 5 are set up the same
            // way.
            if (Geometrieform.ZuNutzendeButtons == 5)
            {
                //Windowgröße
                Name_Fenster_Formelsammlung_Eingabefenster.Height = width_X[Geometrieform.ZuNutzendeButtons];

                //Messeinheitswahl
                Masszahl_btn1.Content = Geometrieform.Maßeinheit_1;
                Masszahl_btn2.Content = Geometrieform.Maßeinheit_2;
                Masszahl_btn3.Content = Geometrieform.Maßeinheit_3;
                Masszahl_btn4.Content = Geometrieform.Maßeinheit_4;
                Masszahl_btn5.Content = Geometrieform.Maßeinheit_5;

                //Name des Buttons
                lbl_btn1.Content = Convert.ToString(Geometrieform.Btn1_Name, cultInfo);
                lbl_btn2.Content = Convert.ToString(Geometrieform.Btn2_Name, cultInfo);
                lbl_btn3.Content = Convert.ToString(Geometrieform.Btn3_Name, cultInfo);
                lbl_btn4.Content = Convert.ToString(Geometrieform.Btn4_Name, cultInfo);
                lbl_btn5.Content = Convert.ToString(Geometrieform.Btn5_Name, cultInfo);

                //Sichtbarkeit 
                Masszahl_btn1.IsEnabled = true;
                Masszahl_btn2.IsEnabled = true;
                Masszahl_btn3.IsEnabled = true;
                Masszahl_btn4.IsEnabled = true;
                Masszahl_btn5.IsEnabled = true;

                btn_btn1.IsEnabled = true;
                btn_btn2.IsEnabled = true;
                btn_btn3.IsEnabled = true;
                btn_btn4.IsEnabled = true;
                btn_btn5.IsEnabled = true;

                btn_btn1.Visibility = Visibility.Visible;
                btn_btn2.Visibility = Visibility.Visible;
                btn_btn3.Visibility = Visibility.Visible;
                btn_btn4.Visibility = Visibility.Visible;
                btn_btn5.Visibility = Visibility.Visible;
            }
            // Six fields: the height is width_X[6] = 862, and fields 1 to 6 are set up the same
            // way.
            if (Geometrieform.ZuNutzendeButtons == 6)
            {
                //Windowgröße
                Name_Fenster_Formelsammlung_Eingabefenster.Height = width_X[Geometrieform.ZuNutzendeButtons];

                //Messeinheitswahl
                Masszahl_btn1.Content = Geometrieform.Maßeinheit_1;
                Masszahl_btn2.Content = Geometrieform.Maßeinheit_2;
                Masszahl_btn3.Content = Geometrieform.Maßeinheit_3;
                Masszahl_btn4.Content = Geometrieform.Maßeinheit_4;
                Masszahl_btn5.Content = Geometrieform.Maßeinheit_5;
                Masszahl_btn6.Content = Geometrieform.Maßeinheit_6;

                //Name des Buttons
                lbl_btn1.Content = Convert.ToString(Geometrieform.Btn1_Name, cultInfo);
                lbl_btn2.Content = Convert.ToString(Geometrieform.Btn2_Name, cultInfo);
                lbl_btn3.Content = Convert.ToString(Geometrieform.Btn3_Name, cultInfo);
                lbl_btn4.Content = Convert.ToString(Geometrieform.Btn4_Name, cultInfo);
                lbl_btn5.Content = Convert.ToString(Geometrieform.Btn5_Name, cultInfo);
                lbl_btn6.Content = Convert.ToString(Geometrieform.Btn6_Name, cultInfo);

                //Sichtbarkeit 
                Masszahl_btn1.IsEnabled = true;
                Masszahl_btn2.IsEnabled = true;
                Masszahl_btn3.IsEnabled = true;
                Masszahl_btn4.IsEnabled = true;
                Masszahl_btn5.IsEnabled = true;
                Masszahl_btn6.IsEnabled = true;

                btn_btn1.IsEnabled = true;
                btn_btn2.IsEnabled = true;
                btn_btn3.IsEnabled = true;
                btn_btn4.IsEnabled = true;
                btn_btn5.IsEnabled = true;
                btn_btn6.IsEnabled = true;

                btn_btn1.Visibility = Visibility.Visible;
                btn_btn2.Visibility = Visibility.Visible;
                btn_btn3.Visibility = Visibility.Visible;
                btn_btn4.Visibility = Visibility.Visible;
                btn_btn5.Visibility = Visibility.Visible;
                btn_btn6.Visibility = Visibility.Visible;
            }
            // Seven fields: the height is width_X[7] = 907, and all seven fields get their units
            // and names and are enabled and shown.
            if (Geometrieform.ZuNutzendeButtons == 7)
            {
                //Windowgröße
                Name_Fenster_Formelsammlung_Eingabefenster.Height = width_X[Geometrieform.ZuNutzendeButtons];

                //Messeinheitswahl
                Masszahl_btn1.Content = Geometrieform.Maßeinheit_1;
                Masszahl_btn2.Content = Geometrieform.Maßeinheit_2;
                Masszahl_btn3.Content = Geometrieform.Maßeinheit_3;
                Masszahl_btn4.Content = Geometrieform.Maßeinheit_4;
                Masszahl_btn5.Content = Geometrieform.Maßeinheit_5;
                Masszahl_btn6.Content = Geometrieform.Maßeinheit_6;
                Masszahl_btn7.Content = Geometrieform.Maßeinheit_7;

                //Name des Buttons
                lbl_btn1.Content = Convert.ToString(Geometrieform.Btn1_Name, cultInfo);
                lbl_btn2.Content = Convert.ToString(Geometrieform.Btn2_Name, cultInfo);
                lbl_btn3.Content = Convert.ToString(Geometrieform.Btn3_Name, cultInfo);
                lbl_btn4.Content = Convert.ToString(Geometrieform.Btn4_Name, cultInfo);
                lbl_btn5.Content = Convert.ToString(Geometrieform.Btn5_Name, cultInfo);
                lbl_btn6.Content = Convert.ToString(Geometrieform.Btn6_Name, cultInfo);
                lbl_btn7.Content = Convert.ToString(Geometrieform.Btn7_Name, cultInfo);

                //Sichtbarkeit 
                Masszahl_btn1.IsEnabled = true;
                Masszahl_btn2.IsEnabled = true;
                Masszahl_btn3.IsEnabled = true;
                Masszahl_btn4.IsEnabled = true;
                Masszahl_btn5.IsEnabled = true;
                Masszahl_btn6.IsEnabled = true;
                Masszahl_btn7.IsEnabled = true;

                btn_btn1.IsEnabled = true;
                btn_btn2.IsEnabled = true;
                btn_btn3.IsEnabled = true;
                btn_btn4.IsEnabled = true;
                btn_btn5.IsEnabled = true;
                btn_btn6.IsEnabled = true;
                btn_btn7.IsEnabled = true;

                btn_btn1.Visibility = Visibility.Visible;
                btn_btn2.Visibility = Visibility.Visible;
                btn_btn3.Visibility = Visibility.Visible;
                btn_btn4.Visibility = Visibility.Visible;
                btn_btn5.Visibility = Visibility.Visible;
                btn_btn6.Visibility = Visibility.Visible;
                btn_btn7.Visibility = Visibility.Visible;
            }
            #endregion
        }
        
        /// <summary>
        /// Maps Geometrieform_Nummer 1 to 23 to one shape instance and calls its Initialize. Any
        /// other number calls nothing, so the window is then built from whatever Geometrieform
        /// already holds. Each number from 1 to 23 also appears once in Buttonabfolge, under the
        /// input count its calculation expects.
        /// </summary>
        public void Klassenwahl()
        {
            switch (Geometrieform.Geometrieform_Nummer)
            {
                case 1: DE_GSG.Initialize(); break;
                case 2: DE_RW.Initialize(); break;
                case 3: KO_PY.Initialize(); break;
                case 4: KO_ZY.Initialize(); break;
                case 5: KR_KA.Initialize(); break;
                case 6: KO_WÜ.Initialize(); break;
                case 7: KR_EL.Initialize(); break;
                case 8: KR_KR.Initialize(); break;
                case 9: VE_RE.Initialize(); break;
                case 10: DE_GS.Initialize(); break;
                case 11: VE_QD.Initialize(); break;
                case 12: VE_RA.Initialize(); break;
                case 13: DE_SW.Initialize(); break;
                case 14: DE_ST.Initialize(); break;
                case 15: KÖ_KS.Initialize(); break;
                case 16: VE_TR.Initialize(); break;
                case 17: KÖ_PYS.Initialize(); break;
                case 18: KÖ_QU.Initialize(); break;
                case 19: KR_KB.Initialize(); break;
                case 20: VE_PA.Initialize(); break;
                case 21: SdP.Initialize(); break;
                case 22: KÖ_KE.Initialize(); break;
                case 23: StGe.Initialize(); break;
            }

        }
        /// <summary>
        /// Colours the field texts by their position in the selection queue: DarkRed for the newest
        /// inputs, Crimson for the oldest input still counted, and Black for fields that were not
        /// chosen and so show computed values. The scheme depends on Geometrieform.AnzahlButtons,
        /// and for any count other than 1 to 3 no colour is changed.
        /// </summary>
        private void Buttonfarbe_1()
        {
            //Input Anordnung
            //***************////////////////////////////////////////////////////////////////////////////////
            #region Eins Button
            if (Geometrieform.AnzahlButtons == 1)
            {
                // With one input, only the field named in Btn_1_pressed is DarkRed, and all others
                // are reset to Black. When the selection is empty, every field is Black.
                if (Btn_1_pressed == "btn1") { btn_btn1.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed); }
                else { btn_btn1.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black); }

                if (Btn_1_pressed == "btn2") { btn_btn2.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed); }
                else { btn_btn2.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black); }

                if (Btn_1_pressed == "btn3") { btn_btn3.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed); }
                else { btn_btn3.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black); }
                if (Btn_1_pressed == "btn4") { btn_btn4.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed); }
                else { btn_btn4.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black); }

                if (Btn_1_pressed == "btn5") { btn_btn5.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed); }
                else { btn_btn5.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black); }

                if (Btn_1_pressed == "btn6") { btn_btn6.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed); }
                else { btn_btn6.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black); }

                if (Btn_1_pressed == "btn7") { btn_btn7.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed); }
                else { btn_btn7.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black); }
            }
            #endregion
            //2 Button
            //*****************///////////////////////////////////////////////////////////////////////////////
            #region Zwei Button
            if (Geometrieform.AnzahlButtons == 2)
            {
                // With two inputs, the newest selection (Btn_1_pressed) is DarkRed, the older one
                // (Btn_2_pressed) is Crimson, and every other field is Black. For example, after
                // pressing btn1 and then btn3, btn3 is DarkRed and btn1 is Crimson.
                if (Btn_1_pressed != "btn1" && Btn_2_pressed != "btn1")
                    btn_btn1.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn1")
                    btn_btn1.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_2_pressed == "btn1")
                    btn_btn1.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn2" && Btn_2_pressed != "btn2")
                    btn_btn2.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn2")
                    btn_btn2.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_2_pressed == "btn2")
                    btn_btn2.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn3" && Btn_2_pressed != "btn3")
                    btn_btn3.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn3")
                    btn_btn3.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_2_pressed == "btn3")
                    btn_btn3.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn4" && Btn_2_pressed != "btn4")
                    btn_btn4.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn4")
                    btn_btn4.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_2_pressed == "btn4")
                    btn_btn4.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn5" && Btn_2_pressed != "btn5")
                    btn_btn5.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn5")
                    btn_btn5.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_2_pressed == "btn5")
                    btn_btn5.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn6" && Btn_2_pressed != "btn6")
                    btn_btn6.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn6")
                    btn_btn6.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_2_pressed == "btn6")
                    btn_btn6.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn7" && Btn_2_pressed != "btn7")
                    btn_btn7.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn7")
                    btn_btn7.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_2_pressed == "btn7")
                    btn_btn7.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);
            }
            #endregion
            //3 Button
            //******************//////////////////////////////////////////////////////////////////////////////
            #region Drei Button
            if (Geometrieform.AnzahlButtons == 3)
            {
                // With three inputs, the two newest selections are both DarkRed, and only the
                // oldest (Btn_3_pressed) is Crimson. This marks the value that the next new field
                // press will push out of the queue.
                if (Btn_1_pressed != "btn1" && Btn_2_pressed != "btn1" && Btn_3_pressed != "btn1")
                    btn_btn1.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn1" || Btn_2_pressed == "btn1")
                    btn_btn1.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_3_pressed == "btn1")
                    btn_btn1.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn2" && Btn_2_pressed != "btn2" && Btn_3_pressed != "btn2")
                    btn_btn2.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn2" || Btn_2_pressed == "btn2")
                    btn_btn2.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_3_pressed == "btn2")
                    btn_btn2.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn3" && Btn_2_pressed != "btn3" && Btn_3_pressed != "btn3")
                    btn_btn3.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn3" || Btn_2_pressed == "btn3")
                    btn_btn3.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_3_pressed == "btn3")
                    btn_btn3.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn4" && Btn_2_pressed != "btn4" && Btn_3_pressed != "btn4")
                    btn_btn4.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn4" || Btn_2_pressed == "btn4")
                    btn_btn4.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_3_pressed == "btn4")
                    btn_btn4.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn5" && Btn_2_pressed != "btn5" && Btn_3_pressed != "btn5")
                    btn_btn5.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn5" || Btn_2_pressed == "btn5")
                    btn_btn5.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_3_pressed == "btn5")
                    btn_btn5.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn6" && Btn_2_pressed != "btn6" && Btn_3_pressed != "btn6")
                    btn_btn6.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn6" || Btn_2_pressed == "btn6")
                    btn_btn6.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_3_pressed == "btn6")
                    btn_btn6.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);

                if (Btn_1_pressed != "btn7" && Btn_2_pressed != "btn7" && Btn_3_pressed != "btn7")
                    btn_btn7.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
                else if (Btn_1_pressed == "btn7" || Btn_2_pressed == "btn7")
                    btn_btn7.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
                else if (Btn_3_pressed == "btn7")
                    btn_btn7.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Crimson);
            }

            #endregion
        }
        /// <summary>
        /// Records which field was just entered and, once enough distinct fields are known, runs
        /// the calculation of the current shape. The queue is a small most-recent-first list with
        /// room for AnzahlButtons entries. Ausgabe then writes the results and messages, and
        /// Buttonfarbe_1 recolours the fields. The inner switch picks the Berechnung overload by
        /// input count, so a shape number listed under another count is not calculated here.
        /// </summary>
        private void Buttonabfolge(String input) //Button Wahl pro Auswahl 
        {
            switch (Geometrieform.AnzahlButtons)
            {
                case 1:
                    // One input: the newest field simply replaces the old one, and the calculation
                    // runs immediately for shape numbers 6, 8, 10 and 11.
                    Btn_1_pressed = input;
                    switch (Geometrieform.Geometrieform_Nummer)
                    {
                        case 6: KO_WÜ.Berechnung(Btn_1_pressed); break;
                        case 8: KR_KR.Berechnung(Btn_1_pressed); break;
                        case 10: DE_GS.Berechnung(Btn_1_pressed); break;
                        case 11: VE_QD.Berechnung(Btn_1_pressed); break;
                    }
                    Ausgabe();
                    break;
                case 2:
                    // Two inputs: a new field shifts the previous newest selection into slot 2.
                    // Pressing the same field again keeps the order. Example: btn1 then btn3 gives
                    // Btn_1 = "btn3" and Btn_2 = "btn1". The very first press moves the empty
                    // string into slot 2, so no calculation runs yet.
                    if (Btn_1_pressed != input)
                    {
                        Btn_2_pressed = Btn_1_pressed;
                        Btn_1_pressed = input;
                    }
                    else { Btn_1_pressed = input; }
                    // The calculation runs only when both slots name a field. Ausgabe still runs
                    // without it, so that it can show the "Bitte 2 verschiedene Eingaben" hint.
                    if (Btn_1_pressed != string.Empty && Btn_2_pressed != string.Empty)
                    {
                        switch (Geometrieform.Geometrieform_Nummer)
                        {
                            case 1: DE_GSG.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 2: DE_RW.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 3: KO_PY.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 4: KO_ZY.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 5: KR_KA.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 7: KR_EL.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 9: VE_RE.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 12: VE_RA.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 15: KÖ_KS.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 19: KR_KB.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 21: SdP.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                            case 23: StGe.Berechnung(Btn_1_pressed, Btn_2_pressed); break;
                        }
                    }
                    Ausgabe();
                    break;
                case 3:
                    // Three inputs: a field that is not one of the two newest shifts the queue,
                    // and the oldest entry falls out. Example: btn1, btn2, btn3 gives Btn_1 =
                    // "btn3", Btn_2 = "btn2" and Btn_3 = "btn1". Pressing btn1 again then gives
                    // btn1, btn3, btn2. Re-entering the newest or the second-newest field leaves
                    // the order unchanged, and only the value is updated.
                    if (Btn_1_pressed != input && Btn_2_pressed != input)
                    {
                        Btn_3_pressed = Btn_2_pressed;
                        Btn_2_pressed = Btn_1_pressed;
                        Btn_1_pressed = input;
                    }
                    else if (Btn_1_pressed == input && Btn_2_pressed != input)
                    {
                        Btn_1_pressed = input;
                    }
                    // The shape's three-input Berechnung is called only when all three slots hold
                    // a field name, in the order newest, middle, oldest.
                    if (Btn_1_pressed != string.Empty && Btn_2_pressed != string.Empty && Btn_3_pressed != string.Empty)
                    {

                        switch (Geometrieform.Geometrieform_Nummer)
                        {
                            case 13: DE_SW.Berechnung(Btn_1_pressed, Btn_2_pressed, Btn_3_pressed); break;
                            case 14: DE_ST.Berechnung(Btn_1_pressed, Btn_2_pressed, Btn_3_pressed); break;
                            case 16: VE_TR.Berechnung(Btn_1_pressed, Btn_2_pressed, Btn_3_pressed); break;
                            case 17: KÖ_PYS.Berechnung(Btn_1_pressed, Btn_2_pressed, Btn_3_pressed); break;
                            case 18: KÖ_QU.Berechnung(Btn_1_pressed, Btn_2_pressed, Btn_3_pressed); break;
                            case 20: VE_PA.Berechnung(Btn_1_pressed, Btn_2_pressed, Btn_3_pressed); break;
                            case 22: KÖ_KE.Berechnung(Btn_1_pressed, Btn_2_pressed, Btn_3_pressed); break;
                        }
                    }
                    Ausgabe();
                    break;
            }
            // Runs after every selection change, even when no calculation happened, so the colours
            // always match the current queue.
            Buttonfarbe_1();
        }
        #endregion
        #region Buttonaktivierung

        /// <summary>
        /// Resets all fields, the selection queue and the Geometrieform numbers, but it keeps the
        /// window open and the unit choice as it is.
        /// </summary>
        private void btn_zurücksetzen_Click(object sender, RoutedEventArgs e)
        {
            ClearAllTextboxes();
        }

        /// <summary>
        /// Clears the inputs before the window is hidden, so the next showing of this instance
        /// starts empty. The main formula window is shown again instead.
        /// </summary>
        private void btn_schließen_Click(object sender, RoutedEventArgs e)
        {
            ClearAllTextboxes();
            MainWindow.Formelsammlung_Hauptfenster.Show();
            this.Hide();
        }

        /// <summary>
        /// Unless the whole program is ending, closing is cancelled and the window is only hidden,
        /// so the same instance and its timer stay alive and can be shown again. While
        /// MainWindow.Programmende is true, the close goes ahead normally.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (MainWindow.Programmende) return;
            // Setze e.Cancel auf true
            e.Cancel = true;
            MainWindow.Formelsammlung_Hauptfenster.Show();
            this.Hide();
        }


        /// <summary>
        /// A click on either picture or on the enlarge button toggles the same enlarged view.
        /// </summary>
        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Fensteranpassung();

        }

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            Name_Fenster_Formelsammlung_Eingabefenster.WindowState = WindowState.Minimized;
        }

        private void image2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Fensteranpassung();
        }

        private void btn_vergrößern_Click(object sender, RoutedEventArgs e)
        {
            Fensteranpassung();
        }
        /// <summary>
        /// Toggles between the narrow window (left grid width + 14) and the wide window of
        /// bigWindow = 950 pixels. The selected state of btn_vergrößern holds which view is
        /// current. The icon changes to ZoomOut while the window is wide and to ZoomIn while it is
        /// narrow.
        /// </summary>
        private void Fensteranpassung()
        {

            // Not selected means the window is currently narrow, so the window is widened and the
            // button is marked as selected.
            if (obmenoButtonExtension.GetIsSelected(btn_vergrößern) == false)
            {
                obmenoButtonExtension.SetIsSelected(btn_vergrößern, true);
                Name_Fenster_Formelsammlung_Eingabefenster.Width = bigWindow;
                image_Stackp_vergröß.Source = new BitmapImage(new Uri("pack://application:,,,/OBMENO-Bauhelfer;component/Images/ZoomOut.png"));
            }
            else
            {
                obmenoButtonExtension.SetIsSelected(btn_vergrößern, false);
                Name_Fenster_Formelsammlung_Eingabefenster.Width = Name_Grid_links.Width + 14;
                image_Stackp_vergröß.Source = new BitmapImage(new Uri("pack://application:,,,/OBMENO-Bauhelfer;component/Images/ZoomIn.png"));

            }
        }

        /// <summary>
        /// Each field click follows the same pattern. TRopen fetches a number into
        /// Global.HöhenÜbergabe, and an empty result means the input was cancelled, in which case
        /// nothing changes. Otherwise the old error text is cleared, the raw input is shown, and
        /// its invariant-culture value is stored as this field's Geometrieform number before the
        /// selection is recorded.
        /// </summary>
        private void btn_btn1_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            // Geometrieform.Message is emptied before the calculation. Ausgabe treats a non-empty
            // Message as an error from the shape class, so an old error would otherwise block the
            // new result.
            if (Global.HöhenÜbergabe != string.Empty)
            {
                Geometrieform.Message = string.Empty;
                btn_btn1.Content = Global.HöhenÜbergabe;
                Geometrieform.Btn1_number = Convert.ToDouble(Global.HöhenÜbergabe, cultInfo);
                Buttonabfolge("btn1");
            }

        }

        private void btn_btn2_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                Geometrieform.Message = string.Empty;
                btn_btn2.Content = Global.HöhenÜbergabe;
                Geometrieform.Btn2_number = Convert.ToDouble(Global.HöhenÜbergabe, cultInfo);
                Buttonabfolge("btn2");
            }

        }

        private void btn_btn3_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                Geometrieform.Message = string.Empty;
                btn_btn3.Content = Global.HöhenÜbergabe;
                Geometrieform.Btn3_number = Convert.ToDouble(Global.HöhenÜbergabe, cultInfo);
                Buttonabfolge("btn3");
            }

        }


        /// <summary>
        /// Same as the other field handlers, except for shape 23, where field 4 is displayed as a
        /// ratio.
        /// </summary>
        private void btn_btn4_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                Geometrieform.Message = string.Empty;
                btn_btn4.Content = Global.HöhenÜbergabe;
                Geometrieform.Btn4_number = Convert.ToDouble(Global.HöhenÜbergabe, cultInfo);
                Buttonabfolge("btn4");
                // For shape 23, field 4 is shown as "1/" plus the rounded value, for example
                // "1/12.5". This is set after Buttonabfolge because Ausgabe rewrites the field
                // with the plain number.
                if (Geometrieform.Geometrieform_Nummer == 23) btn_btn4.Content = "1/" + Convert.ToString(Math.Round(Geometrieform.Btn4_number, round), cultInfo);
            }

        }

        private void btn_btn5_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                Geometrieform.Message = string.Empty;
                btn_btn5.Content = Global.HöhenÜbergabe;
                Geometrieform.Btn5_number = Convert.ToDouble(Global.HöhenÜbergabe, cultInfo);
                Buttonabfolge("btn5");
            }
        }

        private void btn_btn6_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                Geometrieform.Message = string.Empty;
                btn_btn6.Content = Global.HöhenÜbergabe;
                Geometrieform.Btn6_number = Convert.ToDouble(Global.HöhenÜbergabe, cultInfo);
                Buttonabfolge("btn6");
            }
        }

        private void btn_btn7_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                Geometrieform.Message = string.Empty;
                btn_btn7.Content = Global.HöhenÜbergabe;
                Geometrieform.Btn7_number = Convert.ToDouble(Global.HöhenÜbergabe, cultInfo);
                Buttonabfolge("btn7");
            }
        }


        #endregion
        #region Ausgabe_Einheitsschreibweise

        /// <summary>
        /// Auswertung
        /// </summary>
        private void Berechnete_Ergebnisse_übergeben()
        {
            // Writes the current Geometrieform numbers, rounded to 3 decimals with the invariant
            // culture, into every enabled field. This covers both the entered values and the ones
            // the shape class computed, so disabled, hidden fields keep their text.
            if (btn_btn1.IsEnabled) btn_btn1.Content = Convert.ToString(Math.Round(Geometrieform.Btn1_number, round), cultInfo);
            if (btn_btn2.IsEnabled) btn_btn2.Content = Convert.ToString(Math.Round(Geometrieform.Btn2_number, round), cultInfo);
            if (btn_btn3.IsEnabled) btn_btn3.Content = Convert.ToString(Math.Round(Geometrieform.Btn3_number, round), cultInfo);
            if (btn_btn4.IsEnabled)
            {
                btn_btn4.Content = Convert.ToString(Math.Round(Geometrieform.Btn4_number, round), cultInfo);
                // Shape 23 shows field 4 with a "1/" prefix. This overrides the plain number
                // written just before it.
                if (Geometrieform.Geometrieform_Nummer == 23) btn_btn4.Content = "1/" + Convert.ToString(Math.Round(Geometrieform.Btn4_number, round), cultInfo);
            }

            if (btn_btn5.IsEnabled) btn_btn5.Content = Convert.ToString(Math.Round(Geometrieform.Btn5_number, round), cultInfo);
            if (btn_btn6.IsEnabled) btn_btn6.Content = Convert.ToString(Math.Round(Geometrieform.Btn6_number, round), cultInfo);
            if (btn_btn7.IsEnabled) btn_btn7.Content = Convert.ToString(Math.Round(Geometrieform.Btn7_number, round), cultInfo);
        }
        /// <summary>
        /// Turns the state after a calculation into what the user sees. If the shape class left no
        /// error text, the fields named in the selection queue are rewritten with their rounded
        /// numbers. Then either a green hint asks for more inputs, or all enabled fields receive
        /// their results and the message box is blanked. If Message is not empty, every field and
        /// the queue are cleared, and the text is shown on a red background.
        /// </summary>
        private void Ausgabe()
        {
            // One flag per field, true when that field is currently in the selection queue. Only
            // flagged fields are rewritten in the loop below.
            bool bt1 = false, bt2 = false, bt3 = false, bt4 = false, bt5 = false, bt6 = false, bt7 = false;
            /////////////////////////////////////////////////////////////////////////////////////////////////////
            if (Geometrieform.Message == string.Empty)
            {
                //Abfrage des Buttonbelegens
                if (Geometrieform.AnzahlButtons == 1)
                {
                    // With one input, exactly one flag can be true, namely the one for
                    // Btn_1_pressed.
                    if (Btn_1_pressed == "btn1") bt1 = true; else bt1 = false;
                    if (Btn_1_pressed == "btn2") bt2 = true; else bt2 = false;
                    if (Btn_1_pressed == "btn3") bt3 = true; else bt3 = false;
                    if (Btn_1_pressed == "btn4") bt4 = true; else bt4 = false;
                    if (Btn_1_pressed == "btn5") bt5 = true; else bt5 = false;
                    if (Btn_1_pressed == "btn6") bt6 = true; else bt6 = false;
                    if (Btn_1_pressed == "btn7") bt7 = true; else bt7 = false;

                    // The condition tests the IsEnabled of the button being iterated, but it
                    // writes to the flagged fields. A selected field is therefore set once for
                    // each enabled button in the list, always with the same rounded value.
                    foreach (System.Windows.Controls.Button btn in list_of_buttons)
                    {
                        if (btn.IsEnabled & bt1) btn_btn1.Content = Convert.ToString(Math.Round(Geometrieform.Btn1_number, round), cultInfo);
                        if (btn.IsEnabled & bt2) btn_btn2.Content = Convert.ToString(Math.Round(Geometrieform.Btn2_number, round), cultInfo);
                        if (btn.IsEnabled & bt3) btn_btn3.Content = Convert.ToString(Math.Round(Geometrieform.Btn3_number, round), cultInfo);
                        if (btn.IsEnabled & bt4) btn_btn4.Content = Convert.ToString(Math.Round(Geometrieform.Btn4_number, round), cultInfo);
                        if (btn.IsEnabled & bt5) btn_btn5.Content = Convert.ToString(Math.Round(Geometrieform.Btn5_number, round), cultInfo);
                        if (btn.IsEnabled & bt6) btn_btn6.Content = Convert.ToString(Math.Round(Geometrieform.Btn6_number, round), cultInfo);
                        if (btn.IsEnabled & bt7) btn_btn7.Content = Convert.ToString(Math.Round(Geometrieform.Btn7_number, round), cultInfo);
                    }
                    // An empty queue means no field has been entered yet. The green hint is shown
                    // and the fields are left unchanged.
                    if (Btn_1_pressed == string.Empty)
                    {
                        Messageangabe("Bitte 1 Eingabe tätigen...", false, false, true, false);
                    }
                    else
                    {
                        // Enough inputs were given, so every enabled field receives its value.
                        // With leer set, the message box becomes white on white and its text is
                        // not changed.
                        Berechnete_Ergebnisse_übergeben();

                        Messageangabe(Geometrieform.Message, false, false, false, true);
                    }
                }
                // With two inputs, a field is flagged if it is either of the two queued
                // selections.
                if (Geometrieform.AnzahlButtons == 2)
                {
                    if (Btn_1_pressed == "btn1") bt1 = true;
                    else if (Btn_2_pressed == "btn1") bt1 = true;
                    else bt1 = false;

                    if (Btn_1_pressed == "btn2") bt2 = true;
                    else if (Btn_2_pressed == "btn2") bt2 = true;
                    else bt2 = false;

                    if (Btn_1_pressed == "btn3") bt3 = true;
                    else if (Btn_2_pressed == "btn3") bt3 = true;
                    else bt3 = false;

                    if (Btn_1_pressed == "btn4") bt4 = true;
                    else if (Btn_2_pressed == "btn4") bt4 = true;
                    else bt4 = false;

                    if (Btn_1_pressed == "btn5") bt5 = true;
                    else if (Btn_2_pressed == "btn5") bt5 = true;
                    else bt5 = false;

                    if (Btn_1_pressed == "btn6") bt6 = true;
                    else if (Btn_2_pressed == "btn6") bt6 = true;
                    else bt6 = false;

                    if (Btn_1_pressed == "btn7") bt7 = true;
                    else if (Btn_2_pressed == "btn7") bt7 = true;
                    else bt7 = false;

                    foreach (System.Windows.Controls.Button btn in list_of_buttons)
                    {

                        if (btn.IsEnabled & bt1) btn_btn1.Content = Convert.ToString(Math.Round(Geometrieform.Btn1_number, round), cultInfo);
                        if (btn.IsEnabled & bt2) btn_btn2.Content = Convert.ToString(Math.Round(Geometrieform.Btn2_number, round), cultInfo);
                        if (btn.IsEnabled & bt3) btn_btn3.Content = Convert.ToString(Math.Round(Geometrieform.Btn3_number, round), cultInfo);
                        if (btn.IsEnabled & bt4) btn_btn4.Content = Convert.ToString(Math.Round(Geometrieform.Btn4_number, round), cultInfo);
                        if (btn.IsEnabled & bt5) btn_btn5.Content = Convert.ToString(Math.Round(Geometrieform.Btn5_number, round), cultInfo);
                        if (btn.IsEnabled & bt6) btn_btn6.Content = Convert.ToString(Math.Round(Geometrieform.Btn6_number, round), cultInfo);
                        if (btn.IsEnabled & bt7) btn_btn7.Content = Convert.ToString(Math.Round(Geometrieform.Btn7_number, round), cultInfo);
                    }
                    // Either slot still being empty means only one distinct field has been entered
                    // so far, so the hint asks for two different inputs.
                    if (Btn_1_pressed == string.Empty || Btn_2_pressed == string.Empty)
                    {
                        Messageangabe("Bitte 2 verschiedene Eingaben tätigen...", false, false, true, false);
                    }
                    else
                    {
                        Berechnete_Ergebnisse_übergeben();

                        Messageangabe(Geometrieform.Message, false, false, false, true);
                    }
                }
                // With three inputs, a field is flagged if it is any of the three queued
                // selections.
                if (Geometrieform.AnzahlButtons == 3)
                {
                    if (Btn_1_pressed == "btn1") bt1 = true;
                    else if (Btn_2_pressed == "btn1") bt1 = true;
                    else if (Btn_3_pressed == "btn1") bt1 = true;
                    else bt1 = false;

                    if (Btn_1_pressed == "btn2") bt2 = true;
                    else if (Btn_2_pressed == "btn2") bt2 = true;
                    else if (Btn_3_pressed == "btn2") bt2 = true;
                    else bt2 = false;

                    if (Btn_1_pressed == "btn3") bt3 = true;
                    else if (Btn_2_pressed == "btn3") bt3 = true;
                    else if (Btn_3_pressed == "btn3") bt3 = true;
                    else bt3 = false;

                    if (Btn_1_pressed == "btn4") bt4 = true;
                    else if (Btn_2_pressed == "btn4") bt4 = true;
                    else if (Btn_3_pressed == "btn4") bt4 = true;
                    else bt4 = false;

                    if (Btn_1_pressed == "btn5") bt5 = true;
                    else if (Btn_2_pressed == "btn5") bt5 = true;
                    else if (Btn_3_pressed == "btn5") bt5 = true;
                    else bt5 = false;

                    if (Btn_1_pressed == "btn6") bt6 = true;
                    else if (Btn_2_pressed == "btn6") bt6 = true;
                    else if (Btn_3_pressed == "btn6") bt6 = true;
                    else bt6 = false;

                    if (Btn_1_pressed == "btn7") bt7 = true;
                    else if (Btn_2_pressed == "btn7") bt7 = true;
                    else if (Btn_3_pressed == "btn7") bt7 = true;
                    else bt7 = false;

                    foreach (System.Windows.Controls.Button btn in list_of_buttons)
                    {
                        if (btn.IsEnabled & bt1) btn_btn1.Content = Convert.ToString(Math.Round(Geometrieform.Btn1_number, round), cultInfo);
                        if (btn.IsEnabled & bt2) btn_btn2.Content = Convert.ToString(Math.Round(Geometrieform.Btn2_number, round), cultInfo);
                        if (btn.IsEnabled & bt3) btn_btn3.Content = Convert.ToString(Math.Round(Geometrieform.Btn3_number, round), cultInfo);
                        if (btn.IsEnabled & bt4) btn_btn4.Content = Convert.ToString(Math.Round(Geometrieform.Btn4_number, round), cultInfo);
                        if (btn.IsEnabled & bt5) btn_btn5.Content = Convert.ToString(Math.Round(Geometrieform.Btn5_number, round), cultInfo);
                        if (btn.IsEnabled & bt6) btn_btn6.Content = Convert.ToString(Math.Round(Geometrieform.Btn6_number, round), cultInfo);
                        if (btn.IsEnabled & bt7) btn_btn7.Content = Convert.ToString(Math.Round(Geometrieform.Btn7_number, round), cultInfo);
                    }
                    // The calculation needs three distinct fields. Until all slots are filled, the
                    // green hint is shown and no results are written.
                    if (Btn_1_pressed == string.Empty || Btn_2_pressed == string.Empty || Btn_3_pressed == string.Empty)
                    {
                        Messageangabe("Bitte 3 verschiedene Eingaben tätigen...", false, false, true, false);
                    }
                    else
                    {
                        Berechnete_Ergebnisse_übergeben();
                        Messageangabe(Geometrieform.Message, false, false, false, true);
                    }
                }
            }
            else
            {
                // Error path: a non-empty Geometrieform.Message from the shape class clears all
                // fields, the numbers and the selection queue. The message is then shown in red
                // (#FFE2001A) with white text, and the user has to start the input again.
                ClearAllTextboxes();
                Messageangabe(Geometrieform.Message, true, false, false, false);
            }

        }

        /// <summary>
        /// Gets one number from the user into Global.HöhenÜbergabe. While btn_TR_mode is selected,
        /// the shared calculator window is opened modally. Otherwise the numeric on-screen keyboard
        /// is used. The calculator is hidden first if it is already open, because ShowDialog cannot
        /// be called on a window that is already visible.
        /// </summary>
        private void TRopen()
        {
            if (TRoffen.ÜberprüfungZustand) { TRoffen.ÜberprüfungZustand = false; MainWindow.Taschenrechner_Fenster.Hide(); }

            // ShowDialog blocks until the calculator closes. What it leaves in
            // Global.HöhenÜbergabe is read by the caller. Its return value is stored in result.
            if (obmenoButtonExtension.GetIsSelected(btn_TR_mode))
            {
                result = MainWindow.Taschenrechner_Fenster.ShowDialog();
            }
            else
            {
                // A hidden WinForms TextBox receives the input from TastaturNum.Eingabe. Only its
                // Text is read afterwards, and the control is never shown.
                System.Windows.Forms.TextBox eingabe = new System.Windows.Forms.TextBox();
                eingabe.Visible = false;
                TastaturNum.Eingabe(eingabe, true, false, false);
                Global.HöhenÜbergabe = eingabe.Text != string.Empty ? Convert.ToString(Math.Abs(Convert.ToDouble(eingabe.Text, cultInfo)), cultInfo) : string.Empty;
                result = false;
            }
        }
        #endregion
        #region Ausgabe_Einheiten_Umrechnung        
        /// <summary>
        /// Toggles the input mode used by TRopen between the calculator window (selected) and the
        /// on-screen keyboard (not selected). Switching to the calculator also sets
        /// TRVomMainWindow.TROpenMW to false.
        /// </summary>
        private void btn_TR_mode_Click(object sender, RoutedEventArgs e)
        {
            if (!obmenoButtonExtension.GetIsSelected(btn_TR_mode)) { obmenoButtonExtension.SetIsSelected(btn_TR_mode, true); TRVomMainWindow.TROpenMW = false; }
            else obmenoButtonExtension.SetIsSelected(btn_TR_mode, false);

        }

        /// <summary>
        /// Resets the input state: all seven field texts, the selection queue and the seven
        /// Geometrieform numbers. The message box is set white on white, which hides its text
        /// without deleting it. Geometrieform.Message, the unit labels and CurrentMeasure are not
        /// touched.
        /// </summary>
        private void ClearAllTextboxes()
        {

            btn_btn2.Content = "";
            btn_btn1.Content = "";
            btn_btn3.Content = "";
            btn_btn4.Content = "";
            btn_btn5.Content = "";
            btn_btn6.Content = "";
            btn_btn7.Content = "";

            // Empty strings mark the queue as having no selections. Buttonabfolge and Ausgabe rely
            // on this to ask for new inputs.
            Btn_1_pressed = "";
            Btn_2_pressed = "";
            Btn_3_pressed = "";

            // The numbers are set to 0 so that Berechnete_Ergebnisse_übergeben and the shape
            // classes start from a known value.
            Geometrieform.Btn1_number = 0;
            Geometrieform.Btn2_number = 0;
            Geometrieform.Btn3_number = 0;
            Geometrieform.Btn4_number = 0;
            Geometrieform.Btn5_number = 0;
            Geometrieform.Btn6_number = 0;
            Geometrieform.Btn7_number = 0;

            txt_messagebox.Background = new SolidColorBrush(System.Windows.Media.Colors.White);
            txt_messagebox.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White);

        }
        /// <summary>
        /// Styles the message box by flag. An error is red, a warning is orange, a hint is green,
        /// each with white text. Leer makes the box white on white and keeps the old text. The
        /// flags are checked in that order, so if more than one is true the last one wins. Leer
        /// never changes the text.
        /// </summary>
        private void Messageangabe(String message, bool fehler, bool warnung, bool hinweis, bool leer)
        {
            if (fehler) { txt_messagebox.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFE2001A"); txt_messagebox.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White); txt_messagebox.Text = message; }
            if (warnung) { txt_messagebox.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFA500"); txt_messagebox.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White); txt_messagebox.Text = message; }
            if (hinweis) { txt_messagebox.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#008000"); txt_messagebox.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White); txt_messagebox.Text = message; }
            // Leer only hides the box visually. Its text stays as it was until the next message
            // overwrites it.
            if (leer) { txt_messagebox.Background = new SolidColorBrush(System.Windows.Media.Colors.White); txt_messagebox.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White); }
        }
        #endregion
        /// <summary>
        /// The unit switch converts the shown values; the next calculation reads Geometrieform,
        /// so it takes them over. A text that is no plain number, such as "1/n", stays out.
        /// </summary>
        private void Angezeigte_Werte_übernehmen()
        {
            double wert;
            // NumberStyles.Float accepts a sign, a decimal point and an exponent but no thousands
            // separators. An empty field or a prefixed text fails to parse and leaves that number
            // as it was.
            if (double.TryParse(Convert.ToString(btn_btn1.Content), NumberStyles.Float, cultInfo, out wert)) Geometrieform.Btn1_number = wert;
            if (double.TryParse(Convert.ToString(btn_btn2.Content), NumberStyles.Float, cultInfo, out wert)) Geometrieform.Btn2_number = wert;
            if (double.TryParse(Convert.ToString(btn_btn3.Content), NumberStyles.Float, cultInfo, out wert)) Geometrieform.Btn3_number = wert;
            if (double.TryParse(Convert.ToString(btn_btn4.Content), NumberStyles.Float, cultInfo, out wert)) Geometrieform.Btn4_number = wert;
            if (double.TryParse(Convert.ToString(btn_btn5.Content), NumberStyles.Float, cultInfo, out wert)) Geometrieform.Btn5_number = wert;
            if (double.TryParse(Convert.ToString(btn_btn6.Content), NumberStyles.Float, cultInfo, out wert)) Geometrieform.Btn6_number = wert;
            if (double.TryParse(Convert.ToString(btn_btn7.Content), NumberStyles.Float, cultInfo, out wert)) Geometrieform.Btn7_number = wert;
        }

        /// <summary>
        /// Switching to metres relabels every length, area and volume field, converts the shown
        /// value of each field whose label is now "m", "m²" or "m³", and copies the shown values
        /// back into Geometrieform. The handlers for dm, cm, mm and km follow the same pattern.
        /// </summary>
        private void RdBtn_m_Checked(object sender, RoutedEventArgs e)
        {
            // The old unit must be saved before it is overwritten, because every converter call
            // below gets LastMeasure as the source unit.
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "m";

            //Überschreiben des Namens
            if (Geometrieform.Maßeinheit_1 != "°" && Geometrieform.Maßeinheit_1 != "1/n" && Geometrieform.Maßeinheit_1 != "%") { Masszahl_btn1.Content = Geometrieform.Maßeinheit_1; };
            // Angle ("°"), ratio ("1/n") and percent ("%") labels are never changed. For metres no
            // prefix is added, so the label is the shape's base unit itself.
            if (Geometrieform.Maßeinheit_2 != "°" && Geometrieform.Maßeinheit_2 != "1/n" && Geometrieform.Maßeinheit_2 != "%") Masszahl_btn2.Content = Geometrieform.Maßeinheit_2;
            if (Geometrieform.Maßeinheit_3 != "°" && Geometrieform.Maßeinheit_3 != "1/n" && Geometrieform.Maßeinheit_3 != "%") Masszahl_btn3.Content = Geometrieform.Maßeinheit_3;
            if (Geometrieform.Maßeinheit_4 != "°" && Geometrieform.Maßeinheit_4 != "1/n" && Geometrieform.Maßeinheit_4 != "%") Masszahl_btn4.Content = Geometrieform.Maßeinheit_4;
            if (Geometrieform.Maßeinheit_5 != "°" && Geometrieform.Maßeinheit_5 != "1/n" && Geometrieform.Maßeinheit_5 != "%") Masszahl_btn5.Content = Geometrieform.Maßeinheit_5;
            if (Geometrieform.Maßeinheit_6 != "°" && Geometrieform.Maßeinheit_6 != "1/n" && Geometrieform.Maßeinheit_6 != "%") Masszahl_btn6.Content = Geometrieform.Maßeinheit_6;
            if (Geometrieform.Maßeinheit_7 != "°" && Geometrieform.Maßeinheit_7 != "1/n" && Geometrieform.Maßeinheit_7 != "%") Masszahl_btn7.Content = Geometrieform.Maßeinheit_7;

            //Nach Einheit des Labels tauschen
            if (Convert.ToString(Masszahl_btn1.Content) == "m") btn_btn1.Content = maßUmrechnung.Meter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "m²") btn_btn1.Content = maßUmrechnung.QMeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "m³") btn_btn1.Content = maßUmrechnung.KMeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);

            // The converter is chosen by the new label: "m" uses Meter, "m²" uses QMeter and "m³"
            // uses KMeter. A field whose base unit is not "m", "m²" or "m³" does not match and
            // keeps its text. For example, a field labelled "m²" after switching from cm calls
            // QMeter(text, "cm", "m").
            if (Convert.ToString(Masszahl_btn2.Content) == "m") btn_btn2.Content = maßUmrechnung.Meter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "m²") btn_btn2.Content = maßUmrechnung.QMeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "m³") btn_btn2.Content = maßUmrechnung.KMeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn3.Content) == "m") btn_btn3.Content = maßUmrechnung.Meter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "m²") btn_btn3.Content = maßUmrechnung.QMeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "m³") btn_btn3.Content = maßUmrechnung.KMeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn4.Content) == "m") btn_btn4.Content = maßUmrechnung.Meter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "m²") btn_btn4.Content = maßUmrechnung.QMeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "m³") btn_btn4.Content = maßUmrechnung.KMeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn5.Content) == "m") btn_btn5.Content = maßUmrechnung.Meter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "m²") btn_btn5.Content = maßUmrechnung.QMeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "m³") btn_btn5.Content = maßUmrechnung.KMeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn6.Content) == "m") btn_btn6.Content = maßUmrechnung.Meter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "m²") btn_btn6.Content = maßUmrechnung.QMeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "m³") btn_btn6.Content = maßUmrechnung.KMeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn7.Content) == "m") btn_btn7.Content = maßUmrechnung.Meter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "m²") btn_btn7.Content = maßUmrechnung.QMeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "m³") btn_btn7.Content = maßUmrechnung.KMeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            // The converted texts become the new Geometrieform numbers. This way, the next
            // calculation and Berechnete_Ergebnisse_übergeben work in the newly chosen unit rather
            // than rewriting values in the old one.
            Angezeigte_Werte_übernehmen();
        }

        /// <summary>
        /// Decimetre version: labels get a "d" prefix, so a base unit of "m²" becomes "dm²", and
        /// that label selects QDecimeter.
        /// </summary>
        private void RdBtn_dm_Checked(object sender, RoutedEventArgs e)
        {
            // The previous unit is kept so that the Decimeter converters know which unit to
            // convert from.
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "dm";

            //Überschreiben des Namens
            if (Geometrieform.Maßeinheit_1 != "°" && Geometrieform.Maßeinheit_1 != "1/n" && Geometrieform.Maßeinheit_1 != "%") Masszahl_btn1.Content = "d" + Geometrieform.Maßeinheit_1;
            if (Geometrieform.Maßeinheit_2 != "°" && Geometrieform.Maßeinheit_2 != "1/n" && Geometrieform.Maßeinheit_2 != "%") Masszahl_btn2.Content = "d" + Geometrieform.Maßeinheit_2;
            if (Geometrieform.Maßeinheit_3 != "°" && Geometrieform.Maßeinheit_3 != "1/n" && Geometrieform.Maßeinheit_3 != "%") Masszahl_btn3.Content = "d" + Geometrieform.Maßeinheit_3;
            if (Geometrieform.Maßeinheit_4 != "°" && Geometrieform.Maßeinheit_4 != "1/n" && Geometrieform.Maßeinheit_4 != "%") Masszahl_btn4.Content = "d" + Geometrieform.Maßeinheit_4;
            if (Geometrieform.Maßeinheit_5 != "°" && Geometrieform.Maßeinheit_5 != "1/n" && Geometrieform.Maßeinheit_5 != "%") Masszahl_btn5.Content = "d" + Geometrieform.Maßeinheit_5;
            if (Geometrieform.Maßeinheit_6 != "°" && Geometrieform.Maßeinheit_6 != "1/n" && Geometrieform.Maßeinheit_6 != "%") Masszahl_btn6.Content = "d" + Geometrieform.Maßeinheit_6;
            if (Geometrieform.Maßeinheit_7 != "°" && Geometrieform.Maßeinheit_7 != "1/n" && Geometrieform.Maßeinheit_7 != "%") Masszahl_btn7.Content = "d" + Geometrieform.Maßeinheit_7;

            //Nach Einheit des Labels tauschen
            if (Convert.ToString(Masszahl_btn1.Content) == "dm") btn_btn1.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "dm²") btn_btn1.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "dm³") btn_btn1.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);

            // The field is converted only if its label now reads "dm", "dm²" or "dm³". Unchanged
            // labels such as "°" never match, so their values stay as they are.
            if (Convert.ToString(Masszahl_btn2.Content) == "dm") btn_btn2.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "dm²") btn_btn2.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "dm³") btn_btn2.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn3.Content) == "dm") btn_btn3.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "dm²") btn_btn3.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "dm³") btn_btn3.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn4.Content) == "dm") btn_btn4.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "dm²") btn_btn4.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "dm³") btn_btn4.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn5.Content) == "dm") btn_btn5.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "dm²") btn_btn5.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "dm³") btn_btn5.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn6.Content) == "dm") btn_btn6.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "dm²") btn_btn6.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "dm³") btn_btn6.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn7.Content) == "dm") btn_btn7.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "dm²") btn_btn7.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "dm³") btn_btn7.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            // The shown values are copied back into Geometrieform, so later calculations use
            // decimetre values.
            Angezeigte_Werte_übernehmen();
        }

        /// <summary>
        /// Centimetre version: the "c" prefix turns "m³" into "cm³", which selects KZentimeter. The
        /// source unit is taken from LastMeasure.
        /// </summary>
        private void RdBtn_cm_Checked(object sender, RoutedEventArgs e)
        {
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "cm";
            //Überschreiben des Namens
            if (Geometrieform.Maßeinheit_1 != "°" && Geometrieform.Maßeinheit_1 != "1/n" && Geometrieform.Maßeinheit_1 != "%") Masszahl_btn1.Content = "c" + Geometrieform.Maßeinheit_1;
            if (Geometrieform.Maßeinheit_2 != "°" && Geometrieform.Maßeinheit_2 != "1/n" && Geometrieform.Maßeinheit_2 != "%") Masszahl_btn2.Content = "c" + Geometrieform.Maßeinheit_2;
            if (Geometrieform.Maßeinheit_3 != "°" && Geometrieform.Maßeinheit_3 != "1/n" && Geometrieform.Maßeinheit_3 != "%") Masszahl_btn3.Content = "c" + Geometrieform.Maßeinheit_3;
            if (Geometrieform.Maßeinheit_4 != "°" && Geometrieform.Maßeinheit_4 != "1/n" && Geometrieform.Maßeinheit_4 != "%") Masszahl_btn4.Content = "c" + Geometrieform.Maßeinheit_4;
            if (Geometrieform.Maßeinheit_5 != "°" && Geometrieform.Maßeinheit_5 != "1/n" && Geometrieform.Maßeinheit_5 != "%") Masszahl_btn5.Content = "c" + Geometrieform.Maßeinheit_5;
            if (Geometrieform.Maßeinheit_6 != "°" && Geometrieform.Maßeinheit_6 != "1/n" && Geometrieform.Maßeinheit_6 != "%") Masszahl_btn6.Content = "c" + Geometrieform.Maßeinheit_6;
            if (Geometrieform.Maßeinheit_7 != "°" && Geometrieform.Maßeinheit_7 != "1/n" && Geometrieform.Maßeinheit_7 != "%") Masszahl_btn7.Content = "c" + Geometrieform.Maßeinheit_7;

            //Nach Einheit des Labels tauschen
            if (Convert.ToString(Masszahl_btn1.Content) == "cm") btn_btn1.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "cm²") btn_btn1.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "cm³") btn_btn1.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn2.Content) == "cm") btn_btn2.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "cm²") btn_btn2.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "cm³") btn_btn2.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);

            // Each field is checked separately, so a shape that mixes lengths and areas converts
            // each field with its own converter.
            if (Convert.ToString(Masszahl_btn3.Content) == "cm") btn_btn3.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "cm²") btn_btn3.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "cm³") btn_btn3.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn4.Content) == "cm") btn_btn4.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "cm²") btn_btn4.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "cm³") btn_btn4.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn5.Content) == "cm") btn_btn5.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "cm²") btn_btn5.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "cm³") btn_btn5.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn6.Content) == "cm") btn_btn6.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "cm²") btn_btn6.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "cm³") btn_btn6.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn7.Content) == "cm") btn_btn7.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "cm²") btn_btn7.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "cm³") btn_btn7.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            // The centimetre values are written back to Geometrieform so they become the current
            // numbers.
            Angezeigte_Werte_übernehmen();
        }

        /// <summary>
        /// Millimetre version: the "m" prefix gives "mm", "mm²" and "mm³", which select Millimeter,
        /// QMillimeter and KMillimeter.
        /// </summary>
        private void RdBtn_mm_Checked(object sender, RoutedEventArgs e)
        {
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "mm";

            //Überschreiben des Namens
            if (Geometrieform.Maßeinheit_1 != "°" && Geometrieform.Maßeinheit_1 != "1/n" && Geometrieform.Maßeinheit_1 != "%") { Masszahl_btn1.Content = "m" + Geometrieform.Maßeinheit_1; }
            if (Geometrieform.Maßeinheit_2 != "°" && Geometrieform.Maßeinheit_2 != "1/n" && Geometrieform.Maßeinheit_2 != "%") Masszahl_btn2.Content = "m" + Geometrieform.Maßeinheit_2;
            if (Geometrieform.Maßeinheit_3 != "°" && Geometrieform.Maßeinheit_3 != "1/n" && Geometrieform.Maßeinheit_3 != "%") Masszahl_btn3.Content = "m" + Geometrieform.Maßeinheit_3;
            if (Geometrieform.Maßeinheit_4 != "°" && Geometrieform.Maßeinheit_4 != "1/n" && Geometrieform.Maßeinheit_4 != "%") Masszahl_btn4.Content = "m" + Geometrieform.Maßeinheit_4;
            if (Geometrieform.Maßeinheit_5 != "°" && Geometrieform.Maßeinheit_5 != "1/n" && Geometrieform.Maßeinheit_5 != "%") Masszahl_btn5.Content = "m" + Geometrieform.Maßeinheit_5;
            if (Geometrieform.Maßeinheit_6 != "°" && Geometrieform.Maßeinheit_6 != "1/n" && Geometrieform.Maßeinheit_6 != "%") Masszahl_btn6.Content = "m" + Geometrieform.Maßeinheit_6;
            if (Geometrieform.Maßeinheit_7 != "°" && Geometrieform.Maßeinheit_7 != "1/n" && Geometrieform.Maßeinheit_7 != "%") Masszahl_btn7.Content = "m" + Geometrieform.Maßeinheit_7;

            //Nach Einheit des Labels tauschen
            if (Convert.ToString(Masszahl_btn1.Content) == "mm") btn_btn1.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "mm²") btn_btn1.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "mm³") btn_btn1.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn2.Content) == "mm") btn_btn2.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "mm²") btn_btn2.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "mm³") btn_btn2.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);

            // The same label test applies to field 3 as to all the others. Disabled fields are
            // checked too, but with an empty text there is nothing to convert.
            if (Convert.ToString(Masszahl_btn3.Content) == "mm") btn_btn3.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "mm²") btn_btn3.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "mm³") btn_btn3.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn4.Content) == "mm") btn_btn4.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "mm²") btn_btn4.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "mm³") btn_btn4.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn5.Content) == "mm") btn_btn5.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "mm²") btn_btn5.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "mm³") btn_btn5.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn6.Content) == "mm") btn_btn6.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "mm²") btn_btn6.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "mm³") btn_btn6.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn7.Content) == "mm") btn_btn7.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "mm²") btn_btn7.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "mm³") btn_btn7.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            // This takes the millimetre values over, so Ausgabe's next rounding shows the numbers
            // in millimetres.
            Angezeigte_Werte_übernehmen();
        }

        /// <summary>
        /// Kilometre version: the "k" prefix gives "km", "km²" and "km³", which select Kilometer,
        /// QKilometer and KKilometer, converting from LastMeasure.
        /// </summary>
        private void RdBtn_km_Checked(object sender, RoutedEventArgs e)
        {
            LastMeasure = CurrentMeasure;
            CurrentMeasure = "km";

            //Überschreiben des Namens
            if (Geometrieform.Maßeinheit_1 != "°" && Geometrieform.Maßeinheit_1 != "1/n" && Geometrieform.Maßeinheit_1 != "%") Masszahl_btn1.Content = "k" + Geometrieform.Maßeinheit_1;
            if (Geometrieform.Maßeinheit_2 != "°" && Geometrieform.Maßeinheit_2 != "1/n" && Geometrieform.Maßeinheit_2 != "%") Masszahl_btn2.Content = "k" + Geometrieform.Maßeinheit_2;
            if (Geometrieform.Maßeinheit_3 != "°" && Geometrieform.Maßeinheit_3 != "1/n" && Geometrieform.Maßeinheit_3 != "%") Masszahl_btn3.Content = "k" + Geometrieform.Maßeinheit_3;
            if (Geometrieform.Maßeinheit_4 != "°" && Geometrieform.Maßeinheit_4 != "1/n" && Geometrieform.Maßeinheit_4 != "%") Masszahl_btn4.Content = "k" + Geometrieform.Maßeinheit_4;
            if (Geometrieform.Maßeinheit_5 != "°" && Geometrieform.Maßeinheit_5 != "1/n" && Geometrieform.Maßeinheit_5 != "%") Masszahl_btn5.Content = "k" + Geometrieform.Maßeinheit_5;
            if (Geometrieform.Maßeinheit_6 != "°" && Geometrieform.Maßeinheit_6 != "1/n" && Geometrieform.Maßeinheit_6 != "%") Masszahl_btn6.Content = "k" + Geometrieform.Maßeinheit_6;
            if (Geometrieform.Maßeinheit_7 != "°" && Geometrieform.Maßeinheit_7 != "1/n" && Geometrieform.Maßeinheit_7 != "%") Masszahl_btn7.Content = "k" + Geometrieform.Maßeinheit_7;

            //Nach Einheit des Labels tauschen
            if (Convert.ToString(Masszahl_btn1.Content) == "km") btn_btn1.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "km²") btn_btn1.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn1.Content) == "km³") btn_btn1.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_btn1.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn2.Content) == "km") btn_btn2.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "km²") btn_btn2.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn2.Content) == "km³") btn_btn2.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_btn2.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn3.Content) == "km") btn_btn3.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "km²") btn_btn3.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn3.Content) == "km³") btn_btn3.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_btn3.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn4.Content) == "km") btn_btn4.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "km²") btn_btn4.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn4.Content) == "km³") btn_btn4.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_btn4.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn5.Content) == "km") btn_btn5.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "km²") btn_btn5.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn5.Content) == "km³") btn_btn5.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_btn5.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn6.Content) == "km") btn_btn6.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "km²") btn_btn6.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn6.Content) == "km³") btn_btn6.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_btn6.Content), this.LastMeasure, this.CurrentMeasure);

            if (Convert.ToString(Masszahl_btn7.Content) == "km") btn_btn7.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "km²") btn_btn7.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            else if (Convert.ToString(Masszahl_btn7.Content) == "km³") btn_btn7.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_btn7.Content), this.LastMeasure, this.CurrentMeasure);
            // After a switch to km, the Geometrieform numbers hold the kilometre values that are
            // shown. With round = 3, small lengths can display as 0 after the next rounding.
            Angezeigte_Werte_übernehmen();
        }

    }
}
