/*
 * Content provider that keeps media content in one of two places: small content can stay in memory
 * in the handle's Content (Internal), and other content is a file in a per-instance directory
 * (Private). Handles are tracked in HandleRegistry by Id. The Reconcile methods find a registered
 * handle by its file name, or register a new one, so each stored file gets one handle.
 * PrepareMedium first imports child components through a nested MediumMigration, which names each
 * file by the hex form of its hash so identical content shares one file. It then writes the main
 * component and makes that the medium's current content. Dispose deletes a directory the library
 * created itself, and after that the stream methods throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.Model.Data
{
    // One project also builds 051's global namespace PartialMD5, which would hide the Common class.
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
    /// <summary>Simple content provider that uses temporary files</summary>
    /// <summary>Use <see cref="Dispose()" /> when cleaning up temporary files explicitly. </summary>
    public class TemporaryContentLibrary : IContentProvider, IDisposable
    {
        /// <summary>
        /// Content sizes up to and including this value may be held in memory as Internal content,
        /// and larger ones go to Private files. It stays 0 when the directory-path constructor is
        /// used, so there only zero-size content counts as small enough.
        /// </summary>
        public int InMemoryLimit { get; }

        /// <summary>
        /// Uses DefaultInMemoryLimit, so content of up to 100000 bytes can be kept in memory.
        /// </summary>
        public TemporaryContentLibrary() : this(DefaultInMemoryLimit) { }

        public TemporaryContentLibrary(int inMemoryLimit)
        {
            // Takes a random file name in the user temp folder and replaces its extension with
            // tmplib, so a name such as x.y becomes x.tmplib. The result is used as a directory,
            // not a file.
            BaseDirectoryPath = Path.ChangeExtension(Path.Combine(FolderManager.Current.SpecialFolderUserTemp(false), Path.GetRandomFileName()),
                "tmplib".NlsNeutral());

            // The directory is created at once, and because HasExternalDirectory stays false,
            // Dispose deletes it together with all its content.
            Directory.CreateDirectory(BaseDirectoryPath);
            InMemoryLimit = inMemoryLimit;
        }

        /// <summary>
        /// Same purpose as simple constructor, but to be used for reloading content into different media
        /// or explicitly naming it for unit tests for debugging
        /// </summary>
        /// <param name="baseDirectoryPath">The directory where attached content is to be stored.</param>
        public TemporaryContentLibrary(string baseDirectoryPath)
        {
            // The directory is not created here, and HasExternalDirectory keeps Dispose from
            // deleting it. InMemoryLimit is not set and stays 0.
            BaseDirectoryPath = baseDirectoryPath;
            HasExternalDirectory = true;
        }

        /// <summary>
        /// Lists only the top level of the base directory, so files in subdirectories are not
        /// included.
        /// </summary>
        public string[] AllFilenames()
        {
            return Directory.EnumerateFiles(ContentBaseLocation).ToArray();
        }

        /// <summary>
        /// A null or empty subdirectory name falls back to the top-level listing.
        /// </summary>
        internal string[] AllFilenamesIn(string subDirectoryName)
        {
            if (!string.IsNullOrEmpty(subDirectoryName))
            {
                return Directory.EnumerateFiles(Path.Combine(ContentBaseLocation, subDirectoryName)).ToArray();
            }

            return AllFilenames();
        }

        /// <summary>
        /// Determine whether the file name is a currently managed private file,
        /// and if so return/create a readable handle for it
        /// </summary>
        /// <param name="filename">the filename without path</param>
        /// <returns></returns>
        public MediaContentHandle Reconcile(string filename)
        {
            // Path.GetFileName removes any directory part, so only a file directly in the base
            // directory can match. A result of null only comes from a null argument.
            var computedComponentName = Path.GetFileName(filename);
            if (computedComponentName == null)
                return null;

            var filePath = Path.Combine(BaseDirectoryPath, computedComponentName);
            if (!File.Exists(filePath))
                return null;

            // found it already registered?
            var result = HandleRegistry.Values.FirstOrDefault(h => h.ContentLocation.Equals(computedComponentName, StringComparison.InvariantCultureIgnoreCase));
            // Registered handles are compared by ContentLocation, ignoring case, so A.PNG and
            // a.png resolve to the same handle instead of getting a second registration.
            if (result != null)
                return result;

            // first time, create handle for it
            result = new MediaContentHandle(MediaContentLocationType.Private, new ContentIdentifier(new FileInfo(filePath)))
            {
                // The bare name is stored so that GetFileInfo and the stream methods later resolve
                // it under BaseDirectoryPath.
                ContentLocation = computedComponentName
            };
            // Once registered, the handle is found by later Reconcile calls and by
            // FindAllContents.
            RegisterHandle(result);

            return result;
        }

        /// <summary>
        /// Unlike the overload above, an existing handle is looked up by content identifier rather
        /// than by name, and a missing file returns null.
        /// </summary>
        public MediaContentHandle Reconcile(string filename, ContentIdentifier contentId)
        {
            var computedComponentName = Path.GetFileName(filename);

            MediaContentHandle result = null;
            if (File.Exists(Path.Combine(BaseDirectoryPath, computedComponentName)))
            {
                result = this.FindMyContent(contentId);

                if (result == null)
                {
                    // The caller's identifier is used as given, and the file is not read or hashed
                    // here.
                    result = new MediaContentHandle(MediaContentLocationType.Private, contentId);
                    result.ContentLocation = computedComponentName;
                    RegisterHandle(result);
                }
            }

            return result;
        }

        /// <summary>
        /// The subdirectory stays part of ContentLocation. For example, img and a.png give img plus
        /// the platform separator plus a.png, and the registry lookup compares against that
        /// relative path.
        /// </summary>
        public MediaContentHandle ReconcileIn(string subDirectoryName, string filename)
        {
            var computedComponentName = Path.Combine(subDirectoryName, filename);
            var filePath = Path.Combine(BaseDirectoryPath, computedComponentName);
            if (!File.Exists(filePath))
                return null;

            // found it already registered?
            var result = HandleRegistry.Values.FirstOrDefault(h => h.ContentLocation.Equals(computedComponentName, StringComparison.InvariantCultureIgnoreCase));
            if (result != null)
                return result;

            // first time, create handle for it
            result = new MediaContentHandle(MediaContentLocationType.Private, new ContentIdentifier(new FileInfo(filePath)))
            {
                ContentLocation = computedComponentName
            };
            RegisterHandle(result);

            return result;
        }

        /// <summary>
        /// The handle is registered only after the write action returns, so an action that throws
        /// leaves nothing registered.
        /// </summary>
        public IContentReadAccess WithWriteStreamOnNewFileDo(string requestedFileExtension, Action<Stream> action)
        {
            var handle = new MediaContentHandle(MediaContentLocationType.Private);
            if (!String.IsNullOrEmpty(requestedFileExtension))
            {
                // Path.ChangeExtension adds the dot if it is missing, so jpg and .jpg both give a
                // .jpg name.
                handle.ContentLocation = Path.ChangeExtension(handle.ContentLocation, requestedFileExtension);
            }
            
            GetContentAccess(handle).WithContentWriteStreamDo(action, true);
            RegisterHandle(handle);

            return GetReadContentAccess(handle);
        }

        /// <summary>
        /// Returns null for every handle that is not Private, because only Private content has a
        /// file of its own.
        /// </summary>
        private FileInfo GetFileInfo(MediaContentHandle handle)
        {
            return handle.LocationType == MediaContentLocationType.Private ? new FileInfo(Path.Combine(BaseDirectoryPath, handle.ContentLocation)) : null;
        }

        /// <summary>
        /// Imports the change-agnostic media content for the given medium and prepares the traveling contents.
        /// </summary>
        /// <param name="mainComponent">a <see cref="MediaImportComponent" /> created for this medium.</param>
        /// <param name="addChildComponents">An action that adds zero or more child components.</param>
        /// <returns></returns>
        public MediaAccessor PrepareMedium(MediaImportComponent mainComponent, Action<IMediumMigration> addChildComponents = null)
        {
            Medium medium = Medium.ForPrivateUseOn(null);
            // Child components are imported before the main one. The using block disposes the
            // migration when addChildComponents returns, so a migration kept past that point
            // throws ObjectDisposedException.
            if (addChildComponents != null)
            {
                using (var write = new MediumMigration(this, medium))
                {
                    addChildComponents(write);
                }
            }

            // The stream action is used if it is set. Otherwise FileImportAction gets the file
            // from GetFileInfo, which is null unless the new handle is Private.
            IContentReadAccess preview = this.WithAccessToNewContentDo(writeAccessor =>
            {
                if (mainComponent.StreamImportAction != null)
                {
                    writeAccessor.WithContentWriteStreamDo(mainComponent.StreamImportAction, true);
                }
                else
                {
                    mainComponent.FileImportAction(GetFileInfo(writeAccessor.Handle));
                }
            });

            // The main component becomes the medium's current content, and the children stay in
            // medium.Children.
            medium.CurrentContentHandle = preview.Handle;

            var result = new MediaAccessor(this, medium);
            return result;
        }

        /// <summary>
        /// Adds imported child components to the owning library and to the medium's Children.
        /// Clearing Owner on dispose also marks the migration as disposed.
        /// </summary>
        class MediumMigration : IMediumMigration, IDisposable
        {
            private TemporaryContentLibrary Owner;
            private readonly Medium Medium;

            public MediumMigration(TemporaryContentLibrary owner, Medium medium)
            {
                Owner = owner;
                Medium = medium;
            }

            public void AddChildComponent(MediaImportComponent childComponent)
            {
                if (Owner == null)
                    throw new ObjectDisposedException(nameof(IMediumMigration));

                string sourceExtension = childComponent.DesiredFileExtension;

                // The content first goes to a file named by a GUID in N format (32 hex digits, no
                // hyphens), because the final name depends on the hash of the written content.
                var tempFile = new FileInfo(Path.Combine(Owner.BaseDirectoryPath, Guid.NewGuid().ToString("N".NlsNeutral())));
                byte[] hash;
                ContentIdentifier contentId;
                string newFileName;

                // If both actions are set, FileImportAction wins. Otherwise the stream action
                // writes through OpenWrite on the new empty file.
                if (childComponent.FileImportAction != null)
                {
                    childComponent.FileImportAction(tempFile);
                }
                else
                {
                    using (Stream write = tempFile.OpenWrite())
                    {
                        childComponent.StreamImportAction(write);
                    }
                }

                // FileInfo caches file state, so it is refreshed here to make sure Length and the
                // hash see what the import action wrote.
                tempFile.Refresh();

                // The identifier combines the file length and the PartialMD5 hash. The file name
                // is the hex form of the same hash, so each hash byte gives two hex characters.
                hash = PartialMD5.ComputeHash(tempFile);
                contentId = new ContentIdentifier(tempFile.Length, hash);
                newFileName = PartialMD5.BytesToHex(hash);

                if (!String.IsNullOrEmpty(sourceExtension))
                {
                    // The desired extension is added to the hex name, for example .png, so equal
                    // bytes with different extensions become separate files.
                    newFileName = Path.ChangeExtension(newFileName, sourceExtension);
                }

                newFileName = Path.Combine(Owner.BaseDirectoryPath, newFileName);
                // If a file with this hash name already exists, the new copy is deleted and the
                // existing file is reused. Otherwise the temp file is renamed to the hash name.
                if (File.Exists(newFileName))
                {
                    tempFile.Delete();
                }
                else
                {
                    tempFile.MoveTo(newFileName);
                }

                // Reconcile reuses the handle already registered for this identifier. The check by
                // handle reference then keeps the same child from being listed twice in the
                // medium.
                var childHandle = Owner.Reconcile(newFileName, contentId);
                if (Medium.Children.FirstOrDefault(child => child.Handle == childHandle) == null)
                {
                    Medium.Children.Add(new MediaContentChild(childHandle));
                }

                // The read access is stored back on the component so the caller can read the
                // imported child content.
                childComponent.ReadAccessor = Owner.GetReadContentAccess(childHandle);
            }

            /// <summary>
            /// Only Owner is cleared, and the medium and the children added so far are kept.
            /// </summary>
            void IDisposable.Dispose()
            {
                Owner = null;
            }
        }

        /// <summary>
        /// Only Internal and Private are supported, and both access methods below throw
        /// ArgumentException for any other location type.
        /// </summary>
        public MediaContentLocationType[] SupportedLocationTypes => _SupportedLocationTypes;

        public IContentAccess GetContentAccess(MediaContentHandle handle)
        {
            switch (handle.LocationType)
            {
                case MediaContentLocationType.Internal:
                case MediaContentLocationType.Private:
                    return new ContentAccessor(handle, this);
                default:
                    throw new ArgumentException("Unsupported location type for temporary content".NlsNeutral());
            }
        }

        /// <summary>
        /// Reads the handle from the read-write accessor and uses the handle overload.
        /// </summary>
        public IContentReadAccess GetReadContentAccess(IContentAccess readWriteAccessor)
        {
            readWriteAccessor.RequiresNotNull(nameof(readWriteAccessor));
            return GetReadContentAccess(readWriteAccessor.Handle);
        }

        public IContentReadAccess GetReadContentAccess(MediaContentHandle handle)
        {
            switch (handle.LocationType)
            {
                case MediaContentLocationType.Internal:
                case MediaContentLocationType.Private:
                    return new ReadContentAccessor(handle, this);
                default:
                    throw new ArgumentException("Unsupported location type for temporary content".NlsNeutral());
            }
        }

        /// <summary>
        /// Scans only registered handles and matches both size and hash bytes. Content that was
        /// prepared but never registered is not found, and when nothing matches the result is an
        /// empty array.
        /// </summary>
        public IContentReadAccess[] FindAllContents(ContentIdentifier contentId)
        {
            return HandleRegistry.Values.Where(h =>
             h.ContentsSize == contentId.Size && h.ContentHash.SequenceEqual(contentId.Hash))
             .Select(h => GetReadContentAccess(h))
             .ToArray();
        }

        /// <summary>
        /// Creates a new Private handle without registering it.
        /// </summary>
        public IContentAccess PrepareNewContent()
        {
            var handle = new MediaContentHandle(MediaContentLocationType.Private);
            return GetContentAccess(handle);
        }

        /// <summary>
        /// With the default limit, a size of 100000 gives an Internal handle with a Content built
        /// from that size, while 100001 gives a Private handle. ContentsSize is set in both cases,
        /// and the handle is not registered.
        /// </summary>
        public MediaContentHandle PrepareNewContent(long sourceSize)
        {
            MediaContentHandle result;
            if (sourceSize > InMemoryLimit)
            {
                result = new MediaContentHandle(MediaContentLocationType.Private);
            }
            else
            {
                result = new MediaContentHandle(MediaContentLocationType.Internal);
                result.Content = new Content((int)sourceSize);
            }

            result.ContentsSize = sourceSize;
            return result;
        }

        /// <summary>
        /// An existing file with the requested name is deleted first, even when the content then
        /// ends up in memory. The name is used only for Private handles.
        /// </summary>
        public IContentAccess PrepareNewContent(string componentName, ContentIdentifier contentId, bool mayUseInternalContent)
        {
            if (!String.IsNullOrEmpty(componentName))
            {
                var filePath = Path.Combine(BaseDirectoryPath, componentName);
                if (File.Exists(filePath))
                {
                    // overwrite; reason: if tool crashed or process was cancelled during an attempt to access it
                    File.Delete(filePath);
                }
            }

            MediaContentHandle handle;
            // Memory is used only when the caller allows it and the identifier's size is within
            // InMemoryLimit. The buffer is then sized from the handle's ContentsSize.
            if (mayUseInternalContent && contentId.Size <= InMemoryLimit)
            {
                handle = new MediaContentHandle(MediaContentLocationType.Internal, contentId);
                handle.Content = new Content((int)handle.ContentsSize);
            }
            else
            {
                handle = new MediaContentHandle(MediaContentLocationType.Private, contentId);
                if (!String.IsNullOrEmpty(componentName))
                {
                    handle.ContentLocation = componentName;
                }
            }
            return GetContentAccess(handle);
        }

        /// <summary>
        /// Write access needs no tracking in this provider, so this method intentionally does
        /// nothing.
        /// </summary>
        public void RegisterWriteAccess(IContentAccess accessor)
        {
            // do nothing, not needed for simple ContentLibrary
        }

        public IContentReadAccess ImportContent(Action<Stream> action)
        {
            IContentReadAccess result = this.WithAccessToNewContentDo(accessor =>
            {
                accessor.WithContentWriteStreamDo(action, true);
            });
            // The handle is registered after the write, so FindAllContents and Reconcile can find
            // it.
            RegisterHandle(result.Handle);
            return result;
        }

        /// <summary>
        /// Without a name, the storage place follows the size rule of PrepareNewContent. With a
        /// name, the content always goes to a Private file of that name, and ContentImportException
        /// is thrown if that file already exists. The handle is not added to the registry here.
        /// </summary>
        public IContentReadAccess ImportContent(byte[] data, string desiredContentFileName = null)
        {
            MediaContentHandle handle;
            if (String.IsNullOrEmpty(desiredContentFileName))
            {
                handle = PrepareNewContent(data.Length);
            }
            else
            {
                handle = new MediaContentHandle(MediaContentLocationType.Private) { ContentLocation = desiredContentFileName };
                if (ContentExists(handle))
                {
                    throw new ContentImportException("tried to import (named) content twice".NlsNeutral());
                }
            }

            switch (handle.LocationType)
            {
                case MediaContentLocationType.Internal:
                    handle.Content.Data = data;
                    break;

                case MediaContentLocationType.Private:
                    // file.Create truncates any existing file before the bytes are copied in.
                    var file = new FileInfo(Path.Combine(BaseDirectoryPath, handle.ContentLocation));
                    using (FileStream writer = file.Create())
                    {
                        using (var reader = new MemoryStream(data))
                        {
                            reader.CopyTo(writer);
                        }
                    }
                    break;

                default:
                    throw new ApplicationException("Unsupported content location".NlsNeutral());
            }
            IContentAccess result = GetContentAccess(handle);

            // HashContent runs only after the bytes are stored, whichever location was chosen.
            result.HashContent();

            return result;
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it. Internal content is read
        /// through a MemoryStream over the handle's Data array.
        /// </summary>
        public Stream GetContentReadStream(MediaContentHandle handle)
        {
            if (Disposed)
                throw new ObjectDisposedException(nameof(TemporaryContentLibrary));

            switch (handle.LocationType)
            {
                case MediaContentLocationType.Internal:
                    return new MemoryStream(handle.Content.Data);

                case MediaContentLocationType.Private:
                    var file = new FileInfo(Path.Combine(BaseDirectoryPath, handle.ContentLocation));
                    return file.OpenRead();

                default:
                    throw new ApplicationException("Unsupported content location".NlsNeutral());
            }
        }

        public void WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action)
        {
            if (Disposed)
                throw new ObjectDisposedException(nameof(TemporaryContentLibrary));

            // The stream is disposed as soon as the action returns or throws.
            using (Stream readStream = GetContentReadStream(handle))
            {
                action(readStream);
            }
        }

        public void WithContentWriteStreamDo(MediaContentHandle handle, Action<Stream> action)
        {
            if (Disposed)
                throw new ObjectDisposedException(nameof(TemporaryContentLibrary));

            switch (handle.LocationType)
            {
                case MediaContentLocationType.Internal:
                    // A MemoryStream over an existing array cannot grow, so writing more bytes
                    // than the buffer holds throws NotSupportedException. For example, a 100-byte
                    // buffer cannot take 101 bytes.
                    using (var writeStream = new MemoryStream(handle.Content.Data))
                    {
                        action(writeStream);
                    }
                    break;

                case MediaContentLocationType.Private:
                    var file = new FileInfo(Path.Combine(BaseDirectoryPath, handle.ContentLocation));
                    // file.Create replaces any existing file of that name, so each write starts
                    // with empty content.
                    using (var writeStream = file.Create())
                    {
                        action(writeStream);
                    }
                    break;

                default:
                    throw new ArgumentException("Unsupported content location type".NlsNeutral());
            }
        }

        public bool ContentExists(MediaContentHandle handle)
        {
            // Internal content counts as present without looking at its data. Private content is
            // checked by testing whether the file exists under the base directory.
            if (handle.LocationType == MediaContentLocationType.Internal)
                return true;
            var fileInfo = new FileInfo(Path.Combine(BaseDirectoryPath, handle.ContentLocation));
            return fileInfo.Exists;
        }

        public bool IsMissingContentHandle(MediaContentHandle handle)
        {
            // This provider never reports a handle as missing.
            return false;
        }

        public string ContentBaseLocation => BaseDirectoryPath;

        public string GetContentFilename(MediaContentHandle handle)
        {
            switch (handle.LocationType)
            {
                case MediaContentLocationType.Internal:
                    // For Internal content, every call writes the data to a new file with a random
                    // name and returns its full path. These files are not tracked by any handle,
                    // but they lie in the base directory, so they are removed with it.
                    string randomFileName = Path.GetRandomFileName();
                    var file = new FileInfo(Path.Combine(BaseDirectoryPath, randomFileName));
                    using (Stream stream = file.OpenWrite())
                    {
                        stream.Write(handle.Content.Data);
                    }

                    return file.FullName;

                case MediaContentLocationType.Private:
                    return Path.Combine(BaseDirectoryPath, handle.ContentLocation);

                default:
                    throw new ArgumentException("Unsupported content location type".NlsNeutral());
            }
        }

        public string GetComponentName(MediaContentHandle handle)
        {
            switch (handle.LocationType)
            {
                case MediaContentLocationType.Internal:
                    // In-memory content has no component name.
                    return null;

                case MediaContentLocationType.Private:
                    return handle.ContentLocation;

                default:
                    throw new ArgumentException("Unsupported content location type".NlsNeutral());
            }
        }

        public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier)
        {
            accessor.RequiresNotNull(nameof(accessor));
            // The identifier is set on the accessor's handle, and the library keeps no state of
            // its own for it.
            accessor.Handle.SetContentIdentifier(contentIdentifier);
        }

        public void WithFileBasedReadStreamDo(MediaContentHandle handle, Action<Stream, FileInfo> action)
        {
            // Only Private content is backed by a file, so any other location type throws
            // NotSupportedException before a stream is opened.
            if (handle.LocationType != MediaContentLocationType.Private)
                throw new NotSupportedException("File based access is currently not supported for this location type".NlsNeutral());

            WithContentReadStreamDo(handle, str =>
            {
                // The action gets both the open read stream and the FileInfo of the same file, and
                // the stream is disposed after the action returns.
                action(str, new FileInfo(Path.Combine(BaseDirectoryPath, handle.ContentLocation)));
            });
        }

        public void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action)
        {
            // Private content hands over its own file. Other content goes through
            // WithTemporaryFileCopyDo on the accessor.
            if (accessor.Handle.LocationType == MediaContentLocationType.Private)
            {
                action(new FileInfo(Path.Combine(BaseDirectoryPath, accessor.Handle.ContentLocation)));
            }
            else
            {
                accessor.WithTemporaryFileCopyDo(action);
            }
        }

        public bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor)
        {
            // This is true exactly for the handles that WithReadableFileDo serves directly from
            // their own file.
            return accessor.Handle.LocationType == MediaContentLocationType.Private;
        }

        public void DestroyContent(MediaContentHandle handle)
        {
            // Internal handles and missing files are ignored, and the handle stays in the
            // registry.
            var file = GetFileInfo(handle);
            if (file != null && file.Exists)
            {
                file.Delete();
            }
        }

        string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor)
        {
            // The null-conditional checks mean a null accessor or handle gives the unrecognized
            // message instead of throwing.
            if (contentAccessor?.Handle?.LocationType == MediaContentLocationType.Private)
            {
                return string.Format("Temp Library: {0}".NlsNeutral(), Path.Combine(BaseDirectoryPath, 
                        contentAccessor.Handle.ContentLocation));;
            }

            return "Temp Library - Unrecognized content location".NlsNeutral();
        }

        ~TemporaryContentLibrary()
        {
            // The finalizer still removes the temp directory, but it leaves the registry alone.
            Dispose(false);
        }

        /// <summary>
        /// Explicit cleanup of base directory and content files
        /// </summary>
        public void Dispose()
        {
            // Cleanup has already run, so finalization is suppressed to keep the finalizer from
            // repeating it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The general Microsoft-compliant dispose pattern
        /// </summary>
        /// <param name="disposing">Executed from Dispose() if <c>true</c>, from finalizer otherwise. Only clears the handle registry when <c>true</c>.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing. Disposed is set even when deleting the directory failed,
            // so a failed delete is not retried.
            if (!Disposed)
            {
                if (disposing)
                {
                    HandleRegistry.Clear();
                }

                // A directory passed in from outside is never deleted. Only IO and access errors
                // are ignored, so a directory that is locked or in use may be left behind.
                if (!HasExternalDirectory && Directory.Exists(BaseDirectoryPath))
                {
                    try
                    {
                        Directory.Delete(BaseDirectoryPath, true);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        // not mission critical
                        // we knew that when we created the directory as a temp file and it did not exist before
                    }
                }

                Disposed = true;
            }
        }

        private void RegisterHandle(MediaContentHandle handle)
        {
            // An entry with the same Id replaces the earlier one.
            HandleRegistry[handle.Id] = handle;
        }

        #region private fields
        /// <summary>
        /// The default in-memory threshold used by the parameterless constructor.
        /// </summary>
        public static readonly int DefaultInMemoryLimit = 100000;
        /// <summary>
        /// Holds only handles that passed through RegisterHandle, keyed by handle Id. Dispose(true)
        /// clears it.
        /// </summary>
        private readonly Dictionary<Guid, MediaContentHandle> HandleRegistry = new Dictionary<Guid, MediaContentHandle>();
        private readonly string BaseDirectoryPath;
        /// <summary>
        /// Only the stream methods check this flag, and the other members still work after Dispose.
        /// </summary>
        private bool Disposed = false;
        /// <summary>
        /// Set only by the directory-path constructor, so that Dispose never deletes a directory
        /// supplied from outside.
        /// </summary>
        private readonly bool HasExternalDirectory = false;

        private readonly MediaContentLocationType[] _SupportedLocationTypes =
            new[]
            {
                MediaContentLocationType.Internal,
                MediaContentLocationType.Private
            };

        #endregion
    }
}
