/*
 * Gives each model one shared view model, kept in a ConditionalWeakTable keyed by the model. A
 * view model stays alive only as long as its model is reachable, and its own reference back to the
 * model does not keep the model alive. GetValue calls CreateViewModel once per model, even across
 * threads.
 */
using System.Runtime.CompilerServices;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public abstract class WeakModelViewModelFactory<TModel, TViewModel> : IModelViewModelFactory<TModel, TViewModel>
        where TModel : ProjectLibraryObject
        where TViewModel : ModelViewModel<TModel>
    {
        private readonly ConditionalWeakTable<TModel, TViewModel> ModelMap = new ();

        public TViewModel GetViewModel(TModel model)
        {
            Contract.RequiresNotNull(model, nameof(model));
            return ModelMap.GetValue(model, CreateViewModel);
        }

        protected abstract TViewModel CreateViewModel(TModel model);
    }
}
