using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    /// <summary>
    /// A list view model whose initial state is completed once the list that shows it is loaded.
    /// </summary>
    public interface ICollectionViewModel
    {
        /// <summary>
        /// Completes the initial state after the list has been shown and bound.
        /// </summary>
        void CompleteInitialState();
    }

    /// <summary>
    /// A list view model that mirrors a source collection.
    /// </summary>
    /// <typeparam name="TSourceItem">The kind of the source's items.</typeparam>
    public interface ICollectionViewModel<TSourceItem> : ICollectionViewModel
    {
        /// <summary>
        /// The collection that the view model mirrors.
        /// </summary>
        IEnumerable<TSourceItem> Source { get; set; }
    }
}
