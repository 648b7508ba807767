/*
 * Reads a legacy project's prolog, a text stream of cards grouped under "CLAUSE:" lines, and turns
 * each card into calls on a LegacyProjectBuilder. The work runs in two passes over one reader
 * object. The validating pass, the default after construction, reads the header and cards up to
 * the "q" clause. It fills the data-source table, document entries and the special path resources
 * those documents need, so ValidateProject can report missing libraries or documents.
 * UpdateForBuilding switches to the building pass: ReadProject replays the build actions that
 * memo, pt and hermUnit cards queued, reads the remaining cards, then maps synchronization
 * sequences and consolidates the project. All parsing state (current line, clause, card reader,
 * handler, progress counters) lives in shared fields, so cards must be handled strictly in stream
 * order.
 */
using NLog;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.CopyBundleArchive;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.RevisionLog;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.Content.FolderManager;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Query;
using System.Xml.Linq;
using static RENVETIX.ElsaTia.Common.Contract;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.ProjectReader;

public class LegacyProjectReader : IDataSourceDocumentMapper
{
    /// <summary>
    /// Sum of every registered handler's weight plus 10, set by PrepareCardHandlers; with the
    /// weights registered below it is 98 + 10 = 108, the maximum passed to AsyncClient.SetProgress.
    /// </summary>
    private int TotalWeight;
    /// <summary>
    /// Weight of the sections already left behind; the progress of the current section is laid on
    /// top of this base, and replay of deferred actions restores the value recorded when they were
    /// queued.
    /// </summary>
    private int ProcessedWeigth;
    
    /// <summary>
    /// Maps a card key (the first word of a card's opening line, which equals the clause name) to
    /// its handler; filled once during the validating pass.
    /// </summary>
    private readonly Dictionary<string, CardHandlerEntry> CardHandlers = [];

    /// <summary>
    /// Maps the 1-based index of the current entry in its section to an absolute progress value;
    /// rebuilt by SetProgress whenever a section starts.
    /// </summary>
    private Func<int, double> CurrentProgressFunction = _ => 0d;
    /// <summary>
    /// Handler of the section now being read; ValidateCardHandler replaces it when the card key
    /// changes, and SetProgress(PendingBuildActionCollection) restores an earlier one during
    /// replay.
    /// </summary>
    private CardHandlerEntry? CurrentCardHandler;
    /// <summary>
    /// Backing field of the lazily created collection; set back to null on every handler switch so
    /// the next deferred action opens a new collection for the new section.
    /// </summary>
    private PendingBuildActionCollection _CurrentPendingBuildActionsCollection;
    /// <summary>
    /// Entry count announced by the latest "card (…, n)" line; the progress function spreads a
    /// section's weight over this many entries.
    /// </summary>
    private int _CurrentExpectedEntries;
    /// <summary>
    /// Number of cards already reported in the current section; zero means the next SetProgress
    /// call starts the section and rebuilds the progress function.
    /// </summary>
    private int CurrentEntry;

    private LegacySettings _LegacySettings = LegacySettings.Current;

    private LegacyProject _LegacyProject;
    /// <summary>
    /// True from construction until UpdateForBuilding; selects header reading in ProcessProlog and
    /// is the only mode in which the "q" interruption takes effect.
    /// </summary>
    private bool Validating = true;
    /// <summary>
    /// Raw interruption flag; always read through InterruptProcessing, which ignores it outside the
    /// validating pass.
    /// </summary>
    private bool _InterruptProcessing;

    /// <summary>
    /// Name of the clause being read, taken from the last "CLAUSE:" line; cards whose first word
    /// equals it belong to it, and it becomes null once the prolog reader is exhausted.
    /// </summary>
    private string CurrentClause = string.Empty;
    /// <summary>
    /// Prolog reader handed in by WithPrologReaderDo; only set while that callback runs and cleared
    /// when the card loop ends.
    /// </summary>
    private TextReader? CurrentReader;

    /// <summary>
    /// Reader over the joined lines of the card being handled; every card handler parses from it,
    /// and the quotation handler swaps it temporarily for a chunk reader.
    /// </summary>
    private TextReader CurrentCardReader;

    /// <summary>
    /// Cached current prolog line; null means the next CurrentLine access reads a new line.
    /// </summary>
    private string? _CurrentLine;
    /// <summary>
    /// Reader over the cached line, created on demand and dropped whenever the line changes.
    /// </summary>
    private TextReader? _CurrentLineReader;

    /// <summary>
    /// Results of the last validation; UpdateValidationResults returns them instead of recomputing.
    /// </summary>
    private LegacyProjectValidationResult[]? LastValidationResults;
    /// <summary>
    /// Guids of codeLink and hyperLink entities already added; a later card carrying the same guid
    /// is skipped along with its comment.
    /// </summary>
    private HashSet<Guid> IdsOfSpecialProcessedEntities = [];

    /// <summary>
    /// Document entries keyed by the document number from the pt card; a later card with the same
    /// number replaces the entry, and quotation cards read their type handler from here.
    /// </summary>
    private readonly Dictionary<int, PrimDocLegacyEntry> PrimDocLegacyTable = [];
    /// <summary>
    /// Documents grouped by the special path resource their content depends on; a resource is a key
    /// only after RegisterSpecialPathResource registered it.
    /// </summary>
    private readonly Dictionary<LegacyProjectSpecialPathResource, List<PrimDocLegacyEntry>> SpecialPathPrimDocs = [];
    /// <summary>
    /// Documents whose content needs no special path resource; their availability is checked in
    /// both validation modes.
    /// </summary>
    private readonly List<PrimDocLegacyEntry> NonSpecialPathPrimDocs = [];
    /// <summary>
    /// Resources that validation may report: special path resources and, if the project card asks
    /// for one, the password resource.
    /// </summary>
    private List<LegacyProjectResource> LegacyProjectResources = [];

    /// <summary>
    /// Deferred work grouped per section in the order it was queued; run and cleared at the start
    /// of the building pass.
    /// </summary>
    private List<PendingBuildActionCollection> PendingBuildActions = [];

    /// <summary>
    /// Data source entries keyed by the trimmed id from dataSource cards; pt cards look their id up
    /// here when they are read.
    /// </summary>
    private Dictionary<string, DataSourceTableEntry> DataSourceTable = new();

    /// <summary>
    /// Library definitions from teamLibrary cards keyed by guid; used to give project-managed
    /// resources their name and default path.
    /// </summary>
    private Dictionary<Guid, LegacyProjectSpecialPathProjectManagedResource> OriginalProjectLibraries = [];

    private readonly Logger Log = LogManager.GetCurrentClassLogger();

    #region comments

    /// <summary>
    /// Builds a Comment from a comment handle: the content is read through the legacy project as a
    /// read content provider, hashed, copied into temporary content, imported as text in the
    /// project's encoding with the resolved author as owner, and wrapped by the builder.
    /// </summary>
    private Comment CreateComment(MediaContentHandle sourceHandle, string author)
    {
        var source = ((IReadContentProvider)LegacyProject!).GetReadContentAccess(sourceHandle);
        source.HashContent();
        var tempAccess = ProjectBuilder.ImportTemporaryContent(source);
        var medium = ProjectBuilder.ImportTextContent(tempAccess, LegacyProject.CurrentEncoding, false, ProjectBuilder.GetUser(author));
        var result = ProjectBuilder.CreateComment(medium);
        return result;
    }

    /// <summary>
    /// Reads the next chunk of the current card as a comment. With the prefix format, a leading '@'
    /// or ':' makes an outside handle located at "Comments\\&gt;&gt;" plus the rest of the chunk,
    /// while a leading '=' is only stripped; any other chunk becomes embedded content encoded with
    /// the project's encoding. An empty chunk gives null, and so does empty embedded content, e.g.
    /// the chunk "=" under the prefix format. Example: ":x7" gives an outside handle with location
    /// "Comments\\&gt;&gt;x7".
    /// </summary>
    private MediaContentHandle? ParseComment()
    {
        MediaContentHandle? commentHandle = null;
        var reader = CurrentCardReader;
        reader.SkipWhiteSpaces();
        var chunk = reader.NextChunk();
        reader.SkipWhiteSpaces();
        if (chunk.Length == 0)
        {
            return null;
        }
        // The prefix characters only count when the project declares the prefix format; otherwise
        // a chunk starting with '@' is stored as literal text including the '@'.
        var format = LegacyProject.UsesCommentWithPrefixFormat;
        var first = chunk[0];
        if (format
            && first
                is '@'
                or '='
                or ':')
        {
            chunk = chunk.Substring(1);
            if (first is ':' or '@') //an external source outside the legacy archive
            {
                commentHandle = new(MediaContentLocationType.Outside);
                commentHandle.ContentLocation = $@"{"Comments\\>>".NlsNeutral()}{chunk}";
            }
        }
        // Reached both without the prefix format and for '=' chunks, whose text after the prefix
        // is taken as content.
        if (commentHandle == null)
        {
            commentHandle = new(MediaContentLocationType.Embedded);
            Content newContent = new(LegacyProject.CurrentEncoding.GetBytes(chunk));   //just take the content given
            commentHandle.Content = newContent;
        }
        // Only handles that carry Content are checked here, so a chunk reduced to nothing after an
        // '=' prefix makes the whole comment disappear rather than produce an empty comment.
        if (commentHandle.Content != null && commentHandle.Content.Data.Length == 0)
        {
            return null;
        }
        return commentHandle;
    }

    #endregion comments

    #region card header support

    /// <summary>
    /// Creates entity properties of type T through reflection, passing GetUser as the single
    /// Func&lt;string, User&gt; constructor argument; T must offer exactly such a constructor or
    /// Activator throws at runtime.
    /// </summary>
    private T NewEnityProperties<T>() where T : ProjectImportEntityProperties
    {
        // The delegate defers the user lookup until the properties invoke it, so properties can be
        // created in the validating pass while ProjectBuilder is still unset.
        var result = (T)Activator.CreateInstance(typeof(T), [new Func<string, User>(GetUser)])!;
        return result;
    }

    /// <summary>
    /// Resolves a user name through the builder; ProjectBuilder is only assigned by
    /// UpdateForBuilding, so this works during the building pass.
    /// </summary>
    private User GetUser(string userName)
    {
        var result = ProjectBuilder.GetUser(userName);
        return result;
    }

    private ProjectImportEntityProperties NewEnityProperties()
    {
        var result = NewEnityProperties<ProjectImportEntityProperties>();
        return result;
    }

    /// <summary>
    /// Builds properties from a managed library revision: creation and modification times and the
    /// creator as author key; the revision must not be null.
    /// </summary>
    private ProjectImportEntityProperties NewEnityProperties(DataSourceRevisionItem revision)
    {
        RequiresNotNull(revision, nameof(revision));
        var result = NewEnityProperties();
        result.SetCreated(revision.CreationTime);
        result.SetModified(revision.LastModificationTime);
        result.AuthorKey = revision.Creator;
        return result;
    }

    /// <summary>
    /// Reads three consecutive list entries from the current card in the fixed order created,
    /// author, modified.
    /// </summary>
    private void ReadCommonProperties(ProjectImportEntityProperties propertiesToBeCompleted)
    {
        RequiresNotNull(propertiesToBeCompleted, nameof(propertiesToBeCompleted));
        var reader = CurrentCardReader;
        propertiesToBeCompleted.Created = reader.NextDateTimeListEntry();
        propertiesToBeCompleted.AuthorKey = reader.NextListEntryString();
        propertiesToBeCompleted.Modified = reader.NextDateTimeListEntry();
    }

    /// <summary>
    /// Reads the prefix shared by most entity cards: after the opening '(' come textual id, ref id,
    /// creation time and author key, in that order.
    /// </summary>
    private ProjectImportEntityProperties ReadCommonHeaderUntilAuthor()
    {
        var reader = CurrentCardReader;
        ProjectImportEntityProperties result = NewEnityProperties();
        reader.SkipTo('(');
        result.AcceptTextualId(reader.NextChunkListEntry());
        result.RefId = reader.NextListEntryString();
        result.Created = reader.NextDateTimeListEntry();
        result.AuthorKey = reader.NextListEntryString();
        return result;
    }

    /// <summary>
    /// Same prefix extended by the modification time that immediately follows the author.
    /// </summary>
    private ProjectImportEntityProperties ReadCommonHeaderUntilModified()
    {
        var reader = CurrentCardReader;
        ProjectImportEntityProperties result = ReadCommonHeaderUntilAuthor();
        result.Modified = reader.NextDateTimeListEntry();
        return result;
    }

    /// <summary>
    /// Reads the optional tail of a card: when entries remain, a modification time and then an
    /// optional guid; with no entries left both properties keep their values.
    /// </summary>
    private void ReadModifiedAndGuid(ProjectImportEntityProperties entityProperties)
    {
        var reader = CurrentCardReader;
        if (!reader.HasMoreListEntries())
        {
            return;
        }
        entityProperties.SetModified(reader.NextDateTime());
        ReadGuid(entityProperties);
    }

    /// <summary>
    /// The guid is optional; without further list entries the properties keep whatever guid they
    /// had.
    /// </summary>
    private void ReadGuid(ProjectImportEntityProperties entityProperties)
    {
        var reader = CurrentCardReader;
        if (reader.HasMoreListEntries())
        {
            entityProperties.Guid = reader.NextGuid();
        }
    }

    #endregion

    #region medium creation support

    /// <summary>
    /// Creates the medium for a linked document. For a copy bundle, the bundle supplies a temporary
    /// file for the original path and fills fresh properties, and a missing revision throws.
    /// Otherwise the path is resolved through the special path resources, and an unresolvable path
    /// stops with an exception. Both branches end in CreateMediumForLinkedFile.
    /// </summary>
    private Medium CreateMediumForLinkedDocument(PrimDocLegacyEntry primDocEntry)
    {
        LinkedDataSourceReference linkedRef = (primDocEntry.DataSourceReference as LinkedDataSourceReference)!;
        string originalPath = linkedRef.FilePath;
        DataSourceTableEntry? dataSourceEntry = primDocEntry.DataSourceEntry;
        ContentTypeHandler typeHandler = primDocEntry.DerivedTypeHandler;
        bool useRichEditControl3 = primDocEntry.UseRichEditControl3;
        var dataSourceId = primDocEntry.TextualLocation;
        var mediumProperties = primDocEntry.EntityProperties;
        var expectedRevisionNr = linkedRef.RevisionNr;
        Medium resultingMedium = null!;
        if (IsCopyBundleProject)
        {
            // The bundle fills its own properties, so the medium does not use the properties read
            // from the pt card.
            mediumProperties = NewEnityProperties();
            if (!CopyBundleProject!.WithTemporaryDocumentContentFileForOriginalLocationDo(originalPath, mediumProperties, sourceFile =>
            {
                resultingMedium = CreateMediumForLinkedFile(sourceFile, dataSourceEntry, typeHandler, useRichEditControl3, dataSourceId, mediumProperties, expectedRevisionNr);
            }))
            {
                throw new LegacyProjectReaderException($"The requested document revision is unavailable for: \"{originalPath}\"");
            }
        }
        else
        {
            // ResolvedPath returns the raw path when it has no placeholder, and null when a
            // placeholder cannot be resolved.
            string linkedPath = ResolvedPath(linkedRef);
            if (linkedPath is null)
            {
                // SignalUnknownLinkLocation always throws, so the path used below is never null.
                SignalUnknownLinkLocation(originalPath);
            }
            var sourceFile = new FileInfo(linkedPath!);
            resultingMedium = CreateMediumForLinkedFile(sourceFile, dataSourceEntry, typeHandler, useRichEditControl3, dataSourceId, mediumProperties, expectedRevisionNr);
        }
        return resultingMedium;
    }

