/*
 * Hierarchical collection view model that wraps tags in QuotationsManagerTagViewModel items
 * through the given factory, for the quotations manager.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations
{
    public class TagCollectionViewModel : HierarchicalModelCollectionViewModel<Tag, QuotationsManagerTagViewModel>
    {
        /// <summary>
        /// Takes the tags directly; every argument, defaults of false, 1 and 3 included, passes to
        /// the base unchanged.
        /// </summary>
        public TagCollectionViewModel(IModelViewModelFactory<Tag, QuotationsManagerTagViewModel> factory, System.Collections.Generic.IEnumerable<Tag> source, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) 
            : base(factory, source, isInInitialState, initialCountLimit, retryAttempts)
        { }

        /// <summary>
        /// Resolves the tags from bindingSource at path instead.
        /// </summary>
        public TagCollectionViewModel(IModelViewModelFactory<Tag, QuotationsManagerTagViewModel> factory, object bindingSource, string path, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3 )
            : base(factory, bindingSource, path, isInInitialState, initialCountLimit, retryAttempts)
        {
        }
    }
}
