namespace Taschenrechner
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Text.RegularExpressions;
    using Microsoft.Win32;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Taschenrechner.Berechnung;
    using Taschenrechner.Nummer_0_9;
    using Taschenrechner.Rechenoperatoren;
    using Taschenrechner.Sonderoperatoren;
    using Taschenrechner.TrigonoFunkt;
    using OBMENOMessageBoxen;
    using OBMENOTastatur;
    /// <summary>
    /// Interaction logic for taschenrechner.xaml
    /// </summary>
    public partial class TaschenrechnerFenster : Window
    {
       // Culture for dezimal point
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;


        /// <summary>
        /// dispatcher timer to show an message box for a duration of the time
        /// </summary>
        DispatcherTimer timer2sec = new DispatcherTimer();
        /// <summary>
        /// statemachine to identify errors before calculation
        /// </summary>
        StateMachine sm = new StateMachine();

        /// <summary>
        /// statemachine to identify errors after calculation
        /// </summary>
        StateMachine sm_after = new StateMachine();
        /// <summary>
        /// standard round value
        /// </summary>
        int round = 3;

        /// <summary>
        /// size of the scientific calculator
        /// </summary>
        int bigWindow = 1200;
        /// <summary>
        ///  size of the normal calculator
        /// </summary>
        int smallWindow = 870;

        /// <summary>
        /// height of a message box
        /// </summary>
        int Messagebox_Heigth = Convert.ToInt32(SystemParameters.PrimaryScreenHeight * 1.25) / 2;
        /// <summary>
        /// width of a message box
        /// </summary>
        int Messagebox_Width = Convert.ToInt32(SystemParameters.PrimaryScreenHeight * 1.25) / 2;


        /// <summary>
        /// Loads the style template into the application resources
        /// </summary>
        public void _Style()
        {
            // Merging into Application.Current.Resources makes the template available to every
            // window of the application. The pack URI only resolves if the OBMENO-WPF assembly
            // is referenced.
            Uri uri = new Uri("pack://application:,,,/OBMENO-WPF;component/Resources/Template_OBMENO-Pilot-PAD.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TaschenrechnerFenster()
        {
            
            InitializeComponent();
            btn_round.Content = Convert.ToString(round);
            // The window starts in standard mode; no combo item is selected yet.
            wind_Calculator.Width = smallWindow;
            // sm must be initialized before the first button input reaches ProcessInput.
            sm.Initialize();
            startclock();
        }


        private void startclock()
        {
            // A running DispatcherTimer is held by its Dispatcher, so this local variable does not
            // stop the clock when the method returns.
            DispatcherTimer timer = new DispatcherTimer();

            timer.Interval = TimeSpan.FromSeconds(1);

            timer.Tick += new EventHandler(tickevent);

            timer.Start();
        }

        private void tickevent(Object sender, EventArgs e)
        {
            // DateTime.ToString uses the current culture here, not cultInfo.
            lbl_time.Content = (DateTime.Now.ToString());
        }

       #region eventavtive         

        /// <summary>
        /// Windows minimized when button "-" is pushed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Minimieren_Click(object sender, RoutedEventArgs e)
        {
            // WindowStyle is None, so the window has no caption buttons of its own; this button
            // and the close button stand in for them.
            wind_Calculator.WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// Stop popup warning message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer1sec_start(object sender, EventArgs e)
        {
            //FalscheEingabe label is hidden max print-out-time ist 2.5 sec
                FalscheEingabe.Visibility = System.Windows.Visibility.Hidden;
                timer2sec.Stop();
            
        }

        /// <summary>
        /// opens drop down menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            cmbbox_Menu.IsDropDownOpen = true;
        }

        /// <summary>
        /// Make the window bigger or smaller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbbox_Menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {


            // These strings must match the ComboBoxItem texts in the XAML. The first grid column
            // is 870 wide, so smallWindow shows only the standard pad, while bigWindow (1200) also
            // reveals the scientific keys in the second column.
            if ((string)((ComboBoxItem)cmbbox_Menu.SelectedItem).Content == "Standard")
            {

                wind_Calculator.Width = smallWindow;

            }
            else if ((string)((ComboBoxItem)cmbbox_Menu.SelectedItem).Content == "Wissenschaftlich")
            {

                wind_Calculator.Width = bigWindow;
            } 
        }

        /// <summary>
        /// RE-close window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wind_Calculator_Closing(object sender, CancelEventArgs e)
        {
            //canceling close window if close Button is pushed 
            e.Cancel = true;
            //safe calculation result if there is one; an error text, which has letters, is no result
            if (Convert.ToString(label_AnzeigeBerech.Content) != "" && !Regex.IsMatch(Convert.ToString(label_AnzeigeBerech.Content), @"[a-zA-Z]"))
                Global.HöhenÜbergabe = Convert.ToString(label_AnzeigeBerech.Content);
            // Hiding instead of closing keeps this instance, with its history, stored value and
            // rounding, for the next Show; a closed WPF window cannot be shown again.
            Hide();
        }

        #endregion

        #region rounerelevant


        /// <summary>
        /// gets the digits after the comma to round at
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_round_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.TextBox eingabe = new System.Windows.Forms.TextBox();
            eingabe.Visible = false;
            // The keypad writes into this hidden Windows Forms TextBox, whose Text is read back
            // after the call. An empty Text leaves the rounding as it is. Global.HöhenÜbergabe is
            // left alone: it holds only what was calculated.
            TastaturNum.Eingabe(eingabe, true, false, false);
            if(eingabe.Text != string.Empty)
            {
            // The accepted range is 0 up to but not including 15. Math.Round(double, int,
            // MidpointRounding) in the "=" step allows at most 15 digits.
            if (Convert.ToDouble(eingabe.Text, cultInfo) >= 15 || Convert.ToDouble(eingabe.Text, cultInfo) < 0)
                Fehlerausgabe("So groß kann ich nicht runden!");
            else
            {
                // The typed value goes to the nearest whole number, with halves going to even: 2.5
                // gives 2, 3.5 gives 4, and 14.7 gives 15, which is still inside Math.Round's
                // range.
                round = Convert.ToInt32(Math.Abs(Math.Round(Convert.ToDouble(eingabe.Text,cultInfo), 0, MidpointRounding.ToEven)),cultInfo);
                btn_round.Content = Convert.ToString(round);
            }
            }
        }

        #endregion






        /// <summary>
        /// Shows or hides the "Ok" button depending on how the window was opened
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wind_Calculator_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // An opening hands back only what is calculated in it; once hidden, the window is no
            // longer the main window's, so the next opening from a field shows OK.
            if (wind_Calculator.IsVisible)
                Global.HöhenÜbergabe = "";
            else
                TRVomMainWindow.TROpenMW = false;
            //when opened from another window "Ok" is hidden
            if (TRVomMainWindow.TROpenMW)
            {
                btn_OK.Visibility = System.Windows.Visibility.Hidden;
            }
            //when opened normally "Ok" set to visible and Topmost
            else
            {
                btn_OK.Visibility = System.Windows.Visibility.Visible;
                wind_Calculator.Topmost = true;
            }
        }

        #region berechnung
        /// <summary>
        /// Calculate value when button "=" is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Btn_gleich_Click(object sender, RoutedEventArgs e)
        {
            // Variable declaration 
            bool ZustandÜberprüft_sm_after;
            // String_Konvertieren also writes the text back into the box with its spaces removed.
            if (txt_AnzeigeBerechn.Text.Length != 0)
            {
                //converts calculation to one useable by the RPNvomTaschenrechner class
                string input = String_Konvertieren(txt_AnzeigeBerechn.Text);
               

                // String_Konvertieren returns an empty string when sm_after rejects the text.
                // counterBrackets of sm must be 0, meaning every "(" entered by button has been
                // closed.
                if (input != string.Empty && sm.counterBrackets == 0)
                {
                    // A refused or failed calculation leaves no result in the label, and its
                    // input stays in the box, unsaved.
                    label_AnzeigeBerech.Content = string.Empty;
                    //second check by Statemachine to catch errors did not cauhght until now
                    ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.EqualToRead);
                    // A refused "=" (e.g. an input ending on an operator) is neither calculated
                    // nor saved; ProcessInput_after has shown why.
                    if (!ZustandÜberprüft_sm_after)
                        return;
                    //reads the trigo func state
                    if (radiobtn_DEG.IsChecked == true)
                        trigonoFunc.trigonoFuncÜbergabe = 1;
                    else if (radiobtn_RAD.IsChecked == true)
                        trigonoFunc.trigonoFuncÜbergabe = 2;
                    else if (radiobtn_GON.IsChecked == true)
                        trigonoFunc.trigonoFuncÜbergabe = 3;




                    //now let RPNvomTaschenrechner do its calculation
                    try
                    {


                        // This rounds to the chosen number of places, with halves going away from
                        // zero. For example, 7/3 with round = 3 shows "2.333", and 2.5 with round
                        // = 0 shows "3". The invariant culture keeps "." as the decimal point on
                        // any Windows locale, which is the character the state machines treat as
                        // one. trigonoFuncÜbergabe is set above before Calculation runs; if none
                        // of the three radio buttons is checked, it keeps its previous value. In
                        // the catches below, OverflowException derives from ArithmeticException
                        // and has to stay ahead of it, otherwise the compiler rejects the later
                        // clause.
                        label_AnzeigeBerech.Content = Convert.ToString(Math.Round(Convert.ToDouble(Calculation(input),cultInfo), Convert.ToInt32(round,cultInfo), MidpointRounding.AwayFromZero),cultInfo);
                        //save calcution
                        Speicherung();
                    }
                    //catch and plot different errors 
                    catch (OverflowException)
                    {
                        Fehlerausgabe("Die Berechnung war zu groß!");
                        

                    }
                    catch (NoDigit_Operator)
                    {
                        Fehlerausgabe("Ist ungültig, nur Nummern oder gültige Rechenoperatoren verwenden");

                    }
                    catch (TwoException)
                    {
                        Fehlerausgabe("Man benötigt mindestens 2 Zahlen, wenn ein Operator verbaut ist");
                    }
                    catch (InvalidOperationException)
                    {
                        Fehlerausgabe("Schaus dir nochmal an... :-)");

                    }
                    catch (ArithmeticException)
                    {
                        Fehlerausgabe("Keine Division durch Null");

                    }
                    catch (System.Exception)
                    {
                        Fehlerausgabe("Irgendetwas passt nicht...!");
                    }
                }
                // delegate errror if number of brackets do not match
                else if (input != string.Empty && sm.counterBrackets != 0)
                    Fehlerausgabe("Es fehlen Klammern! ");
            }
        }
        /// <summary>
        /// Calls RPN taschenrechner with input and gives back the result as double
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private static double Calculation(string input)
        {
            //bool false to not show the screen where all the steps of the converting is shown
            Boolean anzeigeErgebnisse = false;
            //constructor of RPNvomTaschenrechner with bool false to not show the screen
            RPNvomTaschenrechner rpn = new RPNvomTaschenrechner(anzeigeErgebnisse);
            //a minus at the start or after an open bracket becomes "0 -"
            input = Regex.Replace(input, @"(^|\()-", @"$1 0 -");
            //replaces pi by its value
            input = input.Replace("π", Convert.ToString(Math.PI,cultInfo));

            //replaces e by the value of the euler number
            input = input.Replace("e", Convert.ToString(Math.E,cultInfo));

            //percent becomes a multiplication by 0.01 insted of an operator
            input = Regex.Replace(input,@"(%)","*0.01");
            //converts current string to an string in postfix according to the "reverce polish notation" calling the rpn class
            List<string> result;
            // At this point π stands as 3.14159265358979 and "e" as Euler's
            // number. A leading minus, or one right after "(", has become "0 -", e.g. "(-2)" is
            // now "( 0 -2)", so these signs reach infixToPostfix as a subtraction from 0.
            string expression = input;
            result = rpn.infixToPostfix(expression);
            //put result into an string 
            string output = String.Empty;
            foreach (string s in result)
            {
                // The postfix tokens are joined with one space after each.
                output += s + " ";
            }
            // This removes the space after the last token before parseRPN reads the string.
            output = output.TrimEnd();
            //calculates result with rpn class
            rpn.parseRPN(output);
            //converts result to output value
            double ret = Convert.ToDouble(rpn.getResult(), cultInfo);
            //return result
            return ret;
        }
     




        /// <summary>
        /// General conversation of the output of toString to an calculateble string by the rpn class
        /// Result is an string ready to calucate
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string String_Konvertieren(string input)
        {
            //erases every whitespace at input string
            input = Regex.Replace(input, " ", "");

            //write the converted string in Textbox
            txt_AnzeigeBerechn.Text = input;

            //coonvertes functions content to according char 
            //repeats until all functions have been erased, or until a pass changes nothing, e.g.
            //"sin(30." or a typed "2*sin"; the checks below then refuse the text
            string vorher;
            do
            {
                vorher = input;
                
                // Each line turns one function name into a single letter, e.g. "2*sin(30)" becomes
                // "2*s(30)". A match always runs to the end of the string, so one line rewrites at
                // most one occurrence per pass, and the loop repeats until no long name is left.
                // The sin, cos and tan lines must stay ahead of the as, ac and at lines. "asin("
                // first becomes "as(" and only then "i(". Likewise "acos(" goes to "ac(" and then
                // "o(", and "atan(" goes to "at(" and then "a(". The short forms are only taken
                // with their "(", so an arc function before a plain one waits for its own pass,
                // e.g. "atan(1)*tan(45)". None of the letters is "e", so
                // the later replacement of "e" by Euler's number only reaches the constant.
                input = Regex.Replace(input, @"(.*[^\d\.]|)(sin)(.*[^.\.])$", "$1s$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(cos)(.*[^.\.])$", "$1c$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(tan)(.*[^.\.])$", "$1t$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(as)(\(.*[^.\.])$", "$1i$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(ac)(\(.*[^.\.])$", "$1o$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(at)(\(.*[^.\.])$", "$1a$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(faku)(.*[^.\.])$", "$1f$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(log)(.*[^.\.])$", "$1l$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(√)(.*[^.\.])$", "$1w$3");
                input = Regex.Replace(input, @"(.*[^\d\.]|)(ln)(.*[^.\.])$", "$1n$3");

            } while (input != vorher && Regex.IsMatch(input, @"(sin)|(cos)|(tan)|(faku)|(log)|(√)|(ln)"));

            //percent is devided by 100 if used as general percentage sign
            input = Regex.Replace(input,@"(%)","/100");



            // An empty return means the second state machine rejected the text.
            return StringAuswertenMit_sm_after(input);



        }


        /// <summary>
        /// Useses a second Statemachine to catch errors like "(2/)" or when the conversion from toString to the "rechen-kompatiblen" input didnt went 
        /// as wished 
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string StringAuswertenMit_sm_after(string input)
        {
            //variabls declaration
            Boolean firstrun = false;
            Boolean ZustandÜberprüft_sm_after;
            char previouschar = 'x';
            char currentchar = 'x';
            Queue<char> convertedchars= new Queue<char>();

            
            
            //declaration of the second statemachine
            sm_after = new StateMachine();
            // A new, initialized machine is used for every check, so no state from an earlier
            // calculation carries over.
            sm_after.Initialize();

            //adds every char of the string to an couneabe queue
            foreach (char chars in input)
            {
                convertedchars.Enqueue(chars);
            }
            //couts every char up and write it back to the queue
            do
            {
                //sets the current and last char 
                if (firstrun == true) { previouschar = currentchar; }
                firstrun = true;
                currentchar = convertedchars.Dequeue();
                // The letters s, c, t, i, o, a, f, l, w and n are the function codes that
                // String_Konvertieren produces. Any character outside this list, such as a letter
                // of a function name that was not rewritten, falls to the default and stops the
                // check.
                switch (currentchar)
                {
                   
                    case '0': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '1': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '2': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '3': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '4': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '5': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '6': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '7': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '8': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;
                    case '9': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DigitRead); break;

                    case 's': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 'c': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 't': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 'i': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 'o': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 'a': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 'f': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 'l': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 'w': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;
                    case 'n': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.FunktionRead); sm_after.counterBrackets--; break;

                    case '.': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.DecimalPointRead); break;
                    case 'π': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.ConstantRead); break;
                    case 'e': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.ConstantRead); break;
                    case '(': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.OpenBracketRead); break;
                    case ')': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.ClosedBracketRead); break;
                    case '*': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.OperatorRead); break;
                    case '/': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.OperatorRead); break;
                    case '+': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.OperatorRead); break;

                    // Here only the empty start and a position right after "(" make the minus a
                    // sign. Calculation later turns exactly these two cases into "0 -".
                    case '-':
                        //minus is processed as an sign when this criteria are met 
                        if (sm_after.IsInemptyDisplay() || sm_after.IsInOpenBracket())
                        {
                            ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.SignRead);
                            break;
                        }
                        else
                        {
                            ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.OperatorRead);
                            break;
                        }



                    case '^': ZustandÜberprüft_sm_after = ProcessInput_after(StateMachine.Events.ExponentRead); sm_after.counterBrackets--; break;
                    case '%': ZustandÜberprüft_sm_after = true; break;
                        //else case should never be called but is an safetynet
                    default: Ausgabe_Taschenrechner_refFuncs.CurrentError = "Also da stimmt irgendwas nicht!!"; ZustandÜberprüft_sm_after = false; break;
                }
                //gets out of the switch case when a an error occures 
                if (ZustandÜberprüft_sm_after == false)
                {
                    // Btn_SAVE_Click refuses any label content that contains letters, so this
                    // message can never be stored as a result. The empty return also keeps
                    // Btn_gleich_Click from calculating.
                    label_AnzeigeBerech.Content = "Also da stimmt irgendwas nicht!!";
                    break;
                }

                

            }
            while (convertedchars.Count != 0);

            //stateing finale input value when there was no error 
            if (ZustandÜberprüft_sm_after == true)
                return input;
            else
                return string.Empty;
        }

        /// <summary>
        /// Helping function for wrong inputs, where the output is just as visible as the output of "-" notification
        /// </summary>
        /// <param name="message"></param>
        private void Fehlerausgabe(string message)
        {
            //print out the error message
             //FalscheEingabe label in unhidden state, max print out time is limited to 2.5 sec 
                FalscheEingabe.Visibility = System.Windows.Visibility.Visible;
                FalscheEingabe.Content = Convert.ToString(message,cultInfo);
                // After 2.5 s, Timer1sec_start hides the message label again.
                timer2sec.Interval = TimeSpan.FromSeconds(2.5);

                timer2sec.Tick -= Timer1sec_start;
                timer2sec.Tick += new EventHandler(Timer1sec_start);

                timer2sec.Start();
        }

      

        /// <summary>
        /// Processes the states from the statemachine given to declaration
        /// </summary>
        /// <param name="ev"></param>
        /// <returns></returns>
        private Boolean ProcessInput(StateMachine.Events ev)
        {
            //variable declaration
            Boolean ZustandÜberprüft = false;
            // ProcessEvent returns -1 for an event sm refuses. The method returns true only for an
            // accepted event; otherwise it shows sm's message, or a generic one if sm has none.
            if (sm.ProcessEvent(ev) == -1)
            {
                //warning when ivalid state occured
                if ((sm.errorMsg != ""))
                    Fehlerausgabe(sm.errorMsg);
                else
                    Fehlerausgabe("Die Berechnung war Falsch");
            }
            //continue when the state is valid, with second state
            else
                ZustandÜberprüft = true;
            return ZustandÜberprüft;


        }


        /// <summary>
        /// Processes the states from the statemachine given to the second declaration
        /// </summary>
        /// <param name="ev"></param>
        /// <returns></returns>
        private Boolean ProcessInput_after(StateMachine.Events ev)
        {
            //variable declaration
            Boolean ZustandÜberprüft = false;
            // This follows the same rule as ProcessInput, but for sm_after.
            if (sm_after.ProcessEvent(ev) == -1)
            {
                //warning when ivalid state occured
                if ((sm_after.errorMsg != ""))
                    Fehlerausgabe(sm_after.errorMsg);
                else
                    Fehlerausgabe("Die Berechnung war Falsch");
            }
            //continue when the state is valid 
            else
                ZustandÜberprüft = true;
            return ZustandÜberprüft;


        }


        /// <summary>
        /// "Ok" Button is operating in two different behaviors
        ///when opened from another window gets calculation out from calculator window into main window calculator
        ///when opend normaly "Ok" does the same as "Gleich" button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
            //Ok and = the same (totally different but needs to be at the same place)
            //when opened from another window this bahavior is active
            if (TRVomMainWindow.TROpenMW)
            {
                btn_gleich.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            }
            //normal behavior
            else
            {
                btn_gleich.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                // The copy must happen before Cancel_Ok_true, which empties the label. RaiseEvent
                // runs the "=" handler synchronously, so the label already holds the new result at
                // this point. An error text, which has letters, is not handed back.
                if (Convert.ToString(label_AnzeigeBerech.Content) != "" && !Regex.IsMatch(Convert.ToString(label_AnzeigeBerech.Content), @"[a-zA-Z]"))
                    Global.HöhenÜbergabe = Convert.ToString(label_AnzeigeBerech.Content);
                Cancel_Ok_true();
                Hide();
            }
        }



        /// <summary>
        /// Deletes everything when Close button is pushed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Schließen_Click(object sender, RoutedEventArgs e)
        {
            
            txt_AnzeigeBerechn.Clear();
            label_AnzeigeBerech.Content = String.Empty;
            // Hide does not raise Closing, so closing through this button hands no result back,
            // unlike closing the window any other way.
            Global.HöhenÜbergabe = "";
           
            sm = new StateMachine();
            sm.Initialize();
            
        	if (btn_OK.IsVisible == false)
			{
				// btn_OK is hidden only when the window was opened with TRVomMainWindow.TROpenMW
				// set. In that case Owner must be set, because it is restored here.
				Owner.WindowState = WindowState.Normal;
			}
			else
			{
				// This undoes the Topmost set by wind_Calculator_IsVisibleChanged.
				wind_Calculator.Topmost = false;
			}
            Hide();
            
            
            
        }
        /// <summary>
        /// Deletes everything from Inputbox and statemachine; the window-open state stays as it is
        /// </summary>
        private void Cancel_Ok_true()
        {
            ProcessInput(StateMachine.Events.ClearRead);

            sm = new StateMachine();
            sm.Initialize();
            txt_AnzeigeBerechn.Clear();
            label_AnzeigeBerech.Content = String.Empty;
        }

        /// <summary>
        /// Clears Input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Clear_Click(object sender, RoutedEventArgs e)
        {
            Cancel_Ok_true();

        }

        /// <summary>
        /// Moves the cursor one step left
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_image_left_Click(object sender, RoutedEventArgs e)
        {
            //gets the current position of the cursor
            
            int selectionIndex = txt_AnzeigeBerechn.CaretIndex;
            int counter = 0;

         
            if (selectionIndex != 0)
            {
            
                //move cursor position one step to the left
                //touches only letter from funktions 
                txt_AnzeigeBerechn.Select(selectionIndex - 1, 1);

                char[] markierteZeichen = txt_AnzeigeBerechn.SelectedText.ToCharArray();
                char markierterBuchstabe = markierteZeichen[0];

                // bool wechsel to run a do while loop 
                bool wechsel;
                // These are all the letters of the function names the buttons insert (sin, cos,
                // tan, asin, acos, atan, log, ln, faku, e^, √), plus "(". The caret therefore
                // passes over a whole function and its bracket in one step instead of letter by
                // letter.
                switch (markierterBuchstabe)
                {
                    case 's':
                    case 'i':
                    case 'n':
                    case 'u':
                    case 'a':
                    case 'c':
                    case 'o':
                    case 'l':
                    case 't':
                    case 'e':
                    case '^':
                    case 'g':
                    case '√':
                    case 'f':
                    case 'k':
                    case '(':
                        wechsel = txt_AnzeigeBerechn.CaretIndex != 0;
                        break;
                    default:
                        wechsel = false;
                        break;
                }


                if (wechsel)
                {
                    //do / while to move selectionIndex the rigth oncount of steps when we deal with an function or klammer
                    do
                    {
                        // This walks left over function letters and brackets. A "(" met after the
                        // first character ends the walk. With the caret after "2*sin(", it passes
                        // "(", "n", "i" and "s", stops at "*", and the caret lands at 2, in front
                        // of "sin(".
                        counter++;
                        txt_AnzeigeBerechn.Select(selectionIndex - 1, 1);
                        markierteZeichen = txt_AnzeigeBerechn.SelectedText.ToCharArray();
                        markierterBuchstabe = markierteZeichen[0];
                        if (selectionIndex != 0)
                            selectionIndex--;
                        //breaks at an left bracke than on counter>=2 to identify when an function sin(... is considered
                        if (counter >= 2 && markierterBuchstabe == '(')
                        {
                            break;
                        }
                        switch (markierterBuchstabe)
                        {
                            case 's':
                            case 'i':
                            case 'n':
                            case 'u':
                            case 'a':
                            case 'c':
                            case 'o':
                            case 'l':
                            case 't':
                            case 'e':
                            case '^':
                            case 'g':
                            case '√':
                            case 'f':
                            case 'k':
                            case '(':
                                wechsel = txt_AnzeigeBerechn.CaretIndex != 0;
                                break;
                            default:
                                wechsel = false;
                                break;
                        }

                    } while (wechsel);

                    // The walk leaves selectionIndex on the character that stopped it; this moves
                    // it back to that character's right side.
                    if (txt_AnzeigeBerechn.CaretIndex != 0)
                        selectionIndex++;


                }

                //if we dont deal with an func or klammer we only step one step left 
                else
                {
                    // Digits, operators, ")" and "." are passed one character at a time.
                    selectionIndex--;
                }
                
              //moving the cursour and focus into the textbox
                
                
                    txt_AnzeigeBerechn.CaretIndex = selectionIndex;
                    txt_AnzeigeBerechn.Focus();
                

                //sets everything in statemaschine
                get_the_rigth_state();




            }
        }


        /// <summary>
        /// Moves cursor one step to the rigth
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_image_rigth_Click(object sender, RoutedEventArgs e)
        {
            //gets the current position of the cursor
            int selectionIndex = txt_AnzeigeBerechn.CaretIndex;
            int counter = 0;
          
			if (txt_AnzeigeBerechn.Text.Length != selectionIndex - 1)
			{
                if ((selectionIndex != txt_AnzeigeBerechn.Text.Length))
                {
                
                    //move cursor position one step to the right
                    //touches only letter from funktions 
                    txt_AnzeigeBerechn.Select(selectionIndex, 1);

                    char[] markierteZeichen = txt_AnzeigeBerechn.SelectedText.ToCharArray();
                    char markierterBuchstabe = markierteZeichen[0];



                    //an do while loop to cover an possible funktion
                    while (true)
                    {

                        // bool wechsel to run a do while loop 
                        bool wechsel;
                        // This uses the same letter set as the left move, so a function and its
                        // "(" are passed in one step.
                        switch (markierterBuchstabe)
                        {
                            case 's':
                            case 'i':
                            case 'n':
                            case 'u':
                            case 'a':
                            case 'c':
                            case 'o':
                            case 'l':
                            case 't':
                            case 'e':
                            case '^':
                            case 'g':
                            case '√':
                            case 'f':
                            case 'k':
                            case '(':
                                wechsel = txt_AnzeigeBerechn.Text.Length != selectionIndex;
                                break;
                            default:
                                wechsel = false;
                                break;
                        }
                        if (wechsel)
                        {
                            // The walk ends at the end of the text, or at a "(" met after the
                            // first character, which is the bracket belonging to the function.
                            counter++;
                            txt_AnzeigeBerechn.Select(selectionIndex, 1);
                            markierteZeichen = txt_AnzeigeBerechn.SelectedText.ToCharArray();
                            markierterBuchstabe = markierteZeichen[0];
                            selectionIndex++;
                            //abort when end of textbox is reached
                            if ((selectionIndex == txt_AnzeigeBerechn.Text.Length))
                                break;
                            //break when the bracket of the next function is reached
                            if (counter >= 2 && markierterBuchstabe == '(')
                            {


                                break;
                            }

                        }
                        else
                        {
                            break;
                        }
                    }

                    //move by one step
                    selectionIndex--;
                }

                //leave when the cursor is already at the end
                else
                {
                    return;
                }
			}

            //ensures that the methode does not break and leave trough the etxtbox when the currosr is at the end

            if (txt_AnzeigeBerechn.Text.Length != txt_AnzeigeBerechn.CaretIndex)
            {
                //moving cursor
                txt_AnzeigeBerechn.CaretIndex = txt_AnzeigeBerechn.CaretIndex + 1;
                txt_AnzeigeBerechn.Focus();
            }

            //sets everything in statemaschine
    
            get_the_rigth_state();

        }






        /// <summary>
        /// erases last char  when DEL buttan is pushed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DEL_Click(object sender, RoutedEventArgs e)
        {
            int selectionIndex = txt_AnzeigeBerechn.CaretIndex;
            if (selectionIndex != 0)
            {
                
                /*let the current char be selected and get it in string form
                 new select one step shifted to left
                 and back to char*/
     
                char c = CurrentChar(selectionIndex);
                bool wechsel;
                // This uses the same letter set as the arrow keys, so DEL removes a function name
                // together with its "(".
                switch (c)
                {
                    case 's':
                    case 'i':
                    case 'n':
                    case 'u':
                    case 'a':
                    case 'c':
                    case 'o':
                    case 'l':
                    case 't':
                    case 'e':
                    case '^':
                    case 'g':
                    case '√':
                    case 'f':
                    case 'k':
                    case '(':
                        wechsel = selectionIndex != 0;
                        break;
                    default:
                        wechsel = false;
                        break;
                }

                // The loop removes the character left of selectionIndex, one at a time. Starting
                // after "2*sin(", it takes "(", "n", "i" and "s", stops at "*", and leaves "2*"
                // with the caret at 2.
                if (wechsel)
                {
                    //deletes a whole function or bracket char by char
                    // c already holds the first character; each further one is only looked at, and
                    // counted by CurrentChar just before it is removed. A "(" that is not the first
                    // character ends the deletion, so a bracket or function in front stays.
                    bool erstesZeichen = true;
                    do
                    {
                        bool abbrechen;
                        switch (c)
                        {
                            case 's':
                            case 'i':
                            case 'n':
                            case 'u':
                            case 'a':
                            case 'c':
                            case 'o':
                            case 'l':
                            case 't':
                            case 'e':
                            case '^':
                            case 'g':
                            case '√':
                            case 'f':
                            case 'k':
                                abbrechen = selectionIndex == 0;
                                break;
                            case '(':
                                abbrechen = selectionIndex == 0 || !erstesZeichen;
                                break;
                            default:
                                abbrechen = true;
                                break;
                        }
                        if (abbrechen)
                            break;
                        if (!erstesZeichen)
                            CurrentChar(selectionIndex);
                        erstesZeichen = false;

                        txt_AnzeigeBerechn.Text = txt_AnzeigeBerechn.Text.Substring(0, selectionIndex - 1) + txt_AnzeigeBerechn.Text.Substring(selectionIndex);
                        selectionIndex--;
                        wechsel = selectionIndex != 0;
                        if (wechsel)
                            c = txt_AnzeigeBerechn.Text[selectionIndex - 1];
                    } while (wechsel);
                    // selectionIndex is now one past the wanted caret position; the caret step
                    // below subtracts one for both branches.
                    selectionIndex++;
                }
                //deletes a single char
                else if (txt_AnzeigeBerechn.Text.Length != 0)
                {
                    txt_AnzeigeBerechn.Text = txt_AnzeigeBerechn.Text.Substring(0, selectionIndex - 1) + txt_AnzeigeBerechn.Text.Substring(selectionIndex);
                    txt_AnzeigeBerechn.Select(selectionIndex, 1);
                }

                //sets the carret one char back
                if (txt_AnzeigeBerechn.Text.Length != 0)
                    txt_AnzeigeBerechn.CaretIndex = selectionIndex - 1;
            }
            //deletes everything when text of textbox is lenth ==0
            if (txt_AnzeigeBerechn.Text.Length <= 0)
                Cancel_Ok_true();

            //moving the cursour and focus into the textbox
            txt_AnzeigeBerechn.Focus();
            //sets everything in statemaschine
            get_the_rigth_state();


        }

        /// <summary>
        /// Checks which char is at the moment from the cursor position and reverses the satemachine to get back to the last state
        /// </summary>
        /// <param name="selectionIndex"></param>
        /// <returns></returns>
        private Char CurrentChar(int selectionIndex)
        {
            

            // This reads the character left of selectionIndex, which must be at least 1. It is
            // called before that character is removed, so it moves the counters of sm back: "("
            // lowers the bracket count, ")" raises it, and "." sets the decimal-point count back
            // to 0.
            txt_AnzeigeBerechn.Select(selectionIndex - 1, 1);
            char[] KleinBuchstabe = txt_AnzeigeBerechn.SelectedText.ToCharArray();
            char buchstabe = KleinBuchstabe[0];

            if (KleinBuchstabe[0] == '(')
                sm.counterBrackets--;
            if (KleinBuchstabe[0] == ')')
                sm.counterBrackets++;
            if (buchstabe == '.')
                sm.counterDecimalPoint = 0;
            
            



            return buchstabe;
        }




       /// <summary>
       /// Gets the current state from the selected char at the cusor postion and moves the statemachine back to the rigth state
       /// </summary>
        private void get_the_rigth_state()
        {
            // This re-derives the state of sm from the character left of the caret. After cursor
            // moves, deletions or inserted history, the next button is then judged by what
            // actually stands there. Characters of one kind share one value: digits, function
            // letters, operators, and π together with e and %. With the caret at the start,
            // nothing changes.
            int caretIndex = txt_AnzeigeBerechn.CaretIndex;
            if (txt_AnzeigeBerechn.CaretIndex != 0)
            {
                // Select moves the caret, so the saved index is restored after the switch.
                txt_AnzeigeBerechn.Select(txt_AnzeigeBerechn.CaretIndex - 1, 1);
            switch (txt_AnzeigeBerechn.SelectedText){
				case "0":
					sm.HelperToGetTheState(7);
					break;
				case "1":
					sm.HelperToGetTheState(7);
					break;
				case "2":
					sm.HelperToGetTheState(7);
					break;
				case "3":
					sm.HelperToGetTheState(7);
					break;
				case "4":
					sm.HelperToGetTheState(7);
					break;
				case "5":
					sm.HelperToGetTheState(7);
					break;
				case "6":
					sm.HelperToGetTheState(7);
					break;
				case "7":
					sm.HelperToGetTheState(7);
					break;
				case "8":
					sm.HelperToGetTheState(7);
					break;
				case "9":
					sm.HelperToGetTheState(7);
					break;

				case "s":
					sm.HelperToGetTheState(10);
					break;
				case "c":
					sm.HelperToGetTheState(10);
					break;
				case "t":
					sm.HelperToGetTheState(10);
					break;
				case "i":
					sm.HelperToGetTheState(10);
					break;
				case "o":
					sm.HelperToGetTheState(10);
					break;
				case "a":
					sm.HelperToGetTheState(10);
					break;
				case "f":
					sm.HelperToGetTheState(10);
					break;
				case "l":
					sm.HelperToGetTheState(10);
					break;
				case "w":
					sm.HelperToGetTheState(10);
					break;
				case "n":
					sm.HelperToGetTheState(10);
					break;

				case ".":
					sm.HelperToGetTheState(9);
					break;



				case "π":
					sm.HelperToGetTheState(12);
					break;
				case "e":
					sm.HelperToGetTheState(12);
					break;
					
					

				case "(":
					sm.HelperToGetTheState(5);
					break;
				case ")":
					sm.HelperToGetTheState(4);
					break;
				case "*":
					sm.HelperToGetTheState(6);
					break;
				case "/":
					sm.HelperToGetTheState(6);
					break;
				case "+":
					sm.HelperToGetTheState(6);
					break;
				case "-":
					sm.HelperToGetTheState(6);
					break;


				case "^":
					sm.HelperToGetTheState(11);
					break;


				case "%":
					sm.HelperToGetTheState(12);
					break;

				case "":
					sm.HelperToGetTheState(8);
					break;
			}
                txt_AnzeigeBerechn.CaretIndex = caretIndex;
                txt_AnzeigeBerechn.Focus();
            }
            
        }

        #endregion


        #region  Speicherung

        /// <summary>
        /// Saving results a smaller value 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SAVE_Click(object sender, RoutedEventArgs e)
        {
            string ergebnis = Convert.ToString(label_AnzeigeBerech.Content);
                if (Convert.ToString(label_AnzeigeBerech.Content) != string.Empty)
                {
                    // Results such as "NaN", "Infinity" or "1E+15" contain letters, as error texts
                    // do, and are not stored. Only a plain number is converted, using the
                    // invariant culture.
                    if (Regex.IsMatch(ergebnis, @"[a-zA-Z]"))
                        ergebnis = string.Empty;
                    else
                        result.Result_Übergabe = Convert.ToDouble(label_AnzeigeBerech.Content, cultInfo);
                }
        }

        /// <summary>
        /// Getting a saved result back into the inputsbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_GET_Click(object sender, RoutedEventArgs e)
        {
            if (result.Result_Übergabe != null)
            {
                // The stored value enters sm as a digit input; if sm refuses a digit at this
                // point, nothing is inserted.
                bool ZustandÜberprüft = ProcessInput(StateMachine.Events.DigitRead);

                if (ZustandÜberprüft == false)
                    return;

                // The invariant culture writes "." as the decimal point, matching what the state
                // machines accept.
                BerechnungWiederherstellen(Convert.ToString(result.Result_Übergabe,cultInfo));
            }
        }

        /// <summary>
        /// Getting a saved calculation back into the inputsbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ersteBerechnung_Click(object sender, RoutedEventArgs e)
        {
            BerechnungWiederherstellen(Convert.ToString(btn_ersteBerechnung.Content));
        }
        /// <summary>
        /// Getting a saved calculation back into the inputsbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_zweiteBerechnung_Click(object sender, RoutedEventArgs e)
        {
            BerechnungWiederherstellen(Convert.ToString(btn_zweiteBerechnung.Content));
        }
        /// <summary>
        /// Getting a saved calculation back into the inputsbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_dritteBerechnung_Click(object sender, RoutedEventArgs e)
        {
            BerechnungWiederherstellen(Convert.ToString(btn_dritteBerechnung.Content));
        }

        /// <summary>
        /// Getting a saved calculation back into the inputsbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_vierteBerechnung_Click(object sender, RoutedEventArgs e)
        {
            BerechnungWiederherstellen(Convert.ToString(btn_vierteBerechnung.Content));
        }

        /// <summary>
        /// Getting a saved calculation back into the inputsbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_fünfteBerechnung_Click(object sender, RoutedEventArgs e)
        {
            BerechnungWiederherstellen(Convert.ToString(btn_fünfteBerechnung.Content));
        }

        /// <summary>
        /// Getting a saved calculation back into the inputsbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_sechsteBerechnung_Click(object sender, RoutedEventArgs e)
        {
            BerechnungWiederherstellen(Convert.ToString(btn_sechsteBerechnung.Content));
        }


        /// <summary>
        /// write input into the inputbox at cursor position
        /// </summary>
        /// <param name="input"></param>
        private void BerechnungWiederherstellen(string input)
        {
            // The caret is saved first because assigning Text does not keep it. Afterwards the
            // caret is placed behind the inserted text and sm is re-derived from the character now
            // to its left.
            int currChar = txt_AnzeigeBerechn.CaretIndex;

            txt_AnzeigeBerechn.Text = txt_AnzeigeBerechn.Text.Insert(txt_AnzeigeBerechn.CaretIndex,input);
            currChar += input.Length;
            txt_AnzeigeBerechn.CaretIndex = currChar;
            get_the_rigth_state();
            txt_AnzeigeBerechn.Focus();
        }


        /// <summary>
        /// clears button of saved results
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CLEAR_SAVE_Click(object sender, RoutedEventArgs e)
        {
            //restore Buttons to empty buttons
            btn_sechsteBerechnung.Content = "";
            btn_fünfteBerechnung.Content = "";
            btn_vierteBerechnung.Content = "";
            btn_dritteBerechnung.Content = "";
            btn_zweiteBerechnung.Content = "";
            btn_ersteBerechnung.Content = "";
            //hide buttons
            btn_ersteBerechnung.Visibility = System.Windows.Visibility.Hidden;
            // With all six buttons hidden, Speicherung counts from the first button again on the
            // next calculation.
            btn_zweiteBerechnung.Visibility = System.Windows.Visibility.Hidden;
            btn_dritteBerechnung.Visibility = System.Windows.Visibility.Hidden;
            btn_vierteBerechnung.Visibility = System.Windows.Visibility.Hidden;
            btn_fünfteBerechnung.Visibility = System.Windows.Visibility.Hidden;
            btn_sechsteBerechnung.Visibility = System.Windows.Visibility.Hidden;
            btn_CLEAR_SAVE.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Saves the current calculation into the buttons of saved calculations
        /// </summary>
        private void Speicherung()
        {
            //find out how many buttons are visible
            int anzahl_visable;
            // This counts the history buttons that are shown, on the assumption that they only
            // ever become visible in order from first to sixth. The value is the number of the
            // button the new entry will open: 1 with none shown, 2 with only the first shown, and
            // so on up to 6 with five shown. All six shown also gives 6, so the shift drops the
            // oldest entry. Any other pattern gives 0.
            if (!btn_ersteBerechnung.IsVisible
                && !btn_zweiteBerechnung.IsVisible
                && !btn_dritteBerechnung.IsVisible
                && !btn_vierteBerechnung.IsVisible
                && !btn_fünfteBerechnung.IsVisible
                && !btn_sechsteBerechnung.IsVisible)
                anzahl_visable = 1;
            else if (btn_ersteBerechnung.IsVisible
                && !btn_zweiteBerechnung.IsVisible
                && !btn_dritteBerechnung.IsVisible
                && !btn_vierteBerechnung.IsVisible
                && !btn_fünfteBerechnung.IsVisible
                && !btn_sechsteBerechnung.IsVisible)
                anzahl_visable = 2;
            else if (btn_ersteBerechnung.IsVisible
                && btn_zweiteBerechnung.IsVisible
                && !btn_dritteBerechnung.IsVisible
                && !btn_vierteBerechnung.IsVisible
                && !btn_fünfteBerechnung.IsVisible
                && !btn_sechsteBerechnung.IsVisible)
                anzahl_visable = 3;
            else if (btn_ersteBerechnung.IsVisible
                && btn_zweiteBerechnung.IsVisible
                && btn_dritteBerechnung.IsVisible
                && !btn_vierteBerechnung.IsVisible
                && !btn_fünfteBerechnung.IsVisible
                && !btn_sechsteBerechnung.IsVisible)
                anzahl_visable = 4;
            else if (btn_ersteBerechnung.IsVisible
                && btn_zweiteBerechnung.IsVisible
                && btn_dritteBerechnung.IsVisible
                && btn_vierteBerechnung.IsVisible
                && !btn_fünfteBerechnung.IsVisible
                && !btn_sechsteBerechnung.IsVisible)
                anzahl_visable = 5;
            else if (btn_ersteBerechnung.IsVisible
                && btn_zweiteBerechnung.IsVisible
                && btn_dritteBerechnung.IsVisible
                && btn_vierteBerechnung.IsVisible
                && btn_fünfteBerechnung.IsVisible
                && !btn_sechsteBerechnung.IsVisible)
                anzahl_visable = 6;
            else if (btn_ersteBerechnung.IsVisible
                && btn_zweiteBerechnung.IsVisible
                && btn_dritteBerechnung.IsVisible
                && btn_vierteBerechnung.IsVisible
                && btn_fünfteBerechnung.IsVisible
                && btn_sechsteBerechnung.IsVisible)
                anzahl_visable = 6;
            else
                anzahl_visable = 0;


            

            //do not save additions with chars
           
             if(!Regex.IsMatch(Convert.ToString(label_AnzeigeBerech.Content), @"[a-zA-Z]"))
            {

                // Case 0 clears the whole history instead of storing the input. In every other
                // case each entry moves down one button and the input text, not the result, goes
                // into the first button. After seven calculations the buttons hold the last six,
                // with the newest on top.
                switch (anzahl_visable)
                {
                    case 0:
                        btn_CLEAR_SAVE.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                        break;
                    //if no button is vissible, the button get the results first button property content and gets visible
                    case 1:

                        btn_CLEAR_SAVE.Visibility = System.Windows.Visibility.Visible;
                        btn_ersteBerechnung.Content = txt_AnzeigeBerechn.Text;

                        btn_ersteBerechnung.Visibility = System.Windows.Visibility.Visible;


                        break;
                    //if one buttons is visible, the button gets the results first button property content and moves its own content to the second button
                    case 2:
                        btn_zweiteBerechnung.Content = btn_ersteBerechnung.Content;
                        btn_ersteBerechnung.Content = txt_AnzeigeBerechn.Text;

                        btn_zweiteBerechnung.Visibility = System.Windows.Visibility.Visible;
                        break;

                    //if two buttons are visible, the saved calculation gets moved into content of third button, second button to first, copies method to 6 visible buttons
                    case 3:
                        btn_dritteBerechnung.Content = btn_zweiteBerechnung.Content;
                        btn_zweiteBerechnung.Content = btn_ersteBerechnung.Content;
                        btn_ersteBerechnung.Content = txt_AnzeigeBerechn.Text;
                        btn_dritteBerechnung.Visibility = System.Windows.Visibility.Visible;
                        break;
                    case 4:
                        btn_vierteBerechnung.Content = btn_dritteBerechnung.Content;
                        btn_dritteBerechnung.Content = btn_zweiteBerechnung.Content;
                        btn_zweiteBerechnung.Content = btn_ersteBerechnung.Content;
                        btn_ersteBerechnung.Content = txt_AnzeigeBerechn.Text;
                        btn_vierteBerechnung.Visibility = System.Windows.Visibility.Visible;
                        break;
                    case 5:
                        btn_fünfteBerechnung.Content = btn_vierteBerechnung.Content;
                        btn_vierteBerechnung.Content = btn_dritteBerechnung.Content;
                        btn_dritteBerechnung.Content = btn_zweiteBerechnung.Content;
                        btn_zweiteBerechnung.Content = btn_ersteBerechnung.Content;
                        btn_ersteBerechnung.Content = txt_AnzeigeBerechn.Text;
                        btn_fünfteBerechnung.Visibility = System.Windows.Visibility.Visible;
                        break;
                    case 6:
                        btn_sechsteBerechnung.Content = btn_fünfteBerechnung.Content;
                        btn_fünfteBerechnung.Content = btn_vierteBerechnung.Content;
                        btn_vierteBerechnung.Content = btn_dritteBerechnung.Content;
                        btn_dritteBerechnung.Content = btn_zweiteBerechnung.Content;
                        btn_zweiteBerechnung.Content = btn_ersteBerechnung.Content;
                        btn_ersteBerechnung.Content = txt_AnzeigeBerechn.Text;
                        btn_sechsteBerechnung.Visibility = System.Windows.Visibility.Visible;
                        break;

                }
                // Emptying the box and resetting both state machines keeps them in step with the
                // empty text. sm_after needs no Initialize here, because
                // StringAuswertenMit_sm_after creates and initializes a new one before every use.
                txt_AnzeigeBerechn.Clear();
                sm = new StateMachine();
                sm_after = new StateMachine();
                sm.Initialize();
            }
        }
#endregion

#region numbers
		/// <summary>
        ///  0-9 numbers;rechenoperatoren; sonderoperatoren
        /// </summary>
        Number0 Nummer0 = new Number0();
		private void Btn_0_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer0.getNumber0()));
		}

		Number1 Nummer1 = new Number1();
		private void Btn_1_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer1.getNumber1()));
		}

		Number2 Nummer2 = new Number2();
		private void Btn_2_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer2.getNumber2()));
		}

		Number3 Nummer3 = new Number3();
		private void Btn_3_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer3.getNumber3()));
		}

		Number4 Nummer4 = new Number4();
		private void Btn_4_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer4.GetNumber4()));
		}

		Number5 Nummer5 = new Number5();
		private void Btn_5_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer5.getNumber5()));
		}

		Number6 Nummer6 = new Number6();
		private void Btn_6_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer6.getNumber6()));
		}

		Number7 Nummer7 = new Number7();
		private void Btn_7_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer7.getNumber7()));
		}

		Number8 Nummer8 = new Number8();
		private void Btn_8_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer8.getNumber8()));
		}

		Number9 Nummer9 = new Number9();
		private void Btn_9_Click(object sender, RoutedEventArgs e)
		{
			Nummereingabe(Convert.ToString(Nummer9.getNumber9()));
		}



		RechenoperatorPlus roPlus = new RechenoperatorPlus();
		private void Btn_plus_Click(object sender, RoutedEventArgs e)
		{
			Rechenoperatoreneingabe(Convert.ToString(roPlus.getPlus()));
		}

		RechenoperatorMinus roMinus = new RechenoperatorMinus();
		private void Btn_minus_Click(object sender, RoutedEventArgs e)
		{
			// A minus counts as a sign at the start, after "(", after an exponent or after a
			// function, as in "2^(-3)". Everywhere else it is a subtraction.
			if (sm.IsInemptyDisplay() == true || sm.IsInOpenBracket() == true || sm.IsInExponent() == true || sm.IsInFunktion() == true)
				Vorzeicheneingabe(Convert.ToString(roMinus.getMinus()));
			else
				Rechenoperatoreneingabe(Convert.ToString(roMinus.getMinus()));
		}

		RechenoperatorMultiply roMultiply = new RechenoperatorMultiply();
		private void Btn_multiplikation_Click(object sender, RoutedEventArgs e)
		{
			Rechenoperatoreneingabe(Convert.ToString(roMultiply.getMultiply()));
		}

		RechenoperatorenDivide roDivide = new RechenoperatorenDivide();
		private void Btn_division_Click(object sender, RoutedEventArgs e)
		{
			Rechenoperatoreneingabe(Convert.ToString(roDivide.getDivide()));

		}

        /// <summary>
        /// Inserting "(" and "*(" depending on statemachines stand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void Btn_BracketOpen_Click(object sender, RoutedEventArgs e)
		{
			string wieEinfügen;
			// A bracket right after ")", a digit or a constant is joined with "*", so "2" followed
			// by "(" gives "2*(". At the very start of the text no "*" is added.
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true ) && txt_AnzeigeBerechn.CaretIndex != 0)
				wieEinfügen = "*(";
			else
				wieEinfügen = "(";

			Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.OpenBracketRead);
			if (ZustandÜberprüft == false)
				return;

			txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, wieEinfügen) + wieEinfügen.Length;
		}


        /// <summary>
        /// Inserting ")"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void Btn_BracketClose_Click(object sender, RoutedEventArgs e)
		{
			// A ")" with no open bracket is refused before sm sees it.
			if (sm.counterBrackets == 0)
				Fehlerausgabe("Das macht kein Sinn!");
			else
			{
				Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.ClosedBracketRead);
				if (ZustandÜberprüft == false)
					return;

				txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, ")") + ")".Length;
			}


		}


		Komma roKomma = new Komma();
        /// <summary>
        /// Inserting ","
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void Btn_komma_Click(object sender, RoutedEventArgs e)
		{
			Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.DecimalPointRead);
			if (ZustandÜberprüft == false)
				return;


            txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, Convert.ToString(roKomma.getKomma())) + Convert.ToString(roKomma.getKomma()).Length;
        }


		Rechenoperatoren.Vorzeichen roVorzeichen = new Rechenoperatoren.Vorzeichen();
		/// <summary>
		/// Wraps the number just typed as "(-...)", so the input then ends with ")".
		/// </summary>
		private void Btn_vorzeichen_Click(object sender, RoutedEventArgs e)
		{
			if (!sm.IsInDigit())
				return;
			txt_AnzeigeBerechn.Text = roVorzeichen.getVorzeichen(txt_AnzeigeBerechn.Text);
			txt_AnzeigeBerechn.CaretIndex = txt_AnzeigeBerechn.Text.Length;
			get_the_rigth_state();
		}



		Taschenrechner.Sonderoperatoren.Hochzahl sonderopHochzahl = new Taschenrechner.Sonderoperatoren.Hochzahl();

		Taschenrechner.Sonderoperatoren.PI sonderopPI = new Taschenrechner.Sonderoperatoren.PI();
		/// <summary>
		/// After ")" the constant is joined with "*", so "(1+2)" gives "(1+2)*π". In every other
		/// state it is inserted as it is.
		/// </summary>
		private void Btn_PI_Click(object sender, RoutedEventArgs e)
		{
            //inserring pi when at close bracket
			if (sm.IsInClosedBracket())
				Konstanteeingabe("*π");
			else
				Konstanteeingabe("π");
        }


        Taschenrechner.Sonderoperatoren.Prozentzahl sonderopProzent = new Taschenrechner.Sonderoperatoren.Prozentzahl();
		private void Btn_prozent_Click(object sender, RoutedEventArgs e)
		{
			// The percent sign goes in without an sm event. For evaluation, String_Konvertieren
			// turns it into "/100", so "50%" becomes "50/100", which is 0.5.
			txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, "%") + "%".Length;
          
        }

		Taschenrechner.Sonderoperatoren.Logarithmus sonderopLogarithmus = new Taschenrechner.Sonderoperatoren.Logarithmus();

		Taschenrechner.Sonderoperatoren.VariabelY sonderopVariabelY = new Taschenrechner.Sonderoperatoren.VariabelY();

		Taschenrechner.Sonderoperatoren.Fakultät sonderopFakultät = new Taschenrechner.Sonderoperatoren.Fakultät();

		Taschenrechner.Sonderoperatoren.Wurzel sonderopWurzel = new Taschenrechner.Sonderoperatoren.Wurzel();

		Taschenrechner.Sonderoperatoren.EulerscheFunktion sonderopEuler = new Taschenrechner.Sonderoperatoren.EulerscheFunktion();

		Taschenrechner.Sonderoperatoren.natürlLogarithmus sonderopNatLog = new Taschenrechner.Sonderoperatoren.natürlLogarithmus();

       


        // click listeners of the special operators

        /// <summary>
        /// eventhandler "^"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void Btn_pow_Click(object sender, RoutedEventArgs e)
		{
			
			// The exponent always opens a bracket, e.g. "2" becomes "2^(", and that bracket has to
			// be closed before "=" calculates.
			Exponenteneingabe("^(");
        }

        /// <summary>
        /// eventhandler "!"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void Btn_fakultät_Click(object sender, RoutedEventArgs e)
		{
			// This follows the same implicit "*" rule as Btn_BracketOpen_Click. The name always
			// comes with its "(", so the matching ")" has to be entered before "=" will calculate.
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*faku(");
			else
				Funktioneingabe("faku(");
		}

		private void Btn_log_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*log(");
			else
				Funktioneingabe("log(");
		}

		private void Btn_sqrt_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*√(");
			else
				Funktioneingabe("√(");
		}

		/// <summary>
		/// This inserts e as a constant followed by "^(", e.g. "e^(2)". Calculation later replaces
		/// the "e" with Euler's number.
		/// </summary>
		private void Btn_e_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*e^(");
			else
				Funktioneingabe("e^(");
		}

		private void Btn_ln_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*ln(");
			else
				Funktioneingabe("ln(");
		}

		private void Btn_sin_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*sin(");
			else
				Funktioneingabe("sin(");
		}

		private void Btn_cos_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*cos(");
			else

				Funktioneingabe("cos(");
		}

		private void Btn_tan_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*tan(");
			else

				Funktioneingabe("tan(");
		}

	
		Taschenrechner.TrigonoFunkt.Tangens trigonoTangens = new Taschenrechner.TrigonoFunkt.Tangens();

		Taschenrechner.TrigonoFunkt.Sinus trigonoSinus = new Taschenrechner.TrigonoFunkt.Sinus();

		Taschenrechner.TrigonoFunkt.Cosin trigonoCosinus = new Taschenrechner.TrigonoFunkt.Cosin();




		private void Btn_arcsin_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*asin(");
			else
				Funktioneingabe("asin(");
		}

		private void Btn_arccos_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true  || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*acos(");
			else
				Funktioneingabe("acos(");
		}

		private void Btn_arctan_Click(object sender, RoutedEventArgs e)
		{
			if((sm.IsInClosedBracket() == true || sm.IsInDigit() == true || sm.IsInConstant() == true) && txt_AnzeigeBerechn.CaretIndex != 0)
				Funktioneingabe("*atan(");
			else
				Funktioneingabe("atan(");
		}

		Taschenrechner.TrigonoFunkt.ArcusTangens trigonoArcTan = new Taschenrechner.TrigonoFunkt.ArcusTangens();

		Taschenrechner.TrigonoFunkt.ArcusSinus trigonoArcSin = new Taschenrechner.TrigonoFunkt.ArcusSinus();

		Taschenrechner.TrigonoFunkt.ArcusCosinus trigonoArcCos = new Taschenrechner.TrigonoFunkt.ArcusCosinus();

		Taschenrechner.TrigonoFunkt.UmrechnungVonBogenmaß umrechnungDesErgebnisses = new Taschenrechner.TrigonoFunkt.UmrechnungVonBogenmaß();

		//#################### eventhandlers für funktionen der numbers/rechenoperatoren... ###############

		private void Funktioneingabe(String input)
		{
			// Every input method sends its event to sm first and changes the text only if sm
			// accepts it, so the text and the state do not drift apart. On a rejection,
			// ProcessInput has already shown the message.
			Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.FunktionRead);

			if (ZustandÜberprüft == false)
				return;

			txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, input) + input.Length;
		}
		private void Konstanteeingabe(String input)
		{
			Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.ConstantRead);

			if (ZustandÜberprüft == false)
				return;

			txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, input) + input.Length;
		}

		private void Rechenoperatoreneingabe(String input)
		{
			Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.OperatorRead);

			if (ZustandÜberprüft == false)
				return;

			txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, input) + input.Length;
		}

		private void Exponenteneingabe(String input)
		{
			Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.ExponentRead);
			if (ZustandÜberprüft == false)
				return;

			txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, input) + input.Length;
		}

		private void Nummereingabe(String input)
		{
			Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.DigitRead);

			if (ZustandÜberprüft == false)
				return;

			txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, input) + input.Length;
		}
		private void Vorzeicheneingabe(String input)
		{
			Boolean ZustandÜberprüft = ProcessInput(StateMachine.Events.SignRead);
			if (ZustandÜberprüft == false)
				return;

			txt_AnzeigeBerechn.CaretIndex = Operatoreingabe(txt_AnzeigeBerechn.CaretIndex, input) + input.Length;
		}

        /// <summary>
        /// new method to unite all kinds of ipnus 
        /// </summary>
        /// <param name="selectionIndex"></param>
        /// <param name="insertText"></param>
        /// <returns></returns>
		private int Operatoreingabe(int selectionIndex, String insertText)
		{

			// This inserts at selectionIndex and returns that same index, and the callers add the
			// inserted length. For example, "+" after "12" gives "12+" with the caret at 3.
			txt_AnzeigeBerechn.Text = txt_AnzeigeBerechn.Text.Insert(selectionIndex, insertText);

			txt_AnzeigeBerechn.SelectionStart = selectionIndex + Convert.ToString(insertText).Length;

			txt_AnzeigeBerechn.CaretIndex = selectionIndex;
			txt_AnzeigeBerechn.Focus();

			return txt_AnzeigeBerechn.CaretIndex;
        }
        #endregion

        
      
    

        
    }
}
