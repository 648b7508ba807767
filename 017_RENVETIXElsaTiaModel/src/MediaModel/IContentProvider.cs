/*
 * A read-write content provider over media content handles. It obtains access for a handle, writes
 * through a stream callback, prepares new content, registers write accessors and destroys content.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    public interface IContentProvider : IReadContentProvider, IContentProviderBase
    {
        IContentAccess GetContentAccess(MediaContentHandle handle);

        /// <summary>
        /// This method and both PrepareNewContent overloads are marked obsolete, and their
        /// attributes name the calls to use instead.
        /// </summary>
        [Obsolete("Avoid direct call - use <IContentAccess>.AsReadAccessor instead")]
        IContentReadAccess GetReadContentAccess(IContentAccess readWriteAccessor);

        void WithContentWriteStreamDo(MediaContentHandle handle, Action<Stream> action);

        [Obsolete("Avoid direct call - use WithAccessToNewContentDo instead")]
        IContentAccess PrepareNewContent();

        [Obsolete("Avoid direct call - use WithAccessToNewContentDo instead")]
        IContentAccess PrepareNewContent(string componentName, ContentIdentifier contentId, bool mayUseInternalContent);

        void RegisterWriteAccess(IContentAccess accessor);
        void DestroyContent(MediaContentHandle handle);
    }
}
