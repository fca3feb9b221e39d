/*
 * Evaluates calculator expressions in two stages. infixToPostfix uses an operator stack and the
 * ranks from FestlegenDerPriorität to turn an infix string of single-character operators, function
 * letters and parentheses into postfix tokens. parseRPN evaluates a postfix string whose tokens
 * are separated by spaces or tabs. It keeps numbers on a stack, applies binary operators through
 * calculate and function letters through Function, and stores the final value for getResult.
 * Function also reads the static trigonoFunc.trigonoFuncÜbergabe to choose the mode passed to the
 * trigonometric classes, and with austesten set, p shows debug messages in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Taschenrechner.TrigonoFunkt;
using Taschenrechner.Sonderoperatoren;
using System.Windows;
using System.Globalization;


namespace Taschenrechner
{
    public class RPNvomTaschenrechner
    {
        /// <summary>
        /// Set from the constructor; when true, p shows each debug message in a MessageBox.
        /// </summary>
        private bool austesten;
        /// <summary>
        /// Written only at the end of a parseRPN run that did not throw. After an exception,
        /// getResult still returns the previous result, or 0 before any run.
        /// </summary>
        private double Ergebnis;
        /// <summary>
        /// Used by Function to turn operands into text for the trigonometric classes; parseRPN
        /// parses numbers with TaschenrechnerFenster.cultInfo instead.
        /// </summary>
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;

        //Vorrang-Prioritäten festlegen
        private static int PrioritätPlus = 1;
        /// <summary>
        /// Ranks: + and - are 1, * and / are 2, ^ is 3, every function letter is 4, and "(" or any
        /// unlisted token falls to PrioritätKlammern, 5.
        /// </summary>
        private static int PrioritätMinus = 1;
        private static int PrioritätMultiplizieren = 2;
        private static int ProritätDividieren = 2;
        private static int PrioritätExponent = 3;
        private static int PrioritätSinus = 4;
        private static int PrioritätCosinus = 4;
        private static int PrioritätTangens = 4;
        private static int PrioritätAsinus = 4;
        private static int PrioritätACosinus = 4;
        private static int ProritätATangens = 4;
        private static int ProritätFakultät = 4;
        private static int PrioritätLogarithmus = 4;
        private static int PrioritätWurzel = 4;
        private static int PrioritätLN = 4;
        /// <summary>
        /// "(" gets this highest rank, so infixToPostfix relies on explicit "(" checks, not on
        /// rank, to stop popping at an open parenthesis.
        /// </summary>
        private static int PrioritätKlammern = 5;


        /// <summary>
        /// Set as a side effect of FestlegenDerPriorität for "/" and every function letter, and
        /// never cleared in this class. parseRPN no longer reads it: a function letter needs one
        /// number there, every other operator but "-" two.
        /// </summary>
        private bool activatedTriFunc = false;


        //Operanden der Funktion festlegen
        public string Operanden = "^*+-/sctioafwln";


        /// <summary>
        /// Objekte der entsprechenden Klassen - für die Berechnung notwendig
        /// </summary>
        private Tangens trigonoTangens = new Tangens();
        private Sinus trigonoSinus = new Sinus();
        private Cosin trigonoCosinus = new Cosin();
        private ArcusTangens trigonoArcTan = new ArcusTangens();
        private ArcusSinus trigonoArcSin = new ArcusSinus();
        private ArcusCosinus trigonoArcCos = new ArcusCosinus();
        private Hochzahl sonderopHochzahl = new Hochzahl();
        private PI sonderopPI = new PI();
        private Prozentzahl sonderopProzent = new Prozentzahl();
        private Logarithmus sonderopLogarithmus = new Logarithmus();
        private VariabelY sonderopVariabelY = new VariabelY();
        private Fakultät sonderopFakultät = new Fakultät();
        private Wurzel sonderopWurzel = new Wurzel();
        private EulerscheFunktion sonderopEuler = new EulerscheFunktion();
        private natürlLogarithmus sonderopNatLog = new natürlLogarithmus();

        /// <summary>
        /// testit switches the MessageBox debug output of p on or off for this instance.
        /// </summary>
        public RPNvomTaschenrechner(bool testit)
        {
            this.austesten = testit;
        }

        /// <summary>
        /// Maps a token to its rank by exact string match; anything not listed, including "(", ")"
        /// and multi-character strings, returns 5. For "/" and each function letter it also sets
        /// activatedTriFunc.
        /// </summary>
        public int FestlegenDerPriorität(string Operat_Kürzel)
        {
            //Prioritäten festlgen
            if (Operat_Kürzel.Equals("+"))
                return PrioritätPlus;
            else
                if (Operat_Kürzel.Equals("-"))
                    return PrioritätMinus;
                else
                    if (Operat_Kürzel.Equals("*"))
                        return PrioritätMultiplizieren;
                    else
                        if (Operat_Kürzel.Equals("^"))
                            return PrioritätExponent;
                        else
                            if (Operat_Kürzel.Equals("/"))
                            {
                                this.activatedTriFunc = true;
                                return ProritätDividieren;
                            }
                            else
                                if (Operat_Kürzel.Equals("s"))
                                {
                                    this.activatedTriFunc = true;
                                    return PrioritätSinus;
                                }
                                else
                                    if (Operat_Kürzel.Equals("c"))
                                    {
                                        this.activatedTriFunc = true;
                                        return PrioritätCosinus;
                                    }
                                    else
                                        if (Operat_Kürzel.Equals("t"))
                                        {
                                            this.activatedTriFunc = true;
                                            return PrioritätTangens;
                                        }
                                        else
                                            if (Operat_Kürzel.Equals("i"))
                                            {
                                                this.activatedTriFunc = true;
                                                return PrioritätAsinus;
                                            }
                                            else
                                                if (Operat_Kürzel.Equals("o"))
                                                {
                                                    this.activatedTriFunc = true;
                                                    return PrioritätACosinus;
                                                }
                                                else
                                                    if (Operat_Kürzel.Equals("a"))
                                                    {
                                                        this.activatedTriFunc = true;
                                                        return ProritätATangens;
                                                    }
                                                    else
                                                        if (Operat_Kürzel.Equals("f"))
                                                        {
                                                            this.activatedTriFunc = true;
                                                            return ProritätFakultät;
                                                        }
                                                        else
                                                            if (Operat_Kürzel.Equals("l"))
                                                            {
                                                                this.activatedTriFunc = true;
                                                                return PrioritätLogarithmus;
                                                            }
                                                            else
                                                                if (Operat_Kürzel.Equals("w"))
                                                                {
                                                                    this.activatedTriFunc = true;
                                                                    return PrioritätWurzel;
                                                                }
                                                                else
                                                                    if (Operat_Kürzel.Equals("n"))
                                                                    {
                                                                        this.activatedTriFunc = true;
                                                                        return PrioritätLN;
                                                                    }
                                                                    else
                                                                        return PrioritätKlammern;
        }



        /// <summary>
        /// Trims s first, so " +" counts as "+"; anything not exactly one character afterwards,
        /// including an empty string, is rejected. Parentheses count only when allowParanethesis is
        /// true: infixToPostfix passes true and parseRPN false, so "(" in postfix input reaches the
        /// invalid-token error.
        /// </summary>
        public bool isOperand(string s, bool allowParanethesis)
        {
            s = s.Trim();
            //zuerst einmal mache ich, dass ein Operator bzw. Operand nur aus 1 einzigen Zeichen besteht.
            if (s.Length != 1)
                return false;
            else
                if (allowParanethesis && (s.Equals("(") || s.Equals(")")))
                    return true;
                else
                    return !(this.Operanden.IndexOf(s) == -1);
        }



        /// <summary>
        /// Checks characters only: each must come from the digit set and "." may occur once, while
        /// "-" may appear anywhere and any number of times. An empty or all-space string passes, as
        /// do "-", "3-4" and ".5", so parseRPN adds its own checks.
        /// </summary>
        public bool isNumber(String s)
        {
            String digits = "-0123456789."; //Hier sind nur Zahlen zugeteilt, es dürfen keine Zeichen oder Strings auftaucehn
            s = s.Trim();

            //Es dürfen nur eine Dezimalzahl (sprich nur einmal einen Punkt) in der Formel auftauchen
            bool foundDecimal = false;
            for (int i = 0; i < s.Length; i++)
            {
                String c = s.Substring(i, 1);
                if (digits.IndexOf(c) == -1) return false;
                if (c == "." && foundDecimal) return false;
                if (c == ".") foundDecimal = true;
            }

            return true; //ist also eine Zahl
        }



        /// <summary>
        /// Numbers are pushed; a binary operator pops the right operand first and then the left; a
        /// function letter replaces the top value with its result. For "10 2 - 3 *": "-" pops n2=2
        /// and n1=10 and pushes 8, 3 is pushed, and "*" gives 24, which becomes Ergebnis.
        /// </summary>
        public void parseRPN(String input)
        {
            //Zwischenspeicher und variablen definieren
            String inputCopy = input;
            // Trailing blanks are removed so they leave no empty last entry; blanks before or
            // between tokens still produce "" entries, which the final else branch skips.
            inputCopy = inputCopy.TrimEnd();
            String[] eingabe = inputCopy.Split(' ', '\t');
            Stack<double> stack = new Stack<double>();
            bool allowParenthesis = false;


            //um die Zahlen und Operatoren zu finden, muss ich die Input-Variable zerklüften:
            foreach (String entry in eingabe)
            {
                // A lone "-" passes isNumber because the digit set contains "-", so it is excluded
                // here to reach the operator branch instead of going to double.Parse. So is an
                // entry without a digit, such as "" from two spaces or "--".
                if (!entry.Equals("-") && this.isNumber(entry) && entry.IndexOfAny("0123456789".ToCharArray()) != -1)
                {
                    // An entry that passes the checks but is still not a valid number, such as
                    // "3-4", makes double.Parse throw FormatException.
                    double num = double.Parse(entry, TaschenrechnerFenster.cultInfo);
                    stack.Push(num);
                    continue;
                }
                else if (this.isOperand(entry, allowParenthesis))
                {
                    //++ überprüfen ob genug Zahlen auf dem Stack liegen ++
                    if (stack.Count() < 2 && !entry.Equals("-") && !(stack.Count() == 1 && "sctioafwln".IndexOf(entry) != -1))
                    {
                        throw new TwoException("Man benötigt mindestens 2 Zahlen, wenn ein Operator verbaut ist");
                    }


                    // The value pushed last is n2, so "8 2 /" computes 8 / 2 = 4 and "2 3 ^"
                    // computes 2 to the power 3 = 8.
                    if (entry == "+" || entry == "-" || entry == "/" || entry == "*" || entry == "^")
                    {
                        //parameter aus der eingabe erfassen
                        double n2 = stack.Pop();
                        double n1 = stack.Pop();
                        double newNum = this.calculate(n1, n2, entry);

                        stack.Push(newNum); //und wieder auf den Stack packen.
                    }
                    else if (entry == "s" || entry == "c" || entry == "t" || entry == "i" || entry == "o" || entry == "a" || entry == "f" || entry == "l" || entry == "n" || entry == "w")
                    {
                        // A function letter takes one operand and its result replaces it, so "0 s
                        // 1 +" applies s to 0 and then adds 1 to that result.
                        double n1 = stack.Pop();
                        double newNum = this.Function(n1, entry);
                        stack.Push(newNum);
                        continue;
                    }
                }
                else
                {
                    // Entries that are neither number nor operator are errors unless blank, which
                    // covers the "" pieces left by repeated separators. "(" and ")" also end here
                    // because parentheses are not allowed at this stage.
                    if (entry.Trim().Length > 0)
                        throw new NoDigit_Operator("Ist ungültig, nur Nummern oder Rechenoperatoren verwenden");
                    else
                        continue;
                }//if & else-ifs Ende
            }
            // Only the top value becomes the result. For "3 4" the result is 4 and the 3 below is
            // dropped. Input with no numbers leaves the stack empty, and Stack.Pop then throws
            // InvalidOperationException.
            this.Ergebnis = stack.Pop();
        }//method End




        /// <summary>
        /// Returns the value stored by the last completed parseRPN call; it computes nothing
        /// itself.
        /// </summary>
        public double getResult()
        {
            return this.Ergebnis;
        }


        /// <summary>
        /// num1 is the left operand and num2 the right one, which matters for "-", "/" and "^".
        /// Division by zero throws ArithmeticException instead of returning an infinity. Other
        /// special results, such as NaN from Math.Pow(-8, 0.5), are returned unchanged.
        /// </summary>
        private double calculate(double num1, double num2, string op)
        {
            if (op.Equals("+"))
                return (num1 + num2);
            else
                if (op.Equals("-"))
                    return (num1 - num2);
                else
                    if (op.Equals("*"))
                        return (num1 * num2);
                    else
                        if (op.Equals("^"))
                        {
                            return (Math.Pow(num1, num2));
                        }
                        else
                            if (op.Equals("/"))
                            {
                                if (num2 == 0)
                                {
                                    throw new ArithmeticException("Keine Division durch Null!");
                                }

                                return (num1 / num2);
                            }
                            else
                            {
                                // Reached only for tokens other than the five binary operators;
                                // parseRPN calls this method only inside its branch for those
                                // five.
                                throw new NoDigit_Operator("Ist ungültig, nur Nummern oder Rechenoperatoren verwenden");
                            }

        }//method End




        /// <summary>
        /// For s, c, t, i, o and a, the operand is passed as invariant-culture text together with
        /// trigonoFunc.trigonoFuncÜbergabe, which must be 1, 2 or 3. With any other value, a
        /// trigonometric letter matches no branch and ends in the NoDigit_Operator throw. f, l, w
        /// and n take the double directly and ignore that value.
        /// </summary>
        private double Function(double num1, string op)
        {



            if (op.Equals("s") && trigonoFunc.trigonoFuncÜbergabe == 1)
                return this.trigonoSinus.getSinus(Convert.ToString(num1, cultInfo), 1);
            else
                if (op.Equals("s") && trigonoFunc.trigonoFuncÜbergabe == 2)
                    return this.trigonoSinus.getSinus(Convert.ToString(num1, cultInfo), 2);
                else
                    if (op.Equals("s") && trigonoFunc.trigonoFuncÜbergabe == 3)
                        return this.trigonoSinus.getSinus(Convert.ToString(num1, cultInfo), 3);
                    else
                        if (op.Equals("c") && trigonoFunc.trigonoFuncÜbergabe == 1)
                            return this.trigonoCosinus.getCosinus(Convert.ToString(num1, cultInfo), 1);
                        else
                            if (op.Equals("c") && trigonoFunc.trigonoFuncÜbergabe == 2)
                                return this.trigonoCosinus.getCosinus(Convert.ToString(num1, cultInfo), 2);
                            else
                                if (op.Equals("c") && trigonoFunc.trigonoFuncÜbergabe == 3)
                                    return this.trigonoCosinus.getCosinus(Convert.ToString(num1, cultInfo), 3);
                                else
                                    if (op.Equals("t") && trigonoFunc.trigonoFuncÜbergabe == 1)
                                        return this.trigonoTangens.getTangens(Convert.ToString(num1, cultInfo), 1);
                                    else
                                        if (op.Equals("t") && trigonoFunc.trigonoFuncÜbergabe == 2)
                                            return this.trigonoTangens.getTangens(Convert.ToString(num1, cultInfo), 2);
                                        else
                                            if (op.Equals("t") && trigonoFunc.trigonoFuncÜbergabe == 3)
                                                return this.trigonoTangens.getTangens(Convert.ToString(num1, cultInfo), 3);
                                            else
                                                if (op.Equals("i") && trigonoFunc.trigonoFuncÜbergabe == 1)
                                                    return this.trigonoArcSin.getArcSinus(Convert.ToString(num1, cultInfo), 1);
                                                else
                                                    if (op.Equals("i") && trigonoFunc.trigonoFuncÜbergabe == 2)
                                                        return this.trigonoArcSin.getArcSinus(Convert.ToString(num1, cultInfo), 2);
                                                    else
                                                        if (op.Equals("i") && trigonoFunc.trigonoFuncÜbergabe == 3)
                                                            return this.trigonoArcSin.getArcSinus(Convert.ToString(num1, cultInfo), 3);
                                                        else
                                                            if (op.Equals("o") && trigonoFunc.trigonoFuncÜbergabe == 1)
                                                                return this.trigonoArcCos.getArcCosinus(Convert.ToString(num1, cultInfo), 1);
                                                            else
                                                                if (op.Equals("o") && trigonoFunc.trigonoFuncÜbergabe == 2)
                                                                    return this.trigonoArcCos.getArcCosinus(Convert.ToString(num1, cultInfo), 2);
                                                                else
                                                                    if (op.Equals("o") && trigonoFunc.trigonoFuncÜbergabe == 3)
                                                                        return this.trigonoArcCos.getArcCosinus(Convert.ToString(num1, cultInfo), 3);
                                                                    else
                                                                        if (op.Equals("a") && trigonoFunc.trigonoFuncÜbergabe == 1)
                                                                            return this.trigonoArcTan.getArcTangens(Convert.ToString(num1, cultInfo), 1);
                                                                        else
                                                                            if (op.Equals("a") && trigonoFunc.trigonoFuncÜbergabe == 2)
                                                                                return this.trigonoArcTan.getArcTangens(Convert.ToString(num1, cultInfo), 2);
                                                                            else
                                                                                if (op.Equals("a") && trigonoFunc.trigonoFuncÜbergabe == 3)
                                                                                    return this.trigonoArcTan.getArcTangens(Convert.ToString(num1, cultInfo), 3);
                                                                                else
                                                                                    if (op.Equals("f"))
                                                                                        return this.sonderopFakultät.getFakultät(Convert.ToDouble(num1));
                                                                                    else
                                                                                        if (op.Equals("l"))
                                                                                            return this.sonderopLogarithmus.getLogarithmus(Convert.ToDouble(num1));
                                                                                        else
                                                                                            if (op.Equals("w"))
                                                                                                return this.sonderopWurzel.getWurzel(Convert.ToDouble(num1));
                                                                                            else
                                                                                                if (op.Equals("n"))
                                                                                                    return this.sonderopNatLog.getNatürlLogarithmus(Convert.ToDouble(num1));

                                                                                                else
                                                                                                {
                                                                                                    // Reached for unknown letters, and for trigonometric
                                                                                                    // letters when the mode value is outside 1 to 3.
                                                                                                    throw new NoDigit_Operator("Ist ungültig, nur Nummern oder Rechenoperatoren verwenden");
                                                                                                }
        }//end method




        /// <summary>
        /// Works character by character: numbers go straight to output, and operators wait on a
        /// stack until an incoming operator of equal or lower rank pops them, or the input ends.
        /// For "2*s30+1": 2 goes out, "*" is pushed, "s" (4 &gt; 2) is pushed, 30 goes out, "+"
        /// pops "s" and "*", 1 goes out, and "+" is popped at the end, giving 2 30 s * 1 +. Because
        /// equal rank also pops, "2^3^2" becomes 2 3 ^ 2 ^.
        /// </summary>
        public List<String> infixToPostfix(String input)
        {
            List<String> output = new List<String>();
            // Spaces are removed before scanning, so "1 2" is read as the single number 12.
            input = input.Replace(" ", "");
            Stack<String> stack = new Stack<String>();


            for (int i = 0; i < input.Length; i++)
            {
                String thisOne = input.Substring(i, 1);
                // isOperand is tested before isNumber, so "-" is always treated as an operator
                // here, never as the sign of a number.
                if (isOperand(thisOne, true))
                {
                    if (stack.Count() == 0)
                        stack.Push(thisOne);
                    else if (stack.Count() > 0 && thisOne.Equals(")"))
                    {
                        // A closing parenthesis moves operators to output back to the nearest "(",
                        // and the following Pop discards that "(", so parentheses never appear in
                        // the output.
                        while (stack.Count() > 0 && !stack.Peek().Equals("("))
                        {
                            output.Add(stack.Pop());
                        }
                        stack.Pop();
                    }
                    else if (stack.Count() > 0)//Hanbdling of operand...
                    {
                        // An operator of equal or higher rank on top is moved to output first.
                        // When the top is "(", its rank 5 lets the branch be entered, but the loop
                        // stops at "(" at once, so the new operator is pushed above it. An
                        // incoming "(" fails this test unless "(" is on top, and then the next
                        // branch pushes it because no rank exceeds 5.
                        if ((thisOne.Equals("(") && stack.Peek().Equals("(")) || (!thisOne.Equals("(") && (this.FestlegenDerPriorität(stack.Peek()) >= this.FestlegenDerPriorität(thisOne))))
                        {
                            while ((stack.Count() > 0) && !stack.Peek().Equals("(") && (this.FestlegenDerPriorität(stack.Peek()) >= this.FestlegenDerPriorität(thisOne)))
                            {
                                output.Add(stack.Pop());
                            }
                            stack.Push(thisOne);
                        }
                        else if ((this.FestlegenDerPriorität(stack.Peek())) < this.FestlegenDerPriorität(thisOne))
                        {
                            stack.Push(thisOne);
                        }
                    }
                }//is Operand
                else if (isNumber(thisOne))
                {
                    // Extends the number while each following character passes isNumber on its
                    // own, stopping at "-" and at the first operator or parenthesis; for "12.5+3"
                    // it gathers "12.5" and stops before "+".
                    while (i + 1 < input.Length)
                    {
                        String next = input.Substring((i + 1), 1);
                        if (next.Equals("-"))
                        {
                            break;
                        }
                        else if (isNumber(next))
                        {
                            thisOne += next;
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }//while Schleife End

                    try
                    {
                        output.Add(thisOne);
                    }
                    catch (FormatException)
                    {
                        throw new Exception();
                    }
                }//is Number Ende
                else
                    throw new NoDigit_Operator("Ist ungültig, nur Nummern oder Rechenoperatoren verwenden");
            }//for-Schleife Ende


            // Operators left on the stack after the last character are output from the top down; p
            // reports each one when debugging is on.
            while (stack.Count() > 0)
            {
                this.p("V pop off " + stack.Peek() + " and add to output");
                output.Add(stack.Pop());
            }


            // Numbers are returned as their original text and operators as one-character strings.
            // parseRPN takes a single string, so these tokens must be joined with spaces or tabs
            // before evaluation.
            return output;
        }

        /// <summary>
        /// Shows the message only when austesten is true; otherwise it does nothing.
        /// </summary>
        private void p(String s)
        {
            if (this.austesten)
                MessageBox.Show(s);
        }//method End
    }//class End
}//first Class End
