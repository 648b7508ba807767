namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Read and write access to one content; its provider is an <see cref="IContentProvider"/>.
    /// </summary>
    public interface IContentAccess : IContentReadAccess
    {
    }
}
