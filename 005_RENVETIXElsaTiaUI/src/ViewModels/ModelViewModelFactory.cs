/*
 * Maps models to view models through ModelMap, which is keyed by the model's equality; the derived
 * CreateViewModel is passed to GetOrAddValue as the way to build an entry for a model.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public abstract class ModelViewModelFactory<TModel, TViewModel> : IModelViewModelFactory<TModel, TViewModel> where TModel : ProjectLibraryObject where TViewModel : ModelViewModel<TModel>
    {
        private readonly Dictionary<TModel, TViewModel> ModelMap = new Dictionary<TModel, TViewModel>();

        protected abstract TViewModel CreateViewModel(TModel model);

        public TViewModel GetViewModel(TModel model)
        {
            Contract.RequiresNotNull(model, nameof(model));

            return ModelMap.GetOrAddValue(model, CreateViewModel);
        }
    }
}
