namespace RENVETIX.ElsaTia.UI.ViewModels
{
    /// <summary>
    /// Hands out the view model of a model, so that lists showing the same model share one view model.
    /// </summary>
    public interface IModelViewModelFactory<in TModel, out TViewModel>
    {
        /// <summary>
        /// The view model of <paramref name="model"/>; made on first request.
        /// </summary>
        TViewModel GetViewModel(TModel model);
    }
}
