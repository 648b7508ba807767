/*
 * A read accessor that also carries a local content handle.
 */
namespace RENVETIX.ElsaTia.Model.MediaModel
{
    public interface ILocalLibraryContentReadAccess : IContentReadAccess
    {
        LocalContentHandle LocalHandle { get; }
    }
}
