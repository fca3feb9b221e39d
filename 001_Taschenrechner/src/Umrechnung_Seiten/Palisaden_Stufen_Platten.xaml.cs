/*
 * Calculates how much of a material is involved from three linked values: volume (typed in, or
 * computed from length, width and depth), piece count and weight, using a density taken from a
 * material list. The list is kept in a text file of "Name*Dichte*Index" lines, copied from a
 * default folder beside the program when missing, and mirrored position for position in
 * Class_List_Item and ComboBox_1. Every number entry goes through TRopen, which leaves the value
 * in Global.HöhenÜbergabe; Buttons_Freigabe records it as the newest of the last two entries, and
 * Berechnung derives the third value from whichever two of volume, weight and count came last.
 * Unit radio buttons rescale the shown values and, through Dichte_umrechnen, the working density.
 * A second panel, shown by widening the window, adds, edits and deletes materials, and each change
 * rewrites the file and reloads the list.
 */
using System;
using System.Windows;

namespace Taschenrechner.Umrechnung_Seiten
{
    public partial class Palisaden_Stufen_Platten : Window
    {
        #region Variablen

        #region Class

        /// <summary>
        /// Converter for the length, volume and weight values; each unit handler passes it the
        /// field text together with the previous and the new unit.
        /// </summary>
        private Klassen_für_Formelsammlung.MaßUmrechnung maßUmrechnung = new Klassen_für_Formelsammlung.MaßUmrechnung();
        /// <summary>
        /// Holds the density rescaled by Dichte_umrechnen to the selected length and weight units;
        /// all three formulas read it from here, not from the list entry.
        /// </summary>
        private Umrechnung_Klassen.P_S_P_Klasse Bedarfsrechnung_Class = new Umrechnung_Klassen.P_S_P_Klasse();
        /// <summary>
        /// Material entries in the same order as ComboBox_1's items and as the data file's lines,
        /// so one SelectedIndex addresses all three; ComboBox_Befüllen rebuilds it and keeps that
        /// alignment.
        /// </summary>
        private System.Collections.Generic.List<Umrechnung_Klassen.Combobox_Item_List> Class_List_Item = new System.Collections.Generic.List<Umrechnung_Klassen.Combobox_Item_List>();
        /// <summary>
        /// Reused template: each load or new entry fills its fields and adds New_Item.Clone() to
        /// the list.
        /// </summary>
        private Umrechnung_Klassen.Combobox_Item_List New_Item = new Umrechnung_Klassen.Combobox_Item_List();

        #endregion Class

        #region Files

        /// <summary>
        /// Folder with the default material file, beside the running assembly; the file is copied
        /// from here when the data file is missing and when defaults are restored.
        /// </summary>
        private string defaultroot = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(
        System.Reflection.Assembly.GetExecutingAssembly().Location),
        "Default",
        "Palisaden_Stufen_Platten");

        /// <summary>
        /// Folder for the editable material file; the constructor and the default reset create it
        /// if it does not exist.
        /// </summary>
        private string root = "C:\\obmeno-pilot-data\\OBMENO-Bauhelfer\\Resources\\Palisaden_Stufen_Platten";
        /// <summary>
        /// The same file name is used in the default folder and in the data folder.
        /// </summary>
        private string filename = "Palisaden_Stufen_Platten";
        /// <summary>
        /// Last read lines of the data file; ComboBox_Befüllen renumbers and compacts them before
        /// writing them back.
        /// </summary>
        private string[] fileContent;
        /// <summary>
        /// Full path of the data file, combined once in the constructor from root and filename.
        /// </summary>
        private string fpath;

        #endregion Files

        #region Variable

        /// <summary>
        /// Length unit now shown, passed to the converters as the target unit; it starts as metres,
        /// the unit the visibility handler checks when none is selected.
        /// </summary>
        private string currentMeasure = "m";

        /// <summary>
        /// Length unit before the latest switch, passed to the converters as the source unit.
        /// </summary>
        private string lastMeasure = "m";

        /// <summary>
        /// Weight unit now shown; lastWeigth holds the one before and both are used like the length
        /// pair, but only for the weight field.
        /// </summary>
        private string currentWeigth = "t";

        private string lastWeigth = "t";

        /// <summary>
        /// Receives the calculator dialog's return value in TRopen, or false after keypad entry.
        /// </summary>
        private System.Nullable<bool> result;
        /// <summary>
        /// Index of the entry shown in the edit panel; Doppelpruefung writes it back as the third
        /// field of the saved line.
        /// </summary>
        private int index;
        /// <summary>
        /// Decimal places for computed volume and weight; the piece count is always rounded to
        /// whole numbers instead.
        /// </summary>
        private int round = 3;
        /// <summary>
        /// btn1 is the most recent and btn2 the previous entered field, as kept by
        /// Buttons_Freigabe; both are empty until a value is entered and are cleared again by
        /// TextfelderLeeren.
        /// </summary>
        private string btn1 = string.Empty;
        private string btn2 = string.Empty;
        /// <summary>
        /// Set when a side length is entered so that Berechnung recomputes the volume from the
        /// three sides once; cleared after that and whenever volume, count or weight is entered
        /// directly.
        /// </summary>
        private bool volumenberechnung = false;
        /// <summary>
        /// Stays false while the constructor loads the list, so the selection handler and
        /// Dichte_umrechnen do not read Class_List_Item before it is filled.
        /// </summary>
        private bool initalize_complete = false;
        /// <summary>
        /// While true, restoring defaults asks first; after the dialog returns No it turns false
        /// and later clicks only shrink the window.
        /// </summary>
        private bool Messagebox_Verdichter = true;
        /// <summary>
        /// Half of 1.25 times the screen height by integer division: at a height of 1080 this is
        /// 1350 / 2 = 675. The width below uses the same formula.
        /// </summary>
        private int Messagebox_Heigth = Convert.ToInt32(SystemParameters.PrimaryScreenHeight * 1.25) / 2;
        private int Messagebox_Width = Convert.ToInt32(SystemParameters.PrimaryScreenHeight * 1.25) / 2;

