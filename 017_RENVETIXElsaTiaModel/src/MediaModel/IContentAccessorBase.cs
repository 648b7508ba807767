/*
 * An accessor that holds a media content handle and the provider it came from.
 */
namespace RENVETIX.ElsaTia.Model.MediaModel
{
    public interface IContentAccessorBase
    {
        IContentProviderBase ContentProvider { get; }
        MediaContentHandle Handle { get; }
    }
}
