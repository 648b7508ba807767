using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// FilterContext is a object that contain the filter and the filtered Items
    /// FilterContext is periodically updated by the FilterContainer
    /// </summary>
    public interface IFilterContext<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// The filtered items and the filter that produced them.
        /// </summary>
        QueryCollection<T> FilteredItems { get; }
        FilterComponent<T> Filter { get; }
    }
}
