namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Read access to one content (the handle and the provider that serves it); the reading itself
    /// is done through the extension methods in <see cref="IContentAccessExtension"/>.
    /// </summary>
    public interface IContentReadAccess : IContentAccessorBase
    {
    }
}
