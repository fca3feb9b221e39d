/*
 * Numeric keypad window that builds a number as text and hands it over through
 * Global.HöhenÜbergabe. Digit buttons append to Txt_Eingabefeld, and the point button adds one
 * decimal separator, guarded by counter. DEL and clear-all edit the text and re-arm that guard. OK
 * stores the text and hides the window; every close path cancels the real close and hides instead,
 * so the same instance can be shown again, and each path resets counter. On load the title-bar
 * system menu is removed through user32, and a one-second timer keeps lbl_time showing the current
 * time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Taschenrechner.Nummer_0_9;
using Taschenrechner.Rechenoperatoren;
using Taschenrechner.TrigonoFunkt;
using Taschenrechner.Sonderoperatoren;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows.Interop;

namespace Taschenrechner
{
    /// <summary>
    /// Interaction logic for EingabefeldZahlen.xaml
    /// </summary>
    public partial class EingabefeldZahlen : Window
    {
            //Rückgabewert: Höhen_Eingabe

        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// True while a decimal separator may still be added. Btn_Point_Click sets it false after
        /// adding one; OK, clear-all, every hide path and deleting a trailing "." or "," set it
        /// back to true.
        /// </summary>
        private bool counter = true;
        private Number0 Number0 = new Number0();
        private Number1 Number1 = new Number1();
        private Number2 Number2 = new Number2();
        private Number3 Number3 = new Number3();
        private Number4 Number4 = new Number4();
        private Number5 Number5 = new Number5();
        private Number6 Number6 = new Number6();
        private Number7 Number7 = new Number7();
        private Number8 Number8 = new Number8();
        private Number9 Number9 = new Number9();
        private Komma Komma = new Komma();
        /// <summary>
        /// Win32 index of the window style value for GetWindowLong/SetWindowLong, and the style bit
        /// for the title-bar system menu that OnWindowLoaded clears.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Loaded is subscribed here because the native window handle that OnWindowLoaded needs
        /// exists only once the window is shown; the clock starts right away.
        /// </summary>
        public EingabefeldZahlen()
        {
            InitializeComponent();
            this.Loaded += OnWindowLoaded;
            startclock();
        }

        private void startclock()
        {
            // Create a timer
            DispatcherTimer timer = new DispatcherTimer();
            // DispatcherTimer ticks arrive on the UI thread, so tickevent may set the label
            // directly; the label stays unchanged until the first tick, one second after
            // construction.
            timer.Interval = TimeSpan.FromSeconds(1);

            // Add eventhandler for the timer
            timer.Tick += new EventHandler(tickevent);

            // start the timer
            timer.Start();
        }

        /// <summary>
        /// DateTime.ToString without arguments formats with the current culture, not with the
        /// invariant cultInfo field.
        /// </summary>
        private void tickevent(object sender, EventArgs e)
        {
            this.lbl_time.Content = DateTime.Now.ToString();
        }//method end



        /// <summary>
        /// Cancelling and hiding keeps the window instance for reuse; the hand-over value and the
        /// typed text are emptied so a closed window reports no input.
        /// </summary>
        private void Eingabefeld_für_Zahlen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Global.HöhenÜbergabe = "";
            this.Txt_Eingabefeld.Text = "";
            counter = true;
            e.Cancel = true;
            this.Hide();
        }//method end


        /// <summary>
        /// Each call merges another ResourceDictionary into the application resources, so calling
        /// it twice adds the dictionary twice.
        /// </summary>
        public void _Style()
        {
            Uri TemplateUri = new Uri("pack://application:,,,/OBMENO-WPF;component/Resources/Template_OBMENO-Pilot-PAD.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = TemplateUri });
        }

        /// <summary>
        /// Each digit button appends the string form of its Number object's value to the end of the
        /// text; there is no length or leading-zero check.
        /// </summary>
        private void Btn_1_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number1.getNumber1());
        }//method End

        private void Btn_2_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number2.getNumber2());
        }//method End

        private void Btn_3_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number3.getNumber3());
        }//method End

        private void Btn_4_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number4.GetNumber4());
        }//method End

        private void Btn_5_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number5.getNumber5());
        }//method End

        private void Btn_6_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number6.getNumber6());
        }//method End

        private void Btn_7_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number7.getNumber7());
        }//method End

        private void Btn_8_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number8.getNumber8());
        }//method End

        private void Btn_9_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number9.getNumber9());
        }//method End

        private void Btn_0_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Number0.getNumber0());
        }//method End

        /// <summary>
        /// Both branches end the same way: the text, even an empty one, is stored in
        /// Global.HöhenÜbergabe, the box is cleared, counter is reset and the window is hidden.
        /// </summary>
        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
            if (this.Txt_Eingabefeld.Text != "")
            {
                Global.HöhenÜbergabe = this.Txt_Eingabefeld.Text;
                counter = true;
                this.Hide();
                this.Txt_Eingabefeld.Clear();
            }//if End
            else
            {
                Global.HöhenÜbergabe = this.Txt_Eingabefeld.Text;
                this.Txt_Eingabefeld.Clear();
                counter = true;
                this.Hide();
            }//else End
        }//method End

        /// <summary>
        /// Adds the separator only while counter is true; on an empty field it is prefixed with
        /// '0', so the text becomes "0" followed by the separator. Once counter is false, further
        /// presses do nothing.
        /// </summary>
        private void Btn_Point_Click(object sender, RoutedEventArgs e)
        {
            if (counter == true && this.Txt_Eingabefeld.Text != "")
            {
                this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text + Convert.ToString(Komma.getKomma());
                counter = false;
            }//if End
            else if (counter == true && this.Txt_Eingabefeld.Text == "")
            {
                this.Txt_Eingabefeld.Text = '0' + Convert.ToString(Komma.getKomma());
                counter = false;
            }//else if End
        }//method End

        /// <summary>
        /// Removes the last character, and does nothing on empty text. If that character is "." or
        /// ",", the decimal guard is re-armed. Deleting a digit after the separator leaves counter
        /// false because the separator is still in the text.
        /// </summary>
        private void btn_DEL_Click(object sender, RoutedEventArgs e)
        {
            if (this.Txt_Eingabefeld.Text != "")
            {
                if ((this.Txt_Eingabefeld.Text.EndsWith(".") || this.Txt_Eingabefeld.Text.EndsWith(",")) && this.Txt_Eingabefeld.Text != "")
                {
                    this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text.Remove(this.Txt_Eingabefeld.Text.Length - 1);
                    counter = true;
                }//if End
                else
                    this.Txt_Eingabefeld.Text = this.Txt_Eingabefeld.Text.Remove(this.Txt_Eingabefeld.Text.Length - 1);
            }//if-Schleife Ende
        }//method End

        private void Btn_ClearAll_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Clear();
            counter = true;
        }//method End


        /// <summary>
        /// Unlike Eingabefeld_für_Zahlen_Closing, this handler leaves Global.HöhenÜbergabe and the
        /// typed text as they are and only hides.
        /// </summary>
        private void Wind_EingabefeldZahlen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            counter = true;
            e.Cancel = true;
            this.Hide();
        }//method End

        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            Eingabefeld_für_Zahlen.WindowState = WindowState.Minimized;
        }//method End

        /// <summary>
        /// Same reset as the closing handler: text and hand-over value become "", just as after OK
        /// on an empty field.
        /// </summary>
        private void btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            this.Txt_Eingabefeld.Clear();
            Global.HöhenÜbergabe = "";
            counter = true;
            this.Hide();
        }//method End

        /// <summary>
        /// Clears the WS_SYSMENU bit in the window style, which removes the system menu and its
        /// caption buttons from the title bar; btn_Minimieren and btn_Schließen provide those
        /// actions instead.
        /// </summary>
        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            // Get window handle
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            // Change WindowStyle
            SetWindowLong(hWnd, GWL_STYLE, GetWindowLong(hWnd, GWL_STYLE) & ~WS_SYSMENU);
        }//method End
    }//class End
}//first Class End
