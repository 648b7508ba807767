namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// provides the basic location comparability between two QuotationLocations
    /// </summary>
    public interface ILocationComparable<T>
    {
        /// <summary>
        /// Together these give ordering and identity between locations of one kind.
        /// </summary>
        bool StartsBefore(T other);
        bool EndsAfter(T other);
        bool LocationEquals(T other);
    }
}
