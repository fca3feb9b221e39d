/*
 * Shows a window of up to eight quick-access slots, each holding a name and a path, and keeps them
 * in an XML file. Clicking a filled slot opens its path through Process.Start, and the edit
 * buttons open a side panel to add, change or delete an entry. The constructor loads the slot list
 * or creates it, and every change is written back to the same file at once through BHSerialize.
 * The field state links the handlers: it holds the slot being edited or deleted, but
 * Buttons_sichtbar overwrites it with the highest filled slot index, and
 * Hilfsfunktion_Button_Sichtbar then reads it to decide how many buttons to show. Closing only
 * hides the window and restores the owner, so the same instance can be shown again.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Threading;
using Taschenrechner.Schnellzugriffe;
using OBMENOMessageBoxen;
using OBMENO_Explorer_WPF;
using System.Windows.Controls.Primitives;

namespace Taschenrechner.Schnellzugriffe
{
    /// <summary>
    /// Interaktionslogik für Schnellzugriffe.xaml
    /// </summary>
    public partial class Schnellzugriffe : Window
    {
        /// <summary>
        /// Height used while the edit panel is open. Open_Edit sets it, and it equals the tallest
        /// height that Buttons_sichtbar chooses for the button list.
        /// </summary>
        const int bigwindow_heigth = 800;
        /// <summary>
        /// Width set once in the constructor. After an edit, Close_Edit takes the width from the
        /// left grid instead.
        /// </summary>
        const int smallwindow_width = 475;
        /// <summary>
        /// Height of the button-only view. Buttons_sichtbar sets it from the highest filled slot
        /// and Close_Edit restores it. It stays 0 until Buttons_sichtbar has seen a filled slot.
        /// </summary>
        int smallwindow_heigth;
        /// <summary>
        /// Shared slot index from 0 to 7. The edit and launch handlers set it to the clicked slot,
        /// and btn_OK_Click and btn_Löschen_Click use it as the target entry. Buttons_sichtbar
        /// replaces it with the highest filled slot, which Hilfsfunktion_Button_Sichtbar then
        /// reads. Because it starts at 1, the first three buttons are shown when no slot is filled.
        /// </summary>
        int state = 1;

        //Datei Locations
        string path = "C:\\obmeno-pilot-data\\OBMENO-Bauhelfer\\websites.xml";
        /// <summary>
        /// Object read from and written to the XML file at the fixed path above. Every save
        /// serializes this object, so changes to Liste_websites go through its Website_ methods
        /// before saving.
        /// </summary>
        private Websites listWebSites;
        /// <summary>
        /// Slot list that the buttons index directly: entry i belongs to btn_(i+1), and an empty
        /// Name marks a free slot. Buttons_sichtbar reads indexes 0 to 7, so the list must hold at
        /// least eight entries.
        /// </summary>
        List<Websites.Website_Struct> Liste_websites = new List<Websites.Website_Struct>();

        //Messagebox
        int Messagebox_Heigth = System.Convert.ToInt32(System.Windows.SystemParameters.PrimaryScreenHeight * 1.25) / 2;
        /// <summary>
        /// Both message box dimensions come from the screen height alone. For a 1080-pixel screen,
        /// 1080 * 1.25 = 1350, converted to an int and halved, gives 675 for both height and width.
        /// </summary>
        int Messagebox_Width = System.Convert.ToInt32(System.Windows.SystemParameters.PrimaryScreenHeight * 1.25) / 2;

        /// <summary>
        /// Loads the slot list, or creates the file with default entries, then sets the window size
        /// and shows the buttons. InitializeComponent must run first because every later step
        /// touches named controls.
        /// </summary>
        public Schnellzugriffe()
        {
            InitializeComponent();
            // The flag is reset before hiding, so only this check hides
            // MainWindow.Taschenrechner_Fenster. Later constructions leave that window alone until
            // the flag is set again.
            if (TRoffen.ÜberprüfungZustand == true)
            {
                TRoffen.ÜberprüfungZustand = false;
                MainWindow.Taschenrechner_Fenster.Hide();
            }

            //Wenn datei existiert
            if (System.IO.File.Exists(path))
            {
                // An existing file is taken as it is. Its entry count is not checked here,
                // although Buttons_sichtbar needs eight entries.
                listWebSites = BHSerialize.DeSerializeFromXML(path);
            }
            //Wenn nicht erstelle sie.
            else
            {
                // Without a file, a new Websites object is filled by Website_Standart and written
                // straight away, so the next start takes the load branch.
                listWebSites = new Websites();
                listWebSites.Website_Standart();
                BHSerialize.SerializeToXML(listWebSites, path);
            }
            // From here on, the buttons work on the List_Websites list of the loaded or created
            // object.
            Liste_websites = listWebSites.List_Websites;
            // Only the width is set here; Buttons_sichtbar sets the height from the filled slots.
            Schnellzugriffe_Window.Width = smallwindow_width;
            Buttons_sichtbar();
            startclock();
        }

        /// <summary>
        /// Creates a DispatcherTimer that raises tickevent once per second on the UI thread, so the
        /// handler can write to lbl_time directly. The timer is held only in a local variable, and
        /// no code here stops it.
        /// </summary>
        private void startclock()
        {
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Interval = TimeSpan.FromSeconds(1);
            dispatcherTimer.Tick += tickevent;
            dispatcherTimer.Start();
        }

        private void tickevent(object sender, EventArgs e)
        {
            // Shows the current local time in the current culture's default format. The first
            // update comes one second after startclock.
            lbl_time.Content = DateTime.Now.ToString();
        }

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            Schnellzugriffe_Window.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Restores the owner window and hides this one instead of closing it. Owner must be set by
        /// the code that shows this window, or this line throws.
        /// </summary>
        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            this.Owner.WindowState = WindowState.Normal;
            this.Hide();
        }

        /// <summary>
        /// Cancelling the close keeps the instance alive, so closing from the title bar or with
        /// Alt+F4 behaves like btn_Schließen_Click.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Owner.WindowState = WindowState.Normal;
            //Abbrechen von Closing
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Does the same as the other close paths for a close that does go through.
        /// </summary>
        private void Schnellzugriffe_Window_Closed(object sender, EventArgs e)
        {
            this.Owner.WindowState = WindowState.Normal;
            this.Hide();
        }



        /// <summary>
        /// Opens slot 0's path. Slots 1 to 3 have no ---Neu--- check; an empty path there is simply
        /// ignored by Browser_starten.
        /// </summary>
        private void btn_1_Click(object sender, RoutedEventArgs e)
        {
            Browser_starten(Liste_websites[0].Pfad);
            // The launch handlers also store their slot in state. The next Buttons_sichtbar call
            // overwrites it.
            state = 0;
        }

        private void btn_2_Click(object sender, RoutedEventArgs e)
        {
            Browser_starten(Liste_websites[1].Pfad);
            state = 1;
        }

        private void btn_3_Click(object sender, RoutedEventArgs e)
        {
            Browser_starten(Liste_websites[2].Pfad);
            state = 2;
        }

        private void btn_4_Click(object sender, RoutedEventArgs e)
        {
            // A slot showing the ---Neu--- placeholder has no entry yet. Instead of opening a
            // path, the click is raised as a Click event on the matching edit button, so that
            // button's handler opens the editor for this slot.
            if (Convert.ToString(btn_4.Content) != "---Neu---")
            {
                Browser_starten(Liste_websites[3].Pfad);
                state = 3;
            }
            else
                btn_Bearbeiten_btn4.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
        }

        /// <summary>
        /// Same pattern as btn_4_Click, for slot index 4.
        /// </summary>
        private void btn_5_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToString(btn_5.Content) != "---Neu---")
            {
                Browser_starten(Liste_websites[4].Pfad);
                state = 4;
            }
            else
                btn_Bearbeiten_btn5.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
        }

        private void btn_6_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToString(btn_6.Content) != "---Neu---")
            {
                Browser_starten(Liste_websites[5].Pfad);
                state = 5;
            }
            else
                btn_Bearbeiten_btn6.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
        }

        private void btn_7_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToString(btn_7.Content) != "---Neu---")
            {
                Browser_starten(Liste_websites[6].Pfad);
                state = 6;
            }
            else
                btn_Bearbeiten_btn7.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
        }

        /// <summary>
        /// Same pattern for the last slot, index 7.
        /// </summary>
        private void btn_8_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToString(btn_8.Content) != "---Neu---")
            {
                Browser_starten(Liste_websites[7].Pfad);
                state = 7;
            }
            else
                btn_Bearbeiten_btn8.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
        }



        /// <summary>
        /// Each edit button stores its zero-based slot in state before calling Open_Edit. The order
        /// matters because Open_Edit fills the text boxes from Liste_websites[state].
        /// </summary>
        private void btn_Bearbeiten_btn1_Click(object sender, RoutedEventArgs e)
        {
            state = 0;
            Open_Edit();
        }

        private void btn_Bearbeiten_btn2_Click(object sender, RoutedEventArgs e)
        {
            state = 1;
            Open_Edit();
        }

        private void btn_Bearbeiten_btn3_Click(object sender, RoutedEventArgs e)
        {
            state = 2;
            Open_Edit();
        }

        private void btn_Bearbeiten_btn4_Click(object sender, RoutedEventArgs e)
        {
            state = 3;
            Open_Edit();
        }

        private void btn_Bearbeiten_btn5_Click(object sender, RoutedEventArgs e)
        {
            state = 4;
            Open_Edit();
        }

        private void btn_Bearbeiten_btn6_Click(object sender, RoutedEventArgs e)
        {
            state = 5;
            Open_Edit();
        }

        private void btn_Bearbeiten_btn7_Click(object sender, RoutedEventArgs e)
        {
            state = 6;
            Open_Edit();
        }

        private void btn_Bearbeiten_btn8_Click(object sender, RoutedEventArgs e)
        {
            state = 7;
            Open_Edit();
        }



        /// <summary>
        /// Saves the edit panel into slot state. Both boxes must be non-empty; otherwise only a
        /// message box appears and the panel stays open. An empty Name in the slot means a new
        /// entry and goes through Website_Einfügen, otherwise through Website_Ersetzen. Either way
        /// the returned list replaces Liste_websites, and listWebSites is written to path before
        /// the panel closes.
        /// </summary>
        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            //Falsche Eingabe
            if (txt_Name.Text != System.String.Empty && txt_Pfad.Text != System.String.Empty)
            {
                // Button ist leer
                if (Liste_websites[state].Name == System.String.Empty)
                {
                    //Liste neugeordnet+erstellen+serialisieren
                    Liste_websites = listWebSites.Website_Einfügen(Liste_websites, txt_Name.Text, txt_Pfad.Text, state);
                    // The file is written at once, so every confirmed entry is on disk before the
                    // view is rebuilt.
                    BHSerialize.SerializeToXML(listWebSites, path);

                    // Close_Edit restores the previous small height, then Buttons_sichtbar sets
                    // the final height. Because Buttons_sichtbar overwrites state with the highest
                    // filled slot, the edited slot index is not kept.
                    Close_Edit();
                    //Button sichtbar
                    Buttons_sichtbar();
                    // Clearing the boxes after saving means the next Open_Edit starts from what
                    // Textübergabe puts in.
                    txt_Name.Text = "";
                    txt_Pfad.Text = "";
                }
                // Button wird editiert
                else
                {
                    //Liste neugeordnet+erstellen+serialisieren
                    Liste_websites = listWebSites.Website_Ersetzen(Liste_websites, txt_Name.Text, txt_Pfad.Text, state);
                    BHSerialize.SerializeToXML(listWebSites, path);

                    Close_Edit();
                    Buttons_sichtbar();
                    txt_Name.Text = "";
                    txt_Pfad.Text = "";
                }
            }
            else
            {
                // The window's DialogResult is unset here, and Convert.ToBoolean turns a null
                // object into false.
                using (ObmenoMessageBox Msg = new ObmenoMessageBox(MsgTitle.Information, ButLayout.OK, "Es fehlen noch Eingaben!", new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                {
                    Msg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Leaves the slot list and the file untouched; it only closes the panel and clears the
        /// boxes.
        /// </summary>
        private void btn_Abbruch_Click(object sender, RoutedEventArgs e)
        {
            Close_Edit();
            txt_Name.Text = "";
            txt_Pfad.Text = "";
        }

        /// <summary>
        /// Deletes slot state by removing it and appending an empty entry, so later entries move up
        /// one place and the list keeps its length. Example with eight entries and state 2: entries
        /// 3 to 7 become 2 to 6, and index 7 is empty. Website_Angleichen hands the changed list to
        /// listWebSites before serializing, because the file is written from that object. The text
        /// boxes are not cleared here.
        /// </summary>
        private void btn_Löschen_Click(object sender, RoutedEventArgs e)
        {
            //Löschen des Listenplatzes
            Liste_websites.RemoveAt(state);
            //Anfügen des leeren Objektes
            Liste_websites.Add(new Websites.Website_Struct { Name = "", Pfad = "" });
            //Angleichen an die anderen Listen
            listWebSites.Website_Angleichen(Liste_websites);
            //Serialisierung 
            BHSerialize.SerializeToXML(listWebSites, path);
            // Calling Buttons_sichtbar after Close_Edit sets the height and the visible buttons
            // for the shortened list.
            Close_Edit();
            Buttons_sichtbar();
        }

        /// <summary>
        /// Lets the user pick a file as the slot's target with the Transfer dialog, allowing any
        /// extension.
        /// </summary>
        private void btn_Dateipfad_Click(object sender, RoutedEventArgs e)
        {
            //Erstellen die Dateiendung 
            String filter = "Alle Dateien (*.*)" + "|*.*";

            //Konfigurieren von saveFileDialog Objekt
            OBMENO_Explorer_WPF.Transfer dlg = new OBMENO_Explorer_WPF.Transfer();
            dlg.LoadSave = OBMENO_Explorer_WPF.DialogType.Load;
            dlg.Title = "Schnellzugriff wählen";
            dlg.AddExtension = true;
            dlg.DefaultExt = System.String.Empty;
            dlg.InitialDirectory = "C:\\";
            dlg.FileName = "";
            // Display text and pattern are separated by |, so the only filter choice lists all
            // files.
            dlg.Filter = filter;
            dlg.PreviewWindow = false;

            //Öffnet Fenster
            dlg.ShowDialog();

            // Only a confirmed choice fills the boxes; on cancel the current text stays. The full
            // path goes to txt_Pfad, and the file name becomes the suggested slot name.
            if (dlg.DialogResult == true)
            {
                txt_Pfad.Text = dlg.FileComplete;
                txt_Name.Text = dlg.FileName;
            }
        }


        /// <summary>
        /// Opens a slot target through Process.Start. An empty path does nothing, which covers free
        /// slots clicked through btn_1 to btn_3. Errors are shown in a message box and are not
        /// passed on to the caller.
        /// </summary>
        private void Browser_starten(String website_pfad)
        {
            //Wenn es eine Webadresse gibt startet der Browser
            if (website_pfad != System.String.Empty)
            {
                string Url = website_pfad;
                try
                {
                    Process.Start(Url);
                }
                catch (System.ComponentModel.Win32Exception winex)
                {
                    // A Win32Exception from Process.Start is reported with a note that no suitable
                    // program was found. This catch must come before the general Exception catch,
                    // since C# rejects a catch that an earlier one already covers.
                    using (ObmenoMessageBox Msg = new ObmenoMessageBox(MsgTitle.Information, ButLayout.OK_Hilfe, "Kein passenden Browser gefunden!\n" + winex.Message, new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                    {
                        Msg.ShowDialog();
                    }
                }
                catch (System.Exception ex)
                {
                    // Any other failure is shown with its own message only.
                    using (ObmenoMessageBox Msg = new ObmenoMessageBox(MsgTitle.Information, ButLayout.OK_Hilfe, ex.Message, new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
                    {
                        Msg.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Labels the eight buttons and picks the window height and state from the filled slots.
        /// The checks run from slot 0 to 7, and each filled slot overwrites height and state, so
        /// the result follows the highest filled slot, not the count. Example: with only slots 0
        /// and 5 filled, state becomes 5 and the height 740. With no filled slot, height and state
        /// keep their previous values. Empty slots show ---Neu---, which btn_4_Click to btn_8_Click
        /// test for.
        /// </summary>
        private void Buttons_sichtbar()
        {
            //Überprüft ob der Button sichtbar ist und fügt den namen ein und speichert die Position
            if (Liste_websites[0].Name != System.String.Empty)
            {
                Schnellzugriffe_Window.Height = 395;
                smallwindow_heigth = 395;
                btn_1.Content = Liste_websites[0].Name;
                state = 0;
            }
            else
            {
                btn_1.Content = "---Neu---";
            }

            if (Liste_websites[1].Name != System.String.Empty)
            {
                Schnellzugriffe_Window.Height = 465;
                smallwindow_heigth = 465;
                btn_2.Content = Liste_websites[1].Name;
                state = 1;
            }
            else
            {
                btn_2.Content = "---Neu---";
            }

            if (Liste_websites[2].Name != System.String.Empty)
            {
                Schnellzugriffe_Window.Height = 540;
                smallwindow_heigth = 540;
                btn_3.Content = Liste_websites[2].Name;
                state = 2;
            }
            else
            {
                btn_3.Content = "---Neu---";
            }

            if (Liste_websites[3].Name != System.String.Empty)
            {
                Schnellzugriffe_Window.Height = 605;
                smallwindow_heigth = 605;
                btn_4.Content = Liste_websites[3].Name;
                state = 3;
            }
            else
            {
                btn_4.Content = "---Neu---";
            }

            if (Liste_websites[4].Name != System.String.Empty)
            {
                Schnellzugriffe_Window.Height = 680;
                smallwindow_heigth = 680;
                btn_5.Content = Liste_websites[4].Name;
                state = 4;
            }
            else
            {
                btn_5.Content = "---Neu---";
            }

            if (Liste_websites[5].Name != System.String.Empty)
            {
                Schnellzugriffe_Window.Height = 740;
                smallwindow_heigth = 740;
                btn_6.Content = Liste_websites[5].Name;
                state = 5;
            }
            else
            {
                btn_6.Content = "---Neu---";
            }

            if (Liste_websites[6].Name != System.String.Empty)
            {
                Schnellzugriffe_Window.Height = 800;
                smallwindow_heigth = 800;
                btn_7.Content = Liste_websites[6].Name;
                state = 6;
            }
            else
            {
                btn_7.Content = "---Neu---";
            }

            if (Liste_websites[7].Name != System.String.Empty)
            {
                // Slots 6 and 7 both use 800, the same value as bigwindow_heigth.
                Schnellzugriffe_Window.Height = 800;
                smallwindow_heigth = 800;
                btn_8.Content = Liste_websites[7].Name;
                state = 7;
            }
            else
            {
                btn_8.Content = "---Neu---";
            }


            // Must run after the checks above, since it reads the state they just set.
            Hilfsfunktion_Button_Sichtbar();
        }

        /// <summary>
        /// Shows buttons up to two past state, capped at eight: state k makes btn_1 to btn_(k+2)
        /// visible, so the first free slot after the last filled one appears as ---Neu---. Edit
        /// buttons for slots 1 to 3 stay hidden in every case, while those for slots 4 to 8 follow
        /// their launch buttons. A state outside 0 to 7 changes nothing.
        /// </summary>
        private void Hilfsfunktion_Button_Sichtbar()
        {
            if (state == 0)
            {
                btn_1.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn1.Visibility = Visibility.Hidden;
                btn_2.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn2.Visibility = Visibility.Hidden;
                btn_3.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn3.Visibility = Visibility.Hidden;
                btn_4.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn4.Visibility = Visibility.Hidden;
                btn_5.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn5.Visibility = Visibility.Hidden;
                btn_6.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn6.Visibility = Visibility.Hidden;
                btn_7.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn7.Visibility = Visibility.Hidden;
                btn_8.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn8.Visibility = Visibility.Hidden;
            }
            if (state == 1)
            {
                btn_1.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn1.Visibility = Visibility.Hidden;
                btn_2.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn2.Visibility = Visibility.Hidden;
                btn_3.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn3.Visibility = Visibility.Hidden;
                btn_4.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn4.Visibility = Visibility.Hidden;
                btn_5.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn5.Visibility = Visibility.Hidden;
                btn_6.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn6.Visibility = Visibility.Hidden;
                btn_7.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn7.Visibility = Visibility.Hidden;
                btn_8.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn8.Visibility = Visibility.Hidden;
            }
            // Example: with slots 0 to 2 filled, state is 2, so btn_1 to btn_4 are shown and btn_4
            // is labelled ---Neu---.
            if (state == 2)
            {
                btn_1.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn1.Visibility = Visibility.Hidden;
                btn_2.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn2.Visibility = Visibility.Hidden;
                btn_3.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn3.Visibility = Visibility.Hidden;
                btn_4.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn4.Visibility = Visibility.Visible;
                btn_5.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn5.Visibility = Visibility.Hidden;
                btn_6.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn6.Visibility = Visibility.Hidden;
                btn_7.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn7.Visibility = Visibility.Hidden;
                btn_8.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn8.Visibility = Visibility.Hidden;
            }
            if (state == 3)
            {
                btn_1.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn1.Visibility = Visibility.Hidden;
                btn_2.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn2.Visibility = Visibility.Hidden;
                btn_3.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn3.Visibility = Visibility.Hidden;
                btn_4.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn4.Visibility = Visibility.Visible;
                btn_5.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn5.Visibility = Visibility.Visible;
                btn_6.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn6.Visibility = Visibility.Hidden;
                btn_7.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn7.Visibility = Visibility.Hidden;
                btn_8.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn8.Visibility = Visibility.Hidden;
            }
            if (state == 4)
            {
                btn_1.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn1.Visibility = Visibility.Hidden;
                btn_2.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn2.Visibility = Visibility.Hidden;
                btn_3.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn3.Visibility = Visibility.Hidden;
                btn_4.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn4.Visibility = Visibility.Visible;
                btn_5.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn5.Visibility = Visibility.Visible;
                btn_6.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn6.Visibility = Visibility.Visible;
                btn_7.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn7.Visibility = Visibility.Hidden;
                btn_8.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn8.Visibility = Visibility.Hidden;
            }
            if (state == 5)
            {
                btn_1.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn1.Visibility = Visibility.Hidden;
                btn_2.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn2.Visibility = Visibility.Hidden;
                btn_3.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn3.Visibility = Visibility.Hidden;
                btn_4.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn4.Visibility = Visibility.Visible;
                btn_5.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn5.Visibility = Visibility.Visible;
                btn_6.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn6.Visibility = Visibility.Visible;
                btn_7.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn7.Visibility = Visibility.Visible;
                btn_8.Visibility = Visibility.Hidden;
                btn_Bearbeiten_btn8.Visibility = Visibility.Hidden;
            }
            if (state == 6)
            {
                btn_1.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn1.Visibility = Visibility.Hidden;
                btn_2.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn2.Visibility = Visibility.Hidden;
                btn_3.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn3.Visibility = Visibility.Hidden;
                btn_4.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn4.Visibility = Visibility.Visible;
                btn_5.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn5.Visibility = Visibility.Visible;
                btn_6.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn6.Visibility = Visibility.Visible;
                btn_7.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn7.Visibility = Visibility.Visible;
                btn_8.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn8.Visibility = Visibility.Visible;
            }
            // States 6 and 7 both show all eight buttons, because there is no ninth slot.
            if (state == 7)
            {
                btn_1.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn1.Visibility = Visibility.Hidden;
                btn_2.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn2.Visibility = Visibility.Hidden;
                btn_3.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn3.Visibility = Visibility.Hidden;
                btn_4.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn4.Visibility = Visibility.Visible;
                btn_5.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn5.Visibility = Visibility.Visible;
                btn_6.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn6.Visibility = Visibility.Visible;
                btn_7.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn7.Visibility = Visibility.Visible;
                btn_8.Visibility = Visibility.Visible;
                btn_Bearbeiten_btn8.Visibility = Visibility.Visible;
            }
        }

        private void Textübergabe()
        {
            //Wenn der Button editiert wird und einen Namen hatte wird der Text übernommen
            if (Liste_websites[state].Name != System.String.Empty && Liste_websites[state].Pfad != System.String.Empty)
            {
                txt_Name.Text = Liste_websites[state].Name;
                txt_Pfad.Text = Liste_websites[state].Pfad;
            }
            //Wenn kein namen oder pfad vorhanden ist ein neuer Button wird erstellt, leere Felder
            else
            {
                txt_Name.Text = "";
                txt_Pfad.Text = "www.";
            }
        }

        /// <summary>
        /// Disables all left-side buttons before resizing, so another click cannot change state
        /// while the panel is open. The fields are filled from the slot already stored in state.
        /// </summary>
        private void Open_Edit()
        {
            //Zuerst die Buttons sperren
            Buttons_Links_Sperren();
            //Textübergabe
            Textübergabe();
            //Montage des Editbildes
            Schnellzugriffe_Window.Height = bigwindow_heigth;
            // The width is the sum of both grid widths, so both grids need an explicit Width in
            // the XAML; an unset FrameworkElement.Width is NaN.
            Schnellzugriffe_Window.Width = Name_Grid_Rechts.Width + Name_Grid_links.Width;
        }

        private void Close_Edit()
        {
            //Wenns geschlossen wird entsperrt
            Buttons_Links_Entsperren();
            // The height goes back to the last value from Buttons_sichtbar. Callers that change
            // the list run Buttons_sichtbar afterwards to update it.
            Schnellzugriffe_Window.Height = smallwindow_heigth;
            // The small width here is the left grid plus 10, not smallwindow_width.
            Schnellzugriffe_Window.Width = Name_Grid_links.Width + 10;
        }

        /// <summary>
        /// Covers every launch and edit button, including hidden ones, so a button shown later
        /// stays blocked until Buttons_Links_Entsperren runs.
        /// </summary>
        private void Buttons_Links_Sperren()
        {
            //Links die Buttons Sperren
            btn_1.IsEnabled = false;
            btn_2.IsEnabled = false;
            btn_3.IsEnabled = false;
            btn_4.IsEnabled = false;
            btn_5.IsEnabled = false;
            btn_6.IsEnabled = false;
            btn_7.IsEnabled = false;
            btn_8.IsEnabled = false;
            btn_Bearbeiten_btn1.IsEnabled = false;
            btn_Bearbeiten_btn2.IsEnabled = false;
            btn_Bearbeiten_btn3.IsEnabled = false;
            btn_Bearbeiten_btn4.IsEnabled = false;
            btn_Bearbeiten_btn5.IsEnabled = false;
            btn_Bearbeiten_btn6.IsEnabled = false;
            btn_Bearbeiten_btn7.IsEnabled = false;
            btn_Bearbeiten_btn8.IsEnabled = false;
        }

        /// <summary>
        /// Re-enables all sixteen buttons and leaves their visibility to
        /// Hilfsfunktion_Button_Sichtbar.
        /// </summary>
        private void Buttons_Links_Entsperren()
        {
            //Links die Buttons entsperren
            btn_1.IsEnabled = true;
            btn_2.IsEnabled = true;
            btn_3.IsEnabled = true;
            btn_4.IsEnabled = true;
            btn_5.IsEnabled = true;
            btn_6.IsEnabled = true;
            btn_7.IsEnabled = true;
            btn_8.IsEnabled = true;
            btn_Bearbeiten_btn1.IsEnabled = true;
            btn_Bearbeiten_btn2.IsEnabled = true;
            btn_Bearbeiten_btn3.IsEnabled = true;
            btn_Bearbeiten_btn4.IsEnabled = true;
            btn_Bearbeiten_btn5.IsEnabled = true;
            btn_Bearbeiten_btn6.IsEnabled = true;
            btn_Bearbeiten_btn7.IsEnabled = true;
            btn_Bearbeiten_btn8.IsEnabled = true;
        }
        
    }
}