    /// <summary>
    /// Imports one linked file as a medium. The file must exist and its type must map to a known
    /// media type, otherwise an exception is thrown. For RTF, XML and plain text,
    /// CheckLinkedTextDocument first checks the revision log or converts Word files; a failed check
    /// returns null without a medium, which GetDocument turns into an unavailability error. When
    /// the data source table recorded an expected content identifier, the file must match it. Text
    /// goes through the text import, anything else is taken as raw content.
    /// </summary>
    private Medium CreateMediumForLinkedFile(FileInfo sourceFile, DataSourceTableEntry? dataSourceEntry, ContentTypeHandler typeHandler, bool useRichEditControl3, string dataSourceId, ProjectImportEntityProperties mediumProperties, long expectedRevisionNr)
    {
        Medium? result = null;
        if (!sourceFile.Exists)
        {
            SignalLinkedFileUnavailable(sourceFile);
        }
        var mediaType = typeHandler.AsMediaContentType();
        if (mediaType is MediaContentType.Unknown)
        {
            SignalUnknownLinkedSourceType();
        }
        bool isText = false;
        FileInfo? tempFile = null;
        // Only the three text types are checked; other media types such as images go straight to
        // import.
        switch (mediaType)
        {
            case MediaContentType.Rtf:
            case MediaContentType.Xml:
            case MediaContentType.PlainText:
                if (!CheckLinkedTextDocument(sourceFile, expectedRevisionNr, out tempFile))
                {
                    // result is still null here; GetDocument treats a null medium as unavailable
                    // and throws.
                    return result!;
                }
                isText = true;
                break;
        }
        try
        {
            var readAccess = FileSystemLibrary.ReadContentAccess(sourceFile);
            // The identifier is taken from the original file before a converted temporary file
            // replaces it, so the size check always concerns the linked file itself.
            var sourceIdentifier = readAccess.GetContentIdentifier();
            var medium2IncorporateDefault = dataSourceEntry?.IdentifierForExpectedContent;
            if (medium2IncorporateDefault is not null)
            {
                if (!medium2IncorporateDefault.Value.MayDescribeSameAs(sourceIdentifier))
                {
                    throw new InvalidDataException($"linked source has wrong size:\n{sourceFile.FullName}");
                }
            }
            // A temporary file exists only after a Word conversion; its converted content is
            // imported while the medium keeps the name of the original file.
            if (tempFile is not null)
            {
                readAccess = FileSystemLibrary.ReadContentAccess(tempFile);
            }
            if (isText)
            {
                result = ProjectBuilder.MediumForImportedPDTextContent(readAccess, useRichEditControl3, mediaType, dataSourceId, null, sourceFile.Name, mediumProperties);
            }
            else
            {
                result = ProjectBuilder.CreateMediumForContent(readAccess, dataSourceId, sourceFile.Name, mediaType, mediumProperties);
            }
        }
        finally
        {
            // The temporary file is deleted on every path, including exceptions from the import.
            tempFile?.Delete();
        }
        return result;
    }

    /// <summary>
    /// Creates the medium for a document stored in a managed library. With a copy bundle, the
    /// bundle provides a temporary file for the locator: RTF and plain text go through the text
    /// import, other content is imported as is and recorded as a MediaSource with the original
    /// path. Without a bundle, the reference's special path resource must carry a library holding a
    /// valid revision, and the text-or-file kind of that revision must match the pt card's type.
    /// Every created medium is registered as a revision under an MD5 hash key.
    /// </summary>
    private Medium CreateMediumForManagedSource(PrimDocLegacyEntry primDocEntry)
    {
        ManagedDataSourceReference managedRef = (primDocEntry.DataSourceReference as ManagedDataSourceReference)!;
        ManagedLocator managedLocation = managedRef.Locator;
        ContentTypeHandler typeHandler = primDocEntry.DerivedTypeHandler;
        bool useRichEditControl3 = primDocEntry.UseRichEditControl3;
        var dataSourceId = primDocEntry.TextualLocation;
        var mediumProperties = primDocEntry.EntityProperties;
        var originalContentType = typeHandler.AsMediaContentType();
        // Only RTF and plain text count as text here, whereas linked files also treat XML as text.
        bool isText = IsSupportedTextualContentType(originalContentType);
        Medium resultingMedium = null!;
        if (IsCopyBundleProject)
        {
            mediumProperties = NewEnityProperties();
            if (!CopyBundleProject!.WithTemporaryDocumentContentFileForManagedLocationDo(managedLocation, mediumProperties, fi =>
            {
                if (isText)
                {
                    var access = ManagedLibrary.GetAdHocManagedDocumentReadAccess(fi);
                    resultingMedium = ProjectBuilder.MediumForImportedPDTextContent(access, useRichEditControl3, originalContentType, dataSourceId, null, mediumProperties.TextualId, mediumProperties);
                }
                else
                {
                    var readAccess = FileSystemLibrary.ReadContentAccess(fi);
                    var contentIdentifier = readAccess.GetContentIdentifier();
                    resultingMedium = ProjectBuilder.CreateMediumForContent(readAccess, dataSourceId, mediumProperties.TextualId, originalContentType, mediumProperties);
                    MediaSource ms = new(resultingMedium, contentIdentifier, managedLocation.OriginalPath);
                    ProjectBuilder.AddMediaSource(ms);
                }
            }))
            {
                throw new LegacyProjectReaderException($"The requested document revision is unavailable for: \"{managedLocation.OriginalPath}\"");
            }
            // The locator's own hash is preferred; without one the hash string of the new medium's
            // content identifier is used, so the medium is still registered under some key.
            string? revisionHashKey = managedLocation.MD5Hash();
            if (string.IsNullOrEmpty(revisionHashKey))
            {
                revisionHashKey = resultingMedium.CurrentContentHandle.GetContentIdentifier().GetHashString();
            }
            ProjectBuilder.RegisterRevision(revisionHashKey, resultingMedium);
            return resultingMedium;
        }
        var specialPathResource = managedRef.SpecialPathResource as LegacyProjectSpecialPathManagedResource;
        if (specialPathResource == null || specialPathResource.Library == null)
        {
            throw new LegacyProjectReaderException($"The library is not available for: \"{managedLocation.OriginalPath}\"");
        }
        var managedLibrary = specialPathResource.Library;
        var revision = managedLibrary.FindRevision(managedLocation);
        if (revision is null || !revision.IsValid())
        {
            throw new LegacyProjectReaderException($"The requested document revision is unavailable for: \"{managedLocation.OriginalPath}\"");
        }
        var requestedManagedSourceIstext = revision.DataSource.IsManagedDocument();
        // Equivalent to isText differing from the revision's kind; e.g. a pt card typed as RTF
        // that points to a managed file rather than a managed document throws.
        if (isText && !requestedManagedSourceIstext
            || !isText && requestedManagedSourceIstext)
        {
            throw new LegacyProjectReaderException($"Unsupported content type for managed {(requestedManagedSourceIstext ? "document" : "file")}.");
        }
        // From here the properties come from the library revision, replacing those read from the
        // pt card.
        mediumProperties = NewEnityProperties(revision);
        if (requestedManagedSourceIstext)
        {
            // Managed documents are read from their stored file through the library and copied
            // into temporary content, and the text import reads from the temporary copy.
            var id = new ContentIdentifier(new FileInfo(revision.ManagedLocation));
            var handle = new MediaContentHandle(MediaContentLocationType.Outside, id);
            handle.ContentLocation = revision.ManagedLocation;
            var hackAccess = managedLibrary.GetReadContentAccess(handle);
            var hackTemporaryHandle = ProjectBuilder.ImportTemporaryContent(hackAccess).Handle;
            var normalizedTempAccess = ProjectBuilder.GetTemporaryContentAccess(hackTemporaryHandle);
            resultingMedium = ProjectBuilder.MediumForImportedPDTextContent(normalizedTempAccess, useRichEditControl3, originalContentType, dataSourceId, null, revision.DataSource.OriginalFileName, mediumProperties);
        }
        else
        {
            // Managed files are described by the revision's recorded size and MD5 bytes instead of
            // reading the file, and are imported from the library location in place.
            ContentIdentifier id = new(revision.DataSize, revision.MD5HashBytes());
            MediaContentHandle handle = new(MediaContentLocationType.FileSystemOutside, id);
            handle.ContentLocation = revision.ManagedLocation;
            var access = managedLibrary.GetReadContentAccess(handle);
            resultingMedium = ProjectBuilder.CreateMediumForContent(access, dataSourceId, revision.DataSource.OriginalFileName, originalContentType, mediumProperties);
            MediaSource ms = new(resultingMedium, id, managedLocation.OriginalPath);
            ProjectBuilder.AddMediaSource(ms);
        }
        // The revision's MD5 hash is the same value the managed-reference lookup in
        // GetExistingDocumentFor prefers when it searches for an existing document.
        ProjectBuilder.RegisterRevision(revision.MD5Hash, resultingMedium);
        return resultingMedium;
    }

    private static bool IsSupportedTextualContentType(MediaContentType contentType)
    {
        return contentType == MediaContentType.Rtf || contentType == MediaContentType.PlainText;
    }

    #endregion medium creation support

    #region reading LegacyProject

    /// <summary>
    /// Entry point of the building pass; UpdateForBuilding must have set the builder first. Inside
    /// an exception handler bound to the builder's project session, it runs ProcessProlog and,
    /// unless canceled, maps synchronization sequences and consolidates the project in one work
    /// unit. A canceled run drops the project session and returns null; otherwise the builder's
    /// current project is returned.
    /// </summary>
    public Project? ReadProject()
    {
        ProjectImportExceptionHandler.TerminateProjectSessionOnExceptionDuring(ApplicationSession, () => ProjectBuilder?.ProjectSession,
        () =>
        {
            // ProcessProlog returns true whenever it completes, so cancellation is what decides
            // whether the consolidation work runs.
            if (ProcessProlog() && !Canceled)
            {
                ApplicationSession.ExecuteWork(wu =>
                {
                    ProcessAllSynchroSequences();
                    ConsolidateProject(wu);
                });
            }
            return !Canceled;
        },
        () => ProjectBuilder!.DropProjectSession());
        if (Canceled)
        {
            ProjectBuilder!.DropProjectSession();
            return null!;
        }
        return ProjectBuilder!.CurrentProject;
    }

    /// <summary>
    /// Runs the card loop inside the legacy project's prolog reader. The validating pass reads the
    /// header, registers the card handlers and moves to the first clause. The building pass instead
    /// shows progress, enables cancel and replays the queued build actions. Cards are then read in
    /// work units of at most WorkUnitSize + 1 cards, because the counter starts at 0 and the test
    /// is &lt;=: with the default 100, each unit holds up to 101 cards. Reading stops at the end of
    /// input, on cancellation or when the validating pass reaches the "q" clause.
    /// </summary>
    private bool ProcessProlog()
    {
        // Clears a stale interruption left from an earlier run of this method.
        InterruptProcessing = false;
        bool releaseLegacyProject = false;
        try
        {
            LegacyProject!.WithPrologReaderDo(reader =>
            {
                CurrentReader = reader;
                if (Validating)
                {
                    ProcessHeader();
                    PrepareCardHandlers();
                    SkipToNextClause();
                }
                else
                {
                    if (AsyncClient != null)
                    {
                        AsyncClient.IsProgressVisible = true;
                        if (AsyncClient.IsCancelable)
                        {
                            AsyncClient.IsCancelEnabled = true;
                        }
                    }
                    ApplicationSession.ExecuteWork(wu =>
                    {
                        wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;
                        // Replay happens before any new card is read, so documents, memos and the
                        // project queued earlier exist before the remaining cards refer to them.
                        ProcessPendingBuildActions(wu);
                    });
                }
                bool moreCards = true;
                while (moreCards && !Canceled && !InterruptProcessing)
                {
                    int cardCountPerUnit = 0;
                    ApplicationSession.ExecuteWork(wu =>
                    {
                        wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;
                        while (moreCards && !Canceled && !InterruptProcessing && cardCountPerUnit <= WorkUnitSize)
                        {
                            moreCards = ProcessNextCard(wu);
                            ++cardCountPerUnit;
                        }
                    });
                }
                CurrentReader = null;
                if (AsyncClient != null)
                {
                    AsyncClient.StatusText = UiString.Null;
                    AsyncClient.IsProgressVisible = false;
                }
            }, Validating);
            // Only reached when the callback returned normally; after an exception the legacy
            // project's resources are released in the finally block, after success they stay open
            // for the next pass.
            releaseLegacyProject = true;
        }
        finally
        {
            if (!releaseLegacyProject)
            {
                LegacyProject!.ReleaseResources();
            }
        }
        return true;
    }

    /// <summary>
    /// Assigning CurrentLine also discards the cached line reader, so the next CurrentLineReader
    /// access parses the new line; returns null at the end of input.
    /// </summary>
    private string? ReadNextLine()
    {
        CurrentLine = CurrentReader!.ReadLine();
        return _CurrentLine;
    }

    #region cards

    /// <summary>
    /// Lazily creates a collection bound to the current handler and to ProcessedWeigth at that
    /// moment, and appends it to PendingBuildActions. Deferred actions are therefore grouped per
    /// section in stream order, and replay can restore each section's progress range. Assigning
    /// null makes the next access start a new collection.
    /// </summary>
    private PendingBuildActionCollection CurrentPendingBuildActionsCollection
    {
        get
        {
            if (_CurrentPendingBuildActionsCollection == null)
            {
                _CurrentPendingBuildActionsCollection = new(this, CurrentCardHandler!, ProcessedWeigth);
                PendingBuildActions.Add(_CurrentPendingBuildActionsCollection);
            }
            return _CurrentPendingBuildActionsCollection;
        }
        set { _CurrentPendingBuildActionsCollection = value; }
    }

    /// <summary>
    /// Registers one handler per card key with a relative weight for progress and a localized
    /// section name for the status text. Large sections weigh most: "q" and "code" 20 each, "cq"
    /// 10, "netWork" 7, "pt" 5; most others 1 to 4. Each handler's SectionKey is then set to its
    /// key, which makes IsUnknown false for registered handlers only.
    /// </summary>
    private void PrepareCardHandlers()
    {
        CardHandlers["hermUnit".NlsNeutral()] = new CardHandlerEntry(wu => ProcessProjectCard(wu), 1, (string)UiStrings.Global__Project.UiString());
        CardHandlers["teamLibrary".NlsNeutral()] = new CardHandlerEntry(wu => ProcessProjectLibraryCard(wu), 1, (string)UiStrings.LegacyProjectReader__Libraries.UiString());
        CardHandlers["dataSource".NlsNeutral()] = new CardHandlerEntry(wu => ProcessDataSourceCard(wu), 2, (string)UiStrings.LegacyProjectReader__Data_Sources.UiString());
        CardHandlers["memo".NlsNeutral()] = new CardHandlerEntry(wu => ProcessMemoCard(wu), 3, (string)UiStrings.Global__Memos.UiString());

        CardHandlers["pt".NlsNeutral()] = new CardHandlerEntry(wu => ProcessPrimDocCard(wu), 5, (string)UiStrings.Global__Documents.UiString());

        CardHandlers["q".NlsNeutral()] = new CardHandlerEntry(wu => ProcessQuotationCard(wu), 20, (string)UiStrings.Global__Quotations.UiString());
        CardHandlers["code".NlsNeutral()] = new CardHandlerEntry(wu => ProcessCodeCard(wu), 20, (string)UiStrings.Global__Codes.UiString());
        CardHandlers["scode".NlsNeutral()] = new CardHandlerEntry(wu => ProcessSuperCodeCard(wu), 3, (string)UiStrings.Global__Smart_Codes.UiString());
        CardHandlers["cq".NlsNeutral()] = new CardHandlerEntry(wu => ProcessCodeQuotationLinkCard(wu), 10, (string)UiStrings.LegacyProjectReader__Code〳EnDash〵Quotation_Links.UiString());
        CardHandlers["mq".NlsNeutral()] = new CardHandlerEntry(wu => ProcessMemoQuotationLinkCard(wu), 1, (string)UiStrings.LegacyProjectReader__Memo〳EnDash〵Quotation_Links.UiString());

        CardHandlers["codeFamily".NlsNeutral()] = new CardHandlerEntry(wu => ProcessCodeFamilyCard(wu), 2, (string)UiStrings.Global__Code_Groups.UiString());
        CardHandlers["scf".NlsNeutral()] = new CardHandlerEntry(wu => ProcessSuperCodeFamilyCard(wu), 1, (string)UiStrings.LegacyProjectReader__Smart_Code_Groups.UiString());
        CardHandlers["memoFamily".NlsNeutral()] = new CardHandlerEntry(wu => ProcessMemoFamilyCard(wu), 2, (string)UiStrings.Global__Memo_Groups.UiString());
        CardHandlers["smf".NlsNeutral()] = new CardHandlerEntry(wu => ProcessSuperMemoFamilyCard(wu), 1, (string)UiStrings.LegacyProjectReader__Smart_Memo_Groups.UiString());
        CardHandlers["ptFamily".NlsNeutral()] = new CardHandlerEntry(wu => ProcessPrimDocFamilyCard(wu), 2, (string)UiStrings.Global__Document_Groups.UiString());
        CardHandlers["spf".NlsNeutral()] = new CardHandlerEntry(wu => ProcessSuperPrimDocFamilyCard(wu), 1, (string)UiStrings.LegacyProjectReader__Smart_Document_Groups.UiString());

        CardHandlers["codeRelation".NlsNeutral()] = new CardHandlerEntry(wu => ProcessCodeRelationCard(wu), 2, (string)UiStrings.LegacyProjectReader__Code_Relations.UiString());
        CardHandlers["codeLink".NlsNeutral()] = new CardHandlerEntry(wu => ProcessCodeLinkCard(wu), 4, (string)UiStrings.Global__Code_Links.UiString());

        CardHandlers["hyperRelation".NlsNeutral()] = new CardHandlerEntry(wu => ProcessHyperRelationCard(wu), 2, (string)UiStrings.Global__Hyperlink_Relations.UiString());
        CardHandlers["hyperLink".NlsNeutral()] = new CardHandlerEntry(wu => ProcessHyperLinkCard(wu), 3, (string)UiStrings.Global__Hyperlinks.UiString());

        CardHandlers["netWork".NlsNeutral()] = new CardHandlerEntry(wu => ProcessNetworkCard(wu), 7, (string)UiStrings.Global__Networks.UiString());

        CardHandlers["mmLink".NlsNeutral()] = new CardHandlerEntry(wu => ProcessMemoMemoLinkCard(wu), 1, (string)UiStrings.LegacyProjectReader__Memo_Links.UiString());
        CardHandlers["mcLink".NlsNeutral()] = new CardHandlerEntry(wu => ProcessMemoCodeLinkCard(wu), 2, (string)UiStrings.LegacyProjectReader__Memo〳EnDash〵Code_Links.UiString());
        CardHandlers["cmLink".NlsNeutral()] = new CardHandlerEntry(wu => ProcessCodeMemoLinkCard(wu), 2, (string)UiStrings.LegacyProjectReader__Code〳EnDash〵Memo_Links.UiString());

        // Example: the 24 weights registered above add up to 98, so TotalWeight becomes 108 after
        // the extra 10.
        TotalWeight = CardHandlers.Values.Aggregate<CardHandlerEntry, int>(0, (sum, entry) => sum + entry.Weigth);
        TotalWeight += 10;  //time for finishing the validation or to consolidate
        foreach (var t in CardHandlers)
        {
            t.Value.SectionKey = t.Key;
        }
    }