        #endregion Variable

        #endregion Variablen

        #region Formeneinstellungen

        /// <summary>
        /// Invariant culture for every number parsed or formatted here, so '.' is the decimal
        /// separator in the fields and in the file regardless of the system locale.
        /// </summary>
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        #endregion Formeneinstellungen

        /// <summary>
        /// Startup order matters: the data file must exist before ComboBox_Befüllen reads it, and
        /// initalize_complete is set only after loading so the final selection change is handled.
        /// </summary>
        public Palisaden_Stufen_Platten()
        {
            InitializeComponent();
            // Starts with only the left calculation panel shown; SmallWindow also sets the buttons
            // for calculation mode.
            SmallWindow();
            Fenster_Grid.Margin = new Thickness(0);
            Name_Palisaden_Stufen_Platten_Fenster.Title = "Palisaden Stufen Platten";

            Umrechnung_Klassen.File_Write_Read_Klasse.Filename = filename;
            fpath = System.IO.Path.Combine(root, filename);

            // The default file is copied only when the data file is missing, so materials edited
            // earlier survive a restart.
            if (!System.IO.Directory.Exists(root)) System.IO.Directory.CreateDirectory(root);

            if (!System.IO.File.Exists(fpath))
                System.IO.File.Copy(System.IO.Path.Combine(defaultroot, filename), fpath);

            Buttons_Freischalten();

            // Loading ends with the last entry selected; its SelectionChanged is ignored because
            // initalize_complete is still false.
            ComboBox_Befüllen();

            startclock();

            initalize_complete = true;

            // With the flag set, selecting the first entry runs SelectionChanged, which shows its
            // density and computes. If the list holds a single entry, index 0 is already selected
            // and no change event follows.
            ComboBox_1.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs on every visibility change, so after Hide and a later Show the unit defaults are
        /// applied again; checking a radio button here also runs its Checked handler, which
        /// converts the fields.
        /// </summary>
        private void Name_Palisaden_Stufen_Platten_Fenster_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            //If you are not checked CM or MM or M or KM you check M
            if (RdBtn_cm.IsChecked != true && RdBtn_mm.IsChecked != true && RdBtn_m.IsChecked != true && RdBtn_km.IsChecked != true)
                RdBtn_m.IsChecked = true;

            //If you are not checked KG or T you check T
            if (RdBtn_kg.IsChecked != true && RdBtn_t.IsChecked != true)
                RdBtn_t.IsChecked = true;
        }

        private void startclock()
        {
            // A DispatcherTimer ticks on the UI thread, so tickevent can set the label directly.
            var timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += tickevent;
            timer.Start();
        }

