/*
 * Gives each model one shared view model, cached in a ConcurrentDictionary and safe to request
 * from any thread. Entries hold both objects strongly, and nothing here ever removes them.
 */
using System.Collections.Concurrent;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public abstract class ThreadSafeModelViewModelFactory<TModel, TViewModel> : IModelViewModelFactory<TModel, TViewModel>
        where TModel : ProjectLibraryObject
        where TViewModel : ModelViewModel<TModel>
    {
        private readonly ConcurrentDictionary<TModel, TViewModel> ModelMap = new();

        public TViewModel GetViewModel(TModel model)
        {
            Contract.RequiresNotNull(model, nameof(model));
            // Under contention, GetOrAdd may call CreateViewModel more than once for the same
            // model, but only one result is stored and returned to every caller.
            return ModelMap.GetOrAdd(model, CreateViewModel);
        }

        protected abstract TViewModel CreateViewModel(TModel model);
    }
}
