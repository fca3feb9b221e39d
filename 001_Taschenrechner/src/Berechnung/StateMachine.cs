/*
 * Checks a calculator's key sequence one event at a time. ProcessEvent looks at the current state
 * in stateVar and either moves to a new state and returns 0, or keeps the state, passes a message
 * to Ausgabe_Taschenrechner_refFuncs.storeErrMsg and returns -1. Two counters travel with the
 * state: counterBrackets tracks how many brackets, functions and exponents are still open, and
 * counterDecimalPoint allows one point per number. Initialize must run before ProcessEvent does
 * anything, and StateMachine_reset followed by Initialize starts a new input from emptyDisplay.
 * Some accepted transitions also call Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore.
 */
using System;

//-------------------------------
// The StateMachine class
// this is the implementation of
//		the statechart
//-------------------------------

namespace Taschenrechner.Berechnung
{
    /// <summary>
    /// One instance holds the whole state of one input line. Every field except m_initialized is
    /// public, so outside code can read stateVar and both counters, and can also overwrite them
    /// between calls to ProcessEvent without any check.
    /// </summary>
    public class StateMachine
    {
        //-------------------------
        // local defines
        //-------------------------

        public enum States
        {
            /// <summary>
            /// Each named state except __UNKNOWN_STATE__ has its own case in ProcessEvent. The
            /// numeric values follow this order, so DecimalPoint is 0, and that is also the value
            /// stateVar holds after construction until Initialize sets emptyDisplay.
            /// </summary>
            DecimalPoint,
            Exponent,
            /// <summary>
            /// Start state set by Initialize. Only a digit, constant, sign, function, opening
            /// bracket or Clear leaves it.
            /// </summary>
            emptyDisplay,
            Digit,
            Operator,
            /// <summary>
            /// Clear accepts only ClearRead, which keeps it, and End, which goes to Ende. Every
            /// other event is ignored with result 0, so it does not lead back to emptyDisplay.
            /// </summary>
            Clear,
            Constant,
            Funktion,
            OpenBracket,
            ClosedBracket,
            EqualtTo,
            /// <summary>
            /// Final state: ProcessEvent returns 0 and changes nothing for every event here.
            /// </summary>
            Ende,
            Sign,
            /// <summary>
            /// HelperToGetTheState can set this value. ProcessEvent has no case for it, so the
            /// default branch ignores every event with result 0 until StateMachine_reset and
            /// Initialize run.
            /// </summary>
            __UNKNOWN_STATE__
        }

        // input events
        public enum Events
        {
            /// <summary>
            /// No case in ProcessEvent tests this event, so it always lands in an empty else
            /// branch, with result 0 and the state unchanged.
            /// </summary>
            ClosedOperatorRead,
            FunktionRead,
            DigitRead,
            /// <summary>
            /// ProcessEvent never tests this event. Starting happens through Initialize, and
            /// passing Start just returns 0.
            /// </summary>
            Start,
            EqualToRead,
            ConstantRead,
            ClearRead,
            SignRead,
            OperatorRead,
            ClosedBracketRead,
            /// <summary>
            /// Only the EqualtTo and Clear states react to End, both by moving to Ende. Every other
            /// state ignores it and returns 0.
            /// </summary>
            End,
            OpenBracketRead,
            ExponentRead,
            DecimalPointRead,
            /// <summary>
            /// ProcessEvent never tests this event. Passing it returns 0 and leaves stateVar as it
            /// is.
            /// </summary>
            STATEMACHINE_NO_MSG,
        }

        //-------------------------
        // attributes, methods
        // of the StateMachine
        //-------------------------

        // current state var member
        public States stateVar;
        /// <summary>
        /// Gate for ProcessEvent. It is false after construction and after StateMachine_reset, and
        /// true only after Initialize. While it is false, ProcessEvent returns 0 at once, and the
        /// caller cannot tell that result apart from an accepted event.
        /// </summary>
        protected bool m_initialized = false;

        /// <summary>
        /// Only 0 or 1: raised when a point is accepted after a digit, and zeroed by Initialize and
        /// when the number ends (any state other than Digit and DecimalPoint).
        /// </summary>
        public int counterDecimalPoint = 0;
        /// <summary>
        /// Raised by one for every accepted opening bracket, every function, and an exponent typed
        /// after a digit, a constant or a closing bracket. Lowered by one for every accepted closing bracket.
        /// '=' is accepted only while it is 0.
        /// </summary>
        public int counterBrackets = 0;

        /// <summary>
        ///Constant, Operator, Digit, ClosedBracket, End, Start, 
        ///OpenBracket, EqualToRead, Clear, Funktion, PointRead,
        ///SignRead, OperatorRead, BobmRead, RemoveMultiplyBefore
        /// </summary>
        public string msg = string.Empty;

        //Error Msg
        public string errorMsg = String.Empty;

        /// <summary>
        /// Leaves the machine uninitialized. stateVar keeps the enum default, DecimalPoint (value
        /// 0), but no event is processed until Initialize replaces it with emptyDisplay.
        /// </summary>
        public StateMachine()
        {
            m_initialized = false;
        }

        /// <summary>
        /// Only lowers the flag. stateVar, both counters and errorMsg keep their values,
        /// GetInnermostActiveState still reports the old state, and ProcessEvent ignores every
        /// event. The following Initialize call is what returns the machine to emptyDisplay with
        /// zeroed counters.
        /// </summary>
        public void StateMachine_reset()
        {
            m_initialized = false;
        }

