/*
 * Drives a window that works out how much binder is needed to bring soil from its natural water
 * content down to its optimal one. The user enters a quantity and then either both water contents
 * or their difference, each through TRopen, which fills Global.HöhenÜbergabe from the calculator
 * window or a numeric keyboard. Each entry is rounded to one decimal and shown on its button, and
 * those button contents are the stored inputs that Berechnung reads back. The binder chosen in the
 * combo box and the min/max radio buttons set the reduction per step. Closing only clears and
 * hides the window, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using obmeno.WPF.OBMENO_Button;
using OBMENOMessageBoxen;
using OBMENOTastatur;

namespace Taschenrechner.Bodenverbesserung
{
    public partial class Bodenverbesserung : Window
    {
        /// <summary>
        /// Invariant culture, so every parse and format uses '.' as the decimal separator, matching
        /// how values are written into button contents and read back later.
        /// </summary>
        private static CultureInfo cultInfo = CultureInfo.InvariantCulture;

        private bool? result;
        private double gewichtsprozent;
        private double reduktion;
        private double differenz;
        /// <summary>
        /// Number of decimal places used for every rounding of entered and computed values.
        /// </summary>
        private int round = 1;
        /// <summary>
        /// Fixed density; Berechnung divides it by 100, giving a factor of 20 per reduction step.
        /// </summary>
        private double dichte = 2000;
        /// <summary>
        /// Stays false during the constructor so the SelectionChanged raised by selecting the first
        /// item does not run Berechnung before the window is ready.
        /// </summary>
        private bool initalize_complete = false;
        /// <summary>
        /// Both message box dimensions come from the screen height: at 1080 pixels, 1080 * 1.25 =
        /// 1350, halved to 675.
        /// </summary>
        private int Messagebox_Heigth = Convert.ToInt32(SystemParameters.PrimaryScreenHeight * 1.25) / 2;
        private int Messagebox_Width = Convert.ToInt32(SystemParameters.PrimaryScreenHeight * 1.25) / 2;

        /// <summary>
        /// Holds Reduktion_min and Reduktion_max, read after one of Feinkalk, Mischbindemittel_50
        /// or Mischbindemittel_30 has been called on it.
        /// </summary>
        private ItemObjektBodenverbesserung_Class Bodenverbesserung_object_class = new ItemObjektBodenverbesserung_Class();
        private List<ItemObjektBodenverbesserung_Class.Bodenverbesserung_Struct> Bodenverbesserung_StructList = new List<ItemObjektBodenverbesserung_Class.Bodenverbesserung_Struct>();
        private ItemObjektBodenart_Class Bodenart_object_class = new ItemObjektBodenart_Class();
        private List<ItemObjektBodenart_Class.Bodenart_Struct> Bodenart_StructList = new List<ItemObjektBodenart_Class.Bodenart_Struct>();

        /// <summary>
        /// Fills the combo box before setting SelectedIndex to 0. When that changes the selection,
        /// SelectionChanged only refreshes the radio labels, because initalize_complete is still
        /// false. The labels are written again once the flag is set.
        /// </summary>
        public Bodenverbesserung()
        {
            InitializeComponent();
            Combobox_füllen();
            startclock();
            comboBox_Bodenart.SelectedIndex = 0;
            initalize_complete = true;
            rdbtn_max.Content = "Maximal ( " + Convert.ToString(Bodenverbesserung_object_class.Reduktion_max, cultInfo) + " %)";
            rdbtn_min.Content = "Minimal ( " + Convert.ToString(Bodenverbesserung_object_class.Reduktion_min, cultInfo) + " %)";
        }

        /// <summary>
        /// Updates the clock label once per second. The timer keeps ticking while the window is
        /// hidden, since closing only hides it.
        /// </summary>
        private void startclock()
        {
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += tickevent;
            timer.Start();
        }

        private void tickevent(object sender, EventArgs e)
        {
            lbl_time.Content = DateTime.Now.ToString();
        }

        /// <summary>
        /// Cancels the close so the window object survives for reuse, then restores the owner,
        /// clears all inputs and hides. It expects Owner to have been set.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Owner.WindowState = WindowState.Normal;
            TextfelderLeeren();
            Hide();
        }

        /// <summary>
        /// Repeats the same restore, clear and hide steps for the Closed event.
        /// </summary>
        private void Name_Bodenverbesserung_Closed(object sender, EventArgs e)
        {
            Owner.WindowState = WindowState.Normal;
            TextfelderLeeren();
            Hide();
        }

        private void btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            TextfelderLeeren();
        }

        /// <summary>
        /// Same steps as a cancelled close: restore the owner, clear the inputs and hide.
        /// </summary>
        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            Owner.WindowState = WindowState.Normal;
            TextfelderLeeren();
            Hide();
        }

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            Name_Bodenverbesserung.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Collects one number into Global.HöhenÜbergabe, which each caller checks afterwards,
        /// treating empty as nothing entered. With the mode button selected, the shared calculator
        /// window is shown modally. It is hidden first if visible, because ShowDialog cannot be
        /// called on a visible window. Otherwise a hidden Windows Forms text box receives input
        /// from the numeric on-screen keyboard.
        /// </summary>
        private void TRopen()
        {
            if (MainWindow.Taschenrechner_Fenster.IsVisible)
                MainWindow.Taschenrechner_Fenster.Hide();

            if (obmenoButtonExtension.GetIsSelected(btn_TR_mode))
            {
                result = MainWindow.Taschenrechner_Fenster.ShowDialog();
            }
            else
            {
                System.Windows.Forms.TextBox eingabe = new System.Windows.Forms.TextBox();
                eingabe.Visible = false;
                TastaturNum.Eingabe(eingabe, true, false, false);
                // Keyboard input is parsed with the invariant culture and made positive, so -3.5
                // is stored as 3.5; an empty entry clears the shared value.
                if (eingabe.Text != string.Empty)
                    Global.HöhenÜbergabe = Convert.ToString(Math.Abs(Convert.ToDouble(eingabe.Text, cultInfo)), cultInfo);
                else
                    Global.HöhenÜbergabe = string.Empty;
                result = false;
            }
        }

        /// <summary>
        /// Toggles the selected state of the mode button, which TRopen reads to choose between the
        /// calculator window and the keyboard.
        /// </summary>
        private void btn_TR_mode_Click(object sender, RoutedEventArgs e)
        {
            if (!obmenoButtonExtension.GetIsSelected(btn_TR_mode))
                obmenoButtonExtension.SetIsSelected(btn_TR_mode, true);
            else
                obmenoButtonExtension.SetIsSelected(btn_TR_mode, false);
        }

        /// <summary>
        /// Recalculates only once construction has finished. Berechnung loads the selected binder's
        /// values, so the radio labels rewritten afterwards show that binder's min and max
        /// reductions.
        /// </summary>
        private void comboBox_Bodenart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initalize_complete)
            {
                this.Berechnung();
            }
            rdbtn_max.Content = "Maximal ( " + Convert.ToString(Bodenverbesserung_object_class.Reduktion_max, cultInfo) + " %)";
            rdbtn_min.Content = "Minimal ( " + Convert.ToString(Bodenverbesserung_object_class.Reduktion_min, cultInfo) + " %)";
        }

        /// <summary>
        /// Switching either radio button recomputes with the other reduction value.
        /// </summary>
        private void rdbtn_min_Checked(object sender, RoutedEventArgs e)
        {
            this.Berechnung();
        }

        private void rdbtn_max_Checked(object sender, RoutedEventArgs e)
        {
            this.Berechnung();
        }

        /// <summary>
        /// The quantity is rounded to one decimal, with midpoints going away from zero (12.25
        /// becomes 12.3), and shown on the button, where Berechnung reads it. A quantity also
        /// enables the three water content buttons.
        /// </summary>
        private void btn_Menge_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_Menge.Content = Convert.ToString(Math.Round(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), round, MidpointRounding.AwayFromZero), cultInfo);
                this.Berechnung();
                btn_natürlicher_Wasserhalt.IsEnabled = true;
                btn_optimaler_Wassergehalt.IsEnabled = true;
                btn_reduzierender_Wassergehalt.IsEnabled = true;
            }
        }

        /// <summary>
        /// Entering a natural or optimal water content discards a directly entered difference.
        /// Differenzkontrolle then derives a new difference once both values are present.
        /// </summary>
        private void btn_natürlicher_Wasserhalt_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_reduzierender_Wassergehalt.Content = "";
                btn_natürlicher_Wasserhalt.Content = Convert.ToString(Math.Round(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), round, MidpointRounding.AwayFromZero), cultInfo);
                Differenzkontrolle();
            }
        }

        private void btn_optimaler_Wassergehalt_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_reduzierender_Wassergehalt.Content = "";
                btn_optimaler_Wassergehalt.Content = Convert.ToString(Math.Round(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), round, MidpointRounding.AwayFromZero), cultInfo);
                Differenzkontrolle();
            }
        }

        /// <summary>
        /// A directly entered difference takes over from the natural and optimal values, which are
        /// cleared after recalculating so they no longer contradict it.
        /// </summary>
        private void btn_reduzierender_Wassergehalt_Click(object sender, RoutedEventArgs e)
        {
            TRopen();
            if (Global.HöhenÜbergabe != string.Empty)
            {
                btn_reduzierender_Wassergehalt.Content = Convert.ToString(Math.Round(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), round, MidpointRounding.AwayFromZero), cultInfo);
                differenz = Math.Round(Convert.ToDouble(Global.HöhenÜbergabe, cultInfo), round, MidpointRounding.AwayFromZero);
                this.Berechnung();
                btn_natürlicher_Wasserhalt.Content = "";
                btn_optimaler_Wassergehalt.Content = "";
            }
        }

        /// <summary>
        /// Calls Feinkalk on the binder object, then adds each binder name from the static list and
        /// selects it in turn. The last name stays selected until the constructor resets the index
        /// to 0.
        /// </summary>
        private void Combobox_füllen()
        {
            Bodenverbesserung_object_class.Feinkalk();
            Bodenverbesserung_StructList = ItemObjektBodenverbesserung_Class.Get_Bodenverbesserung_Objekte_Liste;
            foreach (ItemObjektBodenverbesserung_Class.Bodenverbesserung_Struct eintrag in Bodenverbesserung_StructList)
                comboBox_Bodenart.SelectedIndex = comboBox_Bodenart.Items.Add(eintrag.Name);
        }

        /// <summary>
        /// Returns the window to its starting state: all inputs and results emptied, and the water
        /// content buttons disabled until a quantity is entered again.
        /// </summary>
        private void TextfelderLeeren()
        {
            btn_Menge.Content = "";
            btn_natürlicher_Wasserhalt.Content = "";
            btn_optimaler_Wassergehalt.Content = "";
            btn_reduzierender_Wassergehalt.Content = "";
            lbl_Bindemittelmenge_Ausgabe.Content = "";
            lbl_Gewichtsprozent_Ausgabe.Content = "";
            btn_natürlicher_Wasserhalt.IsEnabled = false;
            btn_optimaler_Wassergehalt.IsEnabled = false;
            btn_reduzierender_Wassergehalt.IsEnabled = false;
        }

        /// <summary>
        /// Turns the difference on the reduction button into a binder amount. Each full reduction
        /// step, plus one more for any remainder, adds 20 * quantity, rounded to one decimal.
        /// Example: quantity 10, reduction 1 and difference 2.5 give steps at 2.5 and 1.5, plus one
        /// for the 0.5 left, so 600. The percentage label is then 600 / 20 / 10 = 3.
        /// </summary>
        private void Berechnung()
        {
            // dichte is already a double, so this is 2000 rounded to one decimal and divided by
            // 100, i.e. 20.
            gewichtsprozent = Math.Round(Convert.ToDouble(dichte, cultInfo), round, MidpointRounding.AwayFromZero) / 100;

            // Loads the chosen binder's reduction values; an index above 2 keeps whichever binder
            // was loaded last.
            if (comboBox_Bodenart.SelectedIndex == 0)
                Bodenverbesserung_object_class.Feinkalk();
            else if (comboBox_Bodenart.SelectedIndex == 1)
                Bodenverbesserung_object_class.Mischbindemittel_50();
            else if (comboBox_Bodenart.SelectedIndex == 2)
                Bodenverbesserung_object_class.Mischbindemittel_30();

            // The minimal reduction applies only when its radio button is checked; otherwise,
            // including when neither is checked, the maximal one is used.
            if (rdbtn_min.IsChecked == true)
                reduktion = Bodenverbesserung_object_class.Reduktion_min;
            else
                reduktion = Bodenverbesserung_object_class.Reduktion_max;

            // Nothing is computed until both a quantity and a difference are shown. With a
            // positive reduction, a difference of 0 leaves both result labels unchanged.
            if (Convert.ToString(btn_Menge.Content) != string.Empty && Convert.ToString(btn_reduzierender_Wassergehalt.Content) != string.Empty)
            {
                double bindemittelmenge = 0;
                differenz = Convert.ToDouble(btn_reduzierender_Wassergehalt.Content, cultInfo);
                if (differenz >= reduktion)
                {
                    do
                    {
                        differenz -= reduktion;
                        bindemittelmenge = Math.Round(bindemittelmenge + gewichtsprozent * Convert.ToDouble(btn_Menge.Content, cultInfo), round);
                    } while (differenz >= reduktion);

                    // A leftover smaller than one full step still needs a dose, so 2.5 with a
                    // reduction of 1 needs three doses, not two.
                    if (differenz > 0)
                        bindemittelmenge = Math.Round(bindemittelmenge + gewichtsprozent * Convert.ToDouble(btn_Menge.Content, cultInfo), round);

                    lbl_Bindemittelmenge_Ausgabe.Content = bindemittelmenge;
                    lbl_Gewichtsprozent_Ausgabe.Content = bindemittelmenge / (dichte / 100) / Convert.ToDouble(btn_Menge.Content, cultInfo);
                }
                else if (differenz < reduktion && differenz != 0)
                {
                    bindemittelmenge = Math.Round(bindemittelmenge + gewichtsprozent * Convert.ToDouble(btn_Menge.Content, cultInfo), round);
                    lbl_Bindemittelmenge_Ausgabe.Content = bindemittelmenge;
                    lbl_Gewichtsprozent_Ausgabe.Content = bindemittelmenge / (dichte / 100) / Convert.ToDouble(btn_Menge.Content, cultInfo);
                }
            }
        }

        /// <summary>
        /// Runs only when both the natural and the optimal water content are present. A natural
        /// value above the optimal one yields the difference to reduce, which is shown on its
        /// button and fed to Berechnung.
        /// </summary>
        private void Differenzkontrolle()
        {
            if (Convert.ToString(btn_optimaler_Wassergehalt.Content) != "" && Convert.ToString(btn_natürlicher_Wasserhalt.Content) != "")
            {
                if (Convert.ToDouble(btn_natürlicher_Wasserhalt.Content, cultInfo) > Convert.ToDouble(btn_optimaler_Wassergehalt.Content, cultInfo))
                {
                    // Rounded like the typed values, so 16.6 - 14.6 gives 2 and not
                    // 2.0000000000000018, which would count one more reduction step.
                    btn_reduzierender_Wassergehalt.Content = Math.Round(Convert.ToDouble(btn_natürlicher_Wasserhalt.Content, cultInfo) - Convert.ToDouble(btn_optimaler_Wassergehalt.Content, cultInfo), round, MidpointRounding.AwayFromZero);
                    differenz = Convert.ToDouble(btn_reduzierender_Wassergehalt.Content, cultInfo);
                    this.Berechnung();
                }
                else
                {
                    // An equal or lower natural water content cannot be reduced, so after the
                    // message the optimal value is cleared (decision 2).
                    Fehlermeldung("Also um DEN Reduktionswert zu erreichen, \n musst du den Boden gießen!!!", 2);
                }
            }
        }

        /// <summary>
        /// Shows a modal error box, then clears the entry named by decision: 1 clears the natural
        /// water content, 2 the optimal one, and any other value clears neither.
        /// </summary>
        private void Fehlermeldung(string message, int decision)
        {
            using (ObmenoMessageBox messageBox = new ObmenoMessageBox(MsgTitle.Fehler, ButLayout.OK, message, new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(DialogResult)))
            {
                messageBox.ShowDialog();
            }

            switch (decision)
            {
                case 1:
                    btn_natürlicher_Wasserhalt.Content = "";
                    break;
                case 2:
                    btn_optimaler_Wassergehalt.Content = "";
                    break;
            }
        }
    }
}