    /// <summary>
    /// Setting a new expected count also restarts the entry counter, so the progress function
    /// starts from the section's base.
    /// </summary>
    private int CurrentExpectedEntries
    {
        get
        {
            return _CurrentExpectedEntries;
        }
        set
        {
            _CurrentExpectedEntries = value;
            CurrentEntry = 0;
        }
    }

    /// <summary>
    /// Collects the lines of one card and processes them; returns false only once the input is
    /// exhausted. A card starts at a line whose first word equals the clause key and runs up to the
    /// next such line or a "CLAUSE:" line, and the terminating line stays current so the next call
    /// begins with it. Before a card starts, a "CLAUSE:" line switches the clause and ends the call
    /// without a card, a "card" line records the expected entry count, and other lines are skipped.
    /// Example: in clause "code", the lines "code (a…", "  …", "code (b…" make one card of the
    /// first two lines.
    /// </summary>
    private bool ProcessNextCard(WorkUnit wu)
    {
        var cardIntro = CurrentClause;
        if (cardIntro is null)
        {
            return false;
        }
        var lines = new List<string>();
        var morePageLines = true;
        var cardStarted = false;
        while (morePageLines)
        {
            // The first word is everything before the first whitespace; it is compared ordinally
            // and case-sensitively with the clause key, whereas "CLAUSE:" and "card" are matched
            // case-insensitively.
            var bodyIntro = new string(CurrentLine!.TakeWhile(ch => !char.IsWhiteSpace(ch)).ToArray());
            if (!cardStarted)
            {
                if (bodyIntro.Equals(cardIntro))
                {
                    lines.Add(CurrentLine!);
                    cardStarted = true;
                }
                else if (bodyIntro.Equals("CLAUSE:".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                {
                    // RegisterClause already reads the line after the clause header; the empty
                    // line list passed to ProcessCard below is ignored.
                    RegisterClause();
                    morePageLines = false;
                }
                else if (bodyIntro.Equals("card".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                {
                    RegisterCardStart();
                }
            }
            else if (bodyIntro.Equals(cardIntro))
            {
                morePageLines = false;
            }
            else if (bodyIntro.Equals("CLAUSE:".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
            {
                cardStarted = false;
                RegisterClause();
                morePageLines = false;
            }
            else
            {
                lines.Add(CurrentLine!);
            }
            if (morePageLines)
            {
                // At the end of input the collected lines still form the last card; CurrentClause
                // becomes null so every later call returns false at once.
                if (ReadNextLine() == null)
                {
                    ProcessCard(cardIntro, lines, wu);
                    CurrentClause = null;
                    return false;
                }
            }
            else
            {
                ProcessCard(cardIntro, lines, wu);
            }
        }
        return true;
    }

    /// <summary>
    /// Drops trailing lines that are empty or whitespace only before processing. Example: three
    /// lines of which the last two are blank give FindLastIndex 0, and only the first line is kept.
    /// All-blank lists give -1, an empty range and no processing, so no handler or progress update
    /// runs for them.
    /// </summary>
    private void ProcessCard(string cardName, List<string> cardLines, WorkUnit wu)
    {
        if (cardLines.Count != 0)
        {
            var lVirtualLineCount = cardLines.FindLastIndex(line => line.Trim().Length != 0);
            if (lVirtualLineCount != (cardLines.Count - 1))
            {
                cardLines = cardLines.GetRange(0, lVirtualLineCount + 1);
            }
            if (cardLines.Count != 0)
            {
                // Joining with Environment.NewLine gives card handlers one reader over the whole
                // card, so list entries may span lines.
                string allLinesString = string.Join(Environment.NewLine, cardLines);
                ProcessCard(cardName, allLinesString, wu);
            }
        }
    }

    /// <summary>
    /// Selects the handler for the key, puts the card text into CurrentCardReader, runs the handler
    /// and then advances the progress by one entry.
    /// </summary>
    private void ProcessCard(string cardName, string allLinesString, WorkUnit wu)
    {
        var handler = ValidateCardHandler(cardName);
        CurrentCardReader = new StringReader(allLinesString);
        handler.Work(wu);
        SetProgress();
    }

    /// <summary>
    /// Keeps the current handler while the key stays the same. On a key change, a registered
    /// handler is taken, or a throwaway handler for unknown keys that only skips the card. The
    /// weight of a known section being left is added to ProcessedWeigth once, marked by Processed,
    /// so a section met again is not counted twice. The deferred-action collection is reset so the
    /// new section queues into its own collection.
    /// </summary>
    private CardHandlerEntry ValidateCardHandler(string cardName)
    {
        if (CurrentCardHandler != null && CurrentCardHandler.SectionKey != null && CurrentCardHandler.SectionKey.Equals(cardName))
        {
            return CurrentCardHandler;
        }

        CardHandlerEntry handler = CardHandlers.ContainsKey(cardName) ? CardHandlers[cardName] : new CardHandlerEntry(t => ProcessUnhandledCard(cardName));
        if (CurrentCardHandler != null && !CurrentCardHandler.IsUnknown && !CurrentCardHandler.Processed)
        {
            CurrentCardHandler.Processed = true;
            ProcessedWeigth += CurrentCardHandler.Weigth;
        }
        CurrentCardHandler = handler;
        CurrentPendingBuildActionsCollection = null!;
        // The entry counter restarts only for known sections that have not been completed; unknown
        // handlers never report progress.
        if (!CurrentCardHandler.IsUnknown && !CurrentCardHandler.Processed)
        {
            CurrentEntry = 0;
        }
        return CurrentCardHandler;
    }

    /// <summary>
    /// Reports progress for one processed card of a known section. On the first entry it sets the
    /// status text and builds the progress function: flat at ProcessedWeigth when no entry count
    /// was announced, otherwise linear from ProcessedWeigth up to ProcessedWeigth plus the section
    /// weight. Example: base 12, weight 20 and 40 expected entries give a delta of 0.5, so the 10th
    /// card reports 17 out of TotalWeight.
    /// </summary>
    private void SetProgress()
    {
        if (AsyncClient == null || CurrentCardHandler == null || CurrentCardHandler.IsUnknown)
        {
            return;
        }
        if (CurrentEntry == 0)
        {
            AsyncClient.StatusText = string.Format(UiStrings.LegacyProjectReader__Processing_〳0〵, CurrentCardHandler.SectionName).UiString();
            double progressBase = ProcessedWeigth;
            if (CurrentExpectedEntries == 0)
            {
                // progressBase is captured as a local, so later changes to ProcessedWeigth do not
                // move the function of the current section.
                CurrentProgressFunction = _ => progressBase;
            }
            else
            {
                double newWeigth = ProcessedWeigth + CurrentCardHandler.Weigth;
                double progressDelta = (newWeigth - progressBase) / CurrentExpectedEntries;
                CurrentProgressFunction = (entry) => progressBase + entry * progressDelta;
            }
        }
        ++CurrentEntry;
        AsyncClient.SetProgress(0d, TotalWeight, CurrentProgressFunction(CurrentEntry));
    }

    /// <summary>
    /// Consumes the rest of an unrecognised card so that it is skipped without effect.
    /// </summary>
    private void ProcessUnhandledCard(string cardName)
    {
        CurrentCardReader.ReadToEnd();
    }

    #endregion cards

    #region header

    /// <summary>
    /// Skips leading empty lines, ignores the first non-empty line and reads the following one;
    /// when the legacy project has no version yet, its first two numbers become the major and minor
    /// version.
    /// </summary>
    private void ProcessHeader()
    {
        do
        {
            ReadNextLine();
        }
        while (CurrentLine!.Length == 0);
        //first line has to be ignored because the file header is misleading
        ReadNextLine();
        if (LegacyProject.Version == null)
        {
            LegacyProject.Version = new(CurrentLineReader.NextNumber(), CurrentLineReader.NextNumber());
        }
    }

    #endregion header

    #region clauses

    /// <summary>
    /// Parses a "CLAUSE: name (…)" header: the text between ':' and '(' trimmed becomes the clause
    /// key, e.g. "CLAUSE: memo (12)" gives "memo", and the next line is read. In the validating
    /// pass the "q" clause raises the interruption, so that pass never parses quotation cards or
    /// the cards that follow them.
    /// </summary>
    private string RegisterClause()
    {
        CurrentLineReader.SkipTo(':');
        CurrentClause = CurrentLineReader.UpTo('(').Trim();
        ReadNextLine();
        if (Validating && CurrentClause.Equals("q".NlsNeutral()))
        {
            InterruptProcessing = true;
        }
        return CurrentClause;
    }

    #endregion clauses

    #region cards

    /// <summary>
    /// Parses a "card (a, n)" line: only with exactly two comma-separated values is the second
    /// taken as the expected entry count, e.g. "card (x, 25)" gives 25; a non-numeric second value
    /// gives 0, and any other value count leaves the previous count in place.
    /// </summary>
    private void RegisterCardStart()
    {
        CurrentLineReader.SkipTo('(');
        var props = CurrentLineReader.UpTo(')').Split([','], StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToArray();
        if (props.Length == 2)
        {
            if (int.TryParse(props[1], out var expectedEntries))
            {
                CurrentExpectedEntries = expectedEntries;
            }
            else
            {
                CurrentExpectedEntries = 0;
            }
        }
    }

    /// <summary>
    /// Reads lines until one starts with "CLAUSE: " (with a trailing space, case-insensitive) and
    /// registers that clause; used once after the header in the validating pass.
    /// </summary>
    private string SkipToNextClause()
    {
        do
        {
            ReadNextLine();
        }
        while (!CurrentLine!.StartsWith("CLAUSE: ".NlsNeutral(), StringComparison.OrdinalIgnoreCase));
        return RegisterClause();
    }

    #endregion cards

    #endregion reading LegacyProject

    #region properties

    /// <summary>
    /// Maximum number of cards per work unit minus one; the constructor sets it to 100.
    /// </summary>
    public int WorkUnitSize { get; set; }

    public CopyBundleProject? CopyBundleProject { get; private set; }

    public bool IsCopyBundleProject => CopyBundleProject != null;

    /// <summary>
    /// The project passed to the constructor wins; otherwise the copy bundle's project is used, and
    /// null results when neither exists.
    /// </summary>
    public LegacyProject? LegacyProject
    {
        get
        {
            if (_LegacyProject != null)
            {
                return _LegacyProject;
            }
            return CopyBundleProject?.LegacyProject;
        }
        private set => _LegacyProject = value;
    }

    /// <summary>
    /// Falls back to System.Text.Encoding.Default when there is no legacy project.
    /// </summary>
    public System.Text.Encoding CurrentEncoding => LegacyProject != null ? LegacyProject.CurrentEncoding : System.Text.Encoding.Default;

    public LegacySettings LegacySettings
    {
        get => _LegacySettings;
        set => _LegacySettings = value;
    }

    public ApplicationSession ApplicationSession { get; }

    public IWorkClient? AsyncClient { get; private set; }

    /// <summary>
    /// Always false without an async client, so a run without a client cannot be canceled.
    /// </summary>
    public bool Canceled { get { return AsyncClient != null && AsyncClient.IsCanceled; } }

    public LegacyProjectBuilder? ProjectBuilder { get; private set; }

    /// <summary>
    /// Reads the next prolog line on first access after it was cleared; assigning a line, null
    /// included, also drops the line reader built for the previous line.
    /// </summary>
    private string CurrentLine
    {
        get
        {
            if (_CurrentLine == null)
            {
                _CurrentLine = CurrentReader!.ReadLine();
            }
            return _CurrentLine!;
        }
        set
        {
            _CurrentLine = value;
            CurrentLineReader = null!;
        }
    }

    /// <summary>
    /// RegisterClause and RegisterCardStart consume from this reader, so each line can be parsed
    /// once per read unless the line is reassigned.
    /// </summary>
    private TextReader CurrentLineReader
    {
        get
        {
            if (_CurrentLineReader == null)
            {
                _CurrentLineReader = new StringReader(CurrentLine);
            }
            return _CurrentLineReader;
        }
        set
        {
            _CurrentLineReader = value;
        }
    }

    /// <summary>
    /// The interruption counts only while validating, so the "q" stop recorded during validation
    /// does not end the building pass.
    /// </summary>
    private bool InterruptProcessing { get => Validating && _InterruptProcessing; set => _InterruptProcessing = value; }

    #endregion properties

    #region construct/destruct

    /// <summary>
    /// Starts in validating mode with 100 as WorkUnitSize; either source may be null, and the
    /// LegacyProject getter then falls back to the copy bundle's project.
    /// </summary>
    public LegacyProjectReader(ApplicationSession session, CopyBundleProject? copyBundleProject, LegacyProject? legacyProject)
    {
        ApplicationSession = session;
        CopyBundleProject = copyBundleProject;
        LegacyProject = legacyProject;
        Validating = true;
        WorkUnitSize = 100;
    }

    /// <summary>
    /// Disposes the copy bundle first and then the legacy project. With only a bundle supplied,
    /// LegacyProject reads as null once the bundle is cleared, so the project reached through the
    /// bundle is not disposed a second time here.
    /// </summary>
    public void ReleaseResources()
    {
        if (CopyBundleProject != null)
        {
            CopyBundleProject.Dispose();
            CopyBundleProject = null;
        }

        if (LegacyProject != null)
        {
            LegacyProject.Dispose();
            LegacyProject = null;
        }
    }

    #endregion construct/destruct

    #region configuring

    /// <summary>
    /// Only attaches the progress and cancel client; the pass mode stays as it is.
    /// </summary>
    internal void Update(IWorkClient asyncClient)
    {
        AsyncClient = asyncClient;
    }

    /// <summary>
    /// Prepares the building pass: attaches the client and builder, tells the builder whether guids
    /// may appear twice according to the legacy project, and leaves validating mode. The next
    /// ProcessProlog call then replays the queued actions and reads the remaining cards. Must be
    /// called before ReadProject.
    /// </summary>
    public void UpdateForBuilding(IWorkClient asyncClient, LegacyProjectBuilder projectRebuilder)
    {
        RequiresNotNull(projectRebuilder, nameof(projectRebuilder));
        Update(asyncClient);
        ProjectBuilder = projectRebuilder;
        ProjectBuilder.CheckDoubleGuids = LegacyProject!.MayContainGuidsTwice;
        Validating = false;
    }

    #endregion configuring

    #region private and protected

    #region writing the Legacy project from given source

    public static DataSourceLocationType DetectDataSourceLocationType(string originalLocation, out string pendingLocation)
    {
        RequiresNotNull(originalLocation, nameof(originalLocation));
        pendingLocation = originalLocation;
        if (originalLocation.Length < 2)
        {
            return DataSourceLocationType.Unknown;
        }
        if (originalLocation[0] == '@')
        {
            string specifier;
            using (StringReader reader = new(originalLocation))
            {
                var before = reader.UpTo(':');
                specifier = before.ToUpperInvariant();
                if (specifier.Length > 0)
                {
                    // pendingLocation is only replaced when a specifier was found; otherwise it
                    // keeps the full original string.
                    pendingLocation = reader.ReadToEnd();
                }
            }
            if (specifier == "@MF".NlsNeutral())
            {
                return DataSourceLocationType.ManagedFile;
            }
            if (specifier == "@MD".NlsNeutral())
            {
                return DataSourceLocationType.ManagedDocument;
            }
            if (specifier == "@ED".NlsNeutral())
            {
                return DataSourceLocationType.Embedded;
            }
        }
        // Also reached for '@' strings with an unknown specifier, which are then classified by the
        // '/' test like any other string.
        if (originalLocation.Contains('/'))
        {
            return DataSourceLocationType.Url;
        }
        return DataSourceLocationType.Linked;
    }

    public static DataSourceLocationType DetectDataSourceLocationType(string originalLocation)
    {
        return DetectDataSourceLocationType(originalLocation, out string _);
    }

    #endregion writing the Legacy project from given source

    #region IDataSourceDocumentMapper

    /// <summary>
    /// Exposes the explicit interface members to DataSourceReference.GetExistingDocumentFrom, which
    /// synchronization sequence processing calls.
    /// </summary>
    internal IDataSourceDocumentMapper DataSourceDocumentMapper { get => this; }

    /// <summary>
    /// Finds the document of an embedded reference by uuid: without a uuid the result is null,
    /// otherwise the first entry with an embedded reference of the same uuid. ExistingDocument is
    /// used, so a document not yet built yields null instead of being created.
    /// </summary>
    Document? IDataSourceDocumentMapper.GetExistingDocumentFor(EmbeddedDataSourceReference dataSourceRef)
    {
        if (!dataSourceRef.Uuid.HasValue)
        {
            return null;
        }
        var requestedId = (Guid)dataSourceRef.Uuid;
        var pdEntry = PrimDocLegacyTable.Values.FirstOrDefault(pdEntry =>
        {
            if (pdEntry.DataSourceReference is not EmbeddedDataSourceReference)
            {
                return false;
            }
            var edRef = (pdEntry.DataSourceReference as EmbeddedDataSourceReference)!;
            return edRef.Uuid.HasValue && edRef.Uuid.Value.Equals(requestedId);
        });
        if (pdEntry != null)
        {
            return pdEntry.ExistingDocument;
        }
        return null;
    }

    /// <summary>
    /// Finds the entry whose data source id equals the memo reference's RefId. Unlike the other
    /// lookups it uses Document, which builds the document through GetDocument when it does not
    /// exist yet.
    /// </summary>
    Document? IDataSourceDocumentMapper.GetExistingDocumentFor(MemoDataSourceReference dataSourceRef)
    {
        var pdEntry = PrimDocLegacyTable.Values.FirstOrDefault(t => t.TextualLocation == dataSourceRef.RefId)!;
        return pdEntry.Document;
    }

    /// <summary>
    /// Finds the document of a linked reference. First the raw file paths are compared
    /// case-insensitively; if none matches, both sides are resolved through their special path
    /// resources and compared again, skipping entries that cannot be resolved. Example:
    /// "&lt;HUPATH&gt;\\a.rtf" in a sequence can then match an entry holding the same file as an
    /// absolute path below the project folder. Only documents already built are returned.
    /// </summary>
    Document? IDataSourceDocumentMapper.GetExistingDocumentFor(LinkedDataSourceReference dataSourceRef)
    {
        var requestedOriginalPath = dataSourceRef.FilePath;
        if (string.IsNullOrEmpty(requestedOriginalPath))
        {
            return null;
        }
        PrimDocLegacyEntry? pdEntry = null;
        pdEntry = PrimDocLegacyTable.Values.FirstOrDefault(pdEntry =>
        {
            if (pdEntry.DataSourceReference is not LinkedDataSourceReference)
            {
                return false;
            }
            string path = (pdEntry.DataSourceReference as LinkedDataSourceReference)!.FilePath;
            return requestedOriginalPath.Equals(path, StringComparison.InvariantCultureIgnoreCase);
        });
        if (pdEntry == null)
        {
            var requestedPath = ResolvedPath(dataSourceRef);
            if (string.IsNullOrEmpty(requestedPath))
            {
                return null;
            }
            pdEntry = PrimDocLegacyTable.Values.FirstOrDefault(pdEntry =>
            {
                if (pdEntry.DataSourceReference is not LinkedDataSourceReference)
                {
                    return false;
                }
                string? path = ResolvedPath((pdEntry.DataSourceReference as LinkedDataSourceReference)!);
                return path != null && requestedPath.Equals(path, StringComparison.InvariantCultureIgnoreCase);
            });
        }
        if (pdEntry != null)
        {
            return pdEntry.ExistingDocument;
        }
        return null;
    }

    /// <summary>
    /// Finds an existing document for a managed reference by MD5 hash. The reference's resource
    /// must be automatically resolvable or carry a library, otherwise an exception is thrown. The
    /// hash of a valid library revision is preferred over the locator's own hash, and without any
    /// hash the result is null.
    /// </summary>
    Document? IDataSourceDocumentMapper.GetExistingDocumentFor(ManagedDataSourceReference managedReference)
    {
        var managedLocation = managedReference.Locator;
        var specialPathResource = managedReference.SpecialPathResource as LegacyProjectSpecialPathManagedResource;
        if (specialPathResource == null || (!specialPathResource.IsAutomaticallyResolvable && specialPathResource.Library == null))
        {
            throw new LegacyProjectReaderException($"The library is not available for: \"{managedLocation.OriginalPath}\"");
        }
        string? md5Hash = null;
        if (specialPathResource.Library != null)
        {
            var revision = specialPathResource.Library.FindRevision(managedLocation);
            if (revision != null && revision.IsValid())
            {
                md5Hash = revision.MD5Hash;
            }
        }
        if (md5Hash is null)
        {
            md5Hash = managedLocation.MD5Hash();
        }
        if (md5Hash == null)
        {
            return null;
        }
        return ProjectBuilder.FindDocumentUsingMediumWithMD5Hash(md5Hash);
    }

    #endregion IDataSourceDocumentMapper

    #region errors and related things

    /// <summary>
    /// Every Signal method always throws a LegacyProjectReaderException naming the affected item,
    /// so callers treat the call as the end of their path.
    /// </summary>
    private void SignalUnknownLinkLocation(string originalLocation)
    {
        throw new LegacyProjectReaderException($"unknown link location: {originalLocation}");
    }

    private void SignalLinkedFileUnavailable(FileInfo fileInfo)
    {
        throw new LegacyProjectReaderException($"link source not available:\n{fileInfo.FullName}");
    }

    private void SignalUnknownLinkedSourceType()
    {
        throw new LegacyProjectReaderException("unknown link source type");
    }

    private void SignalExpectedLogFileUnavailable(FileInfo fileInfo)
    {
        throw new LegacyProjectReaderException($"Expected log file not available:\n{fileInfo.FullName}");
    }

    private void SignalFailedToGetLogs(FileInfo fi)
    {
        throw new LegacyProjectReaderException($"Log file contains no version entries:\n{fi.FullName}");
    }

    private void SignalLinkedDocumentUsesDifferentVersion(FileInfo fi)
    {
        throw new LegacyProjectReaderException($"Existing document version differs to the last used version:\n{fi.FullName}");
    }

    private void SignalDocumentMediumUnavailable(int nr, ProjectImportEntityProperties entityProperties)
    {
        // The document number is placed directly after the word document in the message, e.g.
        // "document3".
        throw new LegacyProjectReaderException($"Medium for document{nr} \"{entityProperties.TextualId}\" is unavailable");
    }

    private void SignalUnsupportedManagedLibrary(string libraryName)
    {
        throw new LegacyProjectReaderException($"The library \"{libraryName}\" that contains the documents for the HU is currently not supported");
    }

    #endregion errors and related things

    #region validation

    /// <summary>
    /// Runs the validating pass if no prolog reader is open yet and computes fresh results; with a
    /// reader already open it returns the cached results or computes them.
    /// </summary>
    public LegacyProjectValidationResult[] ValidateProject()
    {
        if (!LegacyProject!.HasOpenPrologReader)
        {
            ProcessProlog();
            return GetValidationResults();
        }
        return UpdateValidationResults();
    }

    /// <summary>
    /// A validating pass that ended without reaching the "q" clause yields a single
    /// failed-to-initialize result. Otherwise the special path resources are resolved and the
    /// results are built from them and from document availability.
    /// </summary>
    public LegacyProjectValidationResult[] GetValidationResults()
    {
        if (Validating && !InterruptProcessing)
        {
            LastValidationResults = [new LegacyProjectValidationResultFailedToInit()];
        }
        else
        {
            CheckLegacyProjectResources();
            InitializeValidationResults();
        }
        return LastValidationResults!;
    }

    /// <summary>
    /// Chooses a folder for each special path resource that documents need. For a copy bundle every
    /// resource is simply marked automatically resolvable. For a legacy project, candidate folders
    /// come from the resource kind: the textbank folder from the settings, the project file's
    /// folder, the user ini value and the default folder for local or shared managed files, or the
    /// default path from a teamLibrary card. Each candidate is validated, and the best state
    /// according to CompareResults is applied to the resource.
    /// </summary>
    private void CheckLegacyProjectResources()
    {
        var specialPathResources = SpecialPathPrimDocs.Keys;
        if (IsCopyBundleProject)
        {
            //for copy bundle
            //assume existence of folders and managed libs because it has been taken care of during extraction of bundle
            //trust the data sources table for missing docs
            foreach (var specialPathResource in specialPathResources)
            {
                specialPathResource.IsAutomaticallyResolvable = true;
            }
        }
        else
        {
            //for legacy project
            foreach (var specialPathResource in specialPathResources)
            {
                string[] candidatePaths = [];
                switch (specialPathResource.SpecialPathId)
                {
                    case LegacyProjectSpecialPathResource.Id.Textbank:
                        {
                            string textbankFolder = LegacySettings.TextbankPathName();
                            if (!string.IsNullOrEmpty(textbankFolder))
                            {
                                candidatePaths = [textbankFolder];
                            }
                            break;
                        }
                    case LegacyProjectSpecialPathResource.Id.Project:
                        {
                            string? projectFolder = string.IsNullOrEmpty(LegacyProject!.Filename) ? null : Path.GetDirectoryName(LegacyProject.Filename)!;
                            if (!string.IsNullOrEmpty(projectFolder))
                            {
                                candidatePaths = [projectFolder];
                            }
                            break;
                        }
                    case LegacyProjectSpecialPathResource.Id.LocalManaged:
                    case LegacyProjectSpecialPathResource.Id.SharedManaged:
                        {
                            var folderList = new List<string>();
                            // True for LocalManaged, which picks the "localManagedFolder" ini key
                            // and the "<atlappdata>" default root; SharedManaged picks
                            // "sharedManagedFolder" and "<atlpublicdocuments>".
                            bool isSharedManagedFiles = specialPathResource.SpecialPathId is LegacyProjectSpecialPathResource.Id.LocalManaged;
                            var managedKey = isSharedManagedFiles ? "localManagedFolder".NlsNeutral() : "sharedManagedFolder".NlsNeutral();
                            var managedPath = RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common.LegacySettings.Current.GetUserIniPathValue("ManagedFiles".NlsNeutral(), managedKey);
                            if (!string.IsNullOrEmpty(managedPath))
                            {
                                managedPath = ResolvedManagedPath(managedPath);
                                if (!string.IsNullOrEmpty(managedPath))
                                {
                                    folderList.Add(managedPath);
                                }
                            }
                            string defaultPath = $"{(isSharedManagedFiles ? "<atlappdata>" : "<atlpublicdocuments>")}{@"\Repository\Managed Files".NlsNeutral()}";
                            defaultPath = ResolvedManagedPath(defaultPath);
                            if (!string.IsNullOrEmpty(defaultPath))
                            {
                                // The default folder is only added when it differs
                                // case-insensitively from the configured one, so the same folder
                                // is never validated twice.
                                if (string.IsNullOrEmpty(managedPath) || !defaultPath.Equals(managedPath, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    folderList.Add(defaultPath);
                                }
                            }
                            candidatePaths = folderList.ToArray();
                            break;
                        }
                    case LegacyProjectSpecialPathResource.Id.ProjectManaged:
                        {
                            var defaultPath = specialPathResource.SpecialPathDefault;
                            if (!string.IsNullOrEmpty(defaultPath))
                            {
                                candidatePaths = [defaultPath];
                            }
                            break;
                        }
                }
                if (candidatePaths.Any())
                {
                    LegacyProjectResource.ValidationState[] results = new LegacyProjectResource.ValidationState[candidatePaths.Length];
                    var bestResult = LegacyProjectResource.ValidationState.Unknown;
                    int indexOfChosenPath = -1;
                    // Each ValidateAction call assigns its candidate to SpecialPath as a side
                    // effect, so the chosen path is handed to Set explicitly instead of relying on
                    // the path left by the last candidate.
                    for (int i = 0; i < results.Length; i++)
                    {
                        LegacyProjectResource.ValidationState result = specialPathResource.ValidateAction(candidatePaths[i]);
                        results[i] = result;
                        // Only a strictly better result replaces the current choice, so among
                        // equal results the earlier candidate, i.e. the configured folder before
                        // the default, wins.
                        if (LegacyProjectResource.CompareResults(result, bestResult) > 0)
                        {
                            indexOfChosenPath = i;
                            bestResult = result;
                        }
                    }
                    // When no result compares above Unknown, the resource keeps its previous path
                    // and state.
                    if (indexOfChosenPath != -1)
                    {
                        specialPathResource.Set(candidatePaths[indexOfChosenPath], results[indexOfChosenPath]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Expands special path names and makes sure the path ends in a "Managed Files" folder.
    /// Example: "D:\\Repo" becomes "D:\\Repo\\Managed Files", while "D:\\Repo\\managed files" is
    /// kept because the comparison ignores case. An expansion to an empty string gives null.
    /// </summary>
    private static string? ResolvedManagedPath(string incommingPath)
    {
        incommingPath = RENVETIX.ElsaTia.Common.Content.FolderManager.Legacy.ExpandSpecialPathName(incommingPath);
        if (string.IsNullOrEmpty(incommingPath))
        {
            return null;
        }
        var directoryName = new DirectoryInfo(incommingPath).Name;
        if (!directoryName.Equals("Managed Files".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
        {
            incommingPath = Path.Combine(incommingPath, "Managed Files".NlsNeutral());
        }
        return incommingPath;
    }

    /// <summary>
    /// Computes the results after the resources were resolved. For a copy bundle, documents bound
    /// to special path resources are checked too, since those resources are not validated
    /// individually; documents without such a resource are always checked. Any document without
    /// obtainable content gives a single missing-documents result; otherwise there is one result
    /// per resource that is not automatically resolvable. Empty lists count as complete, since All
    /// over no entries is true.
    /// </summary>
    private void InitializeValidationResults()
    {
        var hasMissingDocuments = false;
        if (IsCopyBundleProject)
        {
            foreach (var primDocEntries in SpecialPathPrimDocs.Values)
            {
                var allEntriesWithContent = primDocEntries.All(pdEntry => WillContentBeAvailable(pdEntry));
                hasMissingDocuments = hasMissingDocuments || !allEntriesWithContent;
            }
        }
        var entriesWithoutContent = NonSpecialPathPrimDocs.All(pdEntry => WillContentBeAvailable(pdEntry));
        hasMissingDocuments = hasMissingDocuments || !entriesWithoutContent;
        if (!hasMissingDocuments)
        {
            LastValidationResults = (from res in LegacyProjectResources where !res.IsAutomaticallyResolvable select new LegacyProjectResourceBasedValidationResult(res)).ToArray();
        }
        else
        {
            LastValidationResults = [new LegacyProjectValidationResultMissingDocuments()];
        }
    }

    /// <summary>
    /// Returns the cached results, computing them only when none exist yet.
    /// </summary>
    public LegacyProjectValidationResult[] UpdateValidationResults()
    {
        return LastValidationResults ?? GetValidationResults();
    }

    #endregion validation

    #region build support

    /// <summary>
    /// Runs every queued collection in the order it was queued and stops at cancellation; the list
    /// is replaced afterwards so nothing is replayed twice.
    /// </summary>
    private void ProcessPendingBuildActions(WorkUnit wu)
    {
        foreach (var pending in PendingBuildActions)
        {
            pending.Work(wu);
            if (Canceled)
            {
                break;
            }
        }
        PendingBuildActions = [];
    }

    /// <summary>
    /// Resolves a linked path that may start with a placeholder. Without a placeholder the raw path
    /// is returned. "&lt;HUPATH&gt;" needs the Project resource and "&lt;TBPATH&gt;" the Textbank
    /// resource, each with a path set; the comparison ignores case through upper-casing. Any other
    /// placeholder or missing path gives null. Example: "&lt;hupath&gt;\\a.rtf" with the project
    /// resource at "D:\\P" yields Combine("D:\\P", subPath).
    /// </summary>
    private string? ResolvedPath(LinkedDataSourceReference linkedRef)
    {
        RequiresNotNull(linkedRef, nameof(linkedRef));
        var specialResource = linkedRef.SpecialPathResource;
        var resourceRelativePath = ExtractSpecialPath(linkedRef.FilePath, out var subPath);
        if (resourceRelativePath is null)
        {
            return linkedRef.FilePath;
        }
        if (specialResource is null)
        {
            return null;
        }
        resourceRelativePath = resourceRelativePath.ToUpperInvariant();
        string? registeredPath = null;
        if (resourceRelativePath.Equals("<HUPATH>".NlsNeutral()))
        {
            if (specialResource.SpecialPathId != LegacyProjectSpecialPathResource.Id.Project || string.IsNullOrEmpty(specialResource.SpecialPath))
            {
                return null;
            }
            registeredPath = specialResource.SpecialPath;
        }
        else if (resourceRelativePath.Equals("<TBPATH>".NlsNeutral()))
        {
            if (specialResource.SpecialPathId != LegacyProjectSpecialPathResource.Id.Textbank || string.IsNullOrEmpty(specialResource.SpecialPath))
            {
                return null;
            }
            registeredPath = specialResource.SpecialPath;
        }
        if (string.IsNullOrEmpty(registeredPath))
        {
            return null;
        }
        return Combine(registeredPath, subPath);
    }

    /// <summary>
    /// True only when the path resolves and a file exists there.
    /// </summary>
    private bool ExistsLinkedDocumentContent(LinkedDataSourceReference linkedRef)
    {
        RequiresNotNull(linkedRef, nameof(linkedRef));
        var linkedDocumentPath = ResolvedPath(linkedRef)!;
        return !string.IsNullOrEmpty(linkedDocumentPath) && File.Exists(linkedDocumentPath);
    }

    /// <summary>
    /// Validation callback for one candidate folder. An empty path or a missing directory is
    /// Absent. A managed resource also needs a library at that location, else Invalid, and the
    /// library found is stored on the resource. If any document bound to the resource has no
    /// obtainable content the result is IncompleteContent, otherwise Ok. The candidate is stored as
    /// SpecialPath before any check.
    /// </summary>
    private LegacyProjectResource.ValidationState ValidateSpecialPathResource(LegacyProjectSpecialPathResource specialPathResource, string pathToBeValidated)
    {
        if (string.IsNullOrEmpty(pathToBeValidated))
        {
            return LegacyProjectResource.ValidationState.Absent;
        }
        specialPathResource.SpecialPath = pathToBeValidated;
        if (!Directory.Exists(specialPathResource.SpecialPath))
        {
            return LegacyProjectResource.ValidationState.Absent;
        }
        if (specialPathResource.IsManaged)
        {
            var managedResource = specialPathResource as LegacyProjectSpecialPathManagedResource;
            var managedLibrary = CheckManagedLibraryIntegrity(managedResource!);
            if (managedLibrary is null)
            {
                return LegacyProjectResource.ValidationState.Invalid;
            }
            managedResource!.Library = managedLibrary;
        }
        if (!CheckAvailabilityOfContent(specialPathResource))
        {
            return LegacyProjectResource.ValidationState.IncompleteContent;
        }
        return LegacyProjectResource.ValidationState.Ok;
    }

    /// <summary>
    /// Checks whether the resource's folder holds a managed library and returns it, or null. The
    /// repository reader may adjust the path through its ref argument, and the adjusted path is
    /// written back to the resource. Project-managed resources pass their guid as the expected
    /// library id, other kinds pass null.
    /// </summary>
    private ManagedLibrary? CheckManagedLibraryIntegrity(LegacyProjectSpecialPathManagedResource specialPathResource)
    {
        var incommingPath = specialPathResource.SpecialPath!;
        LegacyProjectSpecialPathProjectManagedResource? projectManagedResource = null;
        if (specialPathResource.IsProjectManaged)
        {
            projectManagedResource = (specialPathResource as LegacyProjectSpecialPathProjectManagedResource)!;
        }
        var expectedGuid = projectManagedResource?.Guid;
        bool containsLibrary = ManagedRepositoryReader.LocationContainsManagedLibrary(ref incommingPath, expectedGuid, null);
        if (!incommingPath.Equals(specialPathResource.SpecialPath))
        {
            specialPathResource.SpecialPath = incommingPath;
        }
        if (!containsLibrary)
        {
            return null;
        }
        return new ManagedLibrary(incommingPath);
    }

    /// <summary>
    /// The indexer requires the resource to be registered; RegisterSpecialPathResource creates its
    /// list before ValidateAction can be called.
    /// </summary>
    private bool CheckAvailabilityOfContent(LegacyProjectSpecialPathResource specialPathResource)
    {
        return SpecialPathPrimDocs[specialPathResource].All(primDocEntry => WillContentBeAvailable(primDocEntry));
    }

    /// <summary>
    /// Decides per reference kind whether a document's content can be obtained. Geo, embedded and
    /// memo references count as available without checks. Linked content must be in the copy bundle
    /// or exist at the resolved path. Managed content must be in the bundle, or, without a bundle,
    /// the resource's library must find a revision for the locator. Any other reference kind
    /// throws.
    /// </summary>
    private bool WillContentBeAvailable(PrimDocLegacyEntry primDocEntry)
    {
        var dataSourceRef = primDocEntry.DataSourceReference;
        if (dataSourceRef is null)
        {
            return false;
        }
        else if (dataSourceRef is GeoDataSourceReference or EmbeddedDataSourceReference or MemoDataSourceReference)
        {
            return true;
        }
        else if (dataSourceRef is LinkedDataSourceReference)
        {
            LinkedDataSourceReference linkedDataSourceRef = (dataSourceRef as LinkedDataSourceReference)!;
            if (IsCopyBundleProject && CopyBundleProject!.HasDocumentContentForOriginalLocation(linkedDataSourceRef.FilePath))
            {
                return true;
            }
            return ExistsLinkedDocumentContent(linkedDataSourceRef);
        }
        else if (dataSourceRef is ManagedDataSourceReference)
        {
            var managedDataSourceRef = dataSourceRef as ManagedDataSourceReference;
            if (IsCopyBundleProject)
            {
                return CopyBundleProject!.HasDocumentContentFor(managedDataSourceRef!.Locator);
            }
            var managedSpecialPathResource = dataSourceRef.SpecialPathResource as LegacyProjectSpecialPathManagedResource;
            if (managedDataSourceRef is null || managedSpecialPathResource is null || managedSpecialPathResource.Library is null)
            {
                return false;
            }
            return managedSpecialPathResource.Library.FindRevision(managedDataSourceRef.Locator) != null;
        }
        throw new InvalidDataException("unexpected type of data source reference");
    }

    private bool CheckLinkedTextDocument(FileInfo sourceFile, long expectedRevisionNr, out FileInfo? tempFile)
    {
        if (IsWordFile(sourceFile))
        {
            tempFile = WordToRtfConversionManager.Current.Convert(sourceFile);
            return tempFile != null;
        }
        tempFile = null;
        bool mustFindRevision = expectedRevisionNr > 0;
        FileInfo revisionLogFile = new(sourceFile.FullName + ".log".NlsNeutral());
        // With an expected revision of 0 but an existing log, checking continues, and the log's
        // highest revision must then also be 0.
        if (!mustFindRevision && !revisionLogFile.Exists)
        {
            return true;
        }
        else if (!revisionLogFile.Exists)
        {
            SignalExpectedLogFileUnavailable(revisionLogFile);
        }
        var revisionLogReader = new RevisionLogReader(revisionLogFile);
        if (revisionLogReader.HighestRevisionNr == 0)
        {
            SignalFailedToGetLogs(revisionLogFile);
        }
        if (revisionLogReader.HighestRevisionNr != expectedRevisionNr)
        {
            SignalLinkedDocumentUsesDifferentVersion(sourceFile);
        }
        var revisionEntry = revisionLogReader.HighestRevisionEntry;
        // Without an entry or a recorded size the size check is skipped and the file accepted.
        if (revisionEntry == null)
        {
            return true;
        }
        var sizeOfLinkedFileExpected = revisionEntry.ResultingDocumentSize;
        if (!sizeOfLinkedFileExpected.HasValue)
        {
            return true;
        }
        return sizeOfLinkedFileExpected.Value == sourceFile.Length;
    }

    private static bool IsWordFile(FileInfo fi)
    {
        string ext = fi.Extension.ToUpperInvariant();
        return ext.Equals(".DOC".NlsNeutral()) || ext.Equals(".DOCX".NlsNeutral());
    }
    #endregion  build support

    #region special resources

    /// <summary>
    /// Asks the reference which special path resource it needs and returns the registered resource
    /// with the same SpecialPathId, or null. The reference is pointed at that registered resource,
    /// or at null if none exists yet. A null result with a non-null out value tells the caller the
    /// resource still has to be registered; two registered resources with the same id throw.
    /// </summary>
    private LegacyProjectSpecialPathResource? CheckSpecialPathResource(DataSourceReference dataSourceReference, out LegacyProjectSpecialPathResource? requestedSpecialPathResource)
    {
        requestedSpecialPathResource = dataSourceReference.GetRequiredSpecialPathResource();
        var myRequestedSpecialPathResource = requestedSpecialPathResource;
        if (requestedSpecialPathResource is null)
        {
            return null;
        }
        var matchingResources = LegacyProjectResources
        .Where(res => res is LegacyProjectSpecialPathResource)
        .Select(res => res as LegacyProjectSpecialPathResource)
        .Where(res => res!.SpecialPathId == myRequestedSpecialPathResource.SpecialPathId)
        .ToArray();
        if (matchingResources.Length > 1)
        {
            throw new InvalidDataException("every special path resource may only occurr once");
        }
        var desiredResource = matchingResources.Length == 1 ? matchingResources[0] : null;
        dataSourceReference.SpecialPathResource = desiredResource;
        return desiredResource;
    }

    private LegacyProjectSpecialPathResource? CheckSpecialPathResource(DataSourceReference dataSourceReference)
    {
        return CheckSpecialPathResource(dataSourceReference, out _);
    }

    #endregion special resources

    #region progress support

    /// <summary>
    /// Prepares the replay of one section's deferred actions: restores its handler and the
    /// ProcessedWeigth recorded when the actions were queued, marks the handler unfinished and
    /// restarts the entry counter. The next SetProgress call then rebuilds the progress function
    /// for that section's range.
    /// </summary>
    private void SetProgress(PendingBuildActionCollection pendingBuildActionCollection)
    {
        if (pendingBuildActionCollection.RelatedCardHandler == null)
        {
            return;
        }
        CurrentCardHandler = pendingBuildActionCollection.RelatedCardHandler;
        ProcessedWeigth = pendingBuildActionCollection.OriginalProcessedWeigth;
        CurrentCardHandler.Processed = false;
        CurrentEntry = 0;
    }

    /// <summary>
    /// Handler of one card key with its progress weight and section name. Processed records that
    /// its weight was added to ProcessedWeigth. Handlers created on the fly for unknown keys have
    /// no SectionKey and are therefore unknown.
    /// </summary>
    private class CardHandlerEntry
    {
        private readonly Action<WorkUnit> WorkAction;
        public readonly string SectionName = string.Empty;
        public readonly int Weigth;
        public string? SectionKey;
        public bool Processed;

        public bool IsUnknown => string.IsNullOrEmpty(SectionKey);

        public CardHandlerEntry(Action<WorkUnit> action)
        {
            WorkAction = action;
        }

        public CardHandlerEntry(Action<WorkUnit> action, int weigth, string sectionName) : this(action)
        {
            Weigth = weigth;
            SectionName = sectionName;
        }

        public void Work(WorkUnit wu)
        {
            WorkAction(wu);
        }
    }

    /// <summary>
    /// Deferred actions queued while one section was read, together with that section's handler and
    /// progress base. Add links each entry back to the collection so it can report progress through
    /// the reader. Work restores the section's progress first, then runs the entries in order and
    /// stops at cancellation.
    /// </summary>
    private class PendingBuildActionCollection
    {
        internal LegacyProjectReader Reader;
        internal int OriginalProcessedWeigth;
        internal CardHandlerEntry? RelatedCardHandler;
        private List<PendingBuildActionEntry> Entries = [];

        public PendingBuildActionCollection(LegacyProjectReader legacyProjectReader, CardHandlerEntry currentCardHandler, int processedWeigth)
        {
            Reader = legacyProjectReader;
            RelatedCardHandler = currentCardHandler;
            OriginalProcessedWeigth = processedWeigth;
        }

        public void Add(PendingBuildActionEntry entry)
        {
            entry.Container = this;
            Entries.Add(entry);
        }

        public void Work(WorkUnit wu)
        {
            Reader.SetProgress(this);
            foreach (var entry in Entries)
            {
                entry.Work(wu);
                if (Reader.Canceled)
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// One deferred action; after running it advances the reader's progress by one entry. Container
    /// must be set by PendingBuildActionCollection.Add before Work is called.
    /// </summary>
    private class PendingBuildActionEntry
    {
        private Action<WorkUnit> WorkAction;
        public PendingBuildActionCollection Container = null!;

        public PendingBuildActionEntry(Action<WorkUnit> workAction)
        {
            WorkAction = workAction;
        }

        public void Work(WorkUnit wu)
        {
            WorkAction(wu);
            Container.Reader.SetProgress();
        }
    }

    /// <summary>
    /// Everything read from a pt card that is needed to build its document later. The document is
    /// created on first access to Document through the supplied callback and then cached;
    /// ExistingDocument returns the cache without creating anything. TextualLocation holds the data
    /// source id or old location exactly as read from the card, and the comment is attached
    /// separately through RegisterComment.
    /// </summary>
    private class PrimDocLegacyEntry
    {
        private Document? _Document;
        private readonly Func<PrimDocLegacyEntry, Document> GetDocumentAction;
        public readonly DataSourceTableEntry? DataSourceEntry;
        public readonly DataSourceLocationType LocationType;
        public readonly string TextualLocation;
        private ContentTypeHandler? OwnTypeHandler;
        private long RevNr;
        public readonly ContentTypeHandler DerivedTypeHandler;

        public DataSourceReference? DataSourceReference { get; }

        public ProjectImportEntityProperties EntityProperties { get; }

        public Document? ExistingDocument => _Document;

        /// <summary>
        /// Hidden from the debugger's variable views, so inspecting an entry does not trigger
        /// document creation through the getter.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Document Document
        {
            get
            {
                if (_Document == null)
                {
                    _Document = GetDocumentAction(this);
                }
                return _Document;
            }
        }

        public int Nr { get; }

        public int LastSuffix { get; }

        public bool UseRichEditControl3 { get; }

        public MediaContentHandle? CommentHandle { get; private set; }

        public string? CommentAuthorKey { get; private set; }

        public PrimDocLegacyEntry(DataSourceReference? dataSourceReference, ProjectImportEntityProperties entityProperties, Func<PrimDocLegacyEntry, Document> getDocumentAction, int nr, int lastSuffix, bool useRichEditControl3, DataSourceTableEntry? dataSourceEntry, DataSourceLocationType locationType, string loc, ContentTypeHandler? ownTH, long revN, ContentTypeHandler derivedTH)
        {
            DataSourceReference = dataSourceReference;
            EntityProperties = entityProperties;
            GetDocumentAction = getDocumentAction;
            Nr = nr;
            LastSuffix = lastSuffix;
            UseRichEditControl3 = useRichEditControl3;
            DataSourceEntry = dataSourceEntry;
            LocationType = locationType;
            TextualLocation = loc;
            OwnTypeHandler = ownTH;
            RevNr = revN;
            DerivedTypeHandler = derivedTH;
        }

        internal void RegisterComment(MediaContentHandle commentHandle, string authorKey)
        {
            CommentHandle = commentHandle;
            CommentAuthorKey = authorKey;
        }
    }

    #endregion progress support

    #region card processing

    #region code cards

    /// <summary>
    /// Reads a code card: the common header up to the modification time, a comment, then optionally
    /// a colour chunk and a guid. An empty or invalid colour uses the builder's overload without a
    /// colour, and the comment is attached to the created code.
    /// </summary>
    private void ProcessCodeCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var entityProperties = ReadCommonHeaderUntilModified();
        var commentHandle = ParseComment();
        RgbColorValue colorValue = RgbColorValue.Invalid;
        if (reader.HasMoreListEntries())
        {
            var colorStr = reader.NextTrimmedChunk();
            if (colorStr.Length > 0)
            {
                colorValue = RgbColorValue.FromRgbString(colorStr);
            }
            ReadGuid(entityProperties);
        }
        var code = colorValue.IsValid() ? ProjectBuilder.AddCode(entityProperties, colorValue) : ProjectBuilder.AddCode(entityProperties);
        if (commentHandle != null)
        {
            var comment = CreateComment(commentHandle, entityProperties.AuthorKey);
            ProjectBuilder.AcceptEntityComment(code, comment);
        }
    }

    #endregion code cards

    #region superCode cards

    /// <summary>
    /// Reads a smart code card: header up to the modification time, then the reference text up to
    /// the bracket that closes an '(' (trimmed), the next comma, a comment and an optional guid. No
    /// second modification time is read here.
    /// </summary>
    private void ProcessSuperCodeCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var properties = ReadCommonHeaderUntilModified();
        var referenceName = reader.UpToClosingBracket('(').Trim();
        reader.UpToComma();
        var commentHandle = ParseComment();
        ReadGuid(properties);
        var superCode = ProjectBuilder.AddSuperCode(properties, referenceName);
        if (commentHandle != null)
        {
            Comment comment = CreateComment(commentHandle, properties.AuthorKey);
            ProjectBuilder.AcceptEntityComment(superCode, comment);
        }
    }

    #endregion superCode cards

    #region codeFamily cards

    /// <summary>
    /// Reads a code group card: the comment comes before the bracketed member list, and
    /// modification time and guid follow it. Members are split on spaces with empty entries
    /// removed, e.g. "[c1 c2  c3]" gives three ids.
    /// </summary>
    private void ProcessCodeFamilyCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var properties = ReadCommonHeaderUntilAuthor();
        var commentHandle = ParseComment();
        reader.SkipTo('[');
        var codeNames = reader.UpTo(']');
        ReadModifiedAndGuid(properties);
        var codeFamily = ProjectBuilder.AddCodeFamily(properties, codeNames.Split([' '], StringSplitOptions.RemoveEmptyEntries));
        if (commentHandle != null)
        {
            Comment comment = CreateComment(commentHandle, properties.AuthorKey);
            ProjectBuilder.AcceptEntityComment(codeFamily, comment);
        }
    }

    #endregion codeFamily cards

    #region superCodeFamily cards

    /// <summary>
    /// Reads a smart code group card: header up to the author, comment, one skipped field, the
    /// reference text up to the matching closing bracket, then modification time and guid.
    /// </summary>
    private void ProcessSuperCodeFamilyCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var properties = ReadCommonHeaderUntilAuthor();
        var commentHandle = ParseComment();
        reader.SkipToComma();
        var referenceName = reader.UpToClosingBracket('(').Trim();
        ReadModifiedAndGuid(properties);
        var superCodeFamily = ProjectBuilder.AddSuperCodeFamily(properties, referenceName);
        if (commentHandle != null)
        {
            Comment comment = CreateComment(commentHandle, properties.AuthorKey);
            ProjectBuilder.AcceptEntityComment(superCodeFamily, comment);
        }
    }

    #endregion superCodeFamily cards

    #region code-quotation links

    /// <summary>
    /// Reads a "cq" card: the first list entry is the owning id and the bracketed part lists the
    /// quotation ids, separated by spaces.
    /// </summary>
    private void ProcessCodeQuotationLinkCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var id = reader.NextListEntryString();
        reader.SkipTo('[');
        var quotationIds = reader.UpTo(']');
        ProjectBuilder.AddCodeQuotationLinks(id, quotationIds.Split([' '], StringSplitOptions.RemoveEmptyEntries));
    }

    #endregion code-quotation links

    #region codeRelation cards

    private void ProcessCodeRelationCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        ProcessExplicitRelationCard(RelationCategory.CodeCodeRelation);
    }

    /// <summary>
    /// Reads a relation card shared by code and quotation relations: type id, two ignored entries,
    /// target id and bracketed source ids. Optional display properties in parentheses follow:
    /// colour, thickness, a head flag where "0" means single-headed, and a label position in which
    /// "D", "U" and "L" are kept and anything else becomes "R". A comment after the next comma is
    /// stored as a text memo without an author. Example: "(c 2 0 X)" gives an invalid colour
    /// because "c" is one character, thickness 2, single-headed and label "R".
    /// </summary>
    private void ProcessExplicitRelationCard(RelationCategory relCategory)
    {
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var typeId = reader.NextListEntryString();
        reader.NextListEntryString();   //'extra' param
        reader.NextListEntryString();   //'extra' param
        var targetId = reader.NextListEntryString();
        reader.SkipTo('[');
        var srcIds = reader.UpTo(']').Split((char[])[' '], StringSplitOptions.RemoveEmptyEntries);
        RgbColorValue relationColor = RgbColorValue.Invalid;
        int? thickness = null;
        // Without a properties block the relation stays double-headed with no colour, thickness or
        // label position.
        bool doubleHeaded = true;
        string? labelPositionKey = null;
        string? comment = null;
        if (reader.HasMoreListEntries())
        {
            reader.SkipTo('(');
            var props = reader.UpTo(')').Split([' '], StringSplitOptions.RemoveEmptyEntries);
            var colorStr = props[0];
            if (colorStr.Length > 1)
            {
                try
                {
                    relationColor = RgbColorValue.FromRgbString(colorStr);
                }
                catch (InvalidColorValueException)
                {
                    relationColor = RgbColorValue.Invalid;
                }
            }
            else
            {
                relationColor = RgbColorValue.Invalid;
            }
            // int.Parse throws on a non-numeric thickness, and fewer than two property values make
            // the index access throw.
            thickness = int.Parse(props[1]);
            if (props.Length > 2)
            {
                doubleHeaded = (props[2] != "0".NlsNeutral());
                if (props.Length > 3)
                {
                    labelPositionKey = new[] { "D".NlsNeutral(), "U".NlsNeutral(), "L".NlsNeutral() }.Contains(props[3]) ? props[3] : "R".NlsNeutral();
                }
            }
            reader.SkipToComma();
            comment = reader.NextComment();
        }
        RelationType? relation = ProjectBuilder.GenericAddRelation(relCategory, typeId, targetId, srcIds, relationColor, thickness, doubleHeaded, labelPositionKey);
        if (comment != null)
        {
            // The comment text is encoded with the project's encoding and imported from temporary
            // content, so it becomes a comment just like those read by ParseComment.
            var handle = ProjectBuilder.ImportTemporaryContent(LegacyProject!.CurrentEncoding.GetBytes(comment));
            var access = ProjectBuilder.GetTemporaryContentAccess(handle);
            var memo = ProjectBuilder.ImportTextContent(access, LegacyProject!.CurrentEncoding, false);
            var memoComment = ProjectBuilder.CreateComment(memo);
            ProjectBuilder.AcceptEntityComment(relation!, memoComment);
        }
    }

    #endregion codeRelation cards

    #region codeLink cards

    /// <summary>
    /// Reads a codeLink card: code id, segment id, comment id, creation time and author, then a
    /// comment, modification time and guid. A link whose guid was already seen is skipped together
    /// with its comment; links without a guid are always added.
    /// </summary>
    private void ProcessCodeLinkCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var definedProperties = NewEnityProperties();
        reader.SkipTo('(');
        var codeId = reader.NextListEntryString();
        var segmentId = reader.NextListEntryString();
        var commentId = reader.NextListEntryString();
        definedProperties.Created = reader.NextDateTimeListEntry();
        definedProperties.AuthorKey = reader.NextListEntryString();
        var commentHandle = ParseComment();
        ReadModifiedAndGuid(definedProperties);
        var idOfEntityForWhichCommentHasBeenProcessed = definedProperties?.Guid;
        if (!idOfEntityForWhichCommentHasBeenProcessed.HasValue || !IdsOfSpecialProcessedEntities.Contains(idOfEntityForWhichCommentHasBeenProcessed.Value))
        {
            if (idOfEntityForWhichCommentHasBeenProcessed.HasValue)
            {
                IdsOfSpecialProcessedEntities.Add(idOfEntityForWhichCommentHasBeenProcessed.Value);
            }
            var target = ProjectBuilder.AddCodeCodeLink(codeId, segmentId, commentId, definedProperties)!;
            if (commentHandle != null)
            {
                var comment = CreateComment(commentHandle, definedProperties!.AuthorKey);
                ProjectBuilder.AcceptEntityComment(target, comment);
            }
        }
    }

    #endregion codeLink cards

    #region dataSource cards

    /// <summary>
    /// Records a data source entry under its trimmed id: location chunk, a type handler built from
    /// the MIME chunk, and, only when the location is not empty, an optional renderer id followed
    /// by an optional renderer hint and media hint pair. A later card with the same id replaces the
    /// entry. pt cards only find entries recorded before them, since AddPrimDocEntry looks the id
    /// up when the pt card is read.
    /// </summary>
    private void ProcessDataSourceCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var dataSourceId = reader.NextListEntryString().Trim();
        var locString = reader.NextChunkListEntry();
        var typeHandler = ContentTypeHandler.FromMime(reader.NextTrimmedChunk(), null);
        string? rendererId = null;
        string? rendererHint = null;
        string? mediaHint = null;
        if ((locString.Length > 0) && reader.HasMoreListEntries())
        {
            rendererId = reader.NextTrimmedChunk();
            if (reader.HasMoreListEntries())
            {
                rendererHint = reader.NextChunkListEntry();
                mediaHint = reader.NextTrimmedChunk();
            }
        }
        DataSourceTable[dataSourceId] = new DataSourceTableEntry(locString, typeHandler, rendererId, rendererHint, mediaHint);
    }

    #endregion dataSource cards

    #region memo cards

    /// <summary>
    /// Reads a memo card and queues its creation for the building pass. The project's format flags
    /// decide the layout after the intention string. With both the MIME and the extended flag set,
    /// the rest up to ')' holds one skipped field, a number and an optional guid, and no inline
    /// text. With only the MIME flag, one MIME entry is skipped before inline text. Inline text
    /// becomes embedded content. Empty text followed by a further non-empty entry means an
    /// outsourced memo and throws. Without inline text the content is the compressed entry
    /// "Memos\\&gt;&gt;" plus the memo's ref id in the project.
    /// </summary>
    private void ProcessMemoCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var entityProperties = ReadCommonHeaderUntilModified();
        var intentionString = reader.NextListEntryString();
        MediaContentHandle? sourceHandle;
        string? contentString = null;
        string? oldAbsoluteFilePath = null;
        var requiresMime = LegacyProject!.MimeExpectedForMemo;
        var actAfterEndOfEntryList = LegacyProject.MoreThanMimeExpectedForMemo;
        // With the extended flag set the memo text is never inline, so such memos always take the
        // compressed outside location.
        var actDefaultly = !actAfterEndOfEntryList;
        if (requiresMime)
        {
            if (actAfterEndOfEntryList)
            {
                using StringReader propertyReader = new(reader.UpTo(')').Trim());
                propertyReader.UpToComma();
                propertyReader.NextNumber();
                if (propertyReader.HasMoreListEntries())
                {
                    entityProperties.Guid = propertyReader.NextGuid();
                }
            }
            else
            {
                reader.NextListEntryString();
            }
        }
        if (actDefaultly)
        {
            contentString = reader.NextTrimmedChunk();
            // Empty text with no further entry stays an empty string, so the memo gets empty
            // embedded content rather than the outside location.
            if (contentString.Length == 0)
            {
                if (reader.HasMoreListEntries())
                {
                    var probeString = reader.NextTrimmedChunk();
                    if (probeString.Length == 0)
                    {
                        probeString = null;
                    }
                    oldAbsoluteFilePath = probeString;
                }
                if (oldAbsoluteFilePath != null)
                {
                    contentString = null;
                }
            }
        }
        if (contentString != null)
        {
            sourceHandle = new MediaContentHandle(new Content(LegacyProject.CurrentEncoding.GetBytes(contentString)));
        }
        else if (oldAbsoluteFilePath != null)
        {
            throw new LegacyProjectReaderException("Outsourced memos are not supported");
        }
        else
        {
            sourceHandle = new(MediaContentLocationType.Outside);
            sourceHandle.ContentLocation = $@"{"Memos\\>>".NlsNeutral()}{entityProperties.RefId}";
            sourceHandle.Compressed = true;
        }
        // The import runs only when the pending actions are replayed, with the medium owned by the
        // memo's owner and named after its textual id.
        CurrentPendingBuildActionsCollection.Add(new PendingBuildActionEntry(wu2 =>
        {
            var access = ((IReadContentProvider)LegacyProject).GetReadContentAccess(sourceHandle!);
            var medium = ProjectBuilder.ImportTextContent(access, LegacyProject.CurrentEncoding, false, entityProperties.Owner, entityProperties.TextualId);
            ProjectBuilder.AddMemo(entityProperties, intentionString, medium, access);
        }));
    }

    #endregion memo cards

    #region memoQuotationLink cards

    /// <summary>
    /// Reads an "mq" card: the first list entry is the owning id and the bracketed part lists the
    /// quotation ids, separated by spaces.
    /// </summary>
    private void ProcessMemoQuotationLinkCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var id = reader.NextListEntryString();
        reader.SkipTo('[');
        var quotationIds = reader.UpTo(']');
        ProjectBuilder.AddMemoQuotationLinks(id, quotationIds.Split([' '], StringSplitOptions.RemoveEmptyEntries));
    }

    #endregion memoQuotationLink cards

    #region memoFamily cards

    /// <summary>
    /// Reads a memo group card with the same layout as code groups: comment before the bracketed
    /// member list, modification time and guid after it.
    /// </summary>
    private void ProcessMemoFamilyCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var properties = ReadCommonHeaderUntilAuthor();
        var commentHandle = ParseComment();
        reader.SkipTo('[');
        var memoIdentities = reader.UpTo(']');
        ReadModifiedAndGuid(properties);
        var memoFamily = ProjectBuilder.AddMemoFamily(properties, memoIdentities.Split([' '], StringSplitOptions.RemoveEmptyEntries));
        if (commentHandle == null)
        {
            return;
        }
        var comment = CreateComment(commentHandle, properties.AuthorKey);
        ProjectBuilder.AcceptEntityComment(memoFamily, comment);
    }

    #endregion memoFamily cards

    #region superMemoFamily cards

    /// <summary>
    /// Reads a smart memo group card with the same layout as smart code groups.
    /// </summary>
    private void ProcessSuperMemoFamilyCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var properties = ReadCommonHeaderUntilAuthor();
        var commentHandle = ParseComment();
        reader.SkipToComma();
        var referenceName = reader.UpToClosingBracket('(').Trim();
        ReadModifiedAndGuid(properties);
        var superMemoFamily = ProjectBuilder.AddSuperMemoFamily(properties, referenceName);
        if (commentHandle == null)
        {
            return;
        }
        var comment = CreateComment(commentHandle, properties.AuthorKey);
        ProjectBuilder.AcceptEntityComment(superMemoFamily, comment);
    }

    #endregion superMemoFamily cards

    #region memo link cards

    /// <summary>
    /// Reads an "mmLink" card: the first list entry is the source id and the text up to ')' the
    /// target id.
    /// </summary>
    private void ProcessMemoMemoLinkCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var sourceId = reader.NextListEntryString();
        var targetId = reader.UpTo(')').Trim();
        ProjectBuilder.AddMemoMemoLink(sourceId, targetId);
    }

    /// <summary>
    /// Reads an "mcLink" card with the same two-id layout and adds the link through
    /// AddMemoCodeLink.
    /// </summary>
    private void ProcessMemoCodeLinkCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var sourceId = reader.NextListEntryString();
        var targetId = reader.UpTo(')').Trim();
        ProjectBuilder.AddMemoCodeLink(sourceId, targetId);
    }

    /// <summary>
    /// Reads a "cmLink" card with the same two-id layout and adds the link through AddCodeMemoLink.
    /// </summary>
    private void ProcessCodeMemoLinkCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var sourceId = reader.NextListEntryString();
        var targetId = reader.UpTo(')').Trim();
        ProjectBuilder.AddCodeMemoLink(sourceId, targetId);
    }

    #endregion memo link cards

    #region ptFamily cards

    /// <summary>
    /// Reads a document group card with the same layout as code groups; the members are document
    /// identities.
    /// </summary>
    private void ProcessPrimDocFamilyCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var properties = ReadCommonHeaderUntilAuthor();
        var commentHandle = ParseComment();
        reader.SkipTo('[');
        var docIdentities = reader.UpTo(']');
        ReadModifiedAndGuid(properties);
        var memoFamily = ProjectBuilder.AddPrimDocFamily(properties, docIdentities.Split([' '], StringSplitOptions.RemoveEmptyEntries));
        if (commentHandle != null)
        {
            Comment comment = CreateComment(commentHandle, properties.AuthorKey);
            ProjectBuilder.AcceptEntityComment(memoFamily, comment);
        }
    }

    #endregion ptFamily cards

    #region superPrimDocFamily cards

    /// <summary>
    /// Reads a smart document group card with the same layout as smart code groups.
    /// </summary>
    private void ProcessSuperPrimDocFamilyCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var properties = ReadCommonHeaderUntilAuthor();
        var commentHandle = ParseComment();
        reader.SkipToComma();
        var referenceName = reader.UpToClosingBracket('(').Trim();
        ReadModifiedAndGuid(properties);
        var superPrimDocFamily = ProjectBuilder.AddSuperPrimDocFamily(properties, referenceName);
        if (commentHandle != null)
        {
            Comment comment = CreateComment(commentHandle, properties.AuthorKey);
            ProjectBuilder.AcceptEntityComment(superPrimDocFamily, comment);
        }
    }

    #endregion superPrimDocFamily cards

    #region project cards

    /// <summary>
    /// Reads the hermUnit card: name, created, author, modified, a number passed on as primSuff, a
    /// security property, a comment and an optional guid. When the security property equals
    /// "passWord" in any case, a password resource is created from the project's stored hash, an id
    /// (card guid, else project id, else Guid.Empty) and the encoding's code page, and added to the
    /// resources for validation. Project creation is queued and reads the resource's
    /// DesiredPasswordhash only when it runs, so a value set on the resource after validation is
    /// the one used.
    /// </summary>
    private void ProcessProjectCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var name = reader.NextChunkListEntry();
        var created = reader.NextDateTimeListEntry();
        var author = reader.NextListEntryString();
        var modified = reader.NextDateTimeListEntry();
        var primSuff = reader.NextListEntryNumber();
        var secProp = reader.NextListEntryString();
        MediaContentHandle? commentHandle = ParseComment();
        Guid? desiredGuid = null;
        if (reader.HasMoreListEntries())
        {
            desiredGuid = reader.NextGuid();
        }
        LegacyProjectPasswordResource? passWordResource = null;
        if (!string.IsNullOrEmpty(secProp) && secProp.Equals("passWord".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
        {
            var noPwProjectId = desiredGuid ?? LegacyProject.ProjectId ?? Guid.Empty;
            passWordResource = new(LegacyProject.PasswordHash!, noPwProjectId, CurrentEncoding.CodePage);
            LegacyProjectResources.Add(passWordResource);
        }
        CurrentPendingBuildActionsCollection.Add(new PendingBuildActionEntry(wu2 =>
        {
            var passwordHash = passWordResource == null ? null : passWordResource.DesiredPasswordhash;
            ProjectBuilder.AddProject(desiredGuid, name, created, author, modified, primSuff, passwordHash, wu2);
            if (commentHandle != null)
            {
                Comment comment = CreateComment(commentHandle, author);
                ProjectBuilder.AcceptProjectComment(comment);
            }
        }));
    }

    #endregion project cards

    #region projectLibrary cards

    /// <summary>
    /// Reads a teamLibrary card "(guid, name, path)" and stores the library definition under its
    /// guid, replacing an earlier one with the same guid. When the first field is not a guid, a new
    /// random guid is used and that raw field becomes the name, discarding the name field.
    /// </summary>
    private void ProcessProjectLibraryCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var guidStr = reader.UpToComma();
        var name = reader.UpToComma().Trim();
        var path = reader.UpTo(')').Trim();
        if (!Guid.TryParse(guidStr, out Guid theGuid))
        {
            theGuid = Guid.NewGuid();
            name = guidStr;
            //not 100% correct because guid doesn't have to be considered String of zero
            //but does not contradict legacy behavior
        }
        LegacyProjectSpecialPathProjectManagedResource legacyDefinedResource = new(theGuid, name, path);
        OriginalProjectLibraries[theGuid] = legacyDefinedResource;
    }

    #endregion projectLibrary cards

    #region quotation cards

    /// <summary>
    /// Reads a quotation card: "nr:place" first, then created, author, modified, the textual id and
    /// the location, followed by an optional comment, an optional in-memory flag and optional
    /// guids. The document number selects the pt entry whose type handler drives location parsing,
    /// so the document's pt card must have been read already or the table lookup throws. RTF
    /// locations are mapped through the builder for that document before the quotation is added.
    /// </summary>
    private void ProcessQuotationCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var entityProperties = NewEnityProperties<ProjectImportQuotationProperties>();
        reader.SkipTo('(');
        // int.Parse throws when the document number or place number is not numeric.
        var ptSuff = int.Parse((reader.UpTo(':')).Trim());
        var placeNo = int.Parse((reader.UpTo(',')).Trim());
        ReadCommonProperties(entityProperties);
        entityProperties.AcceptTextualId(reader.NextChunkListEntry());
        TextReader? saveReader = null;
        MediaContentHandle? commentHandle = null;
        // In chunk format the whole location is one chunk; the card reader is replaced by a reader
        // over that chunk while parsing and restored in finally even if parsing throws. The local
        // reader still refers to the card reader, so later reads continue after the chunk.
        if (LegacyProject!.UsesChunkFormatForFragmentLocators)
        {
            saveReader = CurrentCardReader;
            CurrentCardReader = new StringReader(reader.NextChunk());
        }
        ContentTypeHandler typeHandler = PrimDocLegacyTable[ptSuff].DerivedTypeHandler;
        ImportLocation locator;
        try
        {
            LocationParser lp = new(CurrentCardReader, LegacyProject.UsesChunkFormatForFragmentLocators, typeHandler, false);
            locator = lp.ImportQuotationLocation();
        }
        finally
        {
            if (saveReader != null)
            {
                CurrentCardReader = saveReader;
            }
        }
        if (reader.HasMoreListEntries())
        {
            commentHandle = ParseComment();
        }
        bool inMemoryQuotation = false;
        if (reader.HasMoreListEntries())
        {
            reader.SkipWhiteSpaces();
            // At the end of input Read returns -1, which after the cast is not '1', so the flag
            // stays false.
            inMemoryQuotation = (ushort)reader.Read() == '1';
        }
        // A second guid entry, if present, overwrites the guid read just before.
        ReadGuid(entityProperties);
        if (reader.HasMoreListEntries())
        {
            entityProperties.Guid = reader.NextGuid();
        }
        if (!inMemoryQuotation)
        {
            // For quotations not held in memory the textual id carries the quoted text; a trailing
            // ".." marks it as abbreviated and is cut, e.g. "The quick.." gives "The quick", and
            // the textual id is cleared afterwards.
            if (entityProperties.TextualId.EndsWith("..".NlsNeutral()))
            {
                entityProperties.IsAbbreviated = true;
                entityProperties.PlainText = entityProperties.TextualId[..^2];
            }
            else
            {
                entityProperties.PlainText = entityProperties.TextualId;
            }
            entityProperties.TextualId = null!;
        }
        if (typeHandler.IsRTFText())
        {
            locator = ProjectBuilder.MapRtfLocation((ParagraphColumnTextLocation)locator, ptSuff);
        }
        var quotation = ProjectBuilder.AddQuotation(entityProperties, ptSuff, placeNo, locator);
        if (commentHandle != null)
        {
            Comment comment = CreateComment(commentHandle, entityProperties.AuthorKey);
            ProjectBuilder.AcceptEntityComment(quotation!, comment);
        }
    }

    #endregion quotation cards

    #region quotation link cards

    /// <summary>
    /// Hyperlink relation cards share the relation card layout and parser with code relations.
    /// </summary>
    private void ProcessHyperRelationCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        ProcessExplicitRelationCard(RelationCategory.QuotationQuotationRelation);
    }

