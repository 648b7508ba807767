namespace RENVETIX.ElsaTia.Model.Query
{
    /// <summary>
    /// provides the capability of a QuotationLocation of exhibiting proximity with other QuotationLocations
    /// </summary>
    public interface IProximity<T>
    {
        /// <summary>
        /// checks if this QuotationLocation encloses the other QuotationLocation
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        bool Encloses(T other);

        /// <summary>
        /// checks if this QuotationLocation is within the other one
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        bool Within(T other);

        /// <summary>
        /// checks if this QuotationLocation overlaps the other location partially
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        bool Overlaps(T other);

        /// <summary>
        /// checks if this QuotationLocation is overlapped by the other QuotationLocation
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        bool OverlappedBy(T other);
        

        /// <summary>
        /// checks if this QuotationLocation follows the other one within a given distance
        /// </summary>
        /// <param name="other"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        bool Follows(T other, int distance);

        /// <summary>
        /// checks if this QuotationLocation precedes the other one within a given distance
        /// </summary>
        /// <param name="other"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        bool Precedes(T other, int distance);
    }
}
