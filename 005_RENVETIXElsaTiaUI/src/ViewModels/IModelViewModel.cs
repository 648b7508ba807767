namespace RENVETIX.ElsaTia.UI.ViewModels
{
    /// <summary>
    /// A view model that wraps a model object, so converters can unwrap it without knowing its type.
    /// </summary>
    public interface IModelViewModel
    {
        /// <summary>
        /// The wrapped model.
        /// </summary>
        object Model { get; }
    }
}
