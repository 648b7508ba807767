using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // What a value test's text box resolved typed text into: either a kept operand or
    // a message of why the text was not understood.
    public sealed class PredicateTypedOperand
    {
        private PredicateTypedOperand(object operand, string message)
        {
            Operand = operand;
            Message = message;
        }

        public static PredicateTypedOperand Understood(object operand)
        {
            return new(operand, message: null);
        }

        public static PredicateTypedOperand NotUnderstood(string message)
        {
            return new(operand: null, message);
        }

        public object Operand { get; }

        public string Message { get; }

        /// <summary>
        /// Understood is decided by Message alone: an understood result may still carry a null
        /// operand.
        /// </summary>
        public bool IsUnderstood => Message is null;
    }
}
