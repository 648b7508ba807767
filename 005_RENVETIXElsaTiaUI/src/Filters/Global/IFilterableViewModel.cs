using System.ComponentModel;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Global
{
    /// <summary>
    /// A list view model that the global filter tests by the entity it carries. Property changes
    /// tell the filter to test the item again.
    /// </summary>
    public interface IFilterableViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The entity the filter criteria are applied to.
        /// </summary>
        Entity Entity { get; }
    }
}
