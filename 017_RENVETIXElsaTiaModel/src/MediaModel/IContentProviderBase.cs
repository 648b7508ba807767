using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Read-side operations shared by media content providers.
    /// </summary>
    public interface IContentProviderBase
    {
        /// <summary>
        /// Location types this provider can serve.
        /// </summary>
        MediaContentLocationType[] SupportedLocationTypes { get; }

        string ContentBaseLocation { get; }

        /// <summary>
        /// Checks whether the content behind the handle is present.
        /// </summary>
        bool ContentExists(MediaContentHandle handle);

        /// <summary>
        /// Returns true, if the handle does not have and location or internal content reference;<br/>
        /// means the accessor is "empty" - no media content is specified at all.
        /// </summary>
        /// <param name="handle">The handle to check</param>
        /// <returns>true, if media content is not specified at all</returns>
        bool IsMissingContentHandle(MediaContentHandle handle);

        /// <summary>
        /// Every stored content matching the identifier; can be an empty array.
        /// </summary>
        IContentReadAccess[] FindAllContents(ContentIdentifier contentId);

        /// <summary>
        /// returns absolute location (path to file) or null, if internal content is assigned
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        string GetContentFilename(MediaContentHandle handle);

        /// <summary>
        /// Returns "internal://&lt;componentName&gt;" or "file://&lt;filename in application folder&gt;"
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        string GetComponentName(MediaContentHandle handle);

        void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier);

        /// <summary>
        /// Read access is granted only during the action, which receives the stream and the file
        /// info.
        /// </summary>
        void WithFileBasedReadStreamDo(MediaContentHandle handle, Action<Stream, FileInfo> action);
        void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action);

        /// <summary>
        /// Whether file-based access should be preferred over stream access for this accessor.
        /// </summary>
        bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor);

        string GetDiagnosticString(IContentAccessorBase contentAccessor);
    }
}