        /// <summary>
        /// Each IsIn test compares stateVar with a single value, so at most one is true and the
        /// order of the chain does not change the result. All 13 named states are tested, so the
        /// method returns stateVar itself. It gives __UNKNOWN_STATE__ only when stateVar holds that
        /// value or an integer outside the enum cast into it. It reads stateVar even while the
        /// machine is uninitialized.
        /// </summary>
        public States GetInnermostActiveState()
        {
            if (IsInSign())
            {
                return States.Sign;
            }
            else
                if (IsInEnde())
                {
                    return States.Ende;
                }
                else
                    if (IsInEqualtTo())
                    {
                        return States.EqualtTo;
                    }   
                    else
                        if (IsInClosedBracket())
                        {
                            return States.ClosedBracket;
                        }
                        else
                            if (IsInOpenBracket())
                            {
                                return States.OpenBracket;
                            }
                            else
                                if (IsInFunktion())
                                {
                                    return States.Funktion;
                                }
                                else
                                    if (IsInConstant())
                                    {
                                        return States.Constant;
                                    }
                                    else
                                        if (IsInClear())
                                        {
                                            return States.Clear;
                                        }
                                        else
                                            if (IsInOperator())
                                            {
                                                return States.Operator;
                                            }
                                            else
                                                if (IsInDigit())
                                                {
                                                    return States.Digit;
                                                }
                                                else
                                                    if (IsInemptyDisplay())
                                                    {
                                                        return States.emptyDisplay;
                                                    }
                                                    else
                                                        if (IsInExponent())
                                                        {
                                                            return States.Exponent;
                                                        }
                                                        else
                                                            if (IsInDecimalPoint())
                                                            {
                                                                return States.DecimalPoint;
                                                            }
                                                            else
                                                                return States.__UNKNOWN_STATE__;
        }

        /// <summary>
        /// Maps a number from 1 to 12 onto a state and writes it straight into stateVar, bypassing
        /// ProcessEvent. Neither counter is adjusted, no message is stored and m_initialized is not
        /// checked. Clear has no number, so it cannot be reached this way. Zero, negative numbers
        /// and anything above 12 give __UNKNOWN_STATE__, after which ProcessEvent ignores every
        /// event. Example: 7 sets Digit, so a following DecimalPointRead is accepted only if
        /// counterDecimalPoint is still 0.
        /// </summary>
        public void HelperToGetTheState(int GoToState)
        {
            // The numbers follow this chain, not the States enum. (int)States.Sign is 12, but 12
            // here selects Constant, and 1 selects Sign. A value cast from States therefore does
            // not give back the same state.
            if (GoToState == 1)
                stateVar = States.Sign;
            else if (GoToState == 2)
                stateVar = States.Ende;
            else if (GoToState == 3)
                stateVar = States.EqualtTo;
            else if (GoToState == 4)
                stateVar = States.ClosedBracket;
            else if (GoToState == 5)
                stateVar = States.OpenBracket;
            else if (GoToState == 6)
                stateVar = States.Operator;
            else if (GoToState == 7)
                stateVar = States.Digit;
            else if (GoToState == 8)
                stateVar = States.emptyDisplay;
            else if (GoToState == 9)
                stateVar = States.DecimalPoint;
            else if (GoToState == 10)
                stateVar = States.Funktion;
            else if (GoToState == 11)
                stateVar = States.Exponent;
            else if (GoToState == 12)
                stateVar = States.Constant;
            else
                stateVar = States.__UNKNOWN_STATE__;
        }

        /// <summary>
        /// This method and the IsIn methods below each compare stateVar with one value. They read
        /// the field as it stands, even before Initialize or after StateMachine_reset.
        /// </summary>
        public bool IsInDecimalPoint()
        {
            return States.DecimalPoint == stateVar;
        }

        public bool IsInExponent()
        {
            return States.Exponent == stateVar;
        }

         public bool IsInemptyDisplay()
        {
            return States.emptyDisplay == stateVar;
        }

        public bool IsInDigit()
        {
            return States.Digit == stateVar;
        }

        public bool IsInOperator()
        {
            return States.Operator == stateVar;
        }

        public bool IsInClear()
        {
            return States.Clear == stateVar;
        }

        public bool IsInConstant()
        {
            return States.Constant == stateVar;
        }

        public bool IsInFunktion()
        {
            return States.Funktion == stateVar;
        }

        public bool IsInOpenBracket()
        {
            return States.OpenBracket == stateVar;
        }

        public bool IsInClosedBracket()
        {
            return States.ClosedBracket == stateVar;
        }

        public bool IsInEqualtTo()
        {
            return States.EqualtTo == stateVar;
        }

        public bool IsInEnde()
        {
            return States.Ende == stateVar;
        }

        public bool IsInSign()
        {
            return States.Sign == stateVar;
        }

        // inits the state machine
        public void Initialize()
        {
            // A second call without StateMachine_reset in between does nothing, so Initialize
            // alone cannot restart the machine after Ende. It zeroes the counters but keeps the
            // last text in errorMsg.
            if (!m_initialized)
            {
                m_initialized = true;
                // Both counters start at 0. This lets '=' be accepted once the first operand is
                // complete and lets the first number take a point.
                counterBrackets = 0;
                counterDecimalPoint = 0;
                // initializing the states
                stateVar = States.emptyDisplay;
            }
        }

