/*
 * A bridge to a media attachment's content: it checks existence, gives read or write access, and
 * deletes the content.
 */
namespace RENVETIX.ElsaTia.Model.MediaModel
{
    public interface IMediaAttachmentBridge
    {
        bool ContentExists();
        IContentReadAccess GetReadAccess();
        IContentAccess GetWriteAccess();
        void DeleteContent();
    }
}
