using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    // One project also builds 051's global namespace PartialMD5, which would hide the Common class.
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
    /// <summary>
    /// Extension methods that route read, write, copy, import and validation calls through an
    /// accessor's content provider and handle.
    /// </summary>
    public static class IContentAccessExtension
    {
        #region Write actions

        /// <summary>
        /// This cast fails for accessors whose provider is read-only, so every write helper below
        /// requires a writable provider.
        /// </summary>
        public static IContentProvider WriteContentProvider(this IContentAccess accessor)
        {
            return (IContentProvider)accessor.ContentProvider;
        }

        public static void WithContentWriteStreamDo(this IContentAccess accessor,
                                                    Action<Stream> action, bool validateContentIdentifier = true)
        {
            // The order matters. The content is written first, then hashed if the handle still
            // lacks a valid identifier, and only then is the write registered. Registering any
            // earlier would record content whose identifier is not yet known.
            accessor.WriteContentProvider().WithContentWriteStreamDo(accessor.Handle, action);
            // Callers that set the identifier themselves afterwards pass false, which avoids a
            // second read to hash the data.
            if (validateContentIdentifier)
            {
                accessor.ValidatedContentIdentifier();
            }
            accessor.RegisterWriteAccess();
        }

        public static IContentReadAccess AsReadAccessor(this IContentAccess accessor)
        {
            return accessor.WriteContentProvider().GetReadContentAccess(accessor);
        }

        public static void RegisterWriteAccess(this IContentAccess accessor)
        {
            accessor.WriteContentProvider().RegisterWriteAccess(accessor);
        }

        #endregion // Write actions

        #region Read actions

        public static bool IsWithReadableFileBetterThanWithContentReadStreamDo(this IContentReadAccess accessor)
        {
            return accessor.ContentProvider.IsWithReadableFileBetterThanWithContentReadStreamDo(accessor);
        }

        public static ContentIdentifier GetContentIdentifier(this IContentReadAccess accessor)
        {
            return accessor.Handle.GetContentIdentifier();
        }

        public static void WithContentReadStreamDo(this IContentReadAccess accessor, Action<Stream> action)
        {
            ( (IReadContentProvider)accessor.ContentProvider ).WithContentReadStreamDo(accessor.Handle, action);
        }

        public static Stream GetContentReadStream(this IContentReadAccess accessor)
        {
            return ( (IReadContentProvider)accessor.ContentProvider ).GetContentReadStream(accessor.Handle);
        }

        /// <summary>
        /// The whole stream is read to get the size and the partial MD5, and the result is stored
        /// through the provider. This replaces any identifier the handle had.
        /// </summary>
        public static void HashContent(this IContentReadAccess accessor)
        {
            accessor.WithContentReadStreamDo(delegate (Stream stream)
                                             {
                                                 // Quickly compute a partial MD5
                                                 long length;
                                                 byte[] md5 = PartialMD5.ComputeHashAndSize(stream, out length);
                                                 accessor.SetContentIdentifier(new ContentIdentifier(length, md5));
                                             });
        }

        /// <summary>
        /// Answers whether the content exists at the content location.
        /// </summary>
        /// <param name="accessor">in must be non-null</param>
        /// <returns>whether the content exists at the content location</returns>
        public static bool ContentExists(this IContentReadAccess accessor)
        {
            // Content held inline on the handle counts as existing without asking the provider.
            return ( accessor.Handle.Content != null && accessor.Handle.Content.Data != null )
                || accessor.ContentProvider.ContentExists(accessor.Handle);
        }

        public static bool ContentIsDeclaredAsMissing(this IContentReadAccess accessor)
        {
           return accessor.ContentProvider.IsMissingContentHandle(accessor.Handle);
        }

        public static void WithFileBasedReadStreamDo(this IContentReadAccess accessor, Action<Stream, FileInfo> action)
        {
            accessor.ContentProvider.WithFileBasedReadStreamDo(accessor.Handle, action);
        }

        public static void WithReadableFileDo(this IContentReadAccess accessor, Action<FileInfo> action)
        {
            accessor.ContentProvider.WithReadableFileDo(accessor, action);
        }

        /// <summary>
        /// The action runs only if the provider's file exists. Otherwise nothing happens and no
        /// exception is raised.
        /// </summary>
        public static void WithExistingReadableFileDo(this IContentReadAccess accessor, Action<FileInfo> action)
        {
            WithExistingReadableFileDo(accessor.ContentProvider, accessor, action);
        }

        /// <summary>
        /// The action works on a private copy, so the stored content cannot be changed through the
        /// file. The copy is deleted afterwards, even if the action throws.
        /// </summary>
        public static void WithTemporaryFileCopyDo(this IContentReadAccess accessor, Action<FileInfo> action)
        {
            FileInfo localFile = null;
            try
            {
                localFile = new FileInfo(FolderManager.Current.GetTempFileName(".tmp")); // local temporary
                // The write stream is closed before the action runs, so the file is complete and
                // not held open.
                using (var tempStream = localFile.OpenWrite())
                {
                    accessor.WithContentReadStreamDo(readStream => readStream.CopyTo(tempStream));
                }
                // FileInfo caches its state. Without Refresh, Length and Exists would show the
                // empty file as it was before the copy.
                localFile.Refresh();
                action(localFile);
            }
            finally
            {
                // localFile stays null if getting a temporary name failed, and then there is
                // nothing to delete.
                if (localFile != null)
                {
                    localFile.Delete();
                }
            }
        }

        public static string GetContentFileName(this IContentReadAccess accessor)
        {
            Contract.RequiresNotNull(accessor, nameof(accessor));
            return accessor.ContentProvider.GetContentFilename(accessor.Handle);
        }

        public static string GetComponentName(this IContentReadAccess accessor)
        {
            Contract.RequiresNotNull(accessor, nameof(accessor));
            return accessor.ContentProvider.GetComponentName(accessor.Handle);
        }

        #endregion //Read actions

        #region Copy actions

        public static void CopyTo(this IContentReadAccess sourceAccessor, IContentAccess targetAccessor)
        {
            Contract.RequiresNotNull(sourceAccessor, nameof(sourceAccessor));
            Contract.RequiresNotNull(targetAccessor, nameof(targetAccessor));
            // The target is written without validating its identifier, because the identifier is
            // set from the source right after the copy.
            sourceAccessor.WithContentReadStreamDo(readStream =>
                                                   { targetAccessor.WithContentWriteStreamDo(readStream.CopyTo, false); });
            // The source's identifier is hashed if needed and copied to the target. The copied
            // bytes are identical, so the target does not need to be hashed again.
            targetAccessor.SetContentIdentifier(sourceAccessor.ValidatedContentIdentifier());
        }

        public static void SetContentIdentifier(this IContentReadAccess sourceAccessor, ContentIdentifier contentIdentifier)
        {
            sourceAccessor.ContentProvider.SetContentIdentifier(sourceAccessor, contentIdentifier);
        }

        /// <summary>
        /// The whole source is loaded into memory before conversion. The target gets UTF-8, with a
        /// BOM by default. If lookForExistingBom is set, a BOM found in the source overrides
        /// sourceCoding.
        /// </summary>
        public static void CopyAsUtf8To(this IContentReadAccess sourceAccessor, IContentAccess targetAccessor, Encoding sourceCoding, bool generateWithBom = true, bool lookForExistingBom = false)
        {
            Contract.RequiresNotNull(sourceAccessor, nameof(sourceAccessor));
            Contract.RequiresNotNull(targetAccessor, nameof(targetAccessor));
            sourceAccessor.WithContentReadStreamDo(readStream =>
            {
                targetAccessor.WithContentWriteStreamDo(writeStream =>
                {
                    byte[] sourceBytes;
                    using (var ms = new MemoryStream())
                    {
                        readStream.CopyTo(ms);
                        sourceBytes = ms.ToArray();
                    }

                    // BOM detection reads at least two bytes, so shorter content is converted with
                    // sourceCoding as given.
                    if (lookForExistingBom && sourceBytes.Length >= 2)
                    {
                        // Up to four leading bytes are passed, which is enough for the longest BOM
                        // checked.
                        Encoding sourceEncodingByBom = DetectExistingEncoding(sourceBytes.Take(Math.Min(4, sourceBytes.Length)).ToArray());
                        if (sourceEncodingByBom != null)
                        {
                            sourceCoding = sourceEncodingByBom;
                            // The detected encoding's BOM is stripped so it is not converted into
                            // the text. Example: a 10-byte UTF-8 source starting EF BB BF keeps
                            // its last 7 bytes.
                            var preamble = sourceEncodingByBom.GetPreamble().Length;
                            var buffer = new byte[sourceBytes.Length - preamble];
                            Array.Copy(sourceBytes, preamble, buffer, 0, buffer.Length);
                            sourceBytes = buffer;
                        }
                    }

                    byte[] utf8 = Encoding.Convert(sourceCoding, Encoding.UTF8, sourceBytes);
                    // The UTF-8 preamble is the three bytes EF BB BF, written ahead of the
                    // converted text.
                    if (generateWithBom)
                    {
                        var preamble = Encoding.UTF8.GetPreamble();
                        writeStream.Write(preamble);
                    }
                    writeStream.Write(utf8);
                }, true);
            });
        }

        /// <summary>
        /// Returns the encoding matching a leading byte order mark, or null when there is none. The
        /// caller guarantees at least two bytes.
        /// </summary>
        private static Encoding DetectExistingEncoding(byte[] firstBytes)
        {
            if (firstBytes[0] == 0xef && firstBytes[1] == 0xbb && firstBytes.Length > 2 && firstBytes[2] == 0xbf)
            {
                return Encoding.UTF8;
            }

            // The four-byte FF FE 00 00 mark starts with the two-byte FF FE mark, so it has to be
            // told apart here.
            if (firstBytes[0] == 0xff && firstBytes[1] == 0xfe)
            {
                // If only two bytes are available, FF FE is treated as UTF-16 little endian.
                if (firstBytes.Length >= 4 && firstBytes[2] == 0 && firstBytes[3] == 0)
                {
                    return Encoding.UTF32;
                }
                return Encoding.Unicode;
            }

            if (firstBytes[0] == 0xfe && firstBytes[1] == 0xff)
            {
                return Encoding.BigEndianUnicode;
            }

            if (firstBytes.Length >= 4 && firstBytes[0] == 0 && firstBytes[1] == 0 && firstBytes[2] == 0xfe &&
                firstBytes[3] == 0xff)
            {
                return Encoding.GetEncoding(12001);
            }

            return null;
        }

        #endregion //Copy actions

        #region Search and content import actions

        /// <summary>
        /// This method tests, whether the content identifier of the sourceAccessor is valid.
        /// If not, then it will load the content, compute the required ContentIdentifier from its hash, and store the result in the sourceAccessor.
        /// <para> Finally it will return the computed content identifier</para>
        /// </summary>
        /// <param name="sourceAccessor">It must have valid handle and may not have a valid content identifier.</param>
        /// <returns>The computed content identifier.</returns>
        public static ContentIdentifier ValidatedContentIdentifier(this IContentReadAccess sourceAccessor)
        {
            // Hashing reads the whole content, so it happens only when the handle has no valid
            // identifier.
            if (!sourceAccessor.Handle.HasValidContentIdentifier()) { sourceAccessor.HashContent(); }
            return sourceAccessor.Handle.GetContentIdentifier();
        }

        /// <summary>
        /// Determines whether the provider has some content with the given content identifier.
        /// If so then it will answer with a handle of one such content. Otherwise it will answer null.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="contentId">in must be non-null</param>
        /// <returns>null or handle of some content, which has a particular content identifier</returns>
        public static MediaContentHandle FindMyContent(this IReadContentProvider provider, ContentIdentifier contentId)
        {
            // Returns the first match among the supported location types, or null when there is
            // none.
            return provider.FindAllMyContents(contentId).FirstOrDefault()?.Handle;
        }

        /// <summary>
        /// Determines all contents of the provider which have the given content identifier.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="contentId">in must be non-null</param>
        /// <returns>all contents of the provider with a supported location type, which have the given content identifier</returns>
        public static IEnumerable<IContentReadAccess> FindAllMyContents(this IReadContentProvider provider, ContentIdentifier contentId)
        {
            // Contents found by identifier are dropped if this provider cannot access their
            // location type.
            return provider.FindAllContents(contentId)
                        .Where(acc => provider.SupportsLocationTypeOn(acc.Handle));
        }

        /// <summary>
        /// Searches the provider for a child-content of a particular content for which a particular location component is used.
        /// <para>It answers with the handle of some such child-content or null if there is no such child-content.</para>
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="sourceAccessor">in must be non-null and valid</param>
        /// <returns>null or a handle of some child-content, which has a particular location component</returns>
        public static MediaContentHandle FindChildContent(this IReadContentProvider provider, IContentReadAccess sourceAccessor)
        {
            // The component name is taken before the search. A match must have the same identifier
            // and a location equal to this name, ignoring case.
            var requestedLocationName = sourceAccessor.GetComponentName();

            // This may hash the source first if its handle has no valid identifier yet.
            return provider.FindAllMyContents(sourceAccessor.ValidatedContentIdentifier())
                .Where(acc => acc.Handle.ContentLocation != null &&
                              acc.Handle.ContentLocation.Equals(requestedLocationName, StringComparison.InvariantCultureIgnoreCase))
                .Select(acc => acc.Handle)
                .FirstOrDefault();
        }

        /// <summary>
        /// This method stores a child-content of a particular content given by an accessor in the provider and determines this content a-like using the component name known by the source accessor.
        /// <para>It returns the accessor to the created content.</para>
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="sourceAccessor">in must be non-null and valid</param>
        /// <returns>an accessor to the created child-content a-like the sourceAccessor</returns>
        public static IContentReadAccess ImportChildContent(this IContentProvider provider, IContentReadAccess sourceAccessor)
        {
            return provider.ImportChildContentAs(sourceAccessor, sourceAccessor.GetComponentName());
        }

        /// <summary>
        /// This method stores a child-content of a particular content given by an accessor in the provider and determines this content a-like using the given desiredLocationName instead of the component name known by the source accessor.
        /// <para>It returns the accessor to the created content.</para>
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="sourceAccessor">in must be non-null and valid</param>
        /// <param name="desiredLocationName">in must be non-null and valid</param>
        /// <returns>an accessor to the created child-content a-like the sourceAccessor with desiredLocationName</returns>
        public static IContentReadAccess ImportChildContentAs(this IContentProvider provider, IContentReadAccess sourceAccessor, string desiredLocationName)
        {
            // NOTE: To make sure that the hash is not "stale" at some later time, we actively create a new content identifier
            return provider.WithAccessToNewContentDo(desiredLocationName, sourceAccessor.ValidatedContentIdentifier(), false,
                                                     sourceAccessor.CopyTo);
        }

        /// <summary>
        /// This method determines a new content of the provider instance for a particular location
        /// and run an action to setup such content. For all but the internal location of the provider,
        /// the action must materialize the contents because otherwise the content identifier is invalid.
        /// <para>
        /// If no componentName is given, then the content becomes a content of the project (or application) library.
        /// </para>
        /// <para>
        /// The internal library is a special case because since it has no instance data,
        /// it cannot materialize contents. Therefore this method will give missing content the SelfId
        /// of its library as content−id for the internal location. It also answers with a handle
        /// of this newly created content, which can be used for rememorizing the content elsewhere.
        /// </para>
        /// </summary>
        /// <param name="provider">in must be non-null</param>
        /// <param name="componentName">may be null</param>
        /// <param name="contentId">in must be non-null</param>
        /// <param name="mayUseInternalContent">in if true then the setup action may leave the content internal (Only the project library is allowed for this flag)</param>
        /// <param name="action">in must be non-null</param>
        /// <returns>an accessor to the created content-child</returns>
        public static IContentReadAccess WithAccessToNewContentDo(this IContentProvider provider,
                                                                  string componentName, ContentIdentifier contentId,
                                                                  bool mayUseInternalContent, Action<IContentAccess> action)
        {
            Contract.RequiresNotNull(provider, nameof(provider));
            Contract.RequiresNotNull(action, nameof(action));
            // The identifier and location are fixed before the action runs. The action is expected
            // to fill the new content to match them.
            IContentAccess contentAccess = provider.PrepareNewContent(componentName, contentId, mayUseInternalContent);
            action(contentAccess);
            // The accessor returned is a read accessor on the content the action just set up.
            return contentAccess.AsReadAccessor();
        }

        /// <summary>
        /// This method determines a new content of the provider instance for a particular location
        /// and run an action to setup such content. For all but the internal location of the provider,
        /// the action must materialize the contents because otherwise the content identifier is invalid.
        /// <para>
        /// If no componentName is given, then the content becomes a content of the project (or application) library.
        /// </para>
        /// <para>
        /// The internal library is a special case because since it has no instance data,
        /// it cannot materialize contents. Therefore this method will give missing content the SelfId
        /// of its library as content−id for the internal location. It also answers with a handle
        /// of this newly created content, which can be used for rememorizing the content elsewhere.
        /// </para>
        /// </summary>
        /// <param name="provider">in must be non-null</param>
        /// <param name="contentId">in must be non-null</param>
        /// <param name="mayUseInternalContent">in if true then the setup action may leave the content internal (Only the project library is allowed for this flag)</param>
        /// <param name="action">in must be non-null</param>
        /// <returns>an accessor to the created content-child</returns>
        public static IContentReadAccess WithAccessToNewContentDo(this IContentProvider provider, ContentIdentifier contentId,
                                                                  bool mayUseInternalContent, Action<IContentAccess> action)
        {
            Contract.RequiresNotNull(provider, nameof(provider));
            Contract.RequiresNotNull(action, nameof(action));
            // A null component name places the content in the provider's library rather than under
            // a named component.
            return provider.WithAccessToNewContentDo(null, contentId, mayUseInternalContent, action);
        }

        /// <summary>
        /// This method determines a new content of the provider instance for a particular location
        /// and run an action to setup such content. For the internal location of the provider,
        /// the action is required to materialize the content because otherwise the content identifier is invalid.
        /// </summary>
        /// <param name="provider">in must be non-null</param>
        /// <param name="action">in must be non-null</param>
        /// <returns>An accessor to a newly created content in the provider</returns>
        public static IContentReadAccess WithAccessToNewContentDo(this IContentProvider provider, Action<IContentAccess> action)
        {
            Contract.RequiresNotNull(provider, nameof(provider));
            Contract.RequiresNotNull(action, nameof(action));
            // No identifier is known beforehand here, so the content gets one only after the
            // action has written it.
            IContentAccess contentAccess = provider.PrepareNewContent();
            action(contentAccess);
            // This hashes whatever the action wrote if the write itself left no valid identifier
            // behind.
            contentAccess.ValidatedContentIdentifier();
            return contentAccess.AsReadAccessor();
        }

        /// <summary>
        /// Copies the content given by the source accessor into a new content of the provider,
        /// unless the provider already holds a content with the same content identifier.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="sourceAccessor">in must be non-null</param>
        /// <param name="allowInternalLocation">in if true then indicates that the contents should be self-contained contents (Only the project library is allowed for this flag)</param>
        /// <returns>An accessor to the created content</returns>
        public static IContentReadAccess ImportContent(this IContentProvider provider, IContentReadAccess sourceAccessor,
                                                       bool allowInternalLocation = false)
        {
            Contract.RequiresNotNull(sourceAccessor, nameof(sourceAccessor));
            // The handle's stored identifier is used without rehashing. An equal identifier
            // already in this provider makes the import fail rather than create a duplicate.
            if (provider.FindMyContent(sourceAccessor.GetContentIdentifier()) != null)
            {
                throw new ContentImportException(StringExtensions.NlsNeutral("Content already exists"));
            }
            // The new content is prepared under the source's identifier, and CopyTo then fills it
            // and sets the identifier.
            return provider.WithAccessToNewContentDo(sourceAccessor.GetContentIdentifier(), allowInternalLocation,
                                                     sourceAccessor.CopyTo);
        }


        /// <summary>
        /// This method invokes the action only if the provider supports the location−type needed to access the content as made known by the handle.
        /// <para>Otherwise it will throw a suitable ArgumentException.</para>
        /// </summary>
        /// <param name="provider">in must be non-null</param>
        /// <param name="handle">in must be valid</param>
        /// <param name="action">in must be non-null</param>
        public static void IfLocationTypeIsSupportedDoOtherwiseRaiseException(this IReadContentProvider provider, MediaContentHandle handle, Action action)
        {
            Contract.RequiresNotNull(provider, nameof(provider));
            Contract.RequiresNotNull(handle, nameof(handle));
            Contract.RequiresNotNull(action, nameof(action));
            // The check runs before the action, so an unsupported location type never reaches it.
            if (!SupportsLocationTypeOn(provider, handle))
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("Unsupported content location type"));
            }
            action();
        }

        public static bool SupportsLocationTypeOn(this IReadContentProvider provider, MediaContentHandle handle)
        {
            Contract.RequiresNotNull(provider, nameof(provider));
            Contract.RequiresNotNull(handle, nameof(handle));
            // The handle's location type must be listed among the provider's supported types.
            return provider.SupportedLocationTypes.Contains(handle.LocationType);
        }

        /// <summary>
        /// Run action only if there is a readable file for sourceAccessor
        /// </summary>
        /// <param name="provider">in must be non-null</param>
        /// <param name="accessor">in must be non-null</param>
        /// <param name="action">in must be non-null</param>
        public static void WithExistingReadableFileDo(this IContentProviderBase provider, IContentReadAccess accessor, Action<FileInfo> action)
        {
            provider.WithReadableFileDo(accessor, fileInfo =>
            {
                if (fileInfo.Exists)
                {
                    action(fileInfo);
                }
            });
        }

        #endregion //Search and content import actions

        /// <summary>
        /// Finds out whether provider instance can localize a specified content provider by returning the ContentIdentifier number as specified by the provider.
        /// </summary>
        /// <param name="provider">in must be non-null</param>
        /// <param name="handle">in must be non-null</param>
        /// <returns>A ContentValidationResult describing the result of the validation</returns>
        public static ContentValidationResult ValidateContent(this IReadContentProvider provider, MediaContentHandle handle)
        {
            // Checks run in order: handle, presence, then hash. The first failure returns, so
            // later flags stay unset.
            var validationResult = new ContentValidationResult(provider, handle);
            if (handle is null || !handle.HasValidContentIdentifier())
            {
                validationResult.HandleIsBroken = true;
                return validationResult;
            }

            IContentReadAccess providerAccessor = provider.GetReadContentAccess(handle);
            // A provider that prefers files is the only kind whose base folder is checked when
            // content is missing.
            bool needsFile = providerAccessor.IsWithReadableFileBetterThanWithContentReadStreamDo();

            bool contentExists = true;
            try
            {
                // A provider that does not implement the presence check throws
                // NotImplementedException. The content is then assumed present and goes on to the
                // hash check.
                contentExists = providerAccessor.ContentExists(); // The NotImplemented exception is to be ignored, not existing content is thus good...
            }
            catch (NotImplementedException)
            {
            }

            if (!contentExists)
            {
                validationResult.ContentNotExists = true;

                // check if the provider's content base location itself exists
                if (needsFile && !(provider is FileSystemLibrary) && !Directory.Exists(provider.ContentBaseLocation))
                {
                    // A missing base folder explains why the content is missing. This is not
                    // checked for the file system library.
                    validationResult.ContentBaseFolderIsMissing = true;
                }
            }
            else
            {
                // note: a structured content might no longer be used by a medium, i.e. not-known by MediaAccessor.GetAccessToContentHandleDo, that is why we use providerAccessor below...

                Action<Stream> hashChecker = ((Stream stream) =>
                {
                    long size;
                    byte[] md5 = PartialMD5.ComputeHashAndSize(stream, out size);
                    var contentIdentifier = new ContentIdentifier(size, md5);
                    // DifferentContentIdentifier is set only on a mismatch and then holds the
                    // freshly computed identifier.
                    if (!handle.GetContentIdentifier().Equals(contentIdentifier))
                    {
                        validationResult.DifferentContentIdentifier = contentIdentifier;
                    }
                });

                                                         
                if (needsFile)
                {
                    providerAccessor.WithFileBasedReadStreamDo((stream, file) =>
                    {
                        if (file.Length == handle.ContentsSize)
                        {
                            return;
                        }
                        hashChecker(stream);
                    });
                }

                providerAccessor.WithContentReadStreamDo(stream => hashChecker(stream));
            }
            return validationResult;
        }

        /// <summary>
        /// Finds out whether the content to which this accessor now refers to can be localized,
        /// whether the size is valid and whether the md5 code is valid.
        /// </summary>
        /// <param name="readAccessor">in must be non-null</param>
        /// <returns>A ContentValidationResult describing the result of the validation</returns>
        public static ContentValidationResult ValidateContent(this IContentReadAccess readAccessor)
        {
            // An accessor whose provider cannot read gets a result with a null Provider, so
            // ContentIsValid is false.
            return !( readAccessor.ContentProvider is IReadContentProvider provider ) ? new ContentValidationResult(null, readAccessor.Handle) : provider.ValidateContent(readAccessor.Handle);
        }
    }
}