        // change the state
        protected void statemachineChangeToState(States state)
        {
            // Writes the state without touching counterBrackets or counterDecimalPoint. The next
            // ProcessEvent still zeroes counterDecimalPoint if the new state is neither Digit nor
            // DecimalPoint.
            stateVar = state;
        }

        // this is the processing routine
        //  returns
        //      0  - accepted or not initialized
        //     -1 - error
        public int ProcessEvent(Events msg)
        {
            // return value of the function
            int     bResult = 0;

            // check initialization
            if(!m_initialized) return 0;

            // Inside this method msg names the Events parameter, which hides the string field msg.
            // Each case tests the event against a fixed list. An event a case does not list falls
            // into an empty else, so the result stays 0 and the state is unchanged, and the caller
            // sees this the same as an acceptance. A rejection assigns stateVar its current value
            // again or leaves it alone, so a wrong key never moves the machine.
            switch(stateVar)
            {
                //-----------
                // START state
                //-----------
            case States.emptyDisplay:                 
                // At the start an operand must come first: a digit, a constant, a sign, a function
                // or an opening bracket. A closing bracket, a point, '=', an exponent or an
                // operator is rejected, and the state stays emptyDisplay.
                if (msg == Events.ClearRead)
                {
                    stateVar = States.Clear;
                }
                else
                    if (msg == Events.ClosedBracketRead)
                    {
                        // Every rejection takes the same three steps: set errorMsg, pass it to
                        // storeErrMsg, set bResult to -1. Nothing clears errorMsg on an accepted
                        // event, so it keeps the last rejection text until the next one overwrites
                        // it.
                        errorMsg = "Nicht erlaubte Eingabe!";
                        Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                        bResult = -1;
                        stateVar = States.emptyDisplay;
                    }
                    else
                        if (msg == Events.ConstantRead)
                        {
                            stateVar = States.Constant;
                        }
                        else
                            if (msg == Events.DecimalPointRead)
                            {
                                errorMsg = "Nicht erlaubte Eingabe!";
                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                bResult = -1;
                                stateVar = States.emptyDisplay;
                            }
                            else
                                if (msg == Events.DigitRead)
                                {
                                    stateVar = States.Digit;
                                }
                                else
                                    if (msg == Events.EqualToRead)
                                    {
                                        errorMsg = "Nicht erlaubte Eingabe!";
                                        Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                        bResult = -1;
                                        stateVar = States.emptyDisplay;
                                    }
                                    else
                                        if (msg == Events.ExponentRead)
                                        {
                                            errorMsg = "Nicht erlaubte Eingabe!";
                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                            bResult = -1;
                                            stateVar = States.emptyDisplay;
                                        }
                                        else
                                            if (msg == Events.FunktionRead)
                                            {
                                                // A function counts as one open bracket, so '=' is
                                                // refused until a matching closing bracket brings
                                                // counterBrackets back to 0. Example: function, 3,
                                                // '=' fails with counterBrackets at 1; function, 3,
                                                // ')', '=' is accepted, because ')' from Digit
                                                // lowers the count to 0.
                                                counterBrackets++;

                                                stateVar = States.Funktion;
                                            }
                                            else
                                                if (msg == Events.OpenBracketRead)
                                                {
                                                    // An opening bracket at the start raises the count
                                                    // without calling AddMultiplyBefore, since nothing
                                                    // precedes it.
                                                    counterBrackets++;
                                                    stateVar = States.OpenBracket;
                                                }
                                                else
                                                    if (msg == Events.OperatorRead)
                                                    {
                                                        errorMsg = "Nicht erlaubte Eingabe!";
                                                        Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                        bResult = -1;
                                                        stateVar = States.emptyDisplay;
                                                    }
                                                    else
                                                        if (msg == Events.SignRead)
                                                        {
                                                            // A sign is accepted only where an operand starts:
                                                            // from here and from OpenBracket, Funktion and
                                                            // Exponent. Operator, Digit, Constant,
                                                            // ClosedBracket, DecimalPoint and Sign itself reject
                                                            // it.
                                                            stateVar = States.Sign;
                                                        }
                                                        else
                                                        {
                                                        }
                    // End, Start, STATEMACHINE_NO_MSG and ClosedOperatorRead reach the empty else
                    // above and return 0 with the state unchanged.
                    break;
                //-----------
                // Digit state
                //-----------
                case States.Digit:             
                    // A digit can be followed by more digits, one point, an operator, '=', a
                    // closing bracket or an exponent. A function or opening bracket is accepted
                    // too, with AddMultiplyBefore called first. A constant or a sign directly
                    // after a digit is rejected.
                    if (msg == Events.ClearRead)
                    {
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.ClosedBracketRead)
                        {
                            // As after a closing bracket: only while a bracket is still open.
                            if (counterBrackets != 0)
                            {
                                counterBrackets--;
                                stateVar = States.ClosedBracket;
                            }
                            else
                            {
                                // This rejection does not assign stateVar, which has the same
                                // effect as the other rejections: the machine stays in Digit, and
                                // counterBrackets stays at 0.
                                errorMsg = "Genug geschlossene Klammern!";
                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                bResult = -1;
                            }
                        }
                        else
                            if (msg == Events.ConstantRead)
                            {
                                errorMsg = "Nicht erlaubte Eingabe!";
                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                bResult = -1;
                                // A constant cannot follow a digit directly; it needs an operator
                                // first. After ')' a constant is accepted instead.
                                stateVar = States.Digit;
                            }
                            else
                                if (msg == Events.DecimalPointRead)
                                {
                                    // A point is accepted from Digit only while
                                    // counterDecimalPoint is 0. It becomes 1 here and is set back
                                    // to 0 when the number ends.
                                    if (counterDecimalPoint == 0)
                                    {
                                        // Example: keys 1 . 5 . go Digit (counter 0), DecimalPoint
                                        // (1), Digit (1), and then the second point finds 1 and is
                                        // rejected, staying in Digit. After an operator the
                                        // closing check of ProcessEvent zeroes the counter, so 1.5
                                        // + 2.5 is accepted.
                                        counterDecimalPoint++;
                                        stateVar = States.DecimalPoint;
                                    }
                                    else
                                    {
                                        errorMsg = "Nicht erlaubte Eingabe!";
                                        Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                        bResult = -1;
                                        stateVar = States.Digit;
                                    }
                                }
                                else
                                    if (msg == Events.DigitRead)
                                    {
                                        // Further digits keep the state and leave
                                        // counterDecimalPoint as it is, so the one-point limit
                                        // covers the whole number.
                                        stateVar = States.Digit;
                                    }
                                    else
                                        if (msg == Events.EqualToRead)
                                        {
                                            // '=' from a digit needs every bracket, function and
                                            // exponent closed. Otherwise it is rejected with its
                                            // own text, and the state stays Digit, so the user can
                                            // still type ')'.
                                            if (counterBrackets == 0)
                                            {
                                                stateVar = States.EqualtTo;
                                            }
                                            else
                                            {
                                                errorMsg = "Es fehlen Klammern!";
                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                 bResult = -1;
                                                stateVar = States.Digit;
                                            }
                                        }
                                        else
                                            if (msg == Events.ExponentRead)
                                            {
                                                // An exponent after a digit also raises
                                                // counterBrackets, so its argument must be closed
                                                // with ')' before '='. Example: 2, exponent, 3
                                                // leaves counterBrackets at 1, so '=' is rejected
                                                // until ')' brings it to 0. AddMultiplyBefore is not
                                                // called on this path, while the same event after
                                                // ')' calls it.
                                                counterBrackets++;
                                                stateVar = States.Exponent;
                                            }
                                            else
                                                if (msg == Events.FunktionRead)
                                                {
                                                    // A function after a digit calls AddMultiplyBefore,
                                                    // as it does after ')' or a constant. After an
                                                    // operator, a sign, an opening bracket, another
                                                    // function, an exponent or the empty display, the
                                                    // function is taken without that call.
                                                    Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore();
                                                    counterBrackets++;
                                                    stateVar = States.Funktion;
                                                }
                                                else
                                                    if (msg == Events.OpenBracketRead)
                                                    {
                                                        Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore();
                                                        counterBrackets++;
                                                        stateVar = States.OpenBracket;
                                                    }
                                                    else
                                                        if (msg == Events.OperatorRead)
                                                        {
                                                            // An operator ends the number. The final check of
                                                            // ProcessEvent zeroes counterDecimalPoint, because
                                                            // Operator is neither Digit nor DecimalPoint.
                                                            stateVar = States.Operator;
                                                        }
                                                        else
                                                            if (msg == Events.SignRead)
                                                            {
                                                                // A sign after a digit is rejected. The sign event
                                                                // is accepted only where an operand is about to
                                                                // begin.
                                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                                bResult = -1;
                                                                stateVar = States.Digit;
                                                            }
                                                            else
                                                            {
                                                            }
                    break;
                //-----------
                // Operator state
                //-----------
                case States.Operator:                 
                    // After an operator only the start of a new operand is accepted: a digit, a
                    // constant, a function or an opening bracket. A second operator, a sign, a
                    // point, '=', an exponent or a closing bracket is rejected, and the state
                    // stays Operator, so the input cannot be finished with '=' while it ends on an
                    // operator.
                    if (msg == Events.ClearRead)
                    {
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.ClosedBracketRead)
                        {
                            errorMsg = "Nicht erlaubte Eingabe!";
                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                            bResult = -1;
                            stateVar = States.Operator;
                        }
                        else
                            if (msg == Events.ConstantRead)
                            {
                                stateVar = States.Constant;
                            }
                            else
                                if (msg == Events.DecimalPointRead)
                                {
                                    errorMsg = "Nicht erlaubte Eingabe!";
                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                    bResult = -1;
                                    stateVar = States.Operator;
                                }
                                else
                                    if (msg == Events.DigitRead)
                                    {
                                        stateVar = States.Digit;
                                    }
                                    else
                                        if (msg == Events.EqualToRead)
                                        {
                                            errorMsg = "Nicht erlaubte Eingabe!";
                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                            bResult = -1;
                                            stateVar = States.Operator;
                                        }
                                        else
                                            if (msg == Events.ExponentRead)
                                            {
                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                bResult = -1;
                                                stateVar = States.Operator;
                                            }
                                            else
                                                if (msg == Events.FunktionRead)
                                                {
                                                    // A function or an opening bracket after an operator
                                                    // raises counterBrackets without calling
                                                    // AddMultiplyBefore.
                                                    counterBrackets++;
                                                    stateVar = States.Funktion;
                                                }
                                                else
                                                    if (msg == Events.OpenBracketRead)
                                                    {
                                                        counterBrackets++;
                                                        stateVar = States.OpenBracket;
                                                    }
                                                    else
                                                        if (msg == Events.OperatorRead)
                                                        {
                                                            errorMsg = "Nicht erlaubte Eingabe!";
                                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                            bResult = -1;
                                                            stateVar = States.Operator;
                                                        }
                                                        else
                                                            if (msg == Events.SignRead)
                                                            {
                                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);
                                                                bResult = -1;
                                                                stateVar = States.Operator;
                                                            }
                                                            else
                                                            {
                                                            }
                    break;
                //-----------
                // Sign state
                //-----------
                case States.Sign:                 
                    // A sign accepts the same operand starts as Operator: a digit, a constant, a
                    // function or an opening bracket. A second sign is rejected, as are an
                    // operator, a point, '=', an exponent and a closing bracket.
                    if (msg == Events.ClearRead)
                    {
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.ClosedBracketRead)
                        {
                            errorMsg = "Nicht erlaubte Eingabe!";
                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                            bResult = -1;
                            stateVar = States.Sign;
                        }
                        else
                            if (msg == Events.ConstantRead)
                            {
                                stateVar = States.Constant;
                            }
                            else
                                if (msg == Events.DecimalPointRead)
                                {
                                    errorMsg = "Nicht erlaubte Eingabe!";
                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                    bResult = -1;
                                    stateVar = States.Sign;
                                }
                                else
                                    if (msg == Events.DigitRead)
                                    {
                                        // The digit after a sign starts a number with
                                        // counterDecimalPoint at 0, since Sign is not one of the
                                        // states the final check spares.
                                        stateVar = States.Digit;
                                    }
                                    else
                                        if (msg == Events.EqualToRead)
                                        {
                                            errorMsg = "Nicht erlaubte Eingabe!";
                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                            bResult = -1;
                                            stateVar = States.Sign;
                                        }
                                        else
                                            if (msg == Events.ExponentRead)
                                            {
                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                bResult = -1;
                                                stateVar = States.Sign;
                                            }
                                            else
                                                if (msg == Events.FunktionRead)
                                                {
                                                     counterBrackets++;
                                                     
                                                    stateVar = States.Funktion;
                                                }
                                                else
                                                    if (msg == Events.OpenBracketRead)
                                                    {
                                                            counterBrackets++;
                                                            stateVar = States.OpenBracket;
                                                    }
                                                    else
                                                        if (msg == Events.OperatorRead)
                                                        {
                                                            errorMsg = "Nicht erlaubte Eingabe!";
                                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                            bResult = -1;
                                                            stateVar = States.Sign;
                                                        }
                                                        else
                                                            if (msg == Events.SignRead)
                                                            {
                                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                                bResult = -1;
                                                                stateVar = States.Sign;
                                                            }
                                                            else
                                                            {
                                                            }
                    break;
                //-----------
                // DecimalPoint state
                //-----------
                case States.DecimalPoint:                 
                    // A point must be followed by a digit. DigitRead is the only key besides Clear
                    // that leaves this state, so the input cannot go on with an operator, a
                    // bracket or '=' directly after a bare point.
                    if (msg == Events.ClearRead)
                    {
                        // Clear from this state also zeroes counterDecimalPoint. Clear from any
                        // other state leaves counterBrackets as it is.
                        counterDecimalPoint = 0;
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.ClosedBracketRead)
                        {
                            errorMsg = "Nicht erlaubte Eingabe!";
                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                            bResult = -1;
                            stateVar = States.DecimalPoint;
                        }
                        else
                            if (msg == Events.ConstantRead)
                            {
                                errorMsg = "Nicht erlaubte Eingabe!";
                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                bResult = -1;
                                stateVar = States.DecimalPoint;
                            }
                            else
                                if (msg == Events.DecimalPointRead)
                                {
                                    errorMsg = "Nicht erlaubte Eingabe!";
                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                    bResult = -1;
                                    stateVar = States.DecimalPoint;
                                }
                                else
                                    if (msg == Events.DigitRead)
                                    {
                                        // Back to Digit with counterDecimalPoint still at 1. The
                                        // final check keeps the value because Digit is one of the
                                        // two states it spares, and that blocks a second point in
                                        // the same number.
                                        stateVar = States.Digit;
                                    }
                                    else
                                        if (msg == Events.EqualToRead)
                                        {
                                            errorMsg = "Nicht erlaubte Eingabe!";
                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                            bResult = -1;
                                            stateVar = States.DecimalPoint;
                                        }
                                        else
                                            if (msg == Events.ExponentRead)
                                            {
                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                bResult = -1;
                                                stateVar = States.DecimalPoint;
                                            }
                                            else
                                                if (msg == Events.FunktionRead)
                                                {
                                                    errorMsg = "Nicht erlaubte Eingabe!";
                                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                    bResult = -1;
                                                    stateVar = States.DecimalPoint;
                                                }
                                                else
                                                    if (msg == Events.OpenBracketRead)
                                                    {
                                                        errorMsg = "Nicht erlaubte Eingabe!";
                                                        Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                        bResult = -1;
                                                        stateVar = States.DecimalPoint;
                                                    }
                                                    else
                                                        if (msg == Events.OperatorRead)
                                                        {
                                                            errorMsg = "Nicht erlaubte Eingabe!";
                                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                            bResult = -1;
                                                            stateVar = States.DecimalPoint;
                                                        }
                                                        else
                                                            if (msg == Events.SignRead)
                                                            {
                                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                                bResult = -1;
                                                                stateVar = States.DecimalPoint;
                                                            }
                                                            else
                                                            {
                                                            }
                    break;
                //-----------
                // OpenBracket state
                //-----------
                case States.OpenBracket:                 
                    // Right after '(' the bracket must get content: a digit, a constant, a sign, a
                    // function or another opening bracket. An immediate ')' is rejected, so empty
                    // brackets are refused, and so are an operator, a point, '=' and an exponent.
                    if (msg == Events.ClearRead)
                    {
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.ClosedBracketRead)
                        {
                            errorMsg = "Nicht erlaubte Eingabe!";
                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                            bResult = -1;
                            stateVar = States.OpenBracket;
                        }
                        else
                            if (msg == Events.ConstantRead)
                            {
                                stateVar = States.Constant;
                            }
                            else
                                if (msg == Events.DecimalPointRead)
                                {
                                    errorMsg = "Nicht erlaubte Eingabe!";
                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                    bResult = -1;
                                    stateVar = States.OpenBracket;
                                }
                                else
                                    if (msg == Events.DigitRead)
                                    {
                                        stateVar = States.Digit;
                                    }
                                    else
                                        if (msg == Events.EqualToRead)
                                        {
                                            errorMsg = "Nicht erlaubte Eingabe!";
                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                            bResult = -1;
                                            stateVar = States.OpenBracket;
                                        }
                                        else
                                            if (msg == Events.ExponentRead)
                                            {
                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);
                                                bResult = -1;
                                                stateVar = States.OpenBracket;
                                            }
                                            else
                                                if (msg == Events.FunktionRead)
                                                {
                                                    counterBrackets++;
                                                    stateVar = States.Funktion;
                                                }
                                                else
                                                    if (msg == Events.OpenBracketRead)
                                                    {
                                                        // Brackets nest, and each one raises
                                                        // counterBrackets. Example: '((' leaves it at 2, and
                                                        // two accepted ')' are needed before '=' is allowed.
                                                        counterBrackets++;
                                                        stateVar = States.OpenBracket;
                                                    }
                                                    else
                                                        if (msg == Events.OperatorRead)
                                                        {
                                                            errorMsg = "Nicht erlaubte Eingabe!";
                                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);
                                                            bResult = -1;
                                                            stateVar = States.OpenBracket;
                                                        }
                                                        else
                                                            if (msg == Events.SignRead)
                                                            {
                                                                // Unlike Operator, an opening bracket accepts a
                                                                // sign, so a signed operand can start right inside a
                                                                // bracket.
                                                                stateVar = States.Sign;
                                                            }
                                                            else
                                                            {
                                                            }
                    break;
                //-----------
                // ClosedBracket state
                //-----------
                case States.ClosedBracket:                 
                        // After ')' the machine accepts what may follow a finished operand:
                        // another ')', an operator or '='. A constant, an exponent, a function or
                        // an opening bracket is also accepted, each after AddMultiplyBefore. A
                        // digit, a point or a sign is rejected.
                        if (msg == Events.ClearRead)
                        {
                            stateVar = States.Clear;
                        }
                        else
                            if (msg == Events.ClosedBracketRead)
                            {
                                // counterBrackets never drops below 0, because ')' is taken only
                                // while something is open. Example: '(' 2 ')' ')' goes from 1 to 0
                                // at the first ')', and the second is rejected with the state kept
                                // as ClosedBracket.
                                if (counterBrackets != 0)
                                {
                                    counterBrackets--;

                                    stateVar = States.ClosedBracket;
                                }
                                else
                                {
                                    errorMsg = "Genug geschlossene Klammern!";
                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                    bResult = -1;
                                    stateVar = States.ClosedBracket;
                                }
                            }
                            else
                                if (msg == Events.ConstantRead)
                                {
                                    // A constant after ')' calls AddMultiplyBefore and leaves
                                    // counterBrackets unchanged.
                                    Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore();
                                    stateVar = States.Constant;
                                }
                                else
                                    if (msg == Events.DecimalPointRead)
                                    {
                                        errorMsg = "Nicht erlaubte Eingabe!";
                                        Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                        bResult = -1;
                                        stateVar = States.ClosedBracket;
                                    }
                                    else
                                        if (msg == Events.DigitRead)
                                        {
                                            // A digit cannot follow ')' directly. Only a constant,
                                            // a function, an exponent or an opening bracket
                                            // follows it without an operator in between.
                                            errorMsg = "Nicht erlaubte Eingabe!";
                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                            bResult = -1;
                                            stateVar = States.ClosedBracket;
                                        }
                                        else
                                            if (msg == Events.EqualToRead)
                                            {
                                                // Digit, ClosedBracket and Constant are the only
                                                // states from which '=' is accepted, and only at
                                                // counterBrackets 0. Every other state rejects it or
                                                // ignores it.
                                                if (counterBrackets == 0)
                                                {
                                                   stateVar = States.EqualtTo;
                                                }
                                                else
                                                {
                                                    errorMsg = "Es fehlen Klammern!";
                                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                    bResult = -1;
                                                    stateVar = States.ClosedBracket;
                                                }
                                            }
                                            else
                                                if (msg == Events.ExponentRead)
                                                {
                                                    // An exponent after ')' calls AddMultiplyBefore,
                                                    // raises counterBrackets like every exponent does,
                                                    // and then waits for its argument in Exponent.
                                                    Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore();
                                                    counterBrackets++;
                                                    stateVar = States.Exponent;
                                                }
                                                else
                                                    if (msg == Events.FunktionRead)
                                                    {
                                                        // Implicit multiplication, as after a digit.
                                                        Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore();
                                                        counterBrackets++;
                                                        stateVar = States.Funktion;
                                                    }
                                                    else
                                                        if (msg == Events.OpenBracketRead)
                                                        {
                                                            Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore();
                                                            counterBrackets++;
                                                            stateVar = States.OpenBracket;
                                                        }
                                                        else
                                                            if (msg == Events.OperatorRead)
                                                            {
                                                                // An operator after ')' is accepted with no counter
                                                                // change.
                                                                stateVar = States.Operator;
                                                            }
                                                            else
                                                                if (msg == Events.SignRead)
                                                                {
                                                                    errorMsg = "Nicht erlaubte Eingabe!";
                                                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                                    bResult = -1;
                                                                    stateVar = States.ClosedBracket;
                                                                }
                                                                else
                                                                {
                                                                }
                    break;
                //-----------
                // EqualtTo state
                //-----------
                case States.EqualtTo:                 
                    // After an accepted '=' only End does anything, moving to Ende. Every other
                    // event, including Clear and a second '=', is ignored with result 0 and no
                    // message.
                    if (msg == Events.End)
                    {
				
					    stateVar = States.Ende;
				    }
				    else {
				    }
                    break;
                //-----------
                // Ende state
                //-----------
                case States.Ende:                 
                    // Ende handles no event, so each call returns 0 and changes nothing. The only
                    // ways out are StateMachine_reset followed by Initialize, or writing stateVar
                    // directly.
                    break;
                //-----------
                // Clear state
                //-----------

