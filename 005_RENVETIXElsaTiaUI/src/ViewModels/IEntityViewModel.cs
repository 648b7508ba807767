using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    /// <summary>
    /// A view model that stands for one entity in lists and filters.
    /// </summary>
    public interface IEntityViewModel
    {
        /// <summary>
        /// The wrapped entity; null for items that wrap no entity.
        /// </summary>
        Entity Entity { get; }

        /// <summary>
        /// Whether the item is checked in a list with check boxes.
        /// </summary>
        bool IsChecked { get; set; }
    }
}