    /// <summary>
    /// Reads a hyperLink card: link id, target and source quotation ids, creation time, author,
    /// comment, modification time and guid. As with code links, a guid already seen skips the card
    /// together with its comment.
    /// </summary>
    private void ProcessHyperLinkCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var definedProperties = NewEnityProperties();
        reader.SkipTo('(');
        var id = reader.NextListEntryString();
        var targetQuotationId = reader.NextListEntryString();
        var sourceQuotationId = reader.NextListEntryString();
        definedProperties.Created = reader.NextDateTimeListEntry();
        definedProperties.AuthorKey = reader.NextListEntryString();
        var commentHandle = ParseComment();
        ReadModifiedAndGuid(definedProperties);
        var idOfEntityForWhichCommentHasBeenProcessed = definedProperties?.Guid;
        if (!idOfEntityForWhichCommentHasBeenProcessed.HasValue || !IdsOfSpecialProcessedEntities.Contains(idOfEntityForWhichCommentHasBeenProcessed.Value))
        {
            if (idOfEntityForWhichCommentHasBeenProcessed.HasValue)
            {
                IdsOfSpecialProcessedEntities.Add(idOfEntityForWhichCommentHasBeenProcessed.Value);
            }
            var target = ProjectBuilder.AddQuotationQuotationLink(id, targetQuotationId, sourceQuotationId, definedProperties);
            if (commentHandle != null)
            {
                var comment = CreateComment(commentHandle, definedProperties!.AuthorKey);
                ProjectBuilder.AcceptEntityComment(target!, comment);
            }
        }
    }

    #endregion quotation link cards

    #region network cards

    /// <summary>
    /// Reads a network card: header up to the author, comment, one skipped field, the bracketed
    /// node list, then modification time and guid. Each node chunk holds a reference id up to the
    /// first space, a required position point and an optional second point used as size. The three
    /// lists stay parallel by index, with null sizes where no second point exists.
    /// </summary>
    private void ProcessNetworkCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        var properties = ReadCommonHeaderUntilAuthor();
        var commentHandle = ParseComment();
        reader.SkipToComma();
        reader.SkipTo('[');
        var content = reader.UpTo(']');
        ReadModifiedAndGuid(properties);
        List<string> refIds = [];
        List<Point> positions = [];
        List<Size?> sizes = [];
        string? entry;
        using (TextReader contentReader = new StringReader(content))
        {
            while ((entry = contentReader.NextChunk()) != null)
            {
                Point? dimension;
                using (TextReader localReader = new StringReader(entry))
                {
                    string infoId = localReader.UpTo(' ').Trim();
                    refIds.Add(infoId);
                    // A node without a position point throws here, since the point is required.
                    positions.Add(localReader.NextPoint()!.Value);
                    dimension = localReader.NextPoint();
                }
                Size? size = null;
                if (dimension.HasValue)
                {
                    size = (Size)dimension.Value;
                }
                sizes.Add(size);
            }
        }
        var network = ProjectBuilder.AddNetworkView(properties, refIds, positions, sizes);
        if (commentHandle != null)
        {
            Comment comment = CreateComment(commentHandle, properties.AuthorKey);
            ProjectBuilder.AcceptEntityComment(network, comment);
        }
    }

    #endregion network cards

    #region ptLink cards

    /// <summary>
    /// Reads a pt card and registers its document entry at once, so validation can check content
    /// availability. The first chunk is "nr:textualId". Next comes the data source id, or an old
    /// location up to '|' when the project has no data source table, then created, author, modified
    /// and the last suffix. Optional trailing values follow, each read only if entries remain:
    /// comment, own type handler (only without a table), revision number, position strategy, view
    /// settings, orientation and guid. Document creation and its comment are queued for the
    /// building pass.
    /// </summary>
    private void ProcessPrimDocCard(WorkUnit wu)
    {
        ParameterNotUsed(wu);
        var reader = CurrentCardReader;
        reader.SkipTo('(');
        var entityProperties = NewEnityProperties();
        int nr;
        using (StringReader preReader = new(reader.NextChunkListEntry()))
        {
            nr = preReader.NextNumber();
            preReader.SkipTo(':');
            entityProperties.AcceptTextualId(preReader.ReadToEnd().Trim());
        }
        string dataSourceIdOrOldLocation;
        if (LegacyProject!.ExpectsDataSourceTable)
        {
            dataSourceIdOrOldLocation = reader.NextListEntryString();
        }
        else
        {
            dataSourceIdOrOldLocation = reader.NextChunk('|').Trim();
            reader.SkipToComma();
        }
        ReadCommonProperties(entityProperties);
        var lastSuffix = reader.NextNumber();
        MediaContentHandle contentHandle = null!;
        var ownTypeHandlerExplicitlyDefined = false;
        ContentTypeHandler ownTypeHandler = null!;
        long revNr = 0L;
        string? positionStrategy = null;
        string? documentViewSettingsString = null;
        string? orientationStrategy = null;
        if (reader.HasMoreListEntries())
        {
            contentHandle = ParseComment()!;
            if (!LegacyProject.ExpectsDataSourceTable && reader.HasMoreListEntries())
            {
                ownTypeHandlerExplicitlyDefined = true;
                ownTypeHandler = ContentTypeHandler.FromTextReader(CurrentCardReader);
            }
            if (reader.HasMoreListEntries())
            {
                revNr = reader.NextLongNumber();
                if (reader.HasMoreListEntries())
                {
                    // The strategy and view values are read only to advance the reader;
                    // AddPrimDocEntry ignores them.
                    positionStrategy = reader.NextNumber().ToString();
                    if (reader.HasMoreListEntries())
                    {
                        documentViewSettingsString = reader.NextTrimmedChunk();
                    }
                    if (reader.HasMoreListEntries())
                    {
                        orientationStrategy = reader.NextTrimmedChunk();
                    }
                    if (reader.HasMoreListEntries())
                    {
                        entityProperties.Guid = reader.NextGuid();
                    }
                }
            }
        }
        var primDocEntry = AddPrimDocEntry(nr, entityProperties, dataSourceIdOrOldLocation, lastSuffix, ownTypeHandlerExplicitlyDefined ? ownTypeHandler : null, revNr, positionStrategy!, documentViewSettingsString!, orientationStrategy!);
        if (contentHandle != null)
        {
            primDocEntry.RegisterComment(contentHandle, entityProperties.AuthorKey);
        }
        CurrentPendingBuildActionsCollection.Add(new PendingBuildActionEntry(wu2 =>
        {
            // Accessing Document builds the document through GetDocument at replay time, when all
            // data sources and special paths are resolved.
            Document document = primDocEntry.Document;
            if (primDocEntry.CommentHandle != null)
            {
                var comment = CreateComment(primDocEntry.CommentHandle, primDocEntry.CommentAuthorKey!);
                ProjectBuilder.AcceptEntityComment(document, comment);
            }
        }));
    }

    /// <summary>
    /// Builds and registers the entry for one pt card. The type handler comes from the data source
    /// table entry, which also supplies the location and renderer id; failing that from the card's
    /// own type handler; and otherwise generic text with no table entry. Google Earth types get a
    /// geo reference and ids without a table entry a memo reference, both with location type
    /// Unknown, which GetDocument turns into an internal medium. Other locations are classified by
    /// DetectDataSourceLocationType. The entry replaces any earlier entry with the same number and
    /// is registered for special path checks.
    /// </summary>
    private PrimDocLegacyEntry AddPrimDocEntry(int nr, ProjectImportEntityProperties entityProperties, string dataSourceIdOrOldLocation, int lastSuffix, ContentTypeHandler? ownTH, long revN, string positionStrategy, string documentViewSettingsString, string orientationStrategy)
    {
        ParameterNotUsed(positionStrategy);
        ParameterNotUsed(documentViewSettingsString);
        ParameterNotUsed(orientationStrategy);
        ContentTypeHandler typeHandler;
        string oldLocation = dataSourceIdOrOldLocation;
        var noDataSourceTableEntry = false;
        var defaultRenderId = "REC5".NlsNeutral();
        DataSourceTableEntry? dataSourceEntry = null;
        if (DataSourceTable.ContainsKey(dataSourceIdOrOldLocation))
        {
            dataSourceEntry = DataSourceTable[dataSourceIdOrOldLocation];
            typeHandler = dataSourceEntry.TypeHandler;
            oldLocation = dataSourceEntry.LocString;
            defaultRenderId = dataSourceEntry.RendererIdString;
        }
        else if (ownTH != null)
        {
            typeHandler = ownTH;
        }
        else
        {
            noDataSourceTableEntry = true;
            typeHandler = ContentTypeHandler.ForGenericText();
        }
        // The flag is true whenever the renderer id differs from "REC5" and is passed on as
        // UseRichEditControl3; without a table entry the id stays "REC5", so the flag is false.
        var isWPV4 = (defaultRenderId != "REC5".NlsNeutral());
        DataSourceReference? dataSourceRef = null;
        DataSourceLocationType wfvDataSourceLocationType = DataSourceLocationType.Unknown;
        if (typeHandler is not null && typeHandler.IsGoogleEarth())
        {
            dataSourceRef = new GeoDataSourceReference();
        }
        else if (noDataSourceTableEntry)
        {
            dataSourceRef = new MemoDataSourceReference(dataSourceIdOrOldLocation);
        }
        else
        {
            wfvDataSourceLocationType = DetectDataSourceLocationType(oldLocation, out string pendingLocation);
            switch (wfvDataSourceLocationType)
            {
                // Managed locators get the full location including the specifier, whereas embedded
                // locators below get only the remainder after it.
                case DataSourceLocationType.ManagedFile or DataSourceLocationType.ManagedDocument:
                    {
                        dataSourceRef = new ManagedDataSourceReference(new ManagedLocator(oldLocation));
                        break;
                    }
                case DataSourceLocationType.Embedded:
                    {
                        oldLocation = pendingLocation;
                        dataSourceRef = new EmbeddedDataSourceReference(new EmbeddedDataSourceLocator(oldLocation));
                        break;
                    }
                case DataSourceLocationType.Linked:
                    {
                        // Linked references keep the revision number from the card, which
                        // CheckLinkedTextDocument later compares with the file's revision log.
                        dataSourceRef = new LinkedDataSourceReference(oldLocation, typeHandler!, revN, defaultRenderId);
                        break;
                    }
                case DataSourceLocationType.Url:
                    {
                        throw new NotImplementedException();
                    }
                case DataSourceLocationType.Unknown:
                default:
                    throw new InvalidDataException();
            }
        }

        PrimDocLegacyEntry result = new(dataSourceRef, entityProperties, GetDocument, nr, lastSuffix, isWPV4, dataSourceEntry, wfvDataSourceLocationType, dataSourceIdOrOldLocation, ownTH, revN, typeHandler!);
        PrimDocLegacyTable[nr] = result;
        RegisterSpecialPathResource(result);
        return result;
    }

    /// <summary>
    /// Builds the document for an entry. A medium already registered under the textual location is
    /// reused; otherwise one is created according to the location type. Unknown covers geo and memo
    /// references, and the other kinds use the managed, embedded or linked paths. A missing medium,
    /// or one whose media type is set but has no content, throws; an Undefined medium is accepted
    /// without content. The document is added with the entry's number and last suffix.
    /// </summary>
    private Document GetDocument(PrimDocLegacyEntry primDocEntry)
    {
        ProjectImportEntityProperties entityProperties = primDocEntry.EntityProperties;
        var medium = ProjectBuilder.FindMedium(primDocEntry.TextualLocation)!;
        if (medium == null)
        {
            bool useRichEditControl3 = primDocEntry.UseRichEditControl3;
            switch (primDocEntry.LocationType)
            {
                case DataSourceLocationType.Unknown:
                    medium = CreateMediumForInternalReference(primDocEntry.DataSourceReference!, entityProperties);
                    break;
                case DataSourceLocationType.ManagedFile or DataSourceLocationType.ManagedDocument:
                    medium = CreateMediumForManagedSource(primDocEntry);
                    break;
                case DataSourceLocationType.Embedded:
                    {
                        var locator = (primDocEntry.DataSourceReference as EmbeddedDataSourceReference)!.Locator;
                        var sourceHandle = locator.AsMediaContentHandle();
                        var sourceAccess = ((IReadContentProvider)LegacyProject!).GetReadContentAccess(sourceHandle);
                        var tempHandle = ProjectBuilder.ImportTemporaryContent(sourceAccess).Handle;
                        var typeDetectionTempAccess = ProjectBuilder.GetTemporaryContentAccess(tempHandle);
                        MediaContentType presumedTypeOfInsertedObject = MediaContentType.Unknown;
                        // The type of embedded content is detected from the bytes of the temporary
                        // copy instead of from the card's type handler.
                        typeDetectionTempAccess.WithContentReadStreamDo(stream => presumedTypeOfInsertedObject = new ContentTypeDetector(stream).ContentType);
                        medium = ProjectBuilder.MediumForImportedPDTextContent(typeDetectionTempAccess, useRichEditControl3, presumedTypeOfInsertedObject, primDocEntry.TextualLocation, locator.Uuid, locator.Name, entityProperties);
                    }
                    break;
                case DataSourceLocationType.Linked:
                    medium = CreateMediumForLinkedDocument(primDocEntry);
                    break;
            }
        }
        if (medium == null || (medium.MediaType != MediaContentType.Undefined && !medium.HasContent))
        {
            SignalDocumentMediumUnavailable(primDocEntry.Nr, entityProperties);
        }
        return ProjectBuilder.AddDocument(primDocEntry.Nr, primDocEntry.LastSuffix, entityProperties, medium!);
    }

    /// <summary>
    /// Files a document entry under the special path resource its reference needs. No resource
    /// needed puts it into the non-special list. A resource registered before gets the entry
    /// appended to its list. A new resource is registered with its validation callback and an empty
    /// list, and the reference is pointed at it so later lookups find the same instance. A new
    /// project-managed resource must match a teamLibrary card's guid, whose name and path it
    /// copies, or InvalidDataException is thrown.
    /// </summary>
    private void RegisterSpecialPathResource(PrimDocLegacyEntry primDocEntry)
    {
        var dataSourceReference = primDocEntry.DataSourceReference;
        var mustBeAvailableSpecialPathResource = CheckSpecialPathResource(dataSourceReference!, out LegacyProjectSpecialPathResource? requestedSpecialPathResource);
        if (requestedSpecialPathResource is null)
        {
            //no special path resource needed
            NonSpecialPathPrimDocs.Add(primDocEntry);
            return;
        }
        List<PrimDocLegacyEntry>? entries = null;
        if (mustBeAvailableSpecialPathResource != null)
        {
            //special path base resource that has been found before
            entries = SpecialPathPrimDocs[mustBeAvailableSpecialPathResource];
        }
        else
        {
            //a special path resource that has to be checked
            mustBeAvailableSpecialPathResource = requestedSpecialPathResource;
            if (requestedSpecialPathResource.IsProjectManaged)
            {
                var projectManagedResource = requestedSpecialPathResource as LegacyProjectSpecialPathProjectManagedResource;
                LegacyProjectSpecialPathProjectManagedResource? original = null;
                if (projectManagedResource != null && OriginalProjectLibraries.TryGetValue(projectManagedResource.Guid, out original))
                {
                    projectManagedResource.Name = original.Name;
                    projectManagedResource.SpecialPathDefault = original.SpecialPath;
                }
                else
                {
                    projectManagedResource = null;
                }
                mustBeAvailableSpecialPathResource = projectManagedResource;
                if (mustBeAvailableSpecialPathResource is null)
                {
                    throw new InvalidDataException();
                }
            }
            if (mustBeAvailableSpecialPathResource != null)
            {
                if (mustBeAvailableSpecialPathResource.SpecialPathId == LegacyProjectSpecialPathResource.Id.Project)
                {
                    // The project folder resource is always marked automatically resolvable, so it
                    // never appears as a validation result of its own.
                    mustBeAvailableSpecialPathResource.IsAutomaticallyResolvable = true;
                }
                mustBeAvailableSpecialPathResource.ValidateAction = pathToBeValidated => ValidateSpecialPathResource(mustBeAvailableSpecialPathResource, pathToBeValidated);
                LegacyProjectResources.Add(mustBeAvailableSpecialPathResource);
                entries = SpecialPathPrimDocs[mustBeAvailableSpecialPathResource] = [];
            }
            requestedSpecialPathResource = mustBeAvailableSpecialPathResource;
            dataSourceReference!.SpecialPathResource = requestedSpecialPathResource;
        }
        if (entries != null)
        {
            entries.Add(primDocEntry);
        }
        else
        {
            NonSpecialPathPrimDocs.Add(primDocEntry);
        }
    }

    /// <summary>
    /// Memo references get a memo medium for their RefId; any other reference reaching here gets
    /// the Google Earth medium.
    /// </summary>
    private Medium CreateMediumForInternalReference(DataSourceReference dataSourceReference, ProjectImportEntityProperties entityProperties)
    {
        return dataSourceReference is MemoDataSourceReference ? ProjectBuilder.CreatePDMemoMedium((dataSourceReference as MemoDataSourceReference)!.RefId, entityProperties) : ProjectBuilder.GoogleEarthMedium(entityProperties);
    }

    #endregion ptLink cards

    #endregion card processing

    #region complete processing

    /// <summary>
    /// Maps every synchronization sequence of the project to documents. Each mapping entry becomes
    /// a data source reference whose special path resource is looked up before the document search.
    /// Lookup errors are logged and the entry skipped. Mapping stops as soon as two documents are
    /// found, and only sequences with exactly two documents are processed. A sequence that listed
    /// exactly two entries but resolved fewer is dropped with a warning, and other counts are
    /// dropped silently. Example: with three entries of which the first two resolve, the third is
    /// never looked up.
    /// </summary>
    private void ProcessAllSynchroSequences()
    {
        LegacyProject.WithSynchroSequencesDo(element =>
        {
            Dictionary<int, Document> mapping = [];
            var reader = new SynchroSequenceReader(element);
            SynchronizationSequence sequence = reader.Read();
            if (sequence.Mapping.Count >= 1)
            {
                foreach (var map in sequence.Mapping)
                {
                    Document? doc = null;
                    DataSourceReference? dataSourceReference = DataSourceReference.For(map);
                    if (dataSourceReference != null)
                    {
                        CheckSpecialPathResource(dataSourceReference);
                        try
                        {
                            doc = dataSourceReference.GetExistingDocumentFrom(DataSourceDocumentMapper);
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(ex, $"Error while processing synchro sequence '{sequence.Name}'");
                        }
                        if (doc != null)
                        {
                            // Documents are keyed by the sequence's document id, so two entries
                            // with the same id count as one.
                            mapping[map.DocumentId] = doc;
                        }
                    }
                    if (mapping.Count == 2)
                    {
                        break;
                    }
                }
            }
            if (mapping.Count == 2)
            {
                ProcessSynchroSequence(sequence, mapping);
            }
            else if (sequence.Mapping.Count == 2)
            {
                Log.Warn($"dropped synchro sequence {sequence.Name} - failed to find document(s)");
            }
        });
    }

    /// <summary>
    /// Converts each synchronization into candidate points, one entry per synchronization point.
    /// Multimedia documents start at the number before the first comma of Position. Non-PDF text
    /// documents parse the part before the first comma of AlternativePosition as two numbers
    /// separated by '@' and map the result through the document's medium. Example: "3@17,5" gives
    /// ParagraphColumnTextLocation.ForStart(17, 3). Points of any other document kind are left out.
    /// The candidates are passed to TranscriptSupport.
    /// </summary>
    private void ProcessSynchroSequence(SynchronizationSequence sequence, Dictionary<int, Document> mapping)
    {
        List<SynchroPointCandidate> pointCandidates = [];
        foreach (var syncro in sequence.Synchronizations)
        {
            List<SynchroPointEntryCandidate> entryCandidates = [];
            foreach (var syncroPoint in syncro.SynchroPoints)
            {
                var doc = mapping[syncroPoint.DocumentId];
                if (doc.IsMultimediaDocument)
                {
                    MultimediaLocation mmLocation = MultimediaLocation.ForStart(int.Parse(syncroPoint.Position.Split(',')[0]));
                    entryCandidates.Add(new SynchroPointEntryCandidate(doc, new ImportLocation(mmLocation)));
                }
                else if (((Source)doc).Medium.MediaType.IsKindOfNonPDFText())
                {
                    var positionAncestors = syncroPoint.AlternativePosition.Split(',')[0].Split('@');
                    var cHistoryNr = int.Parse(positionAncestors[0]);
                    ParagraphColumnTextLocation pciLocation = ParagraphColumnTextLocation.ForStart(int.Parse(positionAncestors[1]), cHistoryNr);
                    var loc = ProjectBuilder.MapRtfLocation(pciLocation, ((Source)doc).Medium);
                    entryCandidates.Add(new SynchroPointEntryCandidate(doc, loc));
                }
            }
            pointCandidates.Add(new SynchroPointCandidate(entryCandidates));
        }
        TranscriptSupport.PrepareTranscriptExtensions(ProjectBuilder!, pointCandidates);
    }

    /// <summary>
    /// Final steps of the building pass in fixed order. Network views, graphic locations and
    /// pending quotation locations are consolidated after the associated information. The
    /// term-based smart groups and smart codes follow, their parsers resolving ref ids through
    /// EntityWithRefId once every card has created its entities. The password comes last.
    /// </summary>
    private void ConsolidateProject(WorkUnit wu)
    {
        ConsolidateAssociatedInformation(wu);
        ProjectBuilder!.ConsolidateNetworkViews();
        ProjectBuilder.NormalizeGraphicLocations();
        ConvertPendingLocations(wu);
        ConsolidateSuperFamilies();
        ConsolidateSuperCodes();
        ProjectBuilder.ConsolidatePassword(wu);
    }

    /// <summary>
    /// After the builder's own consolidation, adds the geo property to each document whose derived
    /// type handler carries one; only documents already built are used, and the entries are copied
    /// into an array before the loop.
    /// </summary>
    private void ConsolidateAssociatedInformation(WorkUnit wu)
    {
        ProjectBuilder!.ConsolidateAssociatedInformation(wu);
        foreach (var pdEntry in PrimDocLegacyTable.Values.Where(primDocEntry =>
        {
            return primDocEntry.DerivedTypeHandler != null && !string.IsNullOrEmpty(primDocEntry.DerivedTypeHandler.GetGeoProperty());
        }).ToArray())
        {
            var geoString = pdEntry!.DerivedTypeHandler.GetGeoProperty();
            var document = pdEntry.ExistingDocument;
            ProjectImportHelper.AddGeoProperty(ProjectBuilder.ProjectSession!, document!, geoString);
        }
    }

    /// <summary>
    /// For each smart code, document and memo group, the term text stored by the builder is parsed
    /// with the Elements policy and set on the group. Ref ids are resolved through the builder, and
    /// the casts throw if a group id resolves to an entity of another type.
    /// </summary>
    private void ConsolidateSuperFamilies()
    {
        var project = ProjectBuilder!.CurrentProject;
        var groupGuidsFromTagGroups = ProjectBuilder.GetTagGroupRefIds();
        foreach (var groupGuid in groupGuidsFromTagGroups)
        {
            TermParser<Tag> termParser = new(ProjectBuilder.GetTagGroupTerm(groupGuid), ExtractionPolicy.Elements, project!, id => ProjectBuilder.EntityWithRefId(id));
            TermComponent<Tag>? term = termParser.Parse();
            ((TagGroup)ProjectBuilder.EntityWithRefId(groupGuid)!).SetTerm(term!);
        }
        var groupGuidsFromDocumentGroups = ProjectBuilder.GetDocumentGroupRefIds();
        foreach (var groupGuid in groupGuidsFromDocumentGroups)
        {
            TermParser<Document> termParser = new(ProjectBuilder.GetDocumentGroupTerm(groupGuid), ExtractionPolicy.Elements, project!, id => ProjectBuilder.EntityWithRefId(id));
            TermComponent<Document>? term = termParser.Parse();
            ((DocumentGroup)ProjectBuilder.EntityWithRefId(groupGuid)!).SetTerm(term!);
        }
        var groupGuidsFromMemoGroups = ProjectBuilder.GetMemoGroupRefIds();
        foreach (var groupGuid in groupGuidsFromMemoGroups)
        {
            TermParser<Memo> termParser = new(ProjectBuilder.GetMemoGroupTerm(groupGuid), ExtractionPolicy.Elements, project!, id => ProjectBuilder.EntityWithRefId(id));
            TermComponent<Memo>? term = termParser.Parse();
            ((MemoGroup)ProjectBuilder.EntityWithRefId(groupGuid)!).SetTerm(term!);
        }
    }

    /// <summary>
    /// For each smart code, the query term stored by the builder is parsed with the Quotations
    /// policy and set on the tag the id resolves to.
    /// </summary>
    private void ConsolidateSuperCodes()
    {
        var project = ProjectBuilder!.CurrentProject;
        var tagIdsFromQueriesTable = ProjectBuilder.GetQueryTagRefIds();
        foreach (var tagId in tagIdsFromQueriesTable)
        {
            TermParser<Quotation> termParser = new(ProjectBuilder.GetQueryTagTerm(tagId), ExtractionPolicy.Quotations, project!, id => ProjectBuilder.EntityWithRefId(id));
            TermComponent<Quotation>? term = termParser.Parse();
            ((Tag)ProjectBuilder.EntityWithRefId(tagId)!).SetTerm(term!);
        }
    }

    /// <summary>
    /// Lets the builder convert pending quotation locations. The first callback, whose amount
    /// argument is not used here, shows the status text, progress and cancel button. The second
    /// callback advances the progress by one each time the builder invokes it.
    /// </summary>
    private void ConvertPendingLocations(WorkUnit wu)
    {
        ProjectBuilder!.ConvertPendingLocations(wu
        , amount =>
        {
            if (AsyncClient != null)
            {
                AsyncClient.StatusText = UiStrings.Global__Converting_Quotation_Locations.UiString();
                AsyncClient.IsProgressVisible = true;
                AsyncClient.IsCancelEnabled = true;
            }
        }
        , () =>
        {
            if (AsyncClient != null)
            {
                AsyncClient.SetProgress(AsyncClient.ProgressValue + 1);
            }
        });
    }
    #endregion complete processing

    #endregion private and protected
}