        private void tickevent(object sender, EventArgs e)
        {
            // Shows the current time in the current culture's format, refreshed every second.
            lbl_time.Content = DateTime.Now.ToString();
        }

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            Name_Palisaden_Stufen_Platten_Fenster.WindowState = WindowState.Minimized;
        }

        private void Fenster_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A width of at least 500 means BigWindow has opened the edit panel; an unsaved "Neu"
            // placeholder is then removed from file and list before leaving.
            if (Name_Palisaden_Stufen_Platten_Fenster.Width >= 500 && Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();
            // When the whole program is ending, the window is allowed to close instead of being
            // hidden.
            if (MainWindow.Programmende) return;

            // Cancel is set even when a placeholder was just deleted, so the window is never
            // destroyed. Like btn_Schließen_Click it goes back to the start page and keeps the list.
            e.Cancel = true;
            MainWindow.Umrechnung_Startseite_Fenster.Show();
            TextfelderLeeren();
            Hide();
        }

        private void ComboBox_1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 while Items.Clear runs during a reload; the flag blocks the
            // selection made inside the constructor's load.
            if (ComboBox_1.SelectedIndex != -1 && initalize_complete)
            {
                // Shows the stored density, which is kept in kg/m³, before Berechnung rescales it
                // for the selected units.
                lbl_INFO_Dichte.Content = "Dichte " + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo) + " kg/m³";
                Berechnung();
                TextfelderBefüllen();
            }
        }

        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            // A placeholder left over from the edit panel is removed before leaving. This keeps
            // the material list and only clears the value fields.
            if (Name_Palisaden_Stufen_Platten_Fenster.Width >= 500 && Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();

            MainWindow.Umrechnung_Startseite_Fenster.Show();
            TextfelderLeeren();
            Hide();
        }

        private void btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            TextfelderLeeren();
        }

        /// <summary>
        /// Adds a placeholder entry and opens the edit panel on it; the entry is written to the
        /// file at once and removed again unless OK saves it under another name.
        /// </summary>
        private void btn_Neu_Click(object sender, RoutedEventArgs e)
        {
            BigWindow();
            Buttons_Sperren();
            // Buttons_Sperren leaves the combo box enabled, so it is locked here to keep the
            // selection on the new placeholder.
            ComboBox_1.IsEnabled = false;
            New_Item.Name = "Neu";
            New_Item.Dichte = Convert.ToDouble("999", cultInfo);
            // The placeholder's index equals the current count, the next free position: with four
            // materials it gets index 4, matching its list, combo and file position.
            New_Item.Index = Convert.ToInt32(Class_List_Item.Count, cultInfo);
            Class_List_Item.Add(New_Item.Clone());
            // Items.Add returns the new item's position, so the selection lands on the placeholder
            // just appended to the list.
            ComboBox_1.SelectedIndex = ComboBox_1.Items.Add(New_Item.Name);

            txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
            btn_dichte.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo);
            index = Class_List_Item[ComboBox_1.SelectedIndex].Index;

            // Same "Name*Dichte*Index" format as every file line; the placeholder becomes, for
            // example, "Neu*999*4".
            string line = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);
            // The file was last rewritten with WriteAllLines, which ends it with a line break, so
            // this text starts its own line at the position matching the list.
            System.IO.File.AppendAllText(fpath, line);
            // Reloaded so fileContent includes the placeholder line for later index-based writes.
            fileContent = System.IO.File.ReadAllLines(fpath);
            TextfelderLeeren();
        }

        /// <summary>
        /// Opens the edit panel on the selected material; changes stay in the panel fields until
        /// OK.
        /// </summary>
        private void btn_Bearbeiten_Click(object sender, RoutedEventArgs e)
        {
            BigWindow();
            Buttons_Sperren();

            txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
            btn_dichte.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo);
            index = Class_List_Item[ComboBox_1.SelectedIndex].Index;
        }

        /// <summary>
        /// Side lengths: TRopen leaves the entered value, or an empty string when nothing was
        /// entered, in which case the field is left unchanged. Clearing the volume lets Berechnung
        /// refill it from the three sides; while a side is still empty it stays empty and so blocks
        /// the pair formulas that need a volume.
        /// </summary>
        private void btn_breite_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                volumenberechnung = true;

                btn_breite.Content = Global.HöhenÜbergabe;
                btn_volumen.Content = string.Empty;

                // Side names also take a slot in the two-entry history, so a pair formula runs
                // only when two of volume, weight and count are the latest entries; the computed
                // volume counts as one of them.
                Buttons_Freigabe("breite");
                Berechnung();
            }
        }

        /// <summary>
        /// Same flow as the width handler, for the length field.
        /// </summary>
        private void btn_länge_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                volumenberechnung = true;

                btn_länge.Content = Global.HöhenÜbergabe;
                btn_volumen.Content = string.Empty;

                Buttons_Freigabe("länge");
                Berechnung();
            }
        }

        /// <summary>
        /// Same flow as the width handler, for the depth field.
        /// </summary>
        private void btn_tiefe_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                volumenberechnung = true;

                btn_tiefe.Content = Global.HöhenÜbergabe;
                btn_volumen.Content = string.Empty;

                Buttons_Freigabe("tiefe");
                Berechnung();
            }
        }

        /// <summary>
        /// A directly entered volume replaces the sides, so they are cleared and no volume is
        /// recomputed from them.
        /// </summary>
        private void btn_volumen_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_volumen.Content = Global.HöhenÜbergabe;
                btn_tiefe.Content = string.Empty;
                btn_länge.Content = string.Empty;
                btn_breite.Content = string.Empty;
                volumenberechnung = false;

                Buttons_Freigabe("volumen");
                Berechnung();
            }
        }

        /// <summary>
        /// Clearing the flag stops a pending side-based volume from overwriting the volume on this
        /// calculation.
        /// </summary>
        private void btn_anzahl_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                volumenberechnung = false;

                btn_anzahl.Content = Global.HöhenÜbergabe;

                Buttons_Freigabe("anzahl");
                Berechnung();
            }
        }

        /// <summary>
        /// Same as the count handler, for the weight field.
        /// </summary>
        private void btn_gewicht_ausgabe_Click(object sender, RoutedEventArgs e)
        {
            TRopen();

            if (Global.HöhenÜbergabe != string.Empty)
            {
                volumenberechnung = false;

                btn_gewicht_ausgabe.Content = Global.HöhenÜbergabe;

                Buttons_Freigabe("gewicht");
                Berechnung();
            }
        }

        /// <summary>
        /// Cancels editing; a placeholder from btn_Neu is deleted, while edits to an existing entry
        /// were only in the panel fields and need no undo.
        /// </summary>
        private void btn_Abbruch_Click(object sender, RoutedEventArgs e)
        {
            SmallWindow();

            if (Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();

            Buttons_Freischalten();
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // Reloaded so Doppelpruefung and the save work on the current file.
            fileContent = System.IO.File.ReadAllLines(fpath);
            Doppelpruefung();

            // An entry still named "Neu" is never kept: it is deleted whether the save was skipped
            // or it was saved with only a changed density.
            if (Class_List_Item[ComboBox_1.SelectedIndex].Name == "Neu")
                Delete();

            SmallWindow();
            Buttons_Freischalten();
        }

        /// <summary>
        /// Only the button text changes here; the density reaches the list and file when OK is
        /// pressed.
        /// </summary>
        private void btn_Dichte_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_dichte.Content = Global.HöhenÜbergabe;
            }
        }

        /// <summary>
        /// Deletes the selected material, whatever its name, then returns to calculation mode.
        /// </summary>
        private void btn_Löschen_Click(object sender, RoutedEventArgs e)
        {
            Delete();
            SmallWindow();
            Buttons_Freischalten();
        }

        private void btn_TR_mode_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between the calculator window and the numeric keypad as the input method
            // used by TRopen.
            if (!obmeno.WPF.OBMENO_Button.obmenoButtonExtension.GetIsSelected(btn_TR_mode)) obmeno.WPF.OBMENO_Button.obmenoButtonExtension.SetIsSelected(btn_TR_mode, true);
            else obmeno.WPF.OBMENO_Button.obmenoButtonExtension.SetIsSelected(btn_TR_mode, false);
        }

        /// <summary>
        /// Taschenrechner Klasse
        /// </summary>
        private void TRopen()
        {
            // An open calculator window is hidden and its flag reset before a new entry starts.
            if (TRoffen.ÜberprüfungZustand)
            {
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }

            // The handlers then read Global.HöhenÜbergabe, which this branch leaves for the
            // calculator window to set.
            if (obmeno.WPF.OBMENO_Button.obmenoButtonExtension.GetIsSelected(btn_TR_mode))
                result = MainWindow.Taschenrechner_Fenster.ShowDialog();
            else
            {
                // A hidden WinForms TextBox receives the keypad input.
                System.Windows.Forms.TextBox eingabe = new System.Windows.Forms.TextBox { Visible = false };
                OBMENOTastatur.TastaturNum.Eingabe(eingabe, true, false, false);
                if (eingabe.Text != string.Empty) Global.HöhenÜbergabe = Convert.ToString(Math.Abs(Convert.ToDouble(eingabe.Text, cultInfo)), cultInfo);
                else Global.HöhenÜbergabe = string.Empty;
                result = false;
            }
        }

        /// <summary>
        /// Copies the selected entry into the edit panel and sets index, so the panel follows the
        /// combo box while it is open.
        /// </summary>
        private void TextfelderBefüllen()
        {
            // Soll nicht ausgeführt werden wen das Fenster klein ist
            if (Name_Palisaden_Stufen_Platten_Fenster.Height >= 700)
            {
                txt_Name.Text = Class_List_Item[ComboBox_1.SelectedIndex].Name;
                btn_dichte.Content = Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo);
                index = Class_List_Item[ComboBox_1.SelectedIndex].Index;
            }
        }

        /// <summary>
        /// Clears all six value fields and the entry history, so the next calculation starts with
        /// no remembered pair; the material list and edit panel are left as they are.
        /// </summary>
        private void TextfelderLeeren()
        {
            btn_gewicht_ausgabe.Content = "";
            btn_tiefe.Content = "";
            btn_breite.Content = "";
            btn_länge.Content = "";
            btn_anzahl.Content = "";
            btn_volumen.Content = "";

            btn1 = string.Empty;
            btn2 = string.Empty;
        }

        /// <summary>
        /// Rebuilds list and combo box from the file and rewrites the file compacted, with indices
        /// renumbered 0, 1, 2, ...; for example "Kies*1800*5", a blank line and "Sand*1600*9"
        /// become "Kies*1800*0" and "Sand*1600*1". It ends with the last entry selected.
        /// </summary>
        private void ComboBox_Befüllen()
        {
            int index = 0;
            Class_List_Item.Clear();
            ComboBox_1.Items.Clear();
            fileContent = System.IO.File.ReadAllLines(fpath);

            foreach (string line in fileContent)
            {
                // Each non-empty line needs at least a name and a density separated by '*'; the
                // stored third field is ignored and replaced by the running count.
                string[] substrings = line.Split('*');

                // A blank line splits into a single empty string and is skipped without taking a
                // position.
                if (substrings[0] != "")
                {
                    New_Item.Name = substrings[0];
                    // Parsed with the invariant culture, so densities in the file must use '.' as
                    // the decimal separator.
                    New_Item.Dichte = Convert.ToDouble(substrings[1], cultInfo);
                    New_Item.Index = Convert.ToInt32(index);
                    Class_List_Item.Add(New_Item.Clone());
                    // Selecting each new item raises SelectionChanged once initalize_complete is
                    // true; the entry it reads was added just before.
                    ComboBox_1.SelectedIndex = ComboBox_1.Items.Add(New_Item.Name);

                    Class_List_Item[ComboBox_1.SelectedIndex].Name = substrings[0];
                    Class_List_Item[ComboBox_1.SelectedIndex].Dichte = Convert.ToDouble(substrings[1], cultInfo);
                    Class_List_Item[ComboBox_1.SelectedIndex].Index = Convert.ToInt32(New_Item.Index, cultInfo);

                    string strLine = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);
                    // Written at the list position, which never exceeds the line being read, so
                    // lines not yet read are never overwritten.
                    fileContent[ComboBox_1.SelectedIndex] = strLine;
                    index++;
                }
            }
            // Skipped lines are dropped, so file lines and list positions stay the same.
            Array.Resize(ref fileContent, index);
            // Path.Combine with a single argument returns it unchanged, so this writes to fpath.
            System.IO.File.WriteAllLines(System.IO.Path.Combine(fpath), fileContent);
        }

        /// <summary>
        /// Empties list and combo box together so their positions stay aligned.
        /// </summary>
        private void ComboBox_Leeren()
        {
            Class_List_Item.Clear();
            ComboBox_1.Items.Clear();
        }

        /// <summary>
        /// Edit mode: the calculation inputs are locked and the panel controls unlocked; the combo
        /// box keeps its current state.
        /// </summary>
        private void Buttons_Sperren()
        {
            btn_Bearbeiten.IsEnabled = false;
            btn_breite.IsEnabled = false;
            btn_Neu.IsEnabled = false;
            btn_volumen.IsEnabled = false;
            btn_gewicht_ausgabe.IsEnabled = false;
            btn_länge.IsEnabled = false;
            btn_tiefe.IsEnabled = false;
            btn_Clear.IsEnabled = false;
            btn_anzahl.IsEnabled = false;

            btn_OK.IsEnabled = true;
            btn_dichte.IsEnabled = true;
            btn_Abbruch.IsEnabled = true;
            btn_Löschen.IsEnabled = true;
            txt_Name.IsEnabled = true;
        }

        /// <summary>
        /// Calculation mode, the reverse of Buttons_Sperren; it also unlocks the combo box that
        /// btn_Neu locked.
        /// </summary>
        private void Buttons_Freischalten()
        {
            btn_Bearbeiten.IsEnabled = true;
            btn_breite.IsEnabled = true;
            btn_Neu.IsEnabled = true;
            btn_gewicht_ausgabe.IsEnabled = true;
            btn_volumen.IsEnabled = true;
            btn_länge.IsEnabled = true;
            btn_tiefe.IsEnabled = true;
            btn_Clear.IsEnabled = true;
            btn_anzahl.IsEnabled = true;

            btn_OK.IsEnabled = false;
            btn_dichte.IsEnabled = false;
            btn_Abbruch.IsEnabled = false;
            btn_Löschen.IsEnabled = false;
            txt_Name.IsEnabled = false;
            ComboBox_1.IsEnabled = true;
        }

        /// <summary>
        /// Keeps the last two distinct entries, newest in btn1: a new name shifts btn1 into btn2,
        /// re-entering btn2 swaps the two, re-entering btn1 changes nothing. E.g. volumen then
        /// gewicht gives btn1 = gewicht, btn2 = volumen.
        /// </summary>
        private void Buttons_Freigabe(string current_btn)
        {
            if (btn1 == string.Empty && btn2 == string.Empty)
            {
                btn1 = current_btn;
            }
            else if (btn1 != string.Empty && btn2 == string.Empty)
            {
                btn2 = btn1;
                btn1 = current_btn;
            }

            // Both already set: a new name pushes the older one out, so after volumen, gewicht,
            // anzahl the pair is anzahl and gewicht.
            if (btn1 != current_btn && btn2 != current_btn)
            {
                btn2 = btn1;
                btn1 = current_btn;
            }
            else if (btn1 == current_btn && btn2 != current_btn)
            { btn1 = current_btn; }
            else if (btn1 != current_btn && btn2 == current_btn)
            {
                btn2 = btn1;
                btn1 = current_btn;
            }

            // Newest entry is shown dark red and the previous one crimson; only volume, weight and
            // count are coloured, so side lengths in the history leave all three black.
            if (btn1 == "volumen") btn_volumen.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.DarkRed);
            else if (btn2 == "volumen") btn_volumen.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Crimson);
            else btn_volumen.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);

            if (btn1 == "gewicht") btn_gewicht_ausgabe.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.DarkRed);
            else if (btn2 == "gewicht") btn_gewicht_ausgabe.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Crimson);
            else btn_gewicht_ausgabe.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);

            if (btn1 == "anzahl") btn_anzahl.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.DarkRed);
            else if (btn2 == "anzahl") btn_anzahl.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Crimson);
            else btn_anzahl.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
        }

        private void Berechnung()
        {
            // Density is rescaled first so every formula below uses the currently selected units.
            Dichte_umrechnen();

            //Volumen
            //Soll von selbst laufen
            if (Convert.ToString(btn_länge.Content) != string.Empty &&
                Convert.ToString(btn_breite.Content) != string.Empty &&
                Convert.ToString(btn_tiefe.Content) != string.Empty &&
                volumenberechnung)
            {
                // Cleared before computing so the sides produce one volume per entry, not one on
                // every later call.
                volumenberechnung = false;

                // Product of the three sides rounded to three places, e.g. 2 × 0.5 × 0.1 = 0.1.
                btn_volumen.Content = Convert.ToDouble(Math.Round((Convert.ToDouble(btn_länge.Content, cultInfo) *
                Convert.ToDouble(btn_breite.Content, cultInfo) *
                Convert.ToDouble(btn_tiefe.Content, cultInfo)), round), cultInfo);

                // The computed volume becomes the newest entry, so if weight or count was entered
                // just before, the third value follows in this same call.
                Buttons_Freigabe("volumen");
            }

            // At most one pair can match, since btn1 and btn2 hold only two names; the formula
            // chosen computes the value not in the pair.
            if ((btn1 == "volumen" && btn2 == "gewicht") ||
                (btn2 == "volumen" && btn1 == "gewicht"))
            { Berechnung_der_Anzahl(); }

            if ((btn1 == "volumen" && btn2 == "anzahl") ||
                (btn2 == "volumen" && btn1 == "anzahl"))
            { Berechnung_des_Gewichts(); }

            if ((btn1 == "anzahl" && btn2 == "gewicht") ||
                (btn2 == "anzahl" && btn1 == "gewicht"))
            { Berechnung_des_Volumens(); }
        }

        /// <summary>
        /// Count = weight / (density × volume), rounded away from zero. With 2000 kg/m³ in m and
        /// kg, volume 0.1 and weight 1000: 1000 / 200 = 5 pieces; 4.5 would give 5.
        /// </summary>
        private void Berechnung_der_Anzahl()
        {
            if (Convert.ToString(btn_volumen.Content) != string.Empty &&
                Convert.ToString(btn_gewicht_ausgabe.Content) != string.Empty)
            {
                // A zero volume or density gives an infinite quotient, which Convert.ToUInt32
                // rejects with an OverflowException.
                btn_anzahl.Content = Convert.ToUInt32(Math.Round((Convert.ToDouble(btn_gewicht_ausgabe.Content, cultInfo) / (Bedarfsrechnung_Class.Dichte * Convert.ToDouble(btn_volumen.Content, cultInfo))), 0, MidpointRounding.AwayFromZero));
            }
        }

        /// <summary>
        /// Weight = density × volume × count. In m and t, 2000 kg/m³ becomes 2 t/m³, so volume 0.1
        /// and 5 pieces give 2 × 0.1 × 5 = 1 t.
        /// </summary>
        private void Berechnung_des_Gewichts()
        {
            if (Convert.ToString(btn_volumen.Content) != string.Empty && Convert.ToString(btn_anzahl.Content) != string.Empty)
            {
                btn_gewicht_ausgabe.Content = Convert.ToDouble(Math.Round(Bedarfsrechnung_Class.Dichte * Convert.ToDouble(btn_volumen.Content, cultInfo) * Convert.ToDouble(btn_anzahl.Content, cultInfo), round), cultInfo);
            }
        }

        /// <summary>
        /// Volume per piece = weight / (count × density): 1 t over 5 pieces at 2 t/m³ gives 1 / 10
        /// = 0.1.
        /// </summary>
        private void Berechnung_des_Volumens()
        {
            if (Convert.ToString(btn_gewicht_ausgabe.Content) != string.Empty && Convert.ToString(btn_anzahl.Content) != string.Empty)
            {
                btn_volumen.Content = Convert.ToDouble(Math.Round((Convert.ToDouble(btn_gewicht_ausgabe.Content, cultInfo) / (Convert.ToDouble(btn_anzahl.Content, cultInfo) * Bedarfsrechnung_Class.Dichte)), round), cultInfo);
            }
        }

        /// <summary>
        /// Saves the edit panel into the selected entry unless the file already has a line with
        /// exactly that name and density text; for example "Kies" with "1800" matches
        /// "Kies*1800*0", so pressing OK without changes writes nothing.
        /// </summary>
        private void Doppelpruefung()
        {
            bool pruefung = false;
            fileContent = System.IO.File.ReadAllLines(fpath);

            foreach (string line in fileContent)
            {
                string[] substrings = line.Split('*');

                if (substrings[0] != "")
                {
                    if ((substrings[0] == txt_Name.Text) &&
                        (substrings[1] == Convert.ToString(btn_dichte.Content)))
                    {
                        pruefung = true;
                    }
                }
            }

            if (!pruefung)
            {
                // An empty name or density keeps the entry's previous value instead of storing a
                // blank.
                if (txt_Name.Text != "") Class_List_Item[ComboBox_1.SelectedIndex].Name = txt_Name.Text;
                if (Convert.ToString(btn_dichte.Content) != "") Class_List_Item[ComboBox_1.SelectedIndex].Dichte = Convert.ToDouble(btn_dichte.Content, cultInfo);
                Class_List_Item[ComboBox_1.SelectedIndex].Index = index;

                string line = Class_List_Item[ComboBox_1.SelectedIndex].Name + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Dichte, cultInfo) + "*" + Convert.ToString(Class_List_Item[ComboBox_1.SelectedIndex].Index);
                // The line is replaced at the selected position, which matches the file line
                // because the file was last written compacted by ComboBox_Befüllen.
                fileContent[ComboBox_1.SelectedIndex] = line;
                System.IO.File.WriteAllLines(System.IO.Path.Combine(fpath), fileContent);
                // The reload rebuilds list and combo box and leaves the last entry selected.
                ComboBox_Befüllen();
            }
        }

        /// <summary>
        /// Removes the file line at the selected position, valid because list and file lines are
        /// aligned, then reloads so indices are renumbered.
        /// </summary>
        private void Delete()
        {
            var linelist = System.Linq.Enumerable.ToList(System.IO.File.ReadAllLines(fpath));
            if (linelist.Count >= ComboBox_1.SelectedIndex)
            {
                linelist.RemoveAt(ComboBox_1.SelectedIndex);
                System.IO.File.WriteAllLines(fpath, linelist);
            }
            ComboBox_Befüllen();
        }

        private void BigWindow()
        {
            // Adds the right panel's width plus a 13-unit margin, which makes the width reach the
            // 500 that the close handlers test for.
            Name_Palisaden_Stufen_Platten_Fenster.Width = Name_Grid_Rechts.Width + Name_Grid_Links.Width + 13;
            Fenster_Grid.Margin = new Thickness(0);
        }

        private void SmallWindow()
        {
            // Shows only the left panel, which hides the edit panel, and returns the buttons to
            // calculation mode.
            Name_Palisaden_Stufen_Platten_Fenster.Width = Name_Grid_Links.Width;
            Fenster_Grid.Margin = new Thickness(0);
            Buttons_Freischalten();
        }

        private void btn_default_Click(object sender, RoutedEventArgs e)
        {
            // Warning text shown in the confirmation dialog before the material list is replaced.
            string btn_tag = "VORSICHT!!! \n Aktuelle werden gelöscht und Standartbaustoffe geladen!!!";

            try
            {
                if (Messagebox_Verdichter)
                {
                    using (OBMENOMessageBoxen.ObmenoMessageBox dlg = new OBMENOMessageBoxen.ObmenoMessageBox(OBMENOMessageBoxen.MsgTitle.Warnung, OBMENOMessageBoxen.ButLayout.OkAbbruch, btn_tag, new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                    {
                        dlg.ShowDialog();

                        // OK replaces the data file with the default copy and reloads, dropping
                        // all user materials.
                        if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            if (!System.IO.Directory.Exists(root)) System.IO.Directory.CreateDirectory(root);

                            System.IO.File.Delete(fpath);
                            System.IO.File.Copy(System.IO.Path.Combine(defaultroot, filename), fpath);
                            ComboBox_Befüllen();
                            SmallWindow();
                        }
                        else if (dlg.DialogResult == System.Windows.Forms.DialogResult.No)
                        {
                            Messagebox_Verdichter = false;

                            if (!System.IO.Directory.Exists(root)) System.IO.Directory.CreateDirectory(root);

                            System.IO.File.Delete(fpath);
                            System.IO.File.Copy(System.IO.Path.Combine(defaultroot, filename), fpath);
                            ComboBox_Befüllen();
                            SmallWindow();
                        }
                    }
                }
                else
                {
                    SmallWindow();
                }
            }
            catch (InvalidCastException ee)
            {
                using (OBMENOMessageBoxen.ObmenoMessageBox dlg = new OBMENOMessageBoxen.ObmenoMessageBox(OBMENOMessageBoxen.MsgTitle.Warnung, OBMENOMessageBoxen.ButLayout.ok, ee.Message, new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                {
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Length unit switch: the density is rescaled, the unit pair shifts (previous becomes
        /// lastMeasure) and the three sides and the volume are converted from the old unit to the
        /// new one. The cm, dm, m and km handlers below follow the same pattern.
        /// </summary>
        private void RdBtn_mm_Checked(object sender, RoutedEventArgs e)
        {
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "mm";
            Masszahl_Breite.Content = "mm";
            Masszahl_Länge.Content = "mm";
            Masszahl_Tiefe.Content = "mm";
            Masszahl_Volumen.Content = "mm³";

            // The labels were set just above, so the linear branch runs for the three sides and
            // the cubic "mm³" branch for the volume.
            if (Convert.ToString(Masszahl_Breite.Content) == "mm")
            { btn_breite.Content = (maßUmrechnung.Millimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "mm²")
            { btn_breite.Content = (maßUmrechnung.QMillimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "mm³")
            { btn_breite.Content = (maßUmrechnung.KMillimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Länge.Content) == "mm")
            { btn_länge.Content = (maßUmrechnung.Millimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "mm²")
            { btn_länge.Content = (maßUmrechnung.QMillimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "mm³")
            { btn_länge.Content = (maßUmrechnung.KMillimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Tiefe.Content) == "mm")
            { btn_tiefe.Content = (maßUmrechnung.Millimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "mm²")
            { btn_tiefe.Content = (maßUmrechnung.QMillimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "mm³")
            { btn_tiefe.Content = (maßUmrechnung.KMillimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Volumen.Content) == "mm")
            { btn_volumen.Content = (maßUmrechnung.Millimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "mm²")
            { btn_volumen.Content = (maßUmrechnung.QMillimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "mm³")
            { btn_volumen.Content = (maßUmrechnung.KMillimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
        }

        /// <summary>
        /// Same as the millimetre handler, for centimetres.
        /// </summary>
        private void RdBtn_cm_Checked(object sender, RoutedEventArgs e)
        {
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "cm";
            Masszahl_Breite.Content = "cm";
            Masszahl_Länge.Content = "cm";
            Masszahl_Tiefe.Content = "cm";
            Masszahl_Volumen.Content = "cm³";

            if (Convert.ToString(Masszahl_Breite.Content) == "cm")
            { btn_breite.Content = (maßUmrechnung.Zentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "cm²")
            { btn_breite.Content = (maßUmrechnung.QZentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "cm³")
            { btn_breite.Content = (maßUmrechnung.KZentimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Länge.Content) == "cm")
            { btn_länge.Content = (maßUmrechnung.Zentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "cm²")
            { btn_länge.Content = (maßUmrechnung.QZentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "cm³")
            { btn_länge.Content = (maßUmrechnung.KZentimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Tiefe.Content) == "cm")
            { btn_tiefe.Content = (maßUmrechnung.Zentimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "cm²")
            { btn_tiefe.Content = (maßUmrechnung.QZentimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "cm³")
            { btn_tiefe.Content = (maßUmrechnung.KZentimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Volumen.Content) == "cm")
            { btn_volumen.Content = (maßUmrechnung.Zentimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "cm²")
            { btn_volumen.Content = (maßUmrechnung.QZentimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "cm³")
            { btn_volumen.Content = (maßUmrechnung.KZentimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
        }

        /// <summary>
        /// Same as the millimetre handler, for decimetres.
        /// </summary>
        private void RdBtn_dm_Checked(object sender, RoutedEventArgs e)
        {
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "dm";
            Masszahl_Breite.Content = "dm";
            Masszahl_Länge.Content = "dm";
            Masszahl_Tiefe.Content = "dm";
            Masszahl_Volumen.Content = "dm³";

            if (Convert.ToString(Masszahl_Breite.Content) == "dm")
            { btn_breite.Content = (maßUmrechnung.Decimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "dm²")
            { btn_breite.Content = (maßUmrechnung.QDecimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "dm³")
            { btn_breite.Content = (maßUmrechnung.KDecimeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Länge.Content) == "dm")
            { btn_länge.Content = (maßUmrechnung.Decimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "dm²")
            { btn_länge.Content = (maßUmrechnung.QDecimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "dm³")
            { btn_länge.Content = (maßUmrechnung.KDecimeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Tiefe.Content) == "dm")
            { btn_tiefe.Content = (maßUmrechnung.Decimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "dm²")
            { btn_tiefe.Content = (maßUmrechnung.QDecimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "dm³")
            { btn_tiefe.Content = (maßUmrechnung.KDecimeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Volumen.Content) == "dm")
            { btn_volumen.Content = (maßUmrechnung.Decimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "dm²")
            { btn_volumen.Content = (maßUmrechnung.QDecimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "dm³")
            { btn_volumen.Content = (maßUmrechnung.KDecimeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
        }

        private void txt_Name_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Opens the full keyboard with the current name; the language passed is the invariant
            // culture's two-letter name, "iv".
            txt_Name.Text = OBMENOTastatur.TastaturKomplett.Eingabe(txt_Name.Text, cultInfo.TwoLetterISOLanguageName);
        }

        /// <summary>
        /// Same as the millimetre handler, for metres; also the unit the visibility handler selects
        /// by default.
        /// </summary>
        private void RdBtn_m_Checked(object sender, RoutedEventArgs e)
        {
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "m";
            Masszahl_Breite.Content = "m";
            Masszahl_Länge.Content = "m";
            Masszahl_Tiefe.Content = "m";
            Masszahl_Volumen.Content = "m³";

            if (Convert.ToString(Masszahl_Breite.Content) == "m")
            { btn_breite.Content = (maßUmrechnung.Meter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "m²")
            { btn_breite.Content = (maßUmrechnung.QMeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "m³")
            { btn_breite.Content = (maßUmrechnung.KMeter(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Länge.Content) == "m")
            { btn_länge.Content = (maßUmrechnung.Meter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "m²")
            { btn_länge.Content = (maßUmrechnung.QMeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "m³")
            { btn_länge.Content = (maßUmrechnung.KMeter(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Tiefe.Content) == "m")
            { btn_tiefe.Content = (maßUmrechnung.Meter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "m²")
            { btn_tiefe.Content = (maßUmrechnung.QMeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "m³")
            { btn_tiefe.Content = (maßUmrechnung.KMeter(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Volumen.Content) == "m")
            { btn_volumen.Content = (maßUmrechnung.Meter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "m²")
            { btn_volumen.Content = (maßUmrechnung.QMeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "m³")
            { btn_volumen.Content = (maßUmrechnung.KMeter(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
        }

        /// <summary>
        /// Same as the millimetre handler, for kilometres.
        /// </summary>
        private void RdBtn_km_Checked(object sender, RoutedEventArgs e)
        {
            Dichte_umrechnen();

            lastMeasure = currentMeasure;
            currentMeasure = "km";
            Masszahl_Breite.Content = "km";
            Masszahl_Länge.Content = "km";
            Masszahl_Tiefe.Content = "km";
            Masszahl_Volumen.Content = "km³";

            if (Convert.ToString(Masszahl_Breite.Content) == "km")
            { btn_breite.Content = (maßUmrechnung.Kilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "km²")
            { btn_breite.Content = (maßUmrechnung.QKilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Breite.Content) == "km³")
            { btn_breite.Content = (maßUmrechnung.KKilometer(Convert.ToString(btn_breite.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Länge.Content) == "km")
            { btn_länge.Content = (maßUmrechnung.Kilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "km²")
            { btn_länge.Content = (maßUmrechnung.QKilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Länge.Content) == "km³")
            { btn_länge.Content = (maßUmrechnung.KKilometer(Convert.ToString(btn_länge.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Tiefe.Content) == "km")
            { btn_tiefe.Content = (maßUmrechnung.Kilometer(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "km²")
            { btn_tiefe.Content = (maßUmrechnung.QKilometer(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Tiefe.Content) == "km³")
            { btn_tiefe.Content = (maßUmrechnung.KKilometer(Convert.ToString(btn_tiefe.Content, cultInfo), lastMeasure, currentMeasure)); }

            if (Convert.ToString(Masszahl_Volumen.Content) == "km")
            { btn_volumen.Content = (maßUmrechnung.Kilometer(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "km²")
            { btn_volumen.Content = (maßUmrechnung.QKilometer(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
            else if (Convert.ToString(Masszahl_Volumen.Content) == "km³")
            { btn_volumen.Content = (maßUmrechnung.KKilometer(Convert.ToString(btn_volumen.Content, cultInfo), lastMeasure, currentMeasure)); }
        }

        /// <summary>
        /// Weight unit switch: the density is rescaled and the weight field converted from the
        /// previous to the new unit, but only when it holds a value.
        /// </summary>
        private void RdBtn_g_Checked(object sender, RoutedEventArgs e)
        {
            Dichte_umrechnen();

            lastWeigth = currentWeigth;
            currentWeigth = "g";
            Masszahl_Gewicht.Content = "g";

            if (Convert.ToString(btn_gewicht_ausgabe.Content) != "")
            { btn_gewicht_ausgabe.Content = (maßUmrechnung.Gramm(Convert.ToString(btn_gewicht_ausgabe.Content, cultInfo), lastWeigth, currentWeigth)); }
        }

        /// <summary>
        /// Same as the gram handler, for kilograms.
        /// </summary>
        private void RdBtn_kg_Checked(object sender, RoutedEventArgs e)
        {
            Dichte_umrechnen();

            lastWeigth = currentWeigth;
            currentWeigth = "kg";
            Masszahl_Gewicht.Content = "kg";

            if (Convert.ToString(btn_gewicht_ausgabe.Content) != "")
            { btn_gewicht_ausgabe.Content = (maßUmrechnung.Kilogramm(Convert.ToString(btn_gewicht_ausgabe.Content, cultInfo), lastWeigth, currentWeigth)); }
        }

        /// <summary>
        /// Same as the gram handler, for tonnes; also the unit the visibility handler selects by
        /// default.
        /// </summary>
        private void RdBtn_t_Checked(object sender, RoutedEventArgs e)
        {
            Dichte_umrechnen();

            lastWeigth = currentWeigth;
            currentWeigth = "t";
            Masszahl_Gewicht.Content = "t";

            if (Convert.ToString(btn_gewicht_ausgabe.Content) != "")
            { btn_gewicht_ausgabe.Content = (maßUmrechnung.Tonne(Convert.ToString(btn_gewicht_ausgabe.Content, cultInfo), lastWeigth, currentWeigth)); }
        }

        /// <summary>
        /// Converts the stored density, in kg/m³, to the selected mass per selected length unit
        /// cubed; e.g. 2000 kg/m³ in cm and kg gives 2000 / 1,000,000 = 0.002 kg/cm³. If no unit
        /// pair is checked, the previous value stays.
        /// </summary>
        private void Dichte_umrechnen()
        {
            if (initalize_complete)
            {
                if (RdBtn_mm.IsChecked == true && RdBtn_g.IsChecked == true)
                {
                    // 1 kg/m³ is 1000 g per 1,000,000,000 mm³, hence the division by one million.
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000000;
                }
                if (RdBtn_mm.IsChecked == true && RdBtn_kg.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000000000;
                }
                if (RdBtn_mm.IsChecked == true && RdBtn_t.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000000000000;
                }
                if (RdBtn_cm.IsChecked == true && RdBtn_g.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000;
                }
                if (RdBtn_cm.IsChecked == true && RdBtn_kg.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000000;
                }
                if (RdBtn_cm.IsChecked == true && RdBtn_t.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000000000;
                }
                if (RdBtn_dm.IsChecked == true && RdBtn_g.IsChecked == true)
                {
                    // 1 kg/m³ equals 1 g/dm³, so the value is used unchanged.
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1;
                }
                if (RdBtn_dm.IsChecked == true && RdBtn_kg.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000;
                }
                if (RdBtn_dm.IsChecked == true && RdBtn_t.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000000;
                }
                if (RdBtn_m.IsChecked == true && RdBtn_g.IsChecked == true)
                {
                    // 1 kg/m³ is 1000 g/m³.
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte * 1000;
                }
                if (RdBtn_m.IsChecked == true && RdBtn_kg.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1;
                }
                if (RdBtn_m.IsChecked == true && RdBtn_t.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte / 1000;
                }
                if (RdBtn_km.IsChecked == true && RdBtn_g.IsChecked == true)
                {
                    // One cubic kilometre is 10⁹ m³, so 1 kg/m³ is 10¹² g/km³, 10⁹ kg/km³ or 10⁶
                    // t/km³.
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte * 1000000000000;
                }
                if (RdBtn_km.IsChecked == true && RdBtn_kg.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte * 1000000000;
                }
                if (RdBtn_km.IsChecked == true && RdBtn_t.IsChecked == true)
                {
                    Bedarfsrechnung_Class.Dichte = Class_List_Item[ComboBox_1.SelectedIndex].Dichte * 1000000;
                }
            }
        }
    }
}
