/*
 * Drives the calculator's input state machine with key sequences and checks which keys it accepts
 * (0) and which it refuses (-1). It also checks the bracket counter, the error message and the
 * state queries that follow from those sequences, and how Vorzeichen turns the last number
 * negative. Each sequence starts from a machine built by Neu, except where a test keeps feeding
 * the same machine to show that state carries over. One test reads the static
 * Ausgabe_Taschenrechner_refFuncs.InputText, so that output is shared by every machine.
 */
using Taschenrechner.Berechnung;
using Taschenrechner.Rechenoperatoren;
using Xunit;
using E = Taschenrechner.Berechnung.StateMachine.Events;

namespace Bauhelfer.Tests
{
    public class StateMachineTests
    {
        /// <summary>
        /// Feeds the keys as the calculator's buttons do and returns each answer (0 accepted, -1 refused).
        /// </summary>
        private static int[] Tasten(StateMachine sm, params E[] Ereignisse)
        {
            // One answer per key, in key order, so an expected array lines up with the keys
            // position by position.
            int[] Antworten = new int[Ereignisse.Length];
            for (int i = 0; i < Ereignisse.Length; i++) { Antworten[i] = sm.ProcessEvent(Ereignisse[i]); }
            return Antworten;
        }

        /// <summary>
        /// Constructs and then initializes the machine, so every sequence begins in the start state
        /// and nothing carries over from an earlier one.
        /// </summary>
        private static StateMachine Neu()
        {
            StateMachine sm = new StateMachine();
            sm.Initialize();
            return sm;
        }

        [Fact]
        public void VorzeichenUmschliesstDieLetzteZahl()
        {
            Vorzeichen roVorzeichen = new Vorzeichen();
            // Only the last number is wrapped in "(-…)": in "3+4" the 3 stays and the 4 becomes
            // "(-4)", and "2.5" is kept whole with its decimal point.
            Assert.Equal("(-42)", roVorzeichen.getVorzeichen("42"));
            Assert.Equal("3+(-4)", roVorzeichen.getVorzeichen("3+4"));
            Assert.Equal("(-2.5)", roVorzeichen.getVorzeichen("2.5"));
        }

