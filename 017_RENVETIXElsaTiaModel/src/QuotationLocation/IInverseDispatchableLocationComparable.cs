namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// multi dispatch mechanism used by PDFLocation
    /// </summary>
    public interface IInverseDispatchableLocationComparable<T>
    {
        /// <summary>
        /// These mirror ILocationComparable with reversed direction, so the other operand can
        /// answer.
        /// </summary>
        bool StartsAfter(T other);
        bool EndsBefore(T other);
        bool LocationEquals(T other);
    }
}
