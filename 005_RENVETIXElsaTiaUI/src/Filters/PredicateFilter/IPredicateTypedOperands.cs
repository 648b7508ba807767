namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// A test which reads typed text into its operands and writes them back for display
    /// </summary>
    public interface IPredicateTypedOperands
    {
        /// <summary>Reads typed text into an operand, or says why it cannot</summary>
        PredicateTypedOperand Read(string text);

        /// <summary>How an operand is shown, or null to show it as text</summary>
        string Write(object operand);
    }
}
