/*
 * Converts between the volume and the weight of a building material for a chosen density, and
 * keeps the list of materials in a text file with one "Name*Density*Index" line per material. The
 * constructor makes sure the file exists, copying it from the default directory when it is
 * missing. It then fills Class_List_Item and ComboBox_1 in step, so that a combobox position, a
 * list index and a file line number all refer to the same material. Entering length, width and
 * depth gives a volume, and the volume or weight the user entered last drives the other through
 * Dichte_umrechnen's unit-adjusted density. Widening the window switches to an edit mode for
 * adding, changing or deleting materials. Each of these writes the file and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.IO;
using System.Windows.Threading;
using System.Reflection;

namespace Taschenrechner.Umrechnung_Seiten
{
    public partial class Baustoffe : System.Windows.Window
    
    
    
    {
        #region ---------------------- Globale Variablen ..........................



        /// <summary>
        /// Directory next to the running assembly that holds the factory copy of the materials
        /// file. It is used when the working file is missing and when the user resets to defaults.
        /// </summary>
        string defaultroot = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Default", "Baustoffe");
        /// <summary>
        /// Fixed absolute directory for the working copy of the materials file. It is created on
        /// demand by the constructor and by btn_default_Click.
        /// </summary>
        string root = @"C:\obmeno-pilot-data\OBMENO-Bauhelfer\Resources\Baustoffe";
        /// <summary>
        /// The file name is shared with File_Write_Read_Klasse and is used both under root and
        /// under defaultroot.
        /// </summary>
        string filename = Taschenrechner.Umrechnung_Klassen.File_Write_Read_Klasse.Filename;
        
       
        /// <summary>
        /// Lines of the materials file as last read. ComboBox_Befüllen and Doppelpruefung overwrite
        /// entries in it by combobox index before writing it back.
        /// </summary>
        private string[] fileContent;
        private string fpath;
        /// <summary>
        /// Number of decimals passed to Math.Round for computed volumes and weights. For example,
        /// 2.34567 becomes 2.346.
        /// </summary>
        private int round = 3;                                                 // Ganze Zahl hinter Komma der z.B Dichte
        private bool? result;


        //Messagebox
        bool Messagebox_Verdichter = true;

        /// <summary>
        /// Both message box dimensions are derived from the primary screen height. For example,
        /// 1080 * 1.25 = 1350, and 1350 / 2 = 675 pixels.
        /// </summary>
        int Messagebox_Heigth = Convert.ToInt32((SystemParameters.PrimaryScreenHeight) * 1.25) / 2;
        int Messagebox_Width = Convert.ToInt32((SystemParameters.PrimaryScreenHeight) * 1.25) / 2;

        //Index für das Einstellen der werkseitingen eingestellten Bausstoffe
        int index;
        #endregion

        //Fenster
        public Baustoffe()
        {
            // InitializeComponent must run first, because every following step touches named
            // controls.
            InitializeComponent();

            // Starts in the narrow layout, which shows only the calculation side. SmallWindow also
            // enables the calculation buttons.
            SmallWindow();

            this.Name_Baustoffe_Fenster.Title = Taschenrechner.Umrechnung_Klassen.File_Write_Read_Klasse.WindowName;

            // Full path of the working materials file. Every later read and write goes through
            // fpath.
            fpath = System.IO.Path.Combine(root, filename);

            if (!System.IO.Directory.Exists(root))
                System.IO.Directory.CreateDirectory(root);

            // A missing working file is seeded from the default directory, so ComboBox_Befüllen
            // always has a file to read.
            if (!System.IO.File.Exists(fpath))
                System.IO.File.Copy(System.IO.Path.Combine(defaultroot, filename), fpath);

            // Reads the file, renumbers it and fills the combobox. While doing so it leaves the
            // selection on the last material.
            ComboBox_Befüllen();

            Buttons_Freischalten();      // beim Programmstart werden bestimmt Steuerelemente gesperrt bzw. freigegeben

            // Starts the one-second clock shown in lbl_time.
            startclock();

            // The flag is set before the selection is changed below. Because of that, the
            // SelectionChanged handler and Dichte_umrechnen now do their work, whereas they stayed
            // idle while the list was being filled.
            initalize_complete = true;

            // Moving from the last entry (left there by ComboBox_Befüllen) to the first one raises
            // SelectionChanged. That shows the density and computes an initial density for the
            // selected units.
            ComboBox_1.SelectedIndex = 0;
            TextfelderLeeren();
        }
        // Fensterfunktionen: Stackpanelsteuerung oben rechts
        #region Fensterfunktionen ...
        bool initalize_complete = false;
        /// <summary>
        /// The DispatcherTimer runs its Tick handler on the UI thread, so tickevent may set the
        /// label directly.
        /// </summary>
        private void startclock()
        {
            DispatcherTimer timer = new DispatcherTimer();
            // 1. Intervall 
            timer.Interval = TimeSpan.FromSeconds(1);
            // 2. Ticker Ereignis
            timer.Tick += new EventHandler(tickevent);
            timer.Start();
        }
        private void tickevent(object sender, EventArgs e)
        {
            // DateTime.Now.ToString uses the current culture's date and time format, not cultInfo.
            lbl_time.Content = DateTime.Now.ToString();
        }

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            // Only minimises the window. The clock and all entered values stay as they are.
            this.Name_Baustoffe_Fenster.WindowState = WindowState.Minimized;
        }
        #endregion
        // Tasten für Funktionssteuerung links und rechts

        //Schließen
        #region Tastensteuerung ...
        private void Fenster_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A width of at least 500 means the wide edit layout set by BigWindow is open. A
            // placeholder entry still named "Neu" is then removed from the file before leaving.
            if (Name_Baustoffe_Fenster.Width >= 500 && Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();
            // On program exit the window really closes. Otherwise the close is cancelled, and the
            // window is cleared and hidden so the start page can show it again later.
            if (MainWindow.Programmende) return;

            e.Cancel = true;
            // Clears both the list and the combobox, so that nothing stale stays behind while the
            // window is hidden.
            ComboBox_Leeren();
            Umrechnung_Startseite.Umrechnung_Baustoffe_Fenster.Show();
            this.Hide();

        }
        // ComboBoxAuswahl

        private void ComboBox_1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 while the combobox is being cleared. The flag blocks updates
            // before the constructor has finished. In both cases Class_List_Item could not be
            // indexed.
            if (ComboBox_1.SelectedIndex != -1 && initalize_complete != false)
            {
                // The label shows the density as stored in the file, always in kg/m³ and with
                // invariant formatting, whatever units are selected.
                lbl_INFO_Dichte.Content = "Dichte " + System.Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte,  cultInfo) + " kg/m³";
                // Berechnung first recomputes the unit-adjusted density for the new material, then
                // updates volume or weight from whichever value the user entered last.
                Berechnung();
                TextfelderBefüllen();
            }
        }

        /// <summary>
        /// Same clean-up of an unsaved "Neu" placeholder as in Fenster_Closing. Unlike
        /// Fenster_Closing, this handler does not empty the combobox; it only clears the value
        /// fields before hiding.
        /// </summary>
        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            if (Name_Baustoffe_Fenster.Width >= 500 && Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();

            Umrechnung_Startseite.Umrechnung_Baustoffe_Fenster.Show();
            TextfelderLeeren();
            this.Hide();
        }

        //Alle Textfelder werden gelehrt
        private void btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            TextfelderLeeren();
        }
        // Tasten für Funktionssteuerung links und rechts
        //Neue Baustoffe können eingefügt werden
        /// <summary>
        /// Neuer Baustoff kann angelegt werden
        /// </summary>
        private void btn_Neu_Click(object sender, RoutedEventArgs e)
        {
            // Widens the window to show the edit panel. That width is what the ≥500 checks in the
            // close handlers detect.
            BigWindow();

            Buttons_Sperren();           // beim bestimmte Buttons gesperrt bzw. freigegeben

            // The combobox is disabled so the selection stays on the placeholder until OK, Abbruch
            // or Löschen calls Buttons_Freischalten.
            ComboBox_1.IsEnabled = false;

            // New_Item is a single reusable template, and the list receives a Clone. So later
            // edits of New_Item do not change entries already in the list.
            New_Item.Name = "Neu";
            New_Item.Dichte = Convert.ToDouble(999, cultInfo);
            // The new index equals the current count, which is also the position the entry takes
            // in the list and in the combobox. For example, with five materials (0–4) the
            // placeholder gets index 5.
            New_Item.Index = Convert.ToInt32(Class_List_Item.Count, cultInfo);
            Class_List_Item.Add(New_Item.Clone());

            // Items.Add returns the new position. Selecting it raises SelectionChanged, which can
            // read the placeholder because it was added to Class_List_Item one line earlier.
            ComboBox_1.SelectedIndex = ComboBox_1.Items.Add(New_Item.Name);

            txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
            btn_Dichte.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo);
            // index holds the position that Doppelpruefung writes back as the entry's Index when
            // OK is pressed.
            index = Class_List_Item[ComboBox_1.SelectedIndex].Index;

            // Builds the placeholder record in the file's "Name*Density*Index" format, with
            // invariant formatting. For example, "Neu*999*5".
            string Neu_Anlegen = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + System.Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo) + "*" + System.Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);

            // The placeholder is written to the file right away, so the positions of file lines
            // and combobox items keep matching for Doppelpruefung and Delete.
            File.AppendAllText(fpath, Neu_Anlegen);
            fileContent = File.ReadAllLines(fpath);
            TextfelderLeeren();
        }

        //Baustoff kann bearbeitet werden

        /// <summary>
        /// Ausgewählter Baustoff kann bearbeitet werden
        /// </summary>
        private void btn_Bearbeiten_Click(object sender, RoutedEventArgs e)
        {
            // Opens the edit panel for the current selection. Unlike btn_Neu_Click, the combobox
            // stays enabled here.
            BigWindow();

            Buttons_Sperren();           // beim bestimmte Buttons gesperrt bzw. freigegeben

            // Copies the selected entry into the edit fields. Doppelpruefung reads them back on OK
            // and writes index as the entry's Index.
            txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
            btn_Dichte.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo);
            index = Class_List_Item[ComboBox_1.SelectedIndex].Index;
        }
        #endregion

        //Eingabetasten 

        #region Werteeingabe...

        private void btn_breite_Click(object sender, RoutedEventArgs e)
        {
            // TRopen leaves the entered value in Global.HöhenÜbergabe. An empty string there means
            // nothing was entered, and the field stays unchanged.
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                // A new dimension makes the old volume and weight outdated, so both are cleared
                // before recalculating.
                btn_breite.Content = Global.HöhenÜbergabe;
                btn_volumen.Content = string.Empty;
                btn_Gewicht_Ausgabe.Content = string.Empty;

                // The width button becomes the active input, so neither "volumen" nor "gewicht"
                // drives Berechnung until all three dimensions give a volume.
                Buttons_Freigabe("breite");
                // Allows Berechnung to multiply length × width × depth once all three fields are
                // filled.
                volumenberechnung = true;
                Berechnung();
            }
        }

        private void btn_länge_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                // Same flow as the width button: store the value, clear the derived volume and
                // weight, then try to compute the volume.
                btn_länge.Content = Global.HöhenÜbergabe;
                btn_volumen.Content = string.Empty;
                btn_Gewicht_Ausgabe.Content = string.Empty;

                Buttons_Freigabe("länge");
                volumenberechnung = true;
                Berechnung();
            }
        }


        private void btn_tiefe_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                // Same flow as the width button, applied to the depth field.
                btn_tiefe.Content = Global.HöhenÜbergabe;
                btn_volumen.Content = string.Empty;
                btn_Gewicht_Ausgabe.Content = string.Empty;

                Buttons_Freigabe("tiefe");
                volumenberechnung = true;
                Berechnung();
            }
        }

        private void btn_volumen_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                // A volume typed in directly replaces one built from dimensions, so the three
                // dimension fields are cleared.
                btn_volumen.Content = Global.HöhenÜbergabe;
                btn_tiefe.Content = string.Empty;
                btn_länge.Content = string.Empty;
                btn_breite.Content = string.Empty;
                // Turning the flag off stops Berechnung from rebuilding the volume from
                // dimensions. In any case those fields are empty now.
                volumenberechnung = false;

                // Makes the volume the driving value (shown in red), so Berechnung computes the
                // weight from it.
                Buttons_Freigabe("volumen");

                Berechnung();
            }
        }

        private void btn_Gewicht_Ausgabe_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Gewicht_Ausgabe.Content = Global.HöhenÜbergabe;
                // The weight becomes the driving value. Berechnung_aus_Gewicht then derives the
                // volume and clears the dimensions.
                volumenberechnung = false;

                Buttons_Freigabe("gewicht");   // welcher Button ist derzeiting aktiv 

                Berechnung();
            }
        }

        #endregion
        //Löschen_Button
        #region Löschen von Zeichen ...
        private void btn_Abbruch_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the narrow layout. SmallWindow also re-enables the calculation buttons.
            SmallWindow();
            // Only an unsaved placeholder is removed on cancel. Edits to an existing material are
            // dropped simply because nothing was written.
            if (Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();                //Falls man einen neuen Baustoff hinzufügen wollte und dies nun abbricht, wird der Name und die Dichte wieder gelöscht

            Buttons_Freischalten();      // beim Programmstart werden bestimmt Steuerelemente gesperrt bzw. freigegeben
        }
        #endregion

        #region Listen erstellen ...
        
        //Werte Überprüfen:  Name und Dichte (Doppelpruefung)- dann speichern
        //speichern in den File

        //Doppelt angelegte Objekte werden eleminiert
        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // Rereads the file so Doppelpruefung works on the current lines, including a
            // placeholder that was just appended.
            fileContent = File.ReadAllLines(fpath);
            // Saves the edited name and density unless an identical line already exists. On a save
            // it rebuilds the list.
            Doppelpruefung();

            // If the selected entry is still named "Neu" at this point, it was never given a real
            // name, and it is removed instead of kept.
            if (Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();

            SmallWindow();

            Buttons_Freischalten();      // beim Programmstart werden bestimmt Steuerelemente gesperrt bzw. freigegeben
        }

        private void btn_Dichte_Click(object sender, RoutedEventArgs e)
        {
            // The density is entered with the same calculator or keypad flow as the measurements.
            // It is only stored in the file when OK is pressed.
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Dichte.Content = Global.HöhenÜbergabe;
            }
        }
        #endregion
        #region Delete

        private void btn_Löschen_Click(object sender, RoutedEventArgs e)
        {
            // Removes the file line at the selected position and rebuilds the list. Both existing
            // materials and a new placeholder are handled the same way.
            Delete();

            SmallWindow();

            Buttons_Freischalten();      // beim Programmstart werden bestimmt Steuerelemente gesperrt bzw. freigegeben
        }
     
        #endregion


        #region TouchTastatur öffnen...


        private void txt_Name_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the full on-screen keyboard with the current name. Its return value replaces
            // the name, and the culture's two-letter language code is passed along with it.
            txt_Name.Text = OBMENOTastatur.TastaturKomplett.Eingabe(txt_Name.Text, cultInfo.TwoLetterISOLanguageName);
        }


        #endregion

        #region Taschenrechnerbutton ...
        //event Taschenrechnermodus auslösen
        private void btn_TR_mode_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the selected state of the mode button. TRopen reads that state to choose
            // between the calculator dialog and the numeric keypad.
            if (obmeno.WPF.OBMENO_Button.obmenoButtonExtension.GetIsSelected(btn_TR_mode) == false)
                obmeno.WPF.OBMENO_Button.obmenoButtonExtension.SetIsSelected(btn_TR_mode, true);

            else
                obmeno.WPF.OBMENO_Button.obmenoButtonExtension.SetIsSelected(btn_TR_mode, false);
        }

        #endregion

        #region Taschenrechneraufrufen
        /// <summary>
        /// Collects one number for the calling button. The callers then read Global.HöhenÜbergabe
        /// and treat an empty string as "no input".
        /// </summary>
        private void TRopen()
        {
            // If the calculator window is already open without being modal, it is hidden and its
            // open flag reset. This lets ShowDialog below open it as a modal dialog.
            if (TRoffen.ÜberprüfungZustand == true)
            {
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }

            // Calculator mode: the dialog result is stored in result. Callers then take the number
            // from Global.HöhenÜbergabe.
            if (obmeno.WPF.OBMENO_Button.obmenoButtonExtension.GetIsSelected(btn_TR_mode))
                //----------------------------- TASCHENRECHNERMODUS - EINGABE-------------- 
                result = MainWindow.Taschenrechner_Fenster.ShowDialog();
            else
            {
                //----------------------------- TASTATURMODUS - EINGABE---------------------

                System.Windows.Forms.TextBox eingabe = new System.Windows.Forms.TextBox();
                // An invisible WinForms TextBox serves only as a carrier that the numeric keypad
                // writes the typed text into.
                eingabe.Visible = false;
                OBMENOTastatur.TastaturNum.Eingabe(eingabe, true, false, false);

                // A typed value is parsed with invariant culture and stored as its absolute value,
                // so negative sizes cannot be entered. For example, "-2.5" is stored as "2.5".
                // Empty input stores an empty string, which the callers treat as cancellation.
                if (eingabe.Text != string.Empty)
                    Global.HöhenÜbergabe = Convert.ToString(Math.Abs(Convert.ToDouble(eingabe.Text, cultInfo)), cultInfo);
                else
                    Global.HöhenÜbergabe = string.Empty;

                result = false;
            }
        }
        #endregion

        #region Textfelder/ComboBox befüllen/löschen ...
        /// <summary>
        /// Fills the edit fields from the selected entry, but only when the window height is at
        /// least 700.
        /// </summary>
        private void TextfelderBefüllen()
        {
            if (Name_Baustoffe_Fenster.Height >= 700)
            {
                txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
                btn_Dichte.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo);
                index = Class_List_Item[ComboBox_1.SelectedIndex].Index;
            }
        }
        /// <summary>
        /// Empties all five value fields and resets btn1, so Berechnung has no driving value until
        /// the next input.
        /// </summary>
        private void TextfelderLeeren()
        {
            btn_Gewicht_Ausgabe.Content = "";
            btn_tiefe.Content = "";
            btn_breite.Content = "";
            btn_länge.Content = "";
            btn_volumen.Content = "";
            btn1 = String.Empty;
            
        }

        /// <summary>
        /// Rebuilds the list and the combobox from the file, renumbers every Index from 0, and
        /// writes the compacted file back. Each kept line ends up at the position of its combobox
        /// item.
        /// </summary>
        private void ComboBox_Befüllen()
        {
            // Counts the kept lines. It becomes each entry's Index and, at the end, the length of
            // the file array.
            int index = 0;
            Class_List_Item.Clear();
            ComboBox_1.Items.Clear();

            fileContent = File.ReadAllLines(fpath);

            foreach (string line in fileContent)
            {
                // A record is "Name*Density*Index". Only the name and the density are read,
                // because the Index is reassigned below.
                string[] elements = line.Split('*');

                // Lines with an empty name, for example blank lines, are skipped and so drop out
                // of the file.
                if (elements[0] != "")
                {
                    New_Item.Name = elements[0];
                    New_Item.Dichte = Convert.ToDouble(elements[1], cultInfo);
                    New_Item.Index = Convert.ToInt32(index);
                    // The list gets its entry before the combobox item is added. Selecting the new
                    // item raises SelectionChanged, which indexes Class_List_Item at the same
                    // position.
                    Class_List_Item.Add(New_Item.Clone());
                    ComboBox_1.SelectedIndex = ComboBox_1.Items.Add(New_Item.Name);
                    Class_List_Item[ComboBox_1.SelectedIndex].Name = elements[0];
                    Class_List_Item[ComboBox_1.SelectedIndex].Dichte = Convert.ToDouble(elements[1], cultInfo);
                    Class_List_Item[ComboBox_1.SelectedIndex].Index = Convert.ToInt32(New_Item.Index, cultInfo);

                    // Example: "Kies*1800*7", kept as the third entry, is rewritten as
                    // "Kies*1800*2".
                    string Neu = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + System.Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo) + "*" + System.Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);
                    // The combobox position is used as the file line number. Skipped lines are
                    // dropped after the loop, so the two coincide.
                    fileContent[ComboBox_1.SelectedIndex] = Neu;
                    index++;
                }
            }
            // Cuts off the lines left over after skipped ones. For example, 10 lines with 2 blank
            // ones become 8.
            Array.Resize(ref fileContent, index);
            System.IO.File.WriteAllLines(System.IO.Path.Combine(new string[] { fpath }), fileContent);
        }

        /// <summary>
        /// Empties the list and the combobox together so their positions stay aligned.
        /// </summary>
        private void ComboBox_Leeren()
        {
            Class_List_Item.Clear();
            ComboBox_1.Items.Clear();
        }
        #endregion

        #region Buttons sperren/anzeigen/freigeben ...
        /// <summary>
        /// Edit mode: the measurement and calculation buttons are locked, and the name, density,
        /// OK, Abbruch and Löschen controls are unlocked.
        /// </summary>
        private void Buttons_Sperren()
        {
            btn_Bearbeiten.IsEnabled = false;
            btn_breite.IsEnabled = false;
            btn_Neu.IsEnabled = false;
            btn_Gewicht_Ausgabe.IsEnabled = false;
            btn_volumen.IsEnabled = false;
            btn_länge.IsEnabled = false;
            btn_tiefe.IsEnabled = false;
            btn_Clear.IsEnabled = false;

            btn_OK.IsEnabled = true;
            btn_Dichte.IsEnabled = true;
            btn_Abbruch.IsEnabled = true;
            btn_Löschen.IsEnabled = true;
            txt_Name.IsEnabled = true;
        }
        /// <summary>
        /// Calculation mode: the exact reverse of Buttons_Sperren. It also re-enables the combobox
        /// that btn_Neu_Click disabled.
        /// </summary>
        private void Buttons_Freischalten()
        {
            btn_Bearbeiten.IsEnabled = true;
            btn_breite.IsEnabled = true;
            btn_Neu.IsEnabled = true;
            btn_Gewicht_Ausgabe.IsEnabled = true;
            btn_volumen.IsEnabled = true;
            btn_länge.IsEnabled = true;
            btn_tiefe.IsEnabled = true;
            btn_Clear.IsEnabled = true;

            btn_OK.IsEnabled = false;
            btn_Dichte.IsEnabled = false;
            btn_Abbruch.IsEnabled = false;
            btn_Löschen.IsEnabled = false;
            txt_Name.IsEnabled = false;

            ComboBox_1.IsEnabled = true;
        }
        /// <summary>
        /// Name of the input that was entered last ("breite", "länge", "tiefe", "volumen" or
        /// "gewicht"). Berechnung acts only on "volumen" and "gewicht".
        /// </summary>
        string btn1 = string.Empty;
        private void Buttons_Freigabe(string current_btn)
        {
            btn1 = current_btn;

            //Schrift rot falls in der Forrmel genutzt
            if (btn1 == "volumen")
                btn_volumen.Foreground = new SolidColorBrush(Colors.Red);           
            else
                btn_volumen.Foreground = new SolidColorBrush(Colors.Black);          

            //Schrift rot falls in der Forrmel genutzt
            if (btn1 == "gewicht")
                btn_Gewicht_Ausgabe.Foreground = new SolidColorBrush(Colors.Red); 
            else
                btn_Gewicht_Ausgabe.Foreground = new SolidColorBrush(Colors.Black);             
        }
        /// <summary>
        /// Computes the volume from the dimensions when asked to, then derives the weight from the
        /// volume or the volume from the weight, depending on btn1. Dichte_umrechnen must run first
        /// so the density matches the selected units.
        /// </summary>
        private void Berechnung()
        {
            // Refreshes Bedarfsrechnung_Class.Dichte for the current material and the current
            // length and weight units.
            Dichte_umrechnen();

            //Volumenberechnung
            if (System.Convert.ToString(btn_länge.Content) != string.Empty && System.Convert.ToString(btn_breite.Content) != string.Empty && System.Convert.ToString(btn_tiefe.Content) != string.Empty && volumenberechnung)
            {
                // The flag is used once, so the volume is rebuilt only right after a dimension
                // changes.
                volumenberechnung = false;
                // Example: 2 × 3 × 0.5 gives a volume of 3, rounded to three decimals.
                btn_volumen.Content = System.Convert.ToDouble(Math.Round((System.Convert.ToDouble(btn_länge.Content, cultInfo) * System.Convert.ToDouble(btn_breite.Content, cultInfo) * System.Convert.ToDouble(btn_tiefe.Content, cultInfo)), round), cultInfo);
                // A volume computed from dimensions becomes the driving value, so the weight is
                // derived from it just below.
                Buttons_Freigabe("volumen");
            }

            if (btn1 == "volumen")
                Berechnung_aus_Volumen();

            if (btn1 == "gewicht")
                Berechnung_aus_Gewicht();
        }

        /// <summary>
        /// Berechnung vom Volumen zum Gewicht
        /// </summary>
        private void Berechnung_aus_Volumen()
        {
            // Weight = volume × adjusted density. For example, 3 m³ × 2400 kg/m³ = 7200 kg. An
            // empty volume leaves the weight unchanged.
            if (System.Convert.ToString(btn_volumen.Content) != string.Empty)
                btn_Gewicht_Ausgabe.Content = System.Convert.ToString(Math.Round((System.Convert.ToDouble(btn_volumen.Content, cultInfo) * Bedarfsrechnung_Class.Dichte), round, MidpointRounding.AwayFromZero), cultInfo);
        }

        /// <summary>
        /// Berechnung vom Gewicht zum Volumen
        /// </summary>
        private void Berechnung_aus_Gewicht()
        {           
            // Volume = weight ÷ adjusted density. For example, 7200 kg ÷ 2400 kg/m³ = 3 m³. The
            // result is a double, so a density of 0 gives infinity and does not throw.
            if (System.Convert.ToString(btn_Gewicht_Ausgabe.Content) != string.Empty)
            {
                btn_volumen.Content = System.Convert.ToString(Math.Round((System.Convert.ToDouble(btn_Gewicht_Ausgabe.Content, cultInfo) / Bedarfsrechnung_Class.Dichte),round, MidpointRounding.AwayFromZero), cultInfo);
                // A volume derived from the weight does not correspond to any particular
                // dimensions, so those fields are cleared.
                btn_tiefe.Content = "";
                btn_länge.Content = "";
                btn_breite.Content = "";
            }
        }

        // Doppelt angelegte Objekte werden eleminiert
        private void Doppelpruefung()
        {
            // The flag is true when the file already holds a line with the same name and the same
            // density text. In that case nothing is written.
            bool notDoppelt = false;
            fileContent = File.ReadAllLines(fpath);

            //Wenn Eintrag schon Existiert müssen die Namen und Dichte gleich sein
            foreach (string line in fileContent)
            {
                string[] elements = line.Split('*');

                // The density is compared as text: the raw file field against the button content.
                // For example, "2400" matches "2400".
                if (elements[0] != "" && elements[0] == txt_Name.Text && elements[1] == Convert.ToString(btn_Dichte.Content))
                {
                    notDoppelt = true;
                }
            }
            if (!notDoppelt)
            {
                // An empty name or an empty density field keeps the entry's existing value.
                if (txt_Name.Text != "")
                    Class_List_Item[ComboBox_1.SelectedIndex].Name = txt_Name.Text;

                if (Convert.ToString(btn_Dichte.Content) != "")
                    Class_List_Item[ComboBox_1.SelectedIndex].Dichte = Convert.ToDouble(btn_Dichte.Content, cultInfo);

                // Stores the index taken when editing began (btn_Bearbeiten_Click or
                // btn_Neu_Click). ComboBox_Befüllen renumbers it anyway when it reloads.
                Class_List_Item[ComboBox_1.SelectedIndex].Index = index;

                string Neu = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + System.Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo) + "*" + System.Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);
                // Replaces the file line at the combobox position. This relies on lines and items
                // being aligned, which ComboBox_Befüllen and btn_Neu_Click maintain.
                fileContent[ComboBox_1.SelectedIndex] = Neu;
                System.IO.File.WriteAllLines(System.IO.Path.Combine(new string[] { fpath }), fileContent);
                // Reloads so the combobox shows the new name and the file is renumbered.
                ComboBox_Befüllen();
            }

        }
        /// <summary>
        /// Deletes the file line whose position equals the selected combobox index, then reloads
        /// the list from the file.
        /// </summary>
        private void Delete()
        {

            // The file is read fresh, so lines appended by btn_Neu_Click are included.
            List<string> fileContent_List = File.ReadAllLines(fpath).ToList();

            if (fileContent_List.Count >= ComboBox_1.SelectedIndex)
            {
                fileContent_List.RemoveAt(ComboBox_1.SelectedIndex);
                File.WriteAllLines(fpath, fileContent_List);
            }
            // Reloading also moves the selection to the last remaining entry.
            ComboBox_Befüllen();
        }

        //CultureInfo
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;

      
        private void BigWindow()
        {
            // The wide layout shows both grids. The extra 13 pixels are added to the grid widths
            // in BigWindow and SmallWindow alike.
            Name_Baustoffe_Fenster.Width = Name_Grid_Rechts.Width + Name_Grid_Links.Width + 13;
            Fenster_Grid.Margin = new Thickness(0, 0, 0, 0);
        }

        private void SmallWindow()
        {
            // The narrow layout shows only the left grid. It also returns every control to
            // calculation mode.
            Name_Baustoffe_Fenster.Width = Name_Grid_Links.Width + 13;
            Fenster_Grid.Margin = new Thickness(0, 0, 0, 0);
            Buttons_Freischalten();
        }


        private void btn_default_Click(object sender, RoutedEventArgs e)
        {
            // Warning text shown before the working file is replaced by the default file.
            string message = "VORSICHT!!! \n Aktuelle werden gelöscht und Standartbaustoffe geladen!!!";

            try
            {
                // Once the user has answered No, this flag stays false for the life of the window.
                // Later clicks then skip the dialog and only return to the narrow layout.
                if (Messagebox_Verdichter)
                {
                    //Messagebox für die abfrage, ob löschung oder ablehnung
                    using (OBMENOMessageBoxen.ObmenoMessageBox MsgBox = new OBMENOMessageBoxen.ObmenoMessageBox(OBMENOMessageBoxen.MsgTitle.Warning, OBMENOMessageBoxen.ButLayout.YesNo, message, new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                    {

                        // Modal, so the result can be checked as soon as the dialog closes.
                        MsgBox.ShowDialog();
                        //Wenn Löschung
                        if (MsgBox.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // Recreates the data directory in case it was removed while the
                            // program was running.
                            if (!System.IO.Directory.Exists(root))
                                System.IO.Directory.CreateDirectory(root);

                            //Löschen vom alten und einfügen vom neuen
                            File.Delete(fpath);
                            // Replaces the working file with a fresh copy of the default file.
                            // ComboBox_Befüllen then reloads and renumbers it.
                            File.Copy(System.IO.Path.Combine(defaultroot, filename), fpath);

                            ComboBox_Befüllen();

                            SmallWindow();
                        }
                        else if (MsgBox.DialogResult == System.Windows.Forms.DialogResult.No) //Wenn Ablehnung
                        {
                            // The user declined, so the dialog is suppressed for later clicks.
                            Messagebox_Verdichter = false;
                            // The user's materials stay as they are.
                            SmallWindow();
                        }
                    }
                }
                else
                    SmallWindow();
            }

            catch (InvalidCastException ex)
            {
                // An InvalidCastException raised while building or evaluating the dialog is shown
                // to the user in a second message box with only an OK button.
                using (OBMENOMessageBoxen.ObmenoMessageBox MsgBox2 = new OBMENOMessageBoxen.ObmenoMessageBox(OBMENOMessageBoxen.MsgTitle.Warning, OBMENOMessageBoxen.ButLayout.OK, ex.Message, new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                {

                    MsgBox2.ShowDialog();
                }
            }
        }
        #endregion
        #region Radiobuttons mit Click events ...
        //---------------------------------------RadioBtn-Eventsteuerung -----------------------
        private void RdBtn_mm_Checked(object sender, RoutedEventArgs e)
        {
            // The radio button is already checked at this point, so the density is recomputed for
            // the new length unit.
            Dichte_umrechnen();

            // Remembers the unit the values are currently shown in, so they can be converted from
            // it to the new one.
            lastMeasure = currentMeasure;
            currentMeasure = "mm";

            Masszahl_Breite.Content = "mm";
            Masszahl_Länge.Content = "mm";
            Masszahl_Tiefe.Content = "mm";
            Masszahl_Volumen.Content = "mm³";

            // The labels were set just above, so for width, length and depth the plain-unit branch
            // is the one that runs. The volume label was set to the cubic unit, so its cubic
            // branch runs.
            if (Convert.ToString(Masszahl_Breite.Content) == "mm")
                btn_breite.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "mm²")
                btn_breite.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "mm³")
                btn_breite.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Länge.Content) == "mm")
                btn_länge.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "mm²")
                btn_länge.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "mm³")
                btn_länge.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Tiefe.Content) == "mm")
                btn_tiefe.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "mm²")
                btn_tiefe.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "mm³")
                btn_tiefe.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Volumen.Content) == "mm")
                btn_volumen.Content = maßUmrechnung.Millimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "mm²")
                btn_volumen.Content = maßUmrechnung.QMillimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "mm³")
                btn_volumen.Content = maßUmrechnung.KMillimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
        }
        private void RdBtn_cm_Checked(object sender, RoutedEventArgs e)
        {
            // Same flow as the millimetre handler, with centimetre as the target unit.
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "cm";

            Masszahl_Breite.Content = "cm";
            Masszahl_Länge.Content = "cm";
            Masszahl_Tiefe.Content = "cm";
            Masszahl_Volumen.Content = "cm³";

            if (Convert.ToString(Masszahl_Breite.Content) == "cm")
                btn_breite.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "cm²")
                btn_breite.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "cm³")
                btn_breite.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Länge.Content) == "cm")
                btn_länge.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "cm²")
                btn_länge.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "cm³")
                btn_länge.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Tiefe.Content) == "cm")
                btn_tiefe.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "cm²")
                btn_tiefe.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "cm³")
                btn_tiefe.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Volumen.Content) == "cm")
                btn_volumen.Content = maßUmrechnung.Zentimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "cm²")
                btn_volumen.Content = maßUmrechnung.QZentimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "cm³")
                btn_volumen.Content = maßUmrechnung.KZentimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
        }
        private void RdBtn_dm_Checked(object sender, RoutedEventArgs e)
        {
            // Same flow as the millimetre handler, with decimetre as the target unit.
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "dm";

            Masszahl_Breite.Content = "dm";
            Masszahl_Länge.Content = "dm";
            Masszahl_Tiefe.Content = "dm";
            Masszahl_Volumen.Content = "dm³";

            if (Convert.ToString(Masszahl_Breite.Content) == "dm")
                btn_breite.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "dm²")
                btn_breite.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "dm³")
                btn_breite.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Länge.Content) == "dm")
                btn_länge.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "dm²")
                btn_länge.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "dm³")
                btn_länge.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Tiefe.Content) == "dm")
                btn_tiefe.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "dm²")
                btn_tiefe.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "dm³")
                btn_tiefe.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Volumen.Content) == "dm")
                btn_volumen.Content = maßUmrechnung.Decimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "dm²")
                btn_volumen.Content = maßUmrechnung.QDecimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "dm³")
                btn_volumen.Content = maßUmrechnung.KDecimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
        }
        private void RdBtn_m_Checked(object sender, RoutedEventArgs e)
        {
            // Same flow as the millimetre handler, with metre as the target unit.
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "m";

            Masszahl_Breite.Content = "m";
            Masszahl_Länge.Content = "m";
            Masszahl_Tiefe.Content = "m";
            Masszahl_Volumen.Content = "m³";

            if (Convert.ToString(Masszahl_Breite.Content) == "m")
                btn_breite.Content = maßUmrechnung.Meter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "m²")
                btn_breite.Content = maßUmrechnung.QMeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "m³")
                btn_breite.Content = maßUmrechnung.KMeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Länge.Content) == "m")
                btn_länge.Content = maßUmrechnung.Meter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "m²")
                btn_länge.Content = maßUmrechnung.QMeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "m³")
                btn_länge.Content = maßUmrechnung.KMeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Tiefe.Content) == "m")
                btn_tiefe.Content = maßUmrechnung.Meter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "m²")
                btn_tiefe.Content = maßUmrechnung.QMeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "m³")
                btn_tiefe.Content = maßUmrechnung.KMeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Volumen.Content) == "m")
                btn_volumen.Content = maßUmrechnung.Meter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "m²")
                btn_volumen.Content = maßUmrechnung.QMeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "m³")
                btn_volumen.Content = maßUmrechnung.KMeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
        }
        private void RdBtn_km_Checked(object sender, RoutedEventArgs e)
        {
            // Same flow as the millimetre handler, with kilometre as the target unit.
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "km";

            Masszahl_Breite.Content = "km";
            Masszahl_Länge.Content = "km";
            Masszahl_Tiefe.Content = "km";
            Masszahl_Volumen.Content = "km³";

            if (Convert.ToString(Masszahl_Breite.Content) == "km")
                btn_breite.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "km²")
                btn_breite.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Breite.Content) == "km³")
                btn_breite.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Länge.Content) == "km")
                btn_länge.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "km²")
                btn_länge.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Länge.Content) == "km³")
                btn_länge.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Tiefe.Content) == "km")
                btn_tiefe.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "km²")
                btn_tiefe.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "km³")
                btn_tiefe.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure);

            if (Convert.ToString(Masszahl_Volumen.Content) == "km")
                btn_volumen.Content = maßUmrechnung.Kilometer(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "km²")
                btn_volumen.Content = maßUmrechnung.QKilometer(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
            else if (Convert.ToString(Masszahl_Volumen.Content) == "km³")
                btn_volumen.Content = maßUmrechnung.KKilometer(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure);
        }

        private void RdBtn_g_Checked(object sender, RoutedEventArgs e)
        {
            // Weight units only affect the density factor and the weight field. The volume and the
            // dimensions are not touched.
            Dichte_umrechnen();

            // Records the previous weight unit so the shown weight can be converted from it.
            lastWeigth = currentWeigth;
            currentWeigth = "g";

            Masszahl_Gewicht.Content = "g";

            // An empty weight field is not converted.
            if (Convert.ToString(btn_Gewicht_Ausgabe.Content) != "")
                btn_Gewicht_Ausgabe.Content = maßUmrechnung.Gramm(Convert.ToString(btn_Gewicht_Ausgabe.Content, cultInfo), lastWeigth, currentWeigth);

        }
        private void RdBtn_kg_Checked(object sender, RoutedEventArgs e)
        {
            // Same flow as the gram handler, converting to kilograms.
            Dichte_umrechnen();

            lastWeigth = currentWeigth;
            currentWeigth = "kg";

            Masszahl_Gewicht.Content = "kg";

            if (Convert.ToString(btn_Gewicht_Ausgabe.Content) != "")
                btn_Gewicht_Ausgabe.Content = maßUmrechnung.Kilogramm(Convert.ToString(btn_Gewicht_Ausgabe.Content, cultInfo), lastWeigth, currentWeigth);
        }
        private void RdBtn_t_Checked(object sender, RoutedEventArgs e)
        {
            // Same flow as the gram handler, converting to tonnes.
            Dichte_umrechnen();

            lastWeigth = currentWeigth;
            currentWeigth = "t";

            Masszahl_Gewicht.Content = "t";

            if (Convert.ToString(btn_Gewicht_Ausgabe.Content) != "")
                btn_Gewicht_Ausgabe.Content = maßUmrechnung.Tonne(Convert.ToString(btn_Gewicht_Ausgabe.Content, cultInfo),lastWeigth, currentWeigth);
        }
        #endregion
        #region Variablen Initialisieren ...

        /// <summary>
        /// Set by the dimension buttons and used up by Berechnung. It makes the volume be rebuilt
        /// from length × width × depth exactly once.
        /// </summary>
        bool volumenberechnung = false;

        /// <summary>
        /// Starts at tonnes, so the first weight-unit change converts the shown weight from tonnes.
        /// </summary>
        string currentWeigth = "t";
        string lastWeigth = "t";

        /// <summary>
        /// Starts at metres, so the first length-unit change converts the shown values from metres.
        /// </summary>
        string currentMeasure = "m";
        string lastMeasure = "m";

        //Bedarfsklasse  ----------------------------------------------------------------
        Taschenrechner.Klassen_für_Formelsammlung.MaßUmrechnung maßUmrechnung = new Taschenrechner.Klassen_für_Formelsammlung.MaßUmrechnung();
        /// <summary>
        /// Holds the density after conversion to the selected units. Berechnung_aus_Volumen and
        /// Berechnung_aus_Gewicht read it.
        /// </summary>
        Taschenrechner.Umrechnung_Klassen.Bedarfsr_Klasse Bedarfsrechnung_Class = new Taschenrechner.Umrechnung_Klassen.Bedarfsr_Klasse();
        /// <summary>
        /// Parallel to ComboBox_1.Items: entry i belongs to combobox item i and to file line i.
        /// </summary>
        List<Taschenrechner.Umrechnung_Klassen.Combobox_Item_List> Class_List_Item = new List<Taschenrechner.Umrechnung_Klassen.Combobox_Item_List>();
        
        /// <summary>
        /// Reusable template that is filled and then cloned into Class_List_Item.
        /// </summary>
        Taschenrechner.Umrechnung_Klassen.Combobox_Item_List New_Item = new Taschenrechner.Umrechnung_Klassen.Combobox_Item_List();
        #endregion

        #region Dichteumrechnungen ...

        
        //Dichte um die einheiten anzupassen: Dichte ist im file in kg/m³ gespeichert
        private void Dichte_umrechnen()
        {
            // Skipped until the constructor has filled the list, because the radio-button handlers
            // may already run during InitializeComponent.
            if (initalize_complete)
            {
                // The stored density is in kg/m³. Each branch rescales it to (weight unit)/(length
                // unit)³. For example, 2400 kg/m³ in grams per cm³ is 2400 / 1000 = 2.4.
                if (RdBtn_mm.IsChecked == true && RdBtn_g.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000 * 1000);

                if (RdBtn_mm.IsChecked == true && RdBtn_kg.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000 * 1000 * 1000);

                // A double literal is needed here, because 1000^4 as an int product would overflow
                // before the division. The km-with-grams branch below uses a double literal for
                // the same reason.
                if (RdBtn_mm.IsChecked == true && RdBtn_t.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000d * 1000 * 1000 * 1000);

                if (RdBtn_cm.IsChecked == true && RdBtn_g.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000);

                if (RdBtn_cm.IsChecked == true && RdBtn_kg.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000 * 1000);

                if (RdBtn_cm.IsChecked == true && RdBtn_t.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000 * 1000 * 1000);

                if (RdBtn_dm.IsChecked == true && RdBtn_g.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1);

                if (RdBtn_dm.IsChecked == true && RdBtn_kg.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000);

                if (RdBtn_dm.IsChecked == true && RdBtn_t.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000 * 1000);

                // For metres and grams the value grows: 1 kg/m³ = 1000 g/m³.
                if (RdBtn_m.IsChecked == true && RdBtn_g.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte * (1000);

                if (RdBtn_m.IsChecked == true && RdBtn_kg.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1);

                if (RdBtn_m.IsChecked == true && RdBtn_t.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / (1000);

                // Per cubic kilometre the density becomes very large. For example, 1 kg/m³ = 10^12
                // g/km³.
                if (RdBtn_km.IsChecked == true && RdBtn_g.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte * (1000d * 1000 * 1000 * 1000);

                if (RdBtn_km.IsChecked == true && RdBtn_kg.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte * (1000 * 1000 * 1000);

                if (RdBtn_km.IsChecked == true && RdBtn_t.IsChecked == true)
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte * (1000 * 1000);
            }
        }
        #endregion
    }
}
