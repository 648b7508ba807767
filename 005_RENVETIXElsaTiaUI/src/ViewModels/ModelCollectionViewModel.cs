/*
 * Exposes source models as view models taken from a factory. List building stays off while the
 * base constructor sets or binds Source, because conversion uses Factory. Once Factory is
 * assigned, EnableSetSourceList runs any rebuild requested in the meantime.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public class ModelCollectionViewModel<TModel, TViewModel> : CollectionViewModelBase<TModel, TViewModel> where TModel : ProjectLibraryObject where TViewModel : ModelViewModel<TModel>
    {
        public IModelViewModelFactory<TModel, TViewModel> Factory { get; }

        public ModelCollectionViewModel(IModelViewModelFactory<TModel, TViewModel> factory, IEnumerable<TModel> source, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) : base(canSetSourceList: false, source, isInInitialState, initialCountLimit, retryAttempts)
        {
            Contract.RequiresNotNull(factory, nameof(factory));

            Factory = factory;
            EnableSetSourceList();
        }

        public ModelCollectionViewModel(IModelViewModelFactory<TModel, TViewModel> factory, object bindingSource, string path, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) : base(canSetSourceList: false, bindingSource, path, isInInitialState, initialCountLimit, retryAttempts)
        {
            Contract.RequiresNotNull(factory, nameof(factory));

            Factory = factory;
            EnableSetSourceList();
        }

        /// <summary>
        /// Makes one factory call per model on every rebuild; with a caching factory such as
        /// ModelViewModelFactory, a model keeps the same view model across rebuilds.
        /// </summary>
        protected override TViewModel[] ConvertSourceItemsOverride(IEnumerable<TModel> sourceItems)
            => sourceItems.Select(model => Factory.GetViewModel(model)).ToArray();

    }
}