        [Fact]
        public void RechnungMitKlammernWirdAngenommen()
        {
            StateMachine sm = Neu();
            // A sequence such as 3+(1.5)= is accepted key by key. The open bracket raises the
            // counter to 1 and the closing bracket brings it back to 0, which lets equals through.
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0 }, Tasten(sm, E.DigitRead, E.OperatorRead, E.OpenBracketRead, E.DigitRead, E.DecimalPointRead, E.DigitRead, E.ClosedBracketRead, E.EqualToRead));
            Assert.True(sm.IsInEqualtTo());
            Assert.Equal(0, sm.counterBrackets);
        }

        [Fact]
        public void FalscheFolgenWerdenAbgelehnt()
        {
            StateMachine sm = Neu();
            // After the refused constant a decimal point is still accepted, so the test expects
            // the refused key to leave the digit state in place. A second decimal point in the
            // same number is refused.
            Assert.Equal(new[] { 0, -1, 0, -1 }, Tasten(sm, E.DigitRead, E.ConstantRead, E.DecimalPointRead, E.DecimalPointRead));
            Assert.Equal(new[] { 0, -1, -1 }, Tasten(Neu(), E.ConstantRead, E.DigitRead, E.ConstantRead));
            Assert.Equal(new[] { 0, -1, -1 }, Tasten(Neu(), E.FunktionRead, E.OperatorRead, E.EqualToRead));
            // The assignment inside the call swaps in a new machine, and the next line goes on
            // feeding that same machine.
            Assert.Equal(new[] { 0, 0, 0, -1 }, Tasten(sm = Neu(), E.DigitRead, E.DecimalPointRead, E.DigitRead, E.DecimalPointRead));
            // After an operator the new number may take its own decimal point again, so the limit
            // of one decimal point applies to each number.
            Assert.Equal(new[] { 0, 0, 0, 0 }, Tasten(sm, E.OperatorRead, E.DigitRead, E.DecimalPointRead, E.DigitRead));
        }

        [Fact]
        public void SchliessendeKlammerOhneOffeneWirdAbgelehnt()
        {
            StateMachine sm = Neu();
            // A closing bracket with no open bracket is refused, but the expression can still be
            // finished with equals.
            Assert.Equal(new[] { 0, -1, 0 }, Tasten(sm, E.DigitRead, E.ClosedBracketRead, E.EqualToRead));
            sm = Neu();
            Assert.Equal(new[] { 0, -1, 0 }, Tasten(sm, E.ConstantRead, E.ClosedBracketRead, E.EqualToRead));
            // The refused bracket is not counted, so the counter stays at 0 and never goes
            // negative.
            Assert.Equal(0, sm.counterBrackets);
        }

        [Fact]
        public void OffeneKlammerVerhindertGleich()
        {
            StateMachine sm = Neu();
            // Equals is refused while the counter is 1, and errorMsg is set. Once the bracket is
            // closed, equals is accepted.
            Assert.Equal(new[] { 0, 0, 0, -1 }, Tasten(sm, E.DigitRead, E.OpenBracketRead, E.DigitRead, E.EqualToRead));
            Assert.Equal("Es fehlen Klammern!", sm.errorMsg);
            Assert.Equal(1, sm.counterBrackets);
            Assert.Equal(new[] { 0, 0 }, Tasten(sm, E.ClosedBracketRead, E.EqualToRead));
        }

        [Fact]
        public void ExponentNachKonstanteZaehltSeineKlammer()
        {
            StateMachine sm = Neu();
            // An exponent after a constant counts as an open bracket, so the counter is 1 until
            // the matching closing bracket.
            Assert.Equal(new[] { 0, 0, 0 }, Tasten(sm, E.ConstantRead, E.ExponentRead, E.DigitRead));
            Assert.Equal(1, sm.counterBrackets);
            Assert.Equal(new[] { 0, 0 }, Tasten(sm, E.ClosedBracketRead, E.EqualToRead));
            Assert.True(sm.IsInEqualtTo());
        }

        [Fact]
        public void FunktionNachKlammerWirdMitMalVerbunden()
        {
            StateMachine sm = Neu();
            // The answers are ignored here, because these keys only put the machine in the state
            // that follows a closing bracket.
            Tasten(sm, E.OpenBracketRead, E.DigitRead, E.ClosedBracketRead);
            // InputText is static and shared, so it is cleared to leave only what the function key
            // adds.
            Ausgabe_Taschenrechner_refFuncs.InputText = string.Empty;
            Assert.Equal(new[] { 0 }, Tasten(sm, E.FunktionRead));
            // A function right after a closing bracket makes the machine insert a "*" into the
            // output text.
            Assert.Equal("*", Ausgabe_Taschenrechner_refFuncs.InputText);
        }

        [Fact]
        public void SchliessendeKlammerDirektNachFunktionWirdAbgelehnt()
        {
            StateMachine sm = Neu();
            // The function counts as an open bracket (counter 1). Closing it at once is refused,
            // and the machine stays in the function state.
            Assert.Equal(new[] { 0, 0, 0, -1 }, Tasten(sm, E.DigitRead, E.OperatorRead, E.FunktionRead, E.ClosedBracketRead));
            Assert.True(sm.IsInFunktion());
            Assert.Equal(1, sm.counterBrackets);
        }

        [Fact]
        public void LeereAnzeigeNimmtWiederEingabenAn()
        {
            StateMachine sm = Neu();
            Tasten(sm, E.DigitRead, E.OperatorRead);
            sm.HelperToGetTheState(8);
            Assert.True(sm.IsInemptyDisplay());
            // Once the display counts as empty, a digit is accepted again and starts a new number.
            Assert.Equal(new[] { 0 }, Tasten(sm, E.DigitRead));
            Assert.True(sm.IsInDigit());
        }
    }
}