                case States.Clear:                 
                    // Repeated ClearRead keeps the state. Only End moves on, to Ende.
                    // counterBrackets is zeroed only by Initialize, after StateMachine_reset.
                    if (msg == Events.ClearRead)
                    {
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.End)
                        {
                            stateVar = States.Ende;
                        }
                        else
                        {
                        }
                    break;
                //-----------
                // Funktion state
                //-----------
                case States.Funktion:
                    // After a function the next key must begin its argument: a digit, a constant,
                    // another function, an opening bracket or a sign. An operator, '=', a point, an
                    // exponent or a closing bracket is rejected.
                    if (msg == Events.ClearRead)
                    {
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.ClosedBracketRead)
                        {
                            errorMsg = "Nicht erlaubte Eingabe!";
                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                            bResult = -1;
                            stateVar = States.Funktion;
                        }
                        else
                            if (msg == Events.ConstantRead)
                            {
                                stateVar = States.Constant;
                            }
                            else
                                if (msg == Events.DecimalPointRead)
                                {
                                    errorMsg = "Nicht erlaubte Eingabe!";
                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                    bResult = -1;
                                    stateVar = States.Funktion;
                                }
                                else
                                    if (msg == Events.DigitRead)
                                    {
                                        stateVar = States.Digit;
                                    }
                                    else
                                        if (msg == Events.EqualToRead)
                                        {
                                            errorMsg = "Nicht erlaubte Eingabe!";
                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                            bResult = -1;
                                            stateVar = States.Funktion;
                                        }
                                        else
                                            if (msg == Events.ExponentRead)
                                            {
                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                bResult = -1;
                                                stateVar = States.Funktion;
                                            }
                                            else
                                                if (msg == Events.FunktionRead)
                                                {
                                                    // Functions may nest, and each one raises
                                                    // counterBrackets by one. Example: two functions and
                                                    // then 4 need two accepted ')' before '='.
                                                    counterBrackets++;
                                                    stateVar = States.Funktion;
                                                }
                                                else
                                                    if (msg == Events.OpenBracketRead)
                                                    {
                                                        counterBrackets++;
                                                        stateVar = States.OpenBracket;
                                                    }
                                                    else
                                                        if (msg == Events.OperatorRead)
                                                        {
                                                            errorMsg = "Nicht erlaubte Eingabe!";
                                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                            bResult = -1;
                                                            stateVar = States.Funktion;
                                                        }
                                                        else
                                                            if (msg == Events.SignRead)
                                                            {
                                                                stateVar = States.Sign;
                                                            }
                                                            else
                                                            {
                                                            }
                    break;
                //-----------
                // Exponent state
                //-----------
                case States.Exponent:                 
                    // An exponent's argument starts the same way as a function's: a digit, a
                    // constant, a sign, a function or an opening bracket. A closing bracket is
                    // rejected, so an exponent cannot be closed before it has an argument. An
                    // operator, a point, '=' and a second exponent are rejected too.
                    if (msg == Events.ClearRead)
                    {
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.ClosedBracketRead)
                        {
                            errorMsg = "Nicht erlaubte Eingabe!";
                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                            bResult = -1;
                            stateVar = States.Exponent;
                        }
                        else
                            if (msg == Events.ConstantRead)
                            {
                                stateVar = States.Constant;
                            }
                            else
                                if (msg == Events.DecimalPointRead)
                                {
                                    errorMsg = "Nicht erlaubte Eingabe!";
                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                    bResult = -1;
                                    stateVar = States.Exponent;
                                }
                                else
                                    if (msg == Events.DigitRead)
                                    {
                                        stateVar = States.Digit;
                                    }
                                    else
                                        if (msg == Events.EqualToRead)
                                        {
                                            errorMsg = "Nicht erlaubte Eingabe!";
                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                            bResult = -1;
                                            stateVar = States.Exponent;
                                        }
                                        else
                                            if (msg == Events.ExponentRead)
                                            {
                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                bResult = -1;
                                                stateVar = States.Exponent;
                                            }
                                            else
                                                if (msg == Events.FunktionRead)
                                                {
                                                    counterBrackets++;
                                                    stateVar = States.Funktion;
                                                }
                                                else
                                                    if (msg == Events.OpenBracketRead)
                                                    {
                                                        // An opening bracket inside an exponent adds a
                                                        // second count, and both must be closed before '='.
                                                        // Example: 2, exponent, '(', 3 reaches
                                                        // counterBrackets 2.
                                                        counterBrackets++;
                                                        stateVar = States.OpenBracket;
                                                    }
                                                    else
                                                        if (msg == Events.OperatorRead)
                                                        {
                                                            errorMsg = "Nicht erlaubte Eingabe!";
                                                            Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                            bResult = -1;
                                                            stateVar = States.Exponent;
                                                        }
                                                        else
                                                            if (msg == Events.SignRead)
                                                            {
                                                                stateVar = States.Sign;
                                                            }
                                                            else
                                                            {
                                                            }
                    break;
                //-----------
                // Constant state
                //-----------
                case States.Constant:                 
                    // A constant behaves as a finished operand. It can be followed by ')', '=', an
                    // operator or an exponent, or by a function or opening bracket after
                    // AddMultiplyBefore. A second constant, a digit, a point or a sign is
                    // rejected, and the state stays Constant.
                    if (msg == Events.ClearRead)
                    {
                        stateVar = States.Clear;
                    }
                    else
                        if (msg == Events.ClosedBracketRead)
                        {
                            // As after a closing bracket: only while a bracket is still open.
                            if (counterBrackets != 0)
                            {
                                counterBrackets--;
                                stateVar = States.ClosedBracket;
                            }
                            else
                            {
                                errorMsg = "Genug geschlossene Klammern!";
                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                // The state is not assigned here, so the machine stays in Constant
                                // with counterBrackets at 0.
                                bResult = -1;
                            }
                        }
                        else
                            if (msg == Events.ConstantRead)
                            {
                                // Two constants in a row are rejected, while a constant after ')'
                                // is accepted with AddMultiplyBefore.
                                errorMsg = "Nicht erlaubte Eingabe!";
                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                bResult = -1;
                                stateVar = States.Constant;
                            }
                            else
                                if (msg == Events.DecimalPointRead)
                                {
                                    errorMsg = "Nicht erlaubte Eingabe!";
                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                    bResult = -1;
                                    stateVar = States.Constant;
                                }
                                else
                                    if (msg == Events.DigitRead)
                                    {
                                        // A digit cannot follow a constant, so a constant never
                                        // becomes part of a longer number.
                                        errorMsg = "Nicht erlaubte Eingabe!";
                                        Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                        bResult = -1;
                                        stateVar = States.Constant;
                                    }
                                    else
                                        if (msg == Events.EqualToRead)
                                        {
                                            
                                                if (counterBrackets == 0)
                                                {
                                                    stateVar = States.EqualtTo;
                                                }
                                                else
                                                {
                                                    errorMsg = "Es fehlen Klammern!";
                                                    Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                    bResult = -1;
                                                    stateVar = States.Constant;
                                                }
                                        }
                                        else
                                            if (msg == Events.ExponentRead)
                                            {
                                                // The exponent opens a bracket, as after a digit.
                                                counterBrackets++;
                                                stateVar = States.Exponent;
                                            }
                                            else
                                                if (msg == Events.FunktionRead)
                                                {
                                                    // The function and opening bracket paths call
                                                    // AddMultiplyBefore before raising the count. The
                                                    // exponent path just above does not call it.
                                                    Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore();
                                                    counterBrackets++;
                                                    stateVar = States.Funktion;
                                                }
                                                else
                                                    if (msg == Events.OpenBracketRead)
                                                    {
                                                        Ausgabe_Taschenrechner_refFuncs.AddMultiplyBefore();
                                                        counterBrackets++;
                                                        stateVar = States.OpenBracket;
                                                    }
                                                    else
                                                        if (msg == Events.OperatorRead)
                                                        {
                                                            // An operator after a constant is accepted and ends
                                                            // the operand.
                                                            stateVar = States.Operator;
                                                        }
                                                        else
                                                            if (msg == Events.SignRead)
                                                            {
                                                                errorMsg = "Nicht erlaubte Eingabe!";
                                                                Ausgabe_Taschenrechner_refFuncs.storeErrMsg(errorMsg);

                                                                bResult = -1;
                                                                stateVar = States.Constant;
                                                            }
                                                            else
                                                            {
                                                            }
                    break;
            // Reached only for __UNKNOWN_STATE__ or a value outside the enum. The event is ignored
            // and 0 is returned.
            default:
                break;
            }
            // A number ends when the machine leaves Digit and DecimalPoint, so the next number
            // may have its own point.
            if (stateVar != States.Digit && stateVar != States.DecimalPoint)
                counterDecimalPoint = 0;
            // A result of 0 covers accepted, ignored and uninitialized calls alike. Only -1 marks
            // a rejection, and then errorMsg holds the text that was passed to storeErrMsg.
            return bResult;
        }
    }
}
