using System;

namespace Taschenrechner
{
    /// <summary>
    /// Thrown by RPNvomTaschenrechner for an entry that is neither a number nor an operator.
    /// </summary>
    public class NoDigit_Operator : Exception
    {
        public NoDigit_Operator(string message) : base(message) { }
    }

    /// <summary>
    /// Thrown by RPNvomTaschenrechner when an operator finds fewer than two numbers.
    /// </summary>
    public class TwoException : Exception
    {
        public TwoException(string message) : base(message) { }
    }
}
