using System;
using System.IO;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.Data
{
    /// <summary>
    /// Read-only content provider for linked content: the handle's <see cref="MediaContentHandle.ContentLocation"/>
    /// is the full path of a file anywhere on the local or a remote machine. Nothing is written,
    /// copied or deleted here, and there is no base folder.
    /// </summary>
    public class FileSystemLibrary : IReadContentProvider
    {
        private static readonly MediaContentLocationType[] _SupportedLocationTypes = { MediaContentLocationType.Linked };

        /// <summary>
        /// Read access to an existing file as linked content; its size and hash are computed from
        /// the file now. Throws <see cref="FileNotFoundException"/> when the file does not exist.
        /// </summary>
        public static IContentReadAccess ReadContentAccess(FileInfo file)
        {
            file.RequiresNotNull(nameof(file));
            return new FileSystemLibrary().GetReadContentAccess(new MediaContentHandle(file));
        }

        /// <summary>
        /// Read access to a file as linked content whose size and hash are already known (the
        /// identifier computed when the file was chosen), so the file is not read again here.
        /// </summary>
        public static IContentReadAccess ReadContentAccess(FileInfo file, ContentIdentifier contentIdentifier)
        {
            file.RequiresNotNull(nameof(file));
            return new FileSystemLibrary().GetReadContentAccess(new MediaContentHandle(file, contentIdentifier.Size, contentIdentifier.Hash));
        }

        /// <summary>
        /// A linked handle for content that has no file: it carries the expected size and hash, and
        /// an empty location, so <see cref="IsMissingContentHandle"/> is true for it.
        /// </summary>
        public MediaContentHandle GetMissingContentHandle(ContentIdentifier contentIdentifier)
        {
            return MediaContentHandle.ForMissingLinkedContent(string.Empty, contentIdentifier);
        }

        public MediaContentLocationType[] SupportedLocationTypes => _SupportedLocationTypes;

        /// <summary>
        /// Linked files have no common base folder, so this is null.
        /// </summary>
        public string ContentBaseLocation => null;

        public IContentReadAccess GetReadContentAccess(MediaContentHandle handle)
        {
            CheckLinked(handle);
            return new ReadContentAccessor(handle, this);
        }

        public Stream GetContentReadStream(MediaContentHandle handle)
        {
            CheckLinked(handle);
            // Others may keep the file open, even for writing, while it is read here.
            return new FileStream(handle.ContentLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
        }

        public void WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action)
        {
            using (var readStream = GetContentReadStream(handle))
            {
                action(readStream);
            }
        }

        public bool ContentExists(MediaContentHandle handle)
        {
            return handle?.LocationType == MediaContentLocationType.Linked
                && !string.IsNullOrEmpty(handle.ContentLocation)
                && File.Exists(handle.ContentLocation);
        }

        /// <summary>
        /// A linked handle whose file is not (or no longer) there.
        /// </summary>
        public bool IsMissingContentHandle(MediaContentHandle handle)
        {
            return handle?.LocationType == MediaContentLocationType.Linked && !ContentExists(handle);
        }

        /// <summary>
        /// The file system is not searched for content, so nothing is found.
        /// </summary>
        public IContentReadAccess[] FindAllContents(ContentIdentifier contentId)
        {
            return Array.Empty<IContentReadAccess>();
        }

        public string GetContentFilename(MediaContentHandle handle)
        {
            CheckLinked(handle);
            return handle.ContentLocation;
        }

        public string GetComponentName(MediaContentHandle handle)
        {
            CheckLinked(handle);
            return Path.GetFileName(handle.ContentLocation);
        }

        public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier)
        {
            accessor.RequiresNotNull(nameof(accessor));
            accessor.Handle.SetContentIdentifier(contentIdentifier);
        }

        public void WithFileBasedReadStreamDo(MediaContentHandle handle, Action<Stream, FileInfo> action)
        {
            WithContentReadStreamDo(handle, stream => action(stream, new FileInfo(handle.ContentLocation)));
        }

        public void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action)
        {
            CheckLinked(accessor.Handle);
            action(new FileInfo(accessor.Handle.ContentLocation));
        }

        /// <summary>
        /// Linked content always is a file, so reading the file directly is preferred.
        /// </summary>
        public bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor)
        {
            return true;
        }

        public string GetDiagnosticString(IContentAccessorBase contentAccessor)
        {
            if (contentAccessor?.Handle?.LocationType == MediaContentLocationType.Linked)
                return string.Format("File System: {0}".NlsNeutral(), contentAccessor.Handle.ContentLocation);
            return "File System - Unrecognized content location".NlsNeutral();
        }

        private static void CheckLinked(MediaContentHandle handle)
        {
            handle.RequiresNotNull(nameof(handle));
            if (handle.LocationType != MediaContentLocationType.Linked)
                throw new ArgumentException("Only linked content is read from the file system".NlsNeutral(), nameof(handle));
        }
    }
}
