namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Read and write access to content stored in the local library.
    /// </summary>
    public interface ILocalLibraryContentAccess : ILocalLibraryContentReadAccess, IContentAccess
    {
    }
}
