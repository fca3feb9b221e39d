/*
 * Works out paving-stone quantities for the stone type picked in ComboBox_1: from length and
 * width, area, stone count or total weight it derives the other quantities. Stone types live in a
 * text file with one line per type, holding name, weight per stone in kg, stones per m² and a
 * position index separated by '*'. ComboBox_Befüllen loads that file into Class_List_Item and the
 * ComboBox in the same order and rewrites it, and the edit, save and delete handlers address file
 * lines by ComboBox position. Every number is typed through TRopen and handed back in
 * Global.HöhenÜbergabe, after which Berechnung picks a derivation from btn1, the last field typed.
 * The unit radio buttons scale the per-stone figures into Bedarfsrechnung_Class and convert the
 * shown values through maßUmrechnung.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Taschenrechner.Umrechnung_Klassen;
using System.Globalization;
using Taschenrechner.Umrechnung_Seiten;
using OBMENOMessageBoxen;
using System.Windows.Forms;
using Taschenrechner.Klassen_für_Formelsammlung;
using OBMENOTastatur;
using obmeno.WPF.OBMENO_Button;

namespace Taschenrechner.Umrechnung_Seiten
{
    public partial class Pflaster : Window
    {
        /// <summary>
        /// Converts shown values when a unit radio button changes; each call gets the value text,
        /// the old unit and the new unit.
        /// </summary>
        MaßUmrechnung maßUmrechnung = new MaßUmrechnung();
        /// <summary>
        /// Passed to the number conversions so a '.' decimal separator is read and written whatever
        /// the system language, e.g. a stone weight of 4.5 appears as "4.5" in the file and on the
        /// buttons.
        /// </summary>
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Holds the factors the calculation methods read: stones per chosen area unit and weight
        /// per stone in the chosen weight unit, set by Maßzahlen_Länge_umrechnen and
        /// Maßzahlen_Gewicht_umrechnen.
        /// </summary>
        Pflaster_Klasse Bedarfsrechnung_Class = new Pflaster_Klasse();
        /// <summary>
        /// Folder beside the running assembly with the default stone list, copied into root when
        /// the working file is missing or the defaults are restored.
        /// </summary>
        string defaultroot = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Default", "Pflastersteine");
        /// <summary>
        /// Working folder for the editable stone list, created on demand by the constructor and
        /// btn_default_Click.
        /// </summary>
        string root = "C:\\obmeno-pilot-data\\OBMENO-Bauhelfer\\Resources\\Pflastersteine";
        /// <summary>
        /// Lines of the stone file as last read; ComboBox_Befüllen and Doppelpruefung replace
        /// entries in it by ComboBox position before writing it back.
        /// </summary>
        private string[] fileContent;
        string filename = "Pflaster";
        string fpath;
        /// <summary>
        /// Decimal places for the values shown on the result buttons, while the fields keep full
        /// precision; e.g. 2.16049 t shows as 2.16 and 12.3456 m² as 12.346.
        /// </summary>
        int round = 3;
        /// <summary>
        /// Return value of the calculator dialog, or false when the numeric keyboard was used
        /// instead.
        /// </summary>
        Nullable<bool> result;
        //Werte die durch den Code Übergeben werden.
        bool flächenberechnung = false;        
        /// <summary>
        /// Stays false while the constructor fills the ComboBox, so SelectionChanged and the unit
        /// factor methods do nothing until a list and a selection exist.
        /// </summary>
        bool initalize_complete = false;
        /// <summary>
        /// Cleared after a No answer in btn_default_Click; from then on that button skips the
        /// dialog and only restores the narrow layout.
        /// </summary>
        bool Messagebox_Verdichter = true;
        /// <summary>
        /// Which input the user typed last: "breite", "länge", "fläche", "anzahl" or "gewicht", or
        /// empty after TextfelderLeeren; Berechnung chooses its derivation from it.
        /// </summary>
        string btn1 = string.Empty;
        /// <summary>
        /// Length unit now shown and the one before the last switch, as the strings mm, cm, m or km
        /// handed to maßUmrechnung.
        /// </summary>
        string currentMeasure = "m";
        string lastMeasure = "m";
        /// <summary>
        /// Index value of the entry being edited, taken when editing starts and written back by
        /// Doppelpruefung.
        /// </summary>
        int index;
        /// <summary>
        /// Weight unit, kg or t, now shown and the one before the last switch.
        /// </summary>
        string currentWeigth = "t";
        string lastWeigth = "t";
        /// <summary>
        /// Full-precision values behind the input and result buttons, in the current units;
        /// TextfelderLeeren sets them all to zero.
        /// </summary>
        double breite; double länge; double fläche; double anzahl_steine; double gewicht;
        /// <summary>
        /// One entry per ComboBox item in the same order, so one ComboBox position indexes this
        /// list, the ComboBox and the line of the stone file.
        /// </summary>
        List<Combobox_Item_List> Class_List_Item = new List<Combobox_Item_List>();
        /// <summary>
        /// Template that is overwritten for each entry; the list always receives its Clone, not the
        /// template itself.
        /// </summary>
        Combobox_Item_List New_Item = new Combobox_Item_List();

        /// <summary>
        /// Message box edge taken from the screen height: 1080 px gives 1080 × 1.25 = 1350, halved
        /// to 675. The width uses the same formula, so the box is square.
        /// </summary>
        int Messagebox_Heigth = Convert.ToInt32(SystemParameters.PrimaryScreenHeight * 1.25) / 2;
        int Messagebox_Width = Convert.ToInt32(SystemParameters.PrimaryScreenHeight * 1.25) / 2;

        //Start
        public Pflaster()
        {
            InitializeComponent();
            // SmallWindow also unlocks the input buttons and the ComboBox, so the window starts in
            // the narrow view layout.
            SmallWindow();
            File_Write_Read_Klasse.Filename = filename;
            Pflaster_Window.Title = "Pflaster";
            // The default list is copied only when no working file exists, so an edited list is
            // kept from one start to the next.
            if (!Directory.Exists(root))
                Directory.CreateDirectory(root);
            fpath = Path.Combine(root, filename);
            if (!File.Exists(fpath))
                File.Copy(Path.Combine(defaultroot, filename),fpath);
            // Loads the list and rewrites the file with renumbered positions; it needs the file
            // copied above to be in place.
            ComboBox_Befüllen();
            Buttons_Freischalten();
            startclock();
            // Set before the radio buttons and the selection below, so their handlers now compute
            // the unit factors, info labels and edit fields for the first entry.
            initalize_complete = true;
            RdBtn_m.IsChecked = true;
            RdBtn_t.IsChecked = true;
            // ComboBox_Befüllen leaves the last entry selected; this moves the selection to the
            // first one.
            ComboBox_1.SelectedIndex = 0;
        }
        private void startclock()
        {
            // A DispatcherTimer ticks on the UI thread, so tickevent can set the label directly,
            // once per second.
            DispatcherTimer dt = new DispatcherTimer();
            dt.Interval = TimeSpan.FromSeconds(1);
            dt.Tick += new EventHandler(tickevent);
            dt.Start();
        }
       private void tickevent(object sender, EventArgs e)
        {
            // The clock text uses the current culture, unlike the numbers on this window.
            lbl_time.Content = DateTime.Now.ToString();            
        }

        private void Fenster_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A width of 500 or more is taken as the widened edit layout; an entry still named Neu
            // there is the unsaved placeholder from btn_Neu_Click and is removed from file and
            // list.
            if (Pflaster_Window.Width >= 500 && Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();
            // When the program is ending, the close goes ahead without hiding.
            if (MainWindow.Programmende) return;
            // The close is cancelled and the window hidden instead, because a closed WPF window
            // cannot be shown again; hiding keeps this instance usable. Like btn_Schließen_Click
            // it goes back to the start page and keeps the list.
            e.Cancel = true;
            MainWindow.Umrechnung_Startseite_Fenster.Show();
            TextfelderLeeren();
            Hide();
        }
        private void ComboBox_1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the ComboBox sets the index to -1, and during the constructor
            // initalize_complete is still false; both cases skip the update.
            if (ComboBox_1.SelectedIndex != -1 & initalize_complete)
            {
                // The info labels show the stored figures, in kg per stone and stones per m²,
                // whatever units are chosen.
                lbl_INFO_Stein_Gewicht.Content = "1 Stein ca: " + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein, cultInfo) + "  kg";
                lbl_INFO_Anzahl_Steine_p_Flaeche.Content = "1 m² ca: " + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche, cultInfo) + "  Steine";
                // Factors are refreshed first so Berechnung uses the new stone's figures; e.g.
                // with 12 m² shown, switching from 40 to 36 stones per m² changes the count from
                // 480 to 432.
                Maßzahlen_Länge_umrechnen();
                Maßzahlen_Gewicht_umrechnen();
                Berechnung();
                // Puts the new entry into the edit fields when they are shown.
                TextfelderBefüllen();                
            }            
        }
        /// <summary>
        /// Like Fenster_Closing, this keeps the ComboBox filled and only resets the input fields.
        /// </summary>
        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            // Same placeholder cleanup as in Fenster_Closing before the window goes back to the
            // start page.
            if (Pflaster_Window.Width >= 500 && Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();
            MainWindow.Umrechnung_Startseite_Fenster.Show();
            TextfelderLeeren();
            Hide();
        }
        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            Pflaster_Window.WindowState = WindowState.Minimized;           
        }
        private void BigWindow()
        {
            // Widens the window so the right-hand edit grid shows next to the left one.
            Pflaster_Window.Width = Name_Grid_Links.Width + Name_Grid_Rechts.Width + 13;
        }
        private void SmallWindow()
        {
            Pflaster_Window.Width = Name_Grid_Links.Width + 5;
            // Leaving the edit layout unlocks the calculation inputs again.
            Buttons_Freischalten();
        }
        private void btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            TextfelderLeeren();
        }
        #region Buttons
        
        #region Edit
        private void btn_Neu_Click(object sender, RoutedEventArgs e)
        {
            BigWindow();            
            Buttons_Sperren();
            // The ComboBox is locked so the placeholder stays selected until OK, Cancel or
            // closing.
            ComboBox_1.IsEnabled = false;            
            //Variabeln zu den Optionen
            New_Item.Name = "Neu";
            // Placeholder values of 999 stand until the user enters real ones; Index is the next
            // position, e.g. 5 when five entries already exist.
            New_Item.Anzahl_p_Flaeche = Convert.ToUInt32(999, cultInfo);
            New_Item.Gewicht_p_Stein = Convert.ToDouble(999, cultInfo);            
            New_Item.Index = Convert.ToInt32(Class_List_Item.Count, cultInfo);
            // A clone is stored, since New_Item is reused for every entry.
            Class_List_Item.Add(New_Item.Clone());            
            //Fügt neuen Wert im Combobox ein
            ComboBox_1.SelectedIndex = ComboBox_1.Items.Add(New_Item.Name);
            //Schreiben der Anzeigen aufgrund von Auswahl ComboBox
            txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
            btn_Stueck_qm.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche);
            btn_Gewicht.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein);
            // Kept so Doppelpruefung can write the same index back on OK.
            index = Class_List_Item[ComboBox_1.SelectedIndex].Index;
            //Schreibt die neuen Daten in eine Datei abhängig vom aktuellen Index            
            string addFile = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);
            // The placeholder is written to the file at once, keeping file lines and list
            // positions aligned; it lands on its own line because WriteAllLines in
            // ComboBox_Befüllen ends the file with a line break.
            File.AppendAllText(fpath, addFile);
            fileContent = File.ReadAllLines(fpath);
            // Clears the calculation inputs and results while editing.
            TextfelderLeeren();
        }
        private void btn_Bearbeiten_Click(object sender, RoutedEventArgs e)
        {
            BigWindow();
            // Edits the selected entry in place; nothing reaches the file until OK. Unlike
            // btn_Neu_Click, the ComboBox stays enabled here.
            Buttons_Sperren();            
            //Schreibt die Daten aufgrund des aktuellen Index
            txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
            btn_Stueck_qm.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche);
            btn_Gewicht.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein, cultInfo);
            index = Class_List_Item[ComboBox_1.SelectedIndex].Index;
        }
        #endregion

        #region TR_öffnen
        private void btn_TR_mode_Click(object sender, RoutedEventArgs e)
        {           
            // Toggles whether TRopen uses the calculator dialog (selected) or the numeric
            // on-screen keyboard (not selected).
            if (!obmenoButtonExtension.GetIsSelected(btn_TR_mode))
                obmenoButtonExtension.SetIsSelected(btn_TR_mode, true);            
            else
                obmenoButtonExtension.SetIsSelected(btn_TR_mode, false);
        }
        /// <summary>
        /// Every value input on this window goes through here; callers read Global.HöhenÜbergabe
        /// afterwards and ignore it when it is empty.
        /// </summary>
        private void TRopen()
        {
            //Nur zur sicherheit vorsichtsmaßnahme das der TR bei abbruch geändert wird.
            if (TRoffen.ÜberprüfungZustand)
            {
                // A WPF window can be shown with ShowDialog only while it is hidden, so a
                // calculator still flagged as open is hidden first.
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }
            // On the calculator path only result is set here; Global.HöhenÜbergabe is not touched
            // by this method.
            if (obmenoButtonExtension.GetIsSelected(btn_TR_mode))
                result = MainWindow.Taschenrechner_Fenster.ShowDialog();
            else
            {
                // The keyboard writes into this hidden WinForms TextBox, which only carries the
                // typed text back.
                System.Windows.Forms.TextBox TR_OBMENOTastatur = new System.Windows.Forms.TextBox();
                TR_OBMENOTastatur.Visible = false;
                TastaturNum.Eingabe(TR_OBMENOTastatur, true, false, false);
                // A non-empty entry is stored as its absolute value in invariant format, e.g. -3.5
                // becomes "3.5"; text that is not a number throws here.
                if (TR_OBMENOTastatur.Text != string.Empty)
                    Global.HöhenÜbergabe = Convert.ToString(Math.Abs(Convert.ToDouble(TR_OBMENOTastatur.Text, cultInfo)), cultInfo);
                else
                    Global.HöhenÜbergabe = string.Empty;
                result = false;
            }
        }
        #endregion

        #region Steuerung
        private void btn_default_Click(object sender, RoutedEventArgs e)
        {
            string caption = "VORSICHT!!! \n Aktuelle werden gelöscht und Standartbaustoffe geladen!!!";
            try
            {
                // While Messagebox_Verdichter is true the user is asked first; once it is false,
                // the else branch only restores the narrow layout.
                if (Messagebox_Verdichter)
                {
                    // The answer is read from the box's WinForms DialogResult after ShowDialog; OK
                    // and No both restore the defaults, and any other result leaves the list as it
                    // is.
                    using (ObmenoMessageBox Messagebox_yesno = new ObmenoMessageBox(MsgTitle.Warning, ButLayout.withbottom | ButLayout.yesbottom | ButLayout.cancelbottom, caption, new System.Drawing.Point(30,30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                    {
                        Messagebox_yesno.ShowDialog();
                        if (Messagebox_yesno.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            //Werte Laden
                            if (!Directory.Exists(root))
                                Directory.CreateDirectory(root);
                            // The working file is replaced by the default file and reloaded, which
                            // drops every user entry.
                            File.Delete(fpath);
                            File.Copy(Path.Combine(defaultroot, filename), fpath);
                            ComboBox_Befüllen();
                            SmallWindow();
                        }
                        else if (Messagebox_yesno.DialogResult == System.Windows.Forms.DialogResult.No)
                        {
                            // No restores the defaults as well and clears the flag, so later
                            // clicks skip this dialog.
                            Messagebox_Verdichter = false;
                            //Werte Laden
                            if (!Directory.Exists(root))
                                Directory.CreateDirectory(root);
                            File.Delete(fpath);
                            File.Copy(Path.Combine(defaultroot, filename), fpath);
                            ComboBox_Befüllen();
                            SmallWindow();
                        }
                    }
                }
                else
                    SmallWindow();
            }
            catch (InvalidCastException exc)
            {
                // Only an InvalidCastException is shown to the user; other exceptions, such as
                // from the file copy, are not caught here.
                using (ObmenoMessageBox Messagebox_fehler = new ObmenoMessageBox(MsgTitle.Warning, ButLayout.withbottom, exc.Message, new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                {
                    Messagebox_fehler.ShowDialog();
                }
            }
        }        
        #endregion

        #region Leiste_Unten
        private void btn_Abbruch_Click(object sender, RoutedEventArgs e)
        {
            // Leaves edit mode without saving; any selected entry named Neu is removed, whether it
            // was just added or not.
            SmallWindow();            
            if (Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();            
            // Repeats the unlock after Delete has reloaded the list.
            Buttons_Freischalten();
        }
        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            fileContent = File.ReadAllLines(fpath);
            // Writes the edited values when they differ from every stored line, then reloads the
            // list.
            Doppelpruefung();
            // ComboBox_Befüllen leaves the last entry selected, which is where btn_Neu_Click put
            // the placeholder; if it is still named Neu, it is removed, so saving a new entry
            // without renaming it discards it.
            if (Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();
            SmallWindow();            
            Buttons_Freischalten();
        }
        private void btn_Gewicht_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                // The weight is kept as typed; Doppelpruefung compares this text with the file and
                // parses it with the invariant culture.
                btn_Gewicht.Content = Global.HöhenÜbergabe;
            }
        }
        /// <summary>
        /// Math.Round rounds halves to the even number, so 36.5 becomes 36 and 37.5 becomes 38.
        /// </summary>
        private void btn_Stueck_qm_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                // The count per area is stored as a whole number, so a typed 36.4 shows and
                // saves as 36.
                btn_Stueck_qm.Content = Convert.ToString(Math.Round(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo)), cultInfo);
            }
        }
        /// <summary>
        /// Removes the selected entry's file line and reloads; ComboBox_Befüllen renumbers the
        /// remaining entries.
        /// </summary>
        private void btn_Löschen_Click(object sender, RoutedEventArgs e)
        {
            Delete();
            SmallWindow();            
            Buttons_Freischalten();
        }
        #endregion

        #region TR_Eingabe
        /// <summary>
        /// Width input: the area display is cleared so that Berechnung computes the area from
        /// length and width once both are shown.
        /// </summary>
        private void btn_breite_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_breite.Content = Global.HöhenÜbergabe;
                if (Convert.ToString(btn_breite.Content) != string.Empty)
                    breite = Convert.ToDouble(btn_breite.Content, cultInfo);                
                btn_flaeche.Content = string.Empty;
                if (Convert.ToString(btn_flaeche.Content) != string.Empty)
                    fläche = Convert.ToDouble(btn_flaeche.Content, cultInfo);
                // breite marks no result button red; the area block in Berechnung switches btn1 to
                // fläche when a length is also shown.
                Buttons_Freigabe("breite");
                // Asks Berechnung for one area calculation; e.g. length 4 m, then width 3 m, gives
                // 12 m², while a width alone derives nothing.
                flächenberechnung = true;
                Berechnung();
            }                
        }
        /// <summary>
        /// Length input, with the same steps as btn_breite_Click.
        /// </summary>
        private void btn_länge_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_länge.Content = Global.HöhenÜbergabe;
                if (Convert.ToString(btn_länge.Content) != string.Empty)
                    länge = Convert.ToDouble(btn_länge.Content, cultInfo);
                btn_flaeche.Content = string.Empty;
                if (Convert.ToString(btn_flaeche.Content) != string.Empty)
                    fläche = Convert.ToDouble(btn_flaeche.Content, cultInfo);
                Buttons_Freigabe("länge");
                flächenberechnung = true;
                Berechnung();
            }                
        }
        /// <summary>
        /// Area typed directly: width, length and count are cleared so none of them disagrees with
        /// it, and count and weight are then derived from the area.
        /// </summary>
        private void btn_flaeche_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_flaeche.Content = Global.HöhenÜbergabe;
                if (Convert.ToString(btn_flaeche.Content) != string.Empty)
                    fläche = Convert.ToDouble(btn_flaeche.Content, cultInfo);
                btn_breite.Content = string.Empty;
                if (Convert.ToString(btn_breite.Content) != string.Empty)
                    breite = Convert.ToDouble(btn_breite.Content, cultInfo);
                btn_länge.Content = string.Empty;
                if (Convert.ToString(btn_länge.Content) != string.Empty)
                    länge = Convert.ToDouble(btn_länge.Content, cultInfo);
                btn_anzahl_steine.Content = string.Empty;
                if (Convert.ToString(btn_anzahl_steine.Content) != string.Empty)
                    anzahl_steine = Convert.ToDouble(btn_anzahl_steine.Content, cultInfo);                
                Buttons_Freigabe("fläche");
                flächenberechnung = false;
                Berechnung();
            }
        }
        /// <summary>
        /// Stone count typed: width and length are cleared, and area and weight follow from the
        /// count; e.g. 480 stones at 40 per m² give 12 m².
        /// </summary>
        private void btn_anzahl_steine_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_anzahl_steine.Content = Global.HöhenÜbergabe;
                if (Convert.ToString(btn_anzahl_steine.Content) != string.Empty)
                    anzahl_steine = Convert.ToDouble(btn_anzahl_steine.Content, cultInfo);
                btn_länge.Content = string.Empty;
                if (Convert.ToString(btn_länge.Content) != string.Empty)
                    länge = Convert.ToDouble(btn_länge.Content, cultInfo);
                btn_breite.Content = string.Empty;
                if (Convert.ToString(btn_breite.Content) != string.Empty)
                    breite = Convert.ToDouble(btn_breite.Content, cultInfo);
                flächenberechnung = false;                
                Buttons_Freigabe("anzahl");
                Berechnung();
            }
        }
        /// <summary>
        /// Total weight typed: count and area follow from it; e.g. 2.16 t at 0.0045 t per stone
        /// gives 480 stones and, at 40 per m², 12 m².
        /// </summary>
        private void btn_Gewicht_Ausgabe_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Gewicht_Ausgabe.Content = Global.HöhenÜbergabe;
                if (Convert.ToString(btn_Gewicht_Ausgabe.Content) != string.Empty)
                    gewicht = Convert.ToDouble(btn_Gewicht_Ausgabe.Content, cultInfo);
                btn_länge.Content = string.Empty;
                if (Convert.ToString(btn_länge.Content) != string.Empty)
                    länge = Convert.ToDouble(btn_länge.Content, cultInfo);
                btn_breite.Content = string.Empty;
                if (Convert.ToString(btn_breite.Content) != string.Empty)
                    breite = Convert.ToDouble(btn_breite.Content, cultInfo);
                Buttons_Freigabe("gewicht");
                flächenberechnung = false;                
                Berechnung();
            }
        }
        private void txt_Name_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the full on-screen keyboard with the current name and puts the returned text
            // into the field.
            txt_Name.Text = OBMENOTastatur.TastaturKomplett.Eingabe(txt_Name.Text, cultInfo.TwoLetterISOLanguageName);
        }
        #endregion

        #endregion
        #region Eingabekontrolle                     

        #region Synchronisation
        /// <summary>
        /// Copies the selected entry into the edit fields, but only when the window is at least 700
        /// high; its Index goes to index for a later save.
        /// </summary>
        private void TextfelderBefüllen()
        {
            if (Pflaster_Window.Height >= 700)
            {
                txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
                btn_Stueck_qm.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche, cultInfo);
                btn_Gewicht.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein, cultInfo);
                index = Class_List_Item[ComboBox_1.SelectedIndex].Index;
            }
        }
        /// <summary>
        /// Resets inputs, results, fields and btn1, so Berechnung derives nothing until a new value
        /// is typed; the edit fields and the list are left as they are.
        /// </summary>
        private void TextfelderLeeren()
        {
            btn_anzahl_steine.Content = "";
            btn_breite.Content = "";
            btn_flaeche.Content = "";
            btn_länge.Content = "";
            btn_Gewicht_Ausgabe.Content = "";            
            breite = 0;
            länge = 0;
            fläche = 0;
            anzahl_steine = 0;
            gewicht = 0;
            btn1 = string.Empty;            
        }
        #endregion

        #region Combobox
        private void ComboBox_Befüllen()
        {
            int i = 0;
            // Both collections are emptied together so their positions stay paired.
            Class_List_Item.Clear();
            ComboBox_1.Items.Clear();
            fileContent = File.ReadAllLines(fpath);
            // Lines are read in file order; a line whose name field is empty, such as a blank
            // line, is skipped.
            foreach (string line in fileContent)
            {
                string[] fileData = line.Split('*');                
                if (fileData[0] != "")
                {                    
                    //Standardwert:
                    New_Item.Name = fileData[0];
                    // A line needs at least three '*' fields with numbers in invariant format;
                    // otherwise this throws and the method stops with the list only partly filled.
                    New_Item.Gewicht_p_Stein = Convert.ToDouble(fileData[1], cultInfo);                    
                    New_Item.Anzahl_p_Flaeche = Convert.ToUInt32(fileData[2], cultInfo);                    
                    // The stored index is not read; each kept line gets its running position i
                    // instead.
                    New_Item.Index = Convert.ToInt32(i);                    
                    //Fügt alle Daten in Klasse ein
                    Class_List_Item.Add(New_Item.Clone());
                    //Fügt die Daten in Combobox ein
                    ComboBox_1.SelectedIndex = ComboBox_1.Items.Add(New_Item.Name);
                    //Schreibt erst Daten nach der Prüfung erstellt den Fall der falschen Daten => Datei falsch
                    Class_List_Item[ComboBox_1.SelectedIndex].Name = fileData[0];
                    Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein = Convert.ToDouble(fileData[1], cultInfo);
                    Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche = Convert.ToUInt32(fileData[2], cultInfo);
                    // Each Add selects the new item, so SelectedIndex equals i here; after startup
                    // every Add also runs SelectionChanged for that entry.
                    Class_List_Item[ComboBox_1.SelectedIndex].Index = Convert.ToInt32(New_Item.Index, cultInfo);
                    //Schreibt die Index angaben und aktualisiert die Datei im rechnerordner
                    string SortFile = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein, cultInfo) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);
                    // The rebuilt line goes to slot i, which is never ahead of the line being
                    // read, so kept lines move to the front in order; e.g. "A*2.5*40*7", "",
                    // "B*3*36*2" become "A*2.5*40*0", "B*3*36*1".
                    fileContent[ComboBox_1.SelectedIndex] = SortFile;
                    i++;
                }
            }            
            // Skipped lines are dropped, so file lines and list positions stay the same.
            Array.Resize(ref fileContent, i);
            // Writes the compacted, renumbered list back; the last entry is left selected.
            File.WriteAllLines(Path.Combine(fpath), fileContent);
        }
        /// <summary>
        /// Empties both collections without touching the file.
        /// </summary>
        private void ComboBox_Leeren()
        {
            Class_List_Item.Clear();
            ComboBox_1.Items.Clear();
        }
        #endregion

        #region Stellt_sicher_das_alle_Buttons_schreibgeschützt_sind_bzw_Bearbeitbarsind
        /// <summary>
        /// Edit layout: locks the calculation inputs and New/Edit, and unlocks OK, Cancel, Delete
        /// and the name field.
        /// </summary>
        private void Buttons_Sperren()
        {
            btn_Bearbeiten.IsEnabled = false;
            btn_breite.IsEnabled = false;
            btn_Neu.IsEnabled = false;
            btn_Gewicht_Ausgabe.IsEnabled = false;
            btn_länge.IsEnabled = false;
            btn_Clear.IsEnabled = false;
            btn_flaeche.IsEnabled = false;
            btn_anzahl_steine.IsEnabled = false;
            btn_OK.IsEnabled = true;
            btn_Abbruch.IsEnabled = true;
            btn_Löschen.IsEnabled = true;
            txt_Name.IsEnabled = true;
        }
        /// <summary>
        /// View layout: the reverse of Buttons_Sperren, plus the ComboBox that btn_Neu_Click locks.
        /// </summary>
        private void Buttons_Freischalten()
        {
            btn_Bearbeiten.IsEnabled = true;
            btn_breite.IsEnabled = true;
            btn_Neu.IsEnabled = true;
            btn_Gewicht_Ausgabe.IsEnabled = true;
            btn_länge.IsEnabled = true;
            btn_Clear.IsEnabled = true;
            btn_flaeche.IsEnabled = true;
            btn_anzahl_steine.IsEnabled = true;
            btn_OK.IsEnabled = false;
            btn_Abbruch.IsEnabled = false;
            btn_Löschen.IsEnabled = false;
            txt_Name.IsEnabled = false;
            ComboBox_1.IsEnabled = true;
        }
        /// <summary>
        /// Records the input in btn1 and marks the matching result button red and the other two
        /// black; breite and länge leave all three black.
        /// </summary>
        private void Buttons_Freigabe(string current_btn)
        {
            btn1 = current_btn;
            if (btn1 == "fläche")
                btn_flaeche.Foreground = new SolidColorBrush(Colors.Red);
            else
                btn_flaeche.Foreground = new SolidColorBrush(Colors.Black);
            if (btn1 == "anzahl")
                btn_anzahl_steine.Foreground = new SolidColorBrush(Colors.Red);
            else
                btn_anzahl_steine.Foreground = new SolidColorBrush(Colors.Black);
            if (btn1 == "gewicht")
                btn_Gewicht_Ausgabe.Foreground = new SolidColorBrush(Colors.Red);
            else
                btn_Gewicht_Ausgabe.Foreground = new SolidColorBrush(Colors.Black);

        }
        #endregion
        #endregion
        #region Berechnungen
        /// <summary>
        /// Derives the missing quantities from btn1 after refreshing both unit factors; results are
        /// shown rounded to round places and kept unrounded in the fields.
        /// </summary>
        private void Berechnung()
        {
            //Prüfung	des 	größten 	Potentials.		
            //strickt nach Flächenberechnung, Anzahl, Gewicht	
            Maßzahlen_Länge_umrechnen();
            Maßzahlen_Gewicht_umrechnen();            
            //Muss vor der Flächen Berechnung bleiben
            if (Convert.ToString(btn_länge.Content) != string.Empty && Convert.ToString(btn_breite.Content) != string.Empty && flächenberechnung  )
            {
                // The flag is cleared so the area is computed once per width or length entry.
                flächenberechnung = false;
                // E.g. length 4 and width 3 in m show 12, and the field gets the unrounded
                // product.
                btn_flaeche.Content = Convert.ToDouble(Math.Round(Convert.ToDouble(länge, cultInfo) * Convert.ToDouble(breite, cultInfo), round), cultInfo);
                fläche = Convert.ToDouble(länge * breite, cultInfo);
                Buttons_Freigabe("fläche");                
            }
            // At most one of these branches runs, as btn1 holds a single value; breite or länge
            // alone match none of them.
            if (btn1 == "fläche")
            {
                Berechnung_der_Anzahl_u_Gewicht();
            }            
            if (btn1 == "anzahl")
            {                
                Berechnung_des_Gewicht_u_Fläche();
            }            
            if (btn1 == "gewicht")
            {
                Berechnung_der_Fläche_u_Anzahl();
            }            
        }
        #endregion
       
        #region Umrechnung_Seiten_Funktionen_Masszahlen_gültig 
        /// <summary>
        /// Makes sure one length unit and one weight unit are checked whenever visibility changes,
        /// defaulting to m and t.
        /// </summary>
        private void Pflaster_Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (RdBtn_cm.IsChecked != true && RdBtn_mm.IsChecked != true && RdBtn_m.IsChecked != true & RdBtn_km.IsChecked != true)
                RdBtn_m.IsChecked = true;
            if (RdBtn_kg.IsChecked != true && RdBtn_t.IsChecked != true)
                RdBtn_t.IsChecked = true;
        }
        /// <summary>
        /// From area: count = stones per area unit × area, then weight = weight per stone × count;
        /// e.g. 12 m² × 40 = 480 stones, and 480 × 0.0045 t = 2.16 t. Each step runs only if its
        /// source button shows a value.
        /// </summary>
        private void Berechnung_der_Anzahl_u_Gewicht()
        {
            if (Convert.ToString(btn_flaeche.Content) != string.Empty)
            {                             
                btn_anzahl_steine.Content = Convert.ToDouble(Math.Round(Bedarfsrechnung_Class.Anzahl_steine_pro_qm * Convert.ToDouble(fläche, cultInfo), round), cultInfo);
                anzahl_steine = Convert.ToDouble(Bedarfsrechnung_Class.Anzahl_steine_pro_qm * Convert.ToDouble(fläche, cultInfo), cultInfo);
            }
            if (Convert.ToString(btn_anzahl_steine.Content) != string.Empty)
            {
                btn_Gewicht_Ausgabe.Content = Convert.ToDouble(Math.Round(Bedarfsrechnung_Class.Gewicht_pro_stein * Convert.ToDouble(anzahl_steine, cultInfo), round), cultInfo);
                gewicht = Convert.ToDouble(Bedarfsrechnung_Class.Gewicht_pro_stein * Convert.ToDouble(anzahl_steine, cultInfo), cultInfo);
            }
        }
        /// <summary>
        /// From count: area = count ÷ stones per area unit and weight = weight per stone × count;
        /// e.g. 480 ÷ 40 = 12 m². Both branches test the count button.
        /// </summary>
        private void Berechnung_des_Gewicht_u_Fläche()
        {
            if (Convert.ToString(btn_anzahl_steine.Content) != string.Empty)
            {                
                btn_flaeche.Content = Convert.ToDouble(Math.Round(Convert.ToDouble(anzahl_steine, cultInfo) / Convert.ToDouble(Bedarfsrechnung_Class.Anzahl_steine_pro_qm, cultInfo), round), cultInfo);
                fläche = Convert.ToDouble(anzahl_steine / Bedarfsrechnung_Class.Anzahl_steine_pro_qm, cultInfo);
            }
            if (Convert.ToString(btn_anzahl_steine.Content) != string.Empty)
            {
                btn_Gewicht_Ausgabe.Content = Convert.ToDouble(Math.Round(Bedarfsrechnung_Class.Gewicht_pro_stein * Convert.ToDouble(anzahl_steine, cultInfo), round), cultInfo);
                gewicht = Convert.ToDouble(Bedarfsrechnung_Class.Gewicht_pro_stein * anzahl_steine, cultInfo);
            }
        }
        /// <summary>
        /// From weight: count = weight ÷ weight per stone, then area = count ÷ stones per area
        /// unit; e.g. 2.16 t ÷ 0.0045 t = 480 stones, and 480 ÷ 40 = 12 m².
        /// </summary>
        private void Berechnung_der_Fläche_u_Anzahl()
        {
            if (Convert.ToString(btn_Gewicht_Ausgabe.Content) != string.Empty)
            {                
                btn_anzahl_steine.Content = Convert.ToDouble(Math.Round(Convert.ToDouble(gewicht, cultInfo) / Bedarfsrechnung_Class.Gewicht_pro_stein, round), cultInfo);
                anzahl_steine = Convert.ToDouble(gewicht / Bedarfsrechnung_Class.Gewicht_pro_stein, cultInfo);
            }
            if (Convert.ToString(btn_anzahl_steine.Content) != string.Empty)
            {
                btn_flaeche.Content = Convert.ToDouble(Math.Round(Convert.ToDouble(anzahl_steine, cultInfo) / Convert.ToDouble(Bedarfsrechnung_Class.Anzahl_steine_pro_qm, cultInfo), round), cultInfo);
                fläche = Convert.ToDouble(anzahl_steine / Bedarfsrechnung_Class.Anzahl_steine_pro_qm, cultInfo);
            }
        }
        #endregion
        /// <summary>
        /// Saves the edit fields into the selected entry and its file line, unless some line
        /// already has the same name, weight text and count text.
        /// </summary>
        private void Doppelpruefung()
        {
            bool match = false;
            fileContent = File.ReadAllLines(fpath);
            foreach (string line in fileContent)
            {
                string[] fileData = line.Split('*');                
                if (fileData[0] != "")
                {
                    // Compared as text, so "4.5" and "4.50" count as different values.
                    if (fileData[0] == txt_Name.Text && fileData[1] == Convert.ToString(btn_Gewicht.Content) && fileData[2] == Convert.ToString(btn_Stueck_qm.Content))
                    {
                        match = true;
                    }
                }
            }
            if (!match)
            {
                // An empty field keeps the stored value.
                if (txt_Name.Text != "")
                    Class_List_Item[ComboBox_1.SelectedIndex].Name = txt_Name.Text;
                if (Convert.ToString(btn_Gewicht.Content) != "")
                    Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein = Convert.ToDouble(btn_Gewicht.Content, cultInfo);
                if (Convert.ToString(btn_Stueck_qm.Content) != "")
                    Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche = Convert.ToUInt32(btn_Stueck_qm.Content, cultInfo);
                // The index is the one captured when editing began.
                Class_List_Item[ComboBox_1.SelectedIndex].Index = index;
                string SortFile = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein, cultInfo) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);
                // The file line is chosen by ComboBox position, which ComboBox_Befüllen keeps
                // equal to the line position.
                fileContent[ComboBox_1.SelectedIndex] = SortFile;
                File.WriteAllLines(Path.Combine(fpath), fileContent);
                // The reload renumbers the entries and refreshes the ComboBox names.
                ComboBox_Befüllen();
            }
        }
        /// <summary>
        /// Removes the file line at the ComboBox position and reloads, so list, ComboBox and file
        /// stay aligned.
        /// </summary>
        private void Delete()
        {
            List<string> tmpFileContent = File.ReadAllLines(fpath).ToList();
            if (tmpFileContent.Count >= ComboBox_1.SelectedIndex)
            {
                tmpFileContent.RemoveAt(ComboBox_1.SelectedIndex);                
                File.WriteAllLines(fpath, tmpFileContent);
            }
            ComboBox_Befüllen();
        }

        #region Maßeinheiten_umrechnen
        /// <summary>
        /// Turns stored stones per m² into stones per chosen area unit: 40 per m² becomes 0.004 per
        /// cm² (× 1e-4), 0.00004 per mm² (× 1e-6) or 40,000,000 per km² (× 1e6).
        /// </summary>
        private void Maßzahlen_Länge_umrechnen()
        {
            // Does nothing before the constructor finishes, when there may be no selected entry
            // yet.
            if (initalize_complete)
            {
                if (RdBtn_mm.IsChecked == true)
                    Bedarfsrechnung_Class.Anzahl_steine_pro_qm = Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche * 1e-6;
                if (RdBtn_cm.IsChecked == true)
                    Bedarfsrechnung_Class.Anzahl_steine_pro_qm = Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche * 1e-4;
                if (RdBtn_m.IsChecked == true)
                    Bedarfsrechnung_Class.Anzahl_steine_pro_qm = Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche;
                if (RdBtn_km.IsChecked == true)
                    Bedarfsrechnung_Class.Anzahl_steine_pro_qm = Class_List_Item[ComboBox_1.SelectedIndex].Anzahl_p_Flaeche * 1e6;
            }
        }
        /// <summary>
        /// Turns the stored kg per stone into the chosen weight unit: 4.5 kg stays 4.5 for kg and
        /// becomes 0.0045 for t.
        /// </summary>
        private void Maßzahlen_Gewicht_umrechnen()
        {
            if (initalize_complete)
            {
                if (RdBtn_kg.IsChecked == true)
                    Bedarfsrechnung_Class.Gewicht_pro_stein = Convert.ToDouble(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein * 1, cultInfo);
                if (RdBtn_t.IsChecked == true)
                    Bedarfsrechnung_Class.Gewicht_pro_stein = Convert.ToDouble(Class_List_Item[ComboBox_1.SelectedIndex].Gewicht_p_Stein / 1000, cultInfo);
            }
        }
        /// <summary>
        /// A unit switch converts the shown values; the calculation reads the fields, so they take
        /// the converted values over.
        /// </summary>
        private void Felder_aus_Anzeige()
        {
            double wert;
            // Empty or non-numeric text leaves a field unchanged, and the fields take the
            // display's precision; the count is not read back, since no unit switch changes it.
            if (double.TryParse(Convert.ToString(btn_länge.Content, cultInfo), NumberStyles.Float, cultInfo, out wert)) länge = wert;
            if (double.TryParse(Convert.ToString(btn_breite.Content, cultInfo), NumberStyles.Float, cultInfo, out wert)) breite = wert;
            if (double.TryParse(Convert.ToString(btn_flaeche.Content, cultInfo), NumberStyles.Float, cultInfo, out wert)) fläche = wert;
            if (double.TryParse(Convert.ToString(btn_Gewicht_Ausgabe.Content, cultInfo), NumberStyles.Float, cultInfo, out wert)) gewicht = wert;
        }
        #region Radiobuttons für Maßeinheit

        #region Länge_und_Fläche
        /// <summary>
        /// Millimetres: refreshes the stones-per-area factor, converts width and length from
        /// lastMeasure to mm and the area to mm² through maßUmrechnung, then reloads the fields
        /// from the display. Results are not recalculated; the converted values stand.
        /// </summary>
        private void RdBtn_mm_Checked(object sender, RoutedEventArgs e)
        {
            //Zuerst umrechnen pro Steinzahl:
            Maßzahlen_Länge_umrechnen();
            //Länge und Fläche
            lastMeasure = currentMeasure;
            // lastMeasure takes the old unit before currentMeasure changes, as both are passed to
            // the conversions.
            currentMeasure = "mm";            
            Masszahl_Breite.Content = "mm"; Masszahl_Länge.Content = "mm"; Masszahl_Fläche.Content = "mm²";
            if ((Convert.ToString(Masszahl_Breite.Content)) == "mm") btn_breite.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Breite.Content)) == "mm²") btn_breite.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Breite.Content)) == "mm³") btn_breite.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            //Länge:
            if ((Convert.ToString(Masszahl_Länge.Content)) == "mm") btn_länge.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Länge.Content)) == "mm²") btn_länge.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Länge.Content)) == "mm³") btn_länge.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            //Fläche:
            if ((Convert.ToString(Masszahl_Fläche.Content)) == "mm") btn_flaeche.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Fläche.Content)) == "mm²") btn_flaeche.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Fläche.Content)) == "mm³") btn_flaeche.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            Felder_aus_Anzeige();
        }
        /// <summary>
        /// Centimetres, with the same steps as RdBtn_mm_Checked.
        /// </summary>
        private void RdBtn_cm_Checked(object sender, RoutedEventArgs e)
        {
            //Zuerst umrechnen pro Steinzahl:
            Maßzahlen_Länge_umrechnen();
            //Länge und Fläche
            lastMeasure = currentMeasure;
            currentMeasure = "cm";                        
            Masszahl_Breite.Content = "cm"; Masszahl_Länge.Content = "cm"; Masszahl_Fläche.Content = "cm²";
            if ((Convert.ToString(Masszahl_Breite.Content)) == "cm") btn_breite.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Breite.Content)) == "cm²") btn_breite.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Breite.Content)) == "cm³") btn_breite.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            //Länge:
            if ((Convert.ToString(Masszahl_Länge.Content)) == "cm") btn_länge.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Länge.Content)) == "cm²") btn_länge.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Länge.Content)) == "cm³") btn_länge.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            //Fläche:
            if ((Convert.ToString(Masszahl_Fläche.Content)) == "cm") btn_flaeche.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Fläche.Content)) == "cm²") btn_flaeche.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Fläche.Content)) == "cm³") btn_flaeche.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            Felder_aus_Anzeige();
        }
        /// <summary>
        /// Metres, with the same steps; the constructor checks this button once initalize_complete
        /// is set.
        /// </summary>
        private void RdBtn_m_Checked(object sender, RoutedEventArgs e)
        {
            //Zuerst umrechnen pro Steinzahl:
            Maßzahlen_Länge_umrechnen();
            //Länge und Fläche
            lastMeasure = currentMeasure;
            currentMeasure = "m";
            Masszahl_Breite.Content = "m"; Masszahl_Länge.Content = "m"; Masszahl_Fläche.Content = "m²";
            if ((Convert.ToString(Masszahl_Breite.Content)) == "m") btn_breite.Content = maßUmrechnung.Meter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Breite.Content)) == "m²") btn_breite.Content = maßUmrechnung.QMeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Breite.Content)) == "m³") btn_breite.Content = maßUmrechnung.KMeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            //Länge:
            if ((Convert.ToString(Masszahl_Länge.Content)) == "m") btn_länge.Content = maßUmrechnung.Meter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Länge.Content)) == "m²") btn_länge.Content = maßUmrechnung.QMeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Länge.Content)) == "m³") btn_länge.Content = maßUmrechnung.KMeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            //Fläche:
            if ((Convert.ToString(Masszahl_Fläche.Content)) == "m") btn_flaeche.Content = maßUmrechnung.Meter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Fläche.Content)) == "m²") btn_flaeche.Content = maßUmrechnung.QMeter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Fläche.Content)) == "m³") btn_flaeche.Content = maßUmrechnung.KMeter(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            Felder_aus_Anzeige();
        }
        /// <summary>
        /// Kilometres, with the same steps as RdBtn_mm_Checked.
        /// </summary>
        private void RdBtn_km_Checked(object sender, RoutedEventArgs e)
        {
            //Zuerst umrechnen pro Steinzahl:
            Maßzahlen_Länge_umrechnen();
            //Länge und Fläche
            lastMeasure = currentMeasure;
            currentMeasure = "km";            
            Masszahl_Breite.Content = "km"; Masszahl_Länge.Content = "km"; Masszahl_Fläche.Content = "km²";
            if ((Convert.ToString(Masszahl_Breite.Content)) == "km") btn_breite.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Breite.Content)) == "km²") btn_breite.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Breite.Content)) == "km³") btn_breite.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            //Länge:
            if ((Convert.ToString(Masszahl_Länge.Content)) == "km") btn_länge.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Länge.Content)) == "km²") btn_länge.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Länge.Content)) == "km³") btn_länge.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            //Fläche:
            if ((Convert.ToString(Masszahl_Fläche.Content)) == "km") btn_flaeche.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Fläche.Content)) == "km²") btn_flaeche.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            else if ((Convert.ToString(Masszahl_Fläche.Content)) == "km³") btn_flaeche.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_flaeche.Content, cultInfo), lastMeasure, currentMeasure);
            Felder_aus_Anzeige();
        }
        #endregion

        #region Gewicht
        /// <summary>
        /// Kilograms: refreshes weight per stone, converts the shown total weight from lastWeigth
        /// and reloads the fields; an empty weight is left as it is.
        /// </summary>
        private void RdBtn_kg_Checked(object sender, RoutedEventArgs e)
        {
            //Zuerst umrechnen pro Steinzahl:
            Maßzahlen_Gewicht_umrechnen();
            lastWeigth = currentWeigth;
            currentWeigth = "kg";
            Masszahl_Gewicht.Content = "kg";
            if (Convert.ToString(btn_Gewicht_Ausgabe.Content) != "") btn_Gewicht_Ausgabe.Content = maßUmrechnung.Kilogramm(Convert.ToString(btn_Gewicht_Ausgabe.Content, cultInfo), lastWeigth, currentWeigth);
            Felder_aus_Anzeige();
        }
        /// <summary>
        /// Tonnes, with the same steps as RdBtn_kg_Checked; the constructor checks this button at
        /// start.
        /// </summary>
        private void RdBtn_t_Checked(object sender, RoutedEventArgs e)
        {
            //Zuerst umrechnen pro Steinzahl:
            Maßzahlen_Gewicht_umrechnen();
            lastWeigth = currentWeigth;
            currentWeigth = "t";
            Masszahl_Gewicht.Content = "t";
            if (Convert.ToString(btn_Gewicht_Ausgabe.Content) != "") btn_Gewicht_Ausgabe.Content = maßUmrechnung.Tonne(Convert.ToString(btn_Gewicht_Ausgabe.Content, cultInfo), lastWeigth, currentWeigth);
            Felder_aus_Anzeige();
        }
        #endregion

        #endregion
        #endregion
    }
}
