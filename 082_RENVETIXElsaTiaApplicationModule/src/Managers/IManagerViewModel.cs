using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Managers;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    /// <summary>
    /// Members read by shared manager UI, which listens through INotifyPropertyChanged.
    /// </summary>
    public interface IManagerViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// How to join selected filters with AND or OR operator.
        /// </summary>
        FilterSetOperation FilterSetOperation { get; }

        /// <summary>
        /// List of selected groups, used for the "Add to Group" functionality.
        /// </summary>
        IEnumerable SelectedGroups { get; }

        /// <summary>
        /// If to show the (learn area) comments bar.
        /// </summary>
        bool ShowComments { get; }

        /// <summary>
        /// If to show the groups bar.
        /// </summary>
        bool ShowGroupsList { get; }

        /// <summary>
        /// If to show the preview bar.
        /// </summary>
        bool ShowPreview { get; }

        /// <summary>
        /// Acts on the current group selection.
        /// </summary>
        void RemoveItemsFromGroup();

        void ShowEntities(IEnumerable<Entity> entities);

        ManagerRibbonExtensionResult GetRibbonExtensions();
    }
}
