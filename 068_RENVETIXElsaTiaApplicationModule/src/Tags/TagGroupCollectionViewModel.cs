/*
 * Collection view model, not the hierarchical kind used for tags, that wraps tag groups in
 * TagGroupViewModel items from the common lists namespace, produced by the given factory.
 */
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    public class TagGroupCollectionViewModel : ModelCollectionViewModel<TagGroup, ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel>
    {
        /// <summary>
        /// Takes the tag groups directly; every argument, defaults of false, 1 and 3 included, goes
        /// to the base unchanged.
        /// </summary>
        public TagGroupCollectionViewModel(IModelViewModelFactory<TagGroup, ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel> factory, System.Collections.Generic.IEnumerable<TagGroup> source, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) 
            : base(factory, source, isInInitialState, initialCountLimit, retryAttempts)
        { }

        /// <summary>
        /// Reads the tag groups from bindingSource at path instead of taking a sequence.
        /// </summary>
        public TagGroupCollectionViewModel(IModelViewModelFactory<TagGroup, ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel> factory, object bindingSource, string path, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3)
            : base(factory, bindingSource, path, isInInitialState, initialCountLimit, retryAttempts)
        {
        }
    }
}
