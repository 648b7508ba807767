/*
 * Builds a project from a transfer bundle by answering the calls of a project importer, which
 * drives it through IImportProjectBuilder. AddProject has to run first, because it creates the
 * ProjectSession through which every later call reaches the current project. The Add methods
 * rebuild entities from bundle properties with ProjectImportHelper, add them to the project, and
 * record each one in a dictionary keyed by its bundle reference id. Groups, links and network
 * nodes then look their members up in those dictionaries. Users and colors are registered up front
 * and turned into model objects only on first lookup. Text and PDF quotation locations that cannot
 * be set right away are queued per medium and converted in ConvertPendingLocationsBulk. The
 * Consolidate methods then adjust highwater marks, the password, users and quotation names.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JetBrains.Annotations;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.PDF.Services;
using RENVETIX.ElsaTia.BusinessFramework.Text.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;

namespace RENVETIX.ElsaTia.TransferBundle
{
    public partial class TransferBundleProjectBuilder : IDisposable, IImportProjectBuilder
    {
        /// <summary>
        /// Shared logger; the nested PendingMediumLocationsEntry class also writes to it when it
        /// gets a location kind it does not know.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A registered bundle user, held as name and optional Guid until GetUser turns it into a
        /// project User. It can also carry an action that attaches a comment to that user once the
        /// user has been resolved.
        /// </summary>
        private class UserEntry
        {
            public UserEntry([NotNull] string name, Guid? guid, Action<Entity>? addCommentAction = null)
            {
                Name = name;
                Guid = guid;
                AddCommentAction = addCommentAction;
            }

            [NotNull]
            public string Name { get; }

            public Guid? Guid { get; }

            /// <summary>
            /// Receives the resolved User when PerfomPendingCommentAction runs; it may be null, in
            /// which case the pending flag is only cleared.
            /// </summary>
            public Action<Entity>? AddCommentAction;
            /// <summary>
            /// GetUser sets this to true when it first stores a User, and
            /// PerfomPendingCommentAction clears it again. As a result the comment action runs at
            /// most once for each resolution.
            /// </summary>
            public bool PerformCommentActionIsPending;

            /// <summary>
            /// Stays null until GetUser stores the first user that ProjectImportHelper returns for
            /// this entry; later calls to GetUser do not overwrite it.
            /// </summary>
            public User? User;

            /// <summary>
            /// Does nothing unless a resolution has armed the flag, so calling it again after the
            /// action has run has no effect.
            /// </summary>
            public void PerfomPendingCommentAction()
            {
                if (!PerformCommentActionIsPending)
                    return;

                AddCommentAction?.Invoke(User);
                PerformCommentActionIsPending = false;
            }
        }

        /// <summary>
        /// Colors parsed by RegisterRgbColor, together with the entity properties needed to create
        /// a ColorDefinition later in GetColorDefinitionForId.
        /// </summary>
        private class ColorEntry
        {
            internal readonly ProjectImportEntityProperties EntityProperties;

            public ColorEntry(ProjectImportEntityProperties entityProperties, RgbColorValue colorValue,
                              RgbColorValue backColorValue)
            {
                EntityProperties = entityProperties;
                ColorValue = colorValue;
                BackgroundColorValue = backColorValue;
            }

            public RgbColorValue ColorValue { get; }

            public RgbColorValue BackgroundColorValue { get; }

            /// <summary>
            /// Turns the Invalid value, which marks a missing or unparsable background, into null,
            /// so that AddColor receives no background color in that case.
            /// </summary>
            public RgbColorValue? ValidBackgroundColorValue =>
                BackgroundColorValue == RgbColorValue.Invalid ? null : BackgroundColorValue;

            /// <summary>
            /// Filled on the first call to GetColorDefinitionForId and reused after that, so each
            /// registered id adds its color to the project only once.
            /// </summary>
            [CanBeNull] public ColorDefinition? ColorDefinition { get; internal set; }
        }

        /// <summary>
        /// Keyed by the bundle's user id. RegisterUser fills it; GetUserForId,
        /// ValidateAllUsersWithComments, ConsolidateUsers and the author, creator and modifier
        /// delegates in AddProject read it.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, UserEntry> UserTable = new Dictionary<string, UserEntry>();

        /// <summary>
        /// Keyed by the bundle's color id. Registering the same id again replaces the entry,
        /// together with any definition it already held.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, ColorEntry> ColorTable = new Dictionary<string, ColorEntry>();

        /// <summary>
        /// Every entity Guid seen so far by CheckGuidOn, across all entity kinds, so the same Guid
        /// on a document and on a memo also counts as a duplicate.
        /// </summary>
        private HashSet<Guid> EntityGuidsInUse = new HashSet<Guid>();

        /// <summary>
        /// Keyed by bundle reference id and filled only by AddDocument. Groups, EntityWithRefId and
        /// the GetDocument lookups read it.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, Document> Documents = new Dictionary<string, Document>();

        /// <summary>
        /// Uses the same keys as Documents, because AddDocument writes both dictionaries together.
        /// GetDocumentAndTransferMediaTypeForId depends on that when it indexes this dictionary for
        /// every document it finds.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, MediaContentType> OriginalDocumentContentTypes =
            new Dictionary<string, MediaContentType>();

        /// <summary>
        /// Filled by AddQuotation; quotations are looked up here for links and network nodes.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, Quotation> Quotations = new Dictionary<string, Quotation>();

        /// <summary>
        /// Filled by both AddTag overloads; the internal overload records a tag only when it has a
        /// non-empty id. Tag groups resolve their members here through GetCodeRelatedEntity.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, Tag> Tags = new Dictionary<string, Tag>();

        /// <summary>
        /// Keyed either by a bundle memo type id or by the textual intention itself, so
        /// GetMemoTypeForBundleModelId can find types that AddMemoTypeByName created.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, MemoType> MemoTypes = new Dictionary<string, MemoType>();

        /// <summary>
        /// Holds only memos that were added with a non-null reference id. AddMemoGroup indexes it
        /// directly.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, Memo> Memos = new Dictionary<string, Memo>();

        /// <summary>
        /// Filled by AddNetworkView; AddNetworkGroup indexes it directly, so views must be added
        /// before the groups that list them.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, NetworkView> NetworkViews = new Dictionary<string, NetworkView>();

        [NotNull]
        private readonly Dictionary<string, TagGroup> TagGroups = new Dictionary<string, TagGroup>();

        [NotNull]
        private readonly Dictionary<string, MemoGroup> MemoGroups = new Dictionary<string, MemoGroup>();

        [NotNull]
        private readonly Dictionary<string, DocumentGroup> DocumentGroups = new Dictionary<string, DocumentGroup>();

        /// <summary>
        /// Filled by AddNetworkGroup and reached through the "ng" prefix or through the unified
        /// lookup.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, NetworkViewGroup> NetworkGroups = new Dictionary<string, NetworkViewGroup>();

        /// <summary>
        /// Holds folders with a non-empty reference id. The prefix switch in EntityWithRefId cannot
        /// reach them; only the unified lookup does, and only as its last choice.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, Folder> Folders = new Dictionary<string, Folder>();

        /// <summary>
        /// Filled by AddRelation. GetRelationTypeForId reads it and returns null for ids it does
        /// not know.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, RelationType> RelationTypes = new Dictionary<string, RelationType>();

        /// <summary>
        /// Runs the separate work units of ExecuteWithoutValidation and is passed on when the
        /// password hash is stored.
        /// </summary>
        [NotNull]
        private readonly ApplicationSession AppSession;

        /// <summary>
        /// Set by AddProject and cleared by DropProjectSession; ProjectLibrary and CurrentProject
        /// return null while it is null.
        /// </summary>
        public ProjectSession? ProjectSession { get; private set; }

        [CanBeNull]
        private ProjectLibrary? ProjectLibrary => ProjectSession?.CurrentLibrary;

        [CanBeNull]
        public Project? CurrentProject => ProjectLibrary?.Project;

        /// <summary>
        /// After AddProject this is the project owner, since AddProject replaces the session's
        /// current user.
        /// </summary>
        [NotNull]
        private User CurrentUser => ProjectSession.CurrentUser;

        [CanBeNull]
        public User? Author { get; set; }

        [CanBeNull]
        public User? Owner { get; set; }

        /// <summary>
        /// The bundle being read. Its Info flags decide how reference ids are resolved and whether
        /// image quotations are normalized, and its ProductInfo is passed to LocationConverter.
        /// </summary>
        [NotNull] private readonly TransferBundleProject ProjectAccessor;

        [NotNull] public ProjectBundleInfo BundleInfo => ProjectAccessor.Info;

        /// <summary>
        /// Set to true in the constructor and has no setter.
        /// </summary>
        public bool UseLocalLibrary { get; }

        [NotNull]
        public LinkedMediaSupportRule LinkingRule { get; }

        /// <summary>
        /// Only stores its arguments. No project exists until AddProject runs, so CurrentProject
        /// stays null until then.
        /// </summary>
        public TransferBundleProjectBuilder(ApplicationSession appSession, TemporaryContentLibrary? temporaryLibrary,
                                            [NotNull] TransferBundleProject projectAccessor,
                                            LinkedMediaSupportRule? linkingRule, bool addCloudSyncProjectIgnoreSetting)
        {
            Contract.RequiresNotNull(appSession, nameof(appSession));
            AppSession = appSession;
            TemporaryLibrary = temporaryLibrary;
            ProjectAccessor = projectAccessor;
            LinkingRule = linkingRule;
            UseLocalLibrary = true;
            AddCloudSyncProjectIgnoreSetting = addCloudSyncProjectIgnoreSetting;
        }

        /// <summary>
        /// When it is not blank it is used as the project name in place of the bundle's own name.
        /// </summary>
        public string? DesiredProjectName { get; set; }

        /// <summary>
        /// Used only to copy text media that have children. When it is null such media are read
        /// where they are.
        /// </summary>
        [CanBeNull] private readonly TemporaryContentLibrary? TemporaryLibrary;

        /// <summary>
        /// The session user from before AddProject switched to the owner. Dispose puts this user
        /// back.
        /// </summary>
        [CanBeNull] private User? OriginalCurrentUser;

        /// <summary>
        /// Stored by AddProject and required by ConsolidatePasswordhash, which throws when it is
        /// null.
        /// </summary>
        [CanBeNull] private byte[]? PasswordHash;

        public void AddProject([NotNull] ProjectImportEntityProperties entityProperties, int primSuffix,
                               [CanBeNull] byte[]? passwordhash, Guid? saveId, [CanBeNull] WorkUnit? wu)
        {
            // The three delegates are handed to CreateAndAddProjectSession together with the
            // session they should use. They read UserTable, so users must be registered before
            // AddProject. The author key is indexed directly, while an empty creator or modifier
            // key gives null.
            Func<ProjectSession, User?> createAuthor = delegate(ProjectSession session)
            {
                return GetUser(UserTable[entityProperties.AuthorKey], session);
            };

            Func<ProjectSession, User?> createCreator = delegate(ProjectSession session)
            {
                if (!string.IsNullOrEmpty(entityProperties.CreatorKey))
                    return GetUser(UserTable[entityProperties.CreatorKey], session);
                return null;
            };

            Func<ProjectSession, User?> createModifier = delegate(ProjectSession session)
            {
                if (!string.IsNullOrEmpty(entityProperties.ModifierKey))
                    return GetUser(UserTable[entityProperties.ModifierKey], session);
                return null;
            };

            // A blank name falls back to the bundle name: null or "  " for DesiredProjectName
            // means entityProperties.TextualId is used.
            string textualId = DesiredProjectName;

            if (string.IsNullOrWhiteSpace(textualId))
            {
                textualId = entityProperties.TextualId;
            }

            ProjectSession = ProjectImportHelper.CreateAndAddProjectSession(wu, AppSession, entityProperties.Guid,
                textualId,
                createAuthor, entityProperties.Created, createCreator, entityProperties.ModifiedIfValid(),
                createModifier, primSuffix, saveId, AddCloudSyncProjectIgnoreSetting);
            // Saved before the switch below, so that Dispose can restore the user the session was
            // created with.
            OriginalCurrentUser = ProjectSession.CurrentUser;

            // From here on CurrentUser, Owner and Author all return the project owner, and
            // GetUserForId(null) also returns it through Owner.
            ProjectSession.CurrentUser = CurrentProject.Owner;
            Owner = CurrentUser;
            Author = CurrentUser;

            PasswordHash = passwordhash;
            // The flags are combined with OR, so flags that session creation already set stay.
            // When duplicate codings are not allowed, OR with None leaves the flags unchanged.
            ProjectSession.Project.ProjectFlags |= entityProperties.AllowDuplicateCodings
                ? Project.ProjectFlagsEnum.AllowDuplicateNaming
                : Project.ProjectFlagsEnum.None;
            // These four flags are added on every import, whatever the bundle contains.
            ProjectSession.Project.ProjectFlags |= Project.ProjectFlagsEnum.UnleashVotingIndicator_Experimental |
                                                   Project.ProjectFlagsEnum.UnleashAbsence |
                                                   Project.ProjectFlagsEnum.ProjectWideWorkingSetExperimental |
                                                   Project.ProjectFlagsEnum.PandoraBox_Experimental;
        }

        [CanBeNull]
        public ProjectImportExceptionHandlerResult? LastProjectImportExceptionHandlerResult { get; set; }

        /// <summary>
        /// After this, CurrentProject and ProjectLibrary return null, and Dispose no longer
        /// restores the original user.
        /// </summary>
        public void DropProjectSession()
        {
            ProjectSession = null;
        }

        /// <summary>
        /// Coauthors are not stored; a non-null id is only logged.
        /// </summary>
        public void AddProjectCoauthor([CanBeNull] string? authorId)
        {
            if (authorId != null)
                Log.Warn(string.Format("project coauthor: \"{0}\" ignored".NlsNeutral(), authorId));
        }

        /// <summary>
        /// The finalizer runs the same restoring code as Dispose, through Dispose(false).
        /// </summary>
        ~TransferBundleProjectBuilder()
        {
            // Do not re-create Dispose clean-up code here. 
            // Calling Dispose(false) is optimal, in terms of
            // readability and maintainability. 
            Dispose(false);
        }

        /// <summary>
        /// Makes repeated disposal do nothing, whether it comes from Dispose or from the finalizer.
        /// </summary>
        private bool Disposed;

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            if (Disposed)
                return;
            // The original user is restored only when a session still exists and AddProject
            // captured a user, so a builder that never added a project changes nothing.
            if (ProjectSession != null && OriginalCurrentUser != null)
                ProjectSession.CurrentUser = OriginalCurrentUser;
            Disposed = true;
        }

        /// <summary>
        /// Passed to CreateAndAddProjectSession in AddProject.
        /// </summary>
        private bool AddCloudSyncProjectIgnoreSetting { get; set; }

        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Asks ProjectImportHelper for the user on every call and returns its answer. Only the
        /// first answer is stored on the entry, and storing it arms the pending comment action.
        /// </summary>
        [CanBeNull]
        private static User? GetUser([NotNull] UserEntry entry, ProjectSession projectSession)
        {
            var user = ProjectImportHelper.GetUser(entry.Name, entry.Guid, projectSession);
            if (entry.User == null)
            {
                entry.User = user;
                entry.PerformCommentActionIsPending = true;
            }

            return user;
        }

        /// <summary>
        /// A second registration under the same id replaces the entry, which drops any user or
        /// pending action it held.
        /// </summary>
        public void RegisterUser([NotNull] string id, [NotNull] string name, Guid? guid,
                                 Action<Entity>? addCommentAction = null)
        {
            UserTable[id] = new UserEntry(name, guid, addCommentAction);
        }

        /// <summary>
        /// A null id stands for the owner. An unknown id throws KeyNotFoundException from the
        /// dictionary indexer. A cached User is returned without asking the helper again.
        /// NewEnityProperties hands this method to every properties object it creates.
        /// </summary>
        public User? GetUserForId(string? id)
        {
            if (id == null)
                return Owner;
            var entry = UserTable[id];
            return entry.User ?? GetUser(entry, ProjectSession);
        }

        /// <summary>
        /// Resolves every registered user that is not yet resolved, then runs its pending comment
        /// action. Users resolved earlier through GetUserForId still have the flag set, so their
        /// actions also run here, once.
        /// </summary>
        public void ValidateAllUsersWithComments()
        {
            foreach (var pair in UserTable)
            {
                var entry = pair.Value;
                if (entry.User == null)
                    GetUser(entry, ProjectSession);
                entry.PerfomPendingCommentAction();
            }
        }

        /// <summary>
        /// Returns the registered name without resolving a project User; the id must have been
        /// registered.
        /// </summary>
        public string? GetUserNameForId(string? id)
        {
            return UserTable[id].Name;
        }

        /// <summary>
        /// Bad colors never make registration fail. An unparsable foreground is stored as Invalid.
        /// The background stays Invalid when it is null, empty or unparsable, and
        /// ValidBackgroundColorValue then passes null on.
        /// </summary>
        public void RegisterRgbColor(string id, ProjectImportEntityProperties entityProperties, string textualHexColor,
                                     string? textualHexBackColor)
        {
            RgbColorValue colorValue;
            try
            {
                colorValue = RgbColorValue.FromRgbString(textualHexColor);
            }
            catch (InvalidColorValueException)
            {
                colorValue = RgbColorValue.Invalid;
            }

            RgbColorValue backColorValue = RgbColorValue.Invalid;
            if (!string.IsNullOrEmpty(textualHexBackColor))
            {
                try
                {
                    backColorValue = RgbColorValue.FromRgbString(textualHexBackColor);
                }
                catch (InvalidColorValueException)
                {
                }
            }

            // Replaces any earlier entry under this id, so a definition created from the old entry
            // is no longer returned for it.
            ColorTable[id] = new ColorEntry(entityProperties, colorValue, backColorValue);
        }

        /// <summary>
        /// Unlike users, a null or unknown id gives null rather than an exception. The first
        /// successful call adds the color to CurrentProject, so the project must exist by then.
        /// </summary>
        public ColorDefinition? GetColorDefinitionForId(string? id)
        {
            if (id == null)
                return null;
            if (!ColorTable.TryGetValue(id, out var entry))
                return null;
            if (entry.ColorDefinition == null)
            {
                entry.ColorDefinition = ProjectImportHelper.AddColor(CurrentProject, entry.EntityProperties,
                    entry.ColorValue, entry.ValidBackgroundColorValue);
            }

            return entry.ColorDefinition;
        }

        /// <summary>
        /// Runs the action in a new work unit from AppSession with RequestedSanityCheck set to
        /// None. ConvertPendingLocationsBulk uses it once per medium.
        /// </summary>
        private void ExecuteWithoutValidation(Action<WorkUnit> action)
        {
            AppSession.ExecuteWork(wu =>
            {
                wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;
                action(wu);
            });
        }

        public Document AddDocument(string id, int documentNumber,
                                    [NotNull] ProjectImportEntityProperties entityProperties, int lastUsedQuotationNumber,
                                    Medium? medium, MediaContentType originalMediaContentType)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
            // A duplicate Guid is replaced inside entityProperties by CheckGuidOn, so the document
            // below is created with the new Guid and the import goes on after the warning.
            if (!CheckGuidOn(entityProperties))
            {
                Log.Warn($"Guid already in use on document number: {documentNumber}");
            }

            var document =
                ProjectImportHelper.Recreate<Document>(entityProperties);
            // Taken from the bundle as it is; ConsolidateHighwaterMarks raises it later when it is
            // below the document's quotation count.
            document.QuotationHighwaterMark = lastUsedQuotationNumber;
            document.Number = documentNumber;
            document.Medium = medium;
            // The document's first layer gets number 1 and properties that keep the change log but
            // carry a different Guid from the document.
            var layer = ProjectImportHelper.Recreate<Layer>(
                entityProperties.EnityPropertiesWithSameChangeLogAndExtraGuid(), 1);
            document.AddLayer(layer);

            CurrentProject.AddDocument(document);

            // Both dictionaries are written under the same id, which the media type lookup in
            // GetDocumentAndTransferMediaTypeForId relies on.
            Documents[id] = document;
            OriginalDocumentContentTypes[id] = originalMediaContentType;

            return document;
        }

        public Layer EstablishLayer([NotNull] Source source, int? number,
                                    [NotNull] ProjectImportEntityProperties entityProperties)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
            // An existing layer with this number is reused. Otherwise a new one is created, and a
            // null number becomes layer 1: EstablishLayer(source, null, p) on a source without
            // such a layer adds layer number 1.
            var layer = source.GetLayer(number);
            if (layer != null)
                return layer;
            layer = ProjectImportHelper.Recreate<Layer>(entityProperties, number ?? 1);
            source.AddLayer(layer);
            return layer;
        }

        public void OnDocumentProcessed([CanBeNull] Document document)
        {
            // Only documents with a PDF or Image medium have graphic quotations normalized;
            // documents without a medium and other media types are left as they are.
            if (document.Medium == null)
                return;

            if (document.Medium.MediaType == MediaContentType.PDF)
            {
                NormalizePDFGraphicQuotations(document);
            }
            else if (document.Medium.MediaType == MediaContentType.Image)
            {
                NormalizeGraphicQuotations(document);
            }
        }

        /// <summary>
        /// Rewrites the rectangle of every PDFGraphicLocation from page coordinates into logical
        /// coordinates. X1,Y1 and X2,Y2 are used as opposite corners. The PDF is loaded on the
        /// first such quotation and at most once per document, so documents without graphic
        /// quotations never load it.
        /// </summary>
        public void NormalizePDFGraphicQuotations([NotNull] Document document)
        {
            IPdfNativeDocument? pdf = null;

            foreach (var layer in document.Layers)
            {
                foreach (var quotation in layer.Quotations)
                {
                    if (quotation.Location is PDFGraphicLocation location)
                    {
                        if (pdf == null)
                        {
                            ProjectSession.GetContentReadAccess(document.Medium.CurrentContentHandle)
                                    .WithReadableFileDo(fi => { pdf = PdfFactory.Current.LoadDocument(fi.FullName); });
                        }

                        // Throws when reading the content did not produce a document, for example
                        // when the readable file action did not run.
                        if (pdf == null)
                        {
                            throw new TransferBundleProjectBuilderException("Failed to load PDF".NlsNeutral());
                        }

                        var pdfLocation = location;
                        // The page is chosen by FirstPage and loaded for each quotation before its
                        // coordinates are converted.
                        var page = pdf.GetPage(pdfLocation.FirstPage);
                        page.Load();

                        Point pageStart = new Point(pdfLocation.X1, pdfLocation.Y1);
                        Point pageEnd = new Point(pdfLocation.X2, pdfLocation.Y2);

                        Point logicalStart = page.PageToLogical(pageStart);
                        Point logicalEnd = page.PageToLogical(pageEnd);

                        pdfLocation.Rectangle = new Rect(logicalStart, logicalEnd);
                    }
                }
            }

            // Disposes the native PDF only if one was loaded.
            if (pdf != null)
                pdf.Dispose();
        }

        public void NormalizeGraphicQuotations([NotNull] Document document)
        {
            // Works only on bundles whose info says image locations may be unnormalized. Without
            // media metadata, or when the helper reports the image is already normalized, nothing
            // changes.
            if (!ProjectAccessor.Info.MayContainUnnormalizedGraphicLocations)
                return;

            var meta = MediaMetaDataService.GetMediaMetaData(document, this.ProjectSession);
            if (meta == null)
                return;

            var nmh = new NormalizeGraphicQuotationHelper(meta);
            if (nmh.GraphicIsNormalized)
                return;

            foreach (var layer in document.Layers)
            {
                foreach (var quotation in layer.Quotations)
                {
                    // Each GraphicLocation in every layer is normalized in place; quotations with
                    // other kinds of location are skipped.
                    var location = quotation.Location as GraphicLocation;
                    if (location == null)
                        continue;
                    nmh.NormalizeGraphicLocation(location);
                }
            }
        }

        /// <summary>
        /// Returns true when the properties carry no Guid or a Guid not seen before, and records
        /// it. On a duplicate it writes a new Guid into the properties, records that one and
        /// returns false. Example: two entities both carrying Guid G; the first gives true, and the
        /// second leaves with a new Guid and false. Callers only log and keep going.
        /// </summary>
        private bool CheckGuidOn(ProjectImportEntityProperties properties)
        {
            Guid? guid = properties.Guid;

            if (guid != null)
            {
                Guid g = guid.Value;
                if (!this.EntityGuidsInUse.Contains(g))
                {
                    this.EntityGuidsInUse.Add(g);
                }
                else
                {
                    properties.Guid = Guid.NewGuid();
                    this.EntityGuidsInUse.Add(properties.Guid.Value);

                    return false;
                }
            }

            return true;
        }

        public Quotation AddQuotation(string quotationId, int quotationNumber, [NotNull] Source source,
                                      Layer? layer, [NotNull] ProjectImportQuotationProperties entityProperties,
                                      [NotNull] ImportLocation location)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(location, nameof(location));

            // A null layer means the source's default layer.
            if (layer == null)
                layer = source.DefaultLayer();
            Quotation newQuotation;

            if (!CheckGuidOn(entityProperties))
            {
                // The warning names the document number when the source is a document, and the
                // source name otherwise, for instance for a memo.
                var document = source as Document;
                if (document != null)
                {
                    Log.Warn($"Guid already in use on quotation number: {document.Number}:{quotationNumber}");
                }
                else
                {
                    Log.Warn($"Guid already in use on quotation number: {source.Name}:{quotationNumber}");
                }
            }

            newQuotation = ProjectImportHelper.Recreate<Quotation>(entityProperties, quotationNumber);
            // A location that can be used directly is set now. Any other is queued under the
            // source's medium and stays unset on the quotation until ConvertPendingLocationsBulk
            // converts it.
            if (location.DirectLocation == null)
            {
                GetPendingMediumLocationsEntry(source.Medium).AddEntry(location, layer, newQuotation);
            }
            else
            {
                newQuotation.Location = location.DirectLocation;
            }

            // The quotation joins its layer and becomes reachable by quotationId, whether or not
            // its location is still pending.
            layer.Quotations.Add(newQuotation);
            Quotations[quotationId] = newQuotation;

            return newQuotation;
        }

        /// <summary>
        /// Writes the checked name back into the properties instead of returning it, so anything
        /// later built from the same properties sees it. This overload checks the name without a
        /// parent or effective type.
        /// </summary>
        public void EnsureTagNameToBeValid([NotNull] ProjectImportEntityProperties entityProps)
        {
            var textualId = entityProps.TextualId;
            var naming = new EntityNameValidator(CurrentProject);
            entityProps.TextualId = naming.ValidateCodeName(textualId);
        }

        /// <summary>
        /// Same as the overload above, but the name is checked with the parent tag and effective
        /// type passed in.
        /// </summary>
        public void EnsureTagNameToBeValid([CanBeNull] Tag? parentTag, [NotNull] ProjectImportEntityProperties entityProps,
                                           EffectiveType effectiveType)
        {
            var textualId = entityProps.TextualId;
            var naming = new EntityNameValidator(CurrentProject);
            entityProps.TextualId = naming.ValidateCodeName(textualId, parentTag, effectiveType);
        }

        [CanBeNull]
        public Tag AddTag(string refId, [NotNull] ProjectImportEntityProperties entityProperties,
                          [CanBeNull] ColorDefinition? colorDefinition)
        {
            // The color is assigned only when one is given, so a null definition keeps whatever
            // Recreate set.
            var newTag = ProjectImportHelper.Recreate<Tag>(entityProperties);
            if (colorDefinition != null)
            {
                newTag.ColorDefinition = colorDefinition;
            }

            CurrentProject.AddTag(newTag);

            // A later tag with the same refId replaces this one in the table; both stay in the
            // project.
            Tags[refId] = newTag;

            return newTag;
        }

        /// <summary>
        /// Builds a tag under the given parent from common properties. The tag is always added to
        /// the project, but recorded in Tags only when its Id is non-empty, so tags without an id
        /// cannot be referenced later.
        /// </summary>
        internal Tag? AddTag([NotNull] Tag parentTag, CommonTagProperties commonTagProperties)
        {
            var newTag = ProjectImportHelper.RecreateTag(ProjectSession, parentTag, commonTagProperties);
            if (commonTagProperties.ColorDefinition != null)
            {
                newTag.ColorDefinition = commonTagProperties.ColorDefinition;
            }

            CurrentProject.AddTag(newTag);

            if (!string.IsNullOrEmpty(commonTagProperties.Id))
            {
                Tags[commonTagProperties.Id] = newTag;
            }
            return newTag;
        }

        [CanBeNull]
        public MemoType? AddMemoType(string refId, [NotNull] ProjectImportEntityProperties entityProperties)
        {
            // The type comes from GetOrCreateMemoType on CurrentProject; a null refId skips
            // recording it.
            var newMemoType = ProjectImportHelper.GetOrCreateMemoType(CurrentProject, entityProperties);
            if (refId != null)
                MemoTypes[refId] = newMemoType;
            return newMemoType;
        }

        /// <summary>
        /// Builds new properties whose textual id is the intention string, and registers the type
        /// under that same string as refId.
        /// </summary>
        [CanBeNull]
        public MemoType AddMemoTypeByName([NotNull] string textualIntention)
        {
            var prop = NewEnityProperties<ProjectImportEntityProperties>();
            prop.AcceptTextualId(textualIntention);
            return AddMemoType(textualIntention, prop);
        }

        /// <summary>
        /// A known key returns its type. An unknown key is taken as a textual intention: a type is
        /// created and registered under that key. Example: asking twice for an unknown "analysis"
        /// creates the type on the first call and finds it on the second.
        /// </summary>
        [CanBeNull]
        public MemoType GetMemoTypeForBundleModelId([NotNull] string textualIntentionOrTypeId)
        {
            MemoType? memoType;
            if (!MemoTypes.TryGetValue(textualIntentionOrTypeId, out memoType))
            {
                memoType = AddMemoTypeByName(textualIntentionOrTypeId);
            }
            return memoType;
        }

        public void EnsureMemoNameToBeValid([NotNull] ProjectImportEntityProperties entityProps)
        {
            // An empty name is replaced by the localized default memo label before uniqueness is
            // checked.
            var textualId = string.IsNullOrEmpty(entityProps.TextualId)
                ? UiStrings.Global__Memo.UiString()
                : entityProps.TextualId;
            // The lambda reads CurrentProject.Memos when the rule checks, so uniqueness is tested
            // against the memos present at that moment. The unique name is then written back into
            // the properties.
            var naming = new MemoNamingRule(() => CurrentProject.Memos)
            {
                Name = textualId,
            };
            naming.EnsureNameToBeUnique(true);
            entityProps.TextualId = naming.ConformingName;
        }

        [CanBeNull]
        public Memo AddMemo([CanBeNull] string refId, [NotNull] ProjectImportEntityProperties entityProperties,
                            [NotNull] string textualIntentionOrTypeId, Medium? medium)
        {
            // The memo type is resolved first and may be created here from the textual intention.
            var memoType = GetMemoTypeForBundleModelId(textualIntentionOrTypeId);

            if (!CheckGuidOn(entityProperties))
            {
                Log.Warn(string.Format("Guid already in use on Memo named: \"{0}\" [{1}]".NlsNeutral(),
                    entityProperties.TextualId, refId));
            }

            var newMemo = ProjectImportHelper.Recreate<Memo>(entityProperties, memoType);
            newMemo.Medium = medium;

            CurrentProject.AddMemo(newMemo);

            // A memo added without a refId exists in the project but cannot be referenced by memo
            // groups, links or network nodes.
            if (refId != null)
                Memos[refId] = newMemo;

            return newMemo;
        }

        /// <summary>
        /// Members are looked up by reference id when the group is built. Each tag must therefore
        /// already be in Tags, otherwise GetCodeRelatedEntity throws KeyNotFoundException. A null
        /// list gives an empty group.
        /// </summary>
        [CanBeNull]
        public TagGroup AddTagGroup([NotNull] string refId, [NotNull] ProjectImportEntityProperties entityProperties,
                                    [CanBeNull] IEnumerable<string>? itemIds = null)
        {
            var newGroup = ProjectImportHelper.Recreate<TagGroup>(entityProperties);
            if (itemIds != null)
            {
                foreach (var entryId in itemIds)
                {
                    var tag = GetCodeRelatedEntity(entryId);
                    newGroup.ExplicitEntries.Add(tag);
                }
            }

            CurrentProject.TagGroups.Add(newGroup);

            TagGroups[refId] = newGroup;

            return newGroup;
        }

        /// <summary>
        /// Members come from Memos by direct indexing, so each listed memo must have been added
        /// with that refId first.
        /// </summary>
        [CanBeNull]
        public MemoGroup AddMemoGroup([NotNull] string refId, [NotNull] ProjectImportEntityProperties entityProperties,
                                      [CanBeNull] IEnumerable<string>? itemIds = null)
        {
            var newGroup = ProjectImportHelper.Recreate<MemoGroup>(entityProperties);
            if (itemIds != null)
            {
                foreach (var entryId in itemIds)
                {
                    var memo = Memos[entryId];
                    newGroup.ExplicitEntries.Add(memo);
                }
            }

            CurrentProject.MemoGroups.Add(newGroup);

            MemoGroups[refId] = newGroup;

            return newGroup;
        }

        /// <summary>
        /// Members come from Documents by direct indexing, so each listed document must have been
        /// added first.
        /// </summary>
        [CanBeNull]
        public DocumentGroup AddDocumentGroup([NotNull] string refId, [NotNull] ProjectImportEntityProperties entityProperties,
                                              [CanBeNull] IEnumerable<string>? itemIds = null)
        {
            var newGroup = ProjectImportHelper.Recreate<DocumentGroup>(entityProperties);
            if (itemIds != null)
            {
                foreach (var entryId in itemIds)
                {
                    var document = Documents[entryId];
                    newGroup.ExplicitEntries.Add(document);
                }
            }

            CurrentProject.DocumentGroups.Add(newGroup);

            DocumentGroups[refId] = newGroup;

            return newGroup;
        }

        /// <summary>
        /// Members come from NetworkViews by direct indexing, so each listed view must have been
        /// added first.
        /// </summary>
        [CanBeNull]
        public NetworkViewGroup AddNetworkGroup([NotNull] string refId, [NotNull] ProjectImportEntityProperties entityProperties,
                                                [CanBeNull] IEnumerable<string>? itemIds = null)
        {
            var newGroup = ProjectImportHelper.Recreate<NetworkViewGroup>(entityProperties);
            if (itemIds != null)
            {
                foreach (var entryId in itemIds)
                {
                    var networkView = NetworkViews[entryId];
                    newGroup.ExplicitEntries.Add(networkView);
                }
            }

            CurrentProject.NetworkViewGroups.Add(newGroup);

            NetworkGroups[refId] = newGroup;

            return newGroup;
        }

        /// <summary>
        /// Creates an empty view. Nodes are added later through AddNetworkViewNode, which takes the
        /// view object rather than its id.
        /// </summary>
        [CanBeNull]
        public NetworkView AddNetworkView([NotNull] string refId, [NotNull] ProjectImportEntityProperties entityProperties)
        {
            var newNetwork = ProjectImportHelper.Recreate<NetworkView>(entityProperties);

            CurrentProject.AddNetworkView(newNetwork);

            NetworkViews[refId] = newNetwork;

            return newNetwork;
        }

        [CanBeNull]
        public Folder AddFolder([CanBeNull] string refId, [NotNull] ProjectImportEntityProperties entityProperties,
                                EntityType contentType, [CanBeNull] Folder? parentFolder)
        {
            // A duplicate Guid is replaced here without a warning. The parent is passed as an
            // object, so parent folders must be created before their children.
            CheckGuidOn(entityProperties);
            var newFolder = ProjectImportHelper.Recreate<Folder>(entityProperties);

            newFolder.ContentType = contentType;
            newFolder.Folder = parentFolder;

            CurrentProject.AddFolder(newFolder);
            if (!string.IsNullOrEmpty(refId))
            {
                Folders[refId] = newFolder;
            }

            return newFolder;
        }

        [CanBeNull]
        public NetworkViewNode AddNetworkViewNode([NotNull] NetworkView networkView, [NotNull] string entityId,
                                                  System.Drawing.Point position,
                                                  System.Drawing.Size? extend,
                                                  bool showComment, bool showPreview, bool showGroundedness,
                                                  bool showDensity, int order)
        {
            Contract.RequiresNotNull(networkView, nameof(networkView));

            // The shown entity is resolved through EntityWithRefId, so it must have been added
            // before the node. System.Drawing point and size values are copied into model geometry
            // types.
            Entity entity = EntityWithRefId(entityId);
            NetworkViewNode node;
            RENVETIX.ElsaTia.Model.Geometry.Point modelPosition = new RENVETIX.ElsaTia.Model.Geometry.Point(position.X, position.Y);
            // Without a size the node uses the constructor that takes only a position and an
            // order.
            if (extend == null)
            {
                node = new NetworkViewNode(entity, modelPosition, order);
            }
            else
            {
                var size = extend.Value;
                RENVETIX.ElsaTia.Model.Geometry.Size modelSize = new RENVETIX.ElsaTia.Model.Geometry.Size(size.Width, size.Height);
                node = new NetworkViewNode(entity, modelPosition, modelSize, order);
            }

            // The display flags are set after construction, whichever constructor was used.
            node.ShowComment = showComment;
            node.ShowPreview = showPreview;
            node.ShowGroundedness = showGroundedness;
            node.ShowDensity = showDensity;

            networkView.Nodes.Add(node);

            return node;
        }

        public RelationType? AddRelation(string? refId, [NotNull] ProjectImportEntityProperties entityProperties,
                                         string? legacyId, bool symmetric, RelationTypeDashStyle lineStyle,
                                         RelationCategory relationCategory, ColorDefinition? colorDefinition)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));

            // Relation types are matched by Guid, so a missing Guid stops the import with an
            // exception.
            if (!entityProperties.Guid.HasValue)
            {
                throw new TransferBundleProjectBuilderException("Guid is missing".NlsNeutral());
            }

            // An existing type with this Guid is updated rather than added again. Its name,
            // symmetry and line style change, while its category and legacy id stay.
            RelationType newType = CurrentProject.GetRelationType(entityProperties.Guid.Value);
            if (newType != null)
            {
                string name = entityProperties.TextualId;
                if (!string.IsNullOrEmpty(name))
                {
                    // The name changes only when it differs. Example: the existing "is part of"
                    // and a bundle name of "is part of" keep the name; a bundle name "causes" is
                    // passed through GetUniqueName for the category.
                    name = newType.Name.Equals(name)
                        ? name
                        : RelationTypeNamingRule.GetUniqueName(CurrentProject, relationCategory, name);
                    newType.Name = name;
                }

                newType.IsSymmetric = symmetric;
                newType.LineStyle = lineStyle;
            }

            if (newType == null)
            {
                ProjectImportHelper.ValidateCreationAttributes(CurrentProject, entityProperties);
                RelationTypeNamingRule naming = new RelationTypeNamingRule(CurrentProject, relationCategory);
                naming.Name = entityProperties.TextualId;
                // A name that fails validation is made unique within the category. An empty name
                // first becomes "Relation" and then a unique variant of it.
                if (!naming.IsNameValid())
                {
                    if (string.IsNullOrEmpty(entityProperties.TextualId))
                    {
                        entityProperties.TextualId = "Relation".NlsNeutral();
                    }
                    entityProperties.TextualId =
                        RelationTypeNamingRule.GetUniqueName(CurrentProject, relationCategory,
                            entityProperties.TextualId);
                }

                newType = ProjectImportHelper.Recreate<RelationType>(entityProperties, legacyId, symmetric, lineStyle,
                    relationCategory);
                CurrentProject.AddRelationType(newType);
            }

            // The color is applied to both updated and new types when one is given.
            if (colorDefinition != null)
            {
                newType.ColorDefinition = colorDefinition;
            }

            // The type is recorded under refId, so later links can name it through
            // GetRelationTypeForId.
            RelationTypes[refId] = newType;

            return newType;
        }

        public Link? AddLink(RelationCategory relationCategory, string? relationId, string? sourceId, string? targetId,
                            ProjectImportEntityProperties entityProperties)
        {
            // The relation comes from an explicit id or from the category's default type. Then
            // both ends are resolved by reference id and checked against the category.
            RelationType relationType = GetRelationType(relationCategory, relationId);
            Entity source = EntityWithRefId(sourceId);
            Entity target = EntityWithRefId(targetId);

            CheckLinkEntities(relationType, source, target);

            // Unsupported code-to-quotation pairs are logged and give null instead of an
            // exception. The effective type is added to the message for tag ends.
            if (!IsLinkingSupported(relationType, source, target))
            {
                string sourceDescription = source.EntityType.ToString();
                if (source is Tag sourceTag)
                {
                    sourceDescription += $"({sourceTag.EffectiveType})";
                }

                string targetDescription = target.EntityType.ToString();
                if (target is Tag targetTag)
                {
                    targetDescription += $"({targetTag.EffectiveType})";
                }

                string message =
                    $"Not supported to create link between {sourceDescription} and {targetDescription} with relation: {relationType.Category}";
                Log.Warn(message);
                return null;
            }

            Link weakLink = ProjectImportHelper.Recreate<Link>(CurrentProject, entityProperties, relationType, source,
                target);

            CurrentProject.AddLink(weakLink);
            return weakLink;
        }

        /// <summary>
        /// Only code-to-quotation relations are checked by LinkAction; every other category counts
        /// as supported.
        /// </summary>
        private bool IsLinkingSupported(RelationType relationType, Entity source, Entity target)
        {
            if (relationType.Category != RelationCategory.CodeQuotationRelation)
                return true;

            return LinkAction.IsLinkingSupported(source, target);
        }

        /// <summary>
        /// With an id, the type comes from RelationTypes. Without one, the category picks the
        /// project's built-in relation type. Categories that have no case here, such as
        /// CodeCodeRelation and QuotationQuotationRelation, throw.
        /// </summary>
        private RelationType GetRelationType(RelationCategory relationCategory, string? relationId)
        {
            if (relationId != null)
                return GetRelationTypeForId(relationId);

            switch (relationCategory)
            {
                case RelationCategory.CodeQuotationRelation:
                    return CurrentProject.CodeQuotationRelationType;
                case RelationCategory.MemoQuotation:
                    return CurrentProject.MemoQuotationRelationType;
                case RelationCategory.MemoDocument:
                    return CurrentProject.MemoDocumentRelationType;
                case RelationCategory.MemoGroup:
                    return CurrentProject.MemoGroupRelationType;
                case RelationCategory.MemoNetwork:
                    return CurrentProject.MemoNetworkRelationType;
                case RelationCategory.MemoCode:
                    return CurrentProject.MemoCodeRelationType;
                case RelationCategory.MemoMemo:
                    return CurrentProject.MemoMemoRelationType;
                // Tag-to-document links use the project's code-document relation type.
                case RelationCategory.TagDocumentRelation:
                    return CurrentProject.CodeDocumentRelationType;
            }

            throw new TransferBundleProjectException("relation is unspecified for non weak link".NlsNeutral());
        }

        /// <summary>
        /// Sets the expected source and target types for the category. An end passes when its type
        /// equals the expected type or is a subclass of it, so for MemoGroup any subclass of Group
        /// passes as the target.
        /// </summary>
        private void CheckLinkEntities(RelationType relationType, Entity source, Entity target)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(target, nameof(target));

            Type? expectedSourceType = null;
            Type? expectedTargetType = null;

            switch (relationType.Category)
            {
                case RelationCategory.CodeCodeRelation:
                    expectedSourceType = typeof(Tag);
                    expectedTargetType = typeof(Tag);
                    break;
                case RelationCategory.QuotationQuotationRelation:
                    expectedSourceType = typeof(Quotation);
                    expectedTargetType = typeof(Quotation);
                    break;

                case RelationCategory.CodeQuotationRelation:
                    expectedSourceType = typeof(Tag);
                    expectedTargetType = typeof(Quotation);
                    break;
                case RelationCategory.MemoQuotation:
                    expectedSourceType = typeof(Memo);
                    expectedTargetType = typeof(Quotation);
                    break;
                case RelationCategory.MemoDocument:
                    expectedSourceType = typeof(Memo);
                    expectedTargetType = typeof(Document);
                    break;
                case RelationCategory.MemoGroup:
                    expectedSourceType = typeof(Memo);
                    expectedTargetType = typeof(Group);
                    break;
                case RelationCategory.MemoNetwork:
                    expectedSourceType = typeof(Memo);
                    expectedTargetType = typeof(NetworkView);
                    break;
                case RelationCategory.MemoCode:
                    expectedSourceType = typeof(Memo);
                    expectedTargetType = typeof(Tag);
                    break;
                case RelationCategory.MemoMemo:
                    expectedSourceType = typeof(Memo);
                    expectedTargetType = typeof(Memo);
                    break;
                case RelationCategory.TagDocumentRelation:
                    expectedSourceType = typeof(Tag);
                    expectedTargetType = typeof(Document);
                    break;
            }

            Type? sourceType = source.GetType();
            // A mismatch throws TransferBundleProjectException naming the actual type and the
            // category.
            if (sourceType != expectedSourceType && !sourceType.IsSubclassOf(expectedSourceType))
            {
                throw new TransferBundleProjectException(string.Format("unexpected link source({0}) for: {1}".NlsNeutral(),
                    sourceType, relationType.Category));
            }

            var targetType = target.GetType();
            if (targetType != expectedTargetType && !targetType.IsSubclassOf(expectedTargetType))
            {
                throw new TransferBundleProjectException(string.Format("unexpected link target({0}) for: {1}".NlsNeutral(),
                    targetType, relationType.Category));
            }
        }

        public WordList AddWordList([NotNull] ProjectImportEntityProperties entityProperties,
                                    WordListType wordListType, [CanBeNull] string commentString)
        {
            // The list is built from the properties, type and comment, then added to
            // CurrentProject.
            var newWordList = ProjectImportHelper.Recreate(entityProperties, wordListType, commentString);
            CurrentProject.AddWordList(newWordList);

            return newWordList;
        }

        public void AddWordListEntry([NotNull] WordList wordList, Guid guid, [NotNull] string text, bool isEnabled,
                                     bool isRegEx,
                                     [CanBeNull] string commentString)
        {
            Contract.RequiresNotNull(wordList, nameof(wordList));
            // The helper may return null, in which case nothing is added and no error is raised.
            var newWord = ProjectImportHelper.RecreateWordListEntry(guid, text, isEnabled, isRegEx, commentString);
            if (newWord == null)
                return;
            wordList.Contents.Add(newWord);
        }

        public T NewEnityProperties<T>() where T : ProjectImportEntityProperties
        {
            // T must have a public constructor that takes a Func<string, User>. Otherwise
            // Activator.CreateInstance throws. GetUserForId is passed in, so the properties
            // resolve user ids through UserTable and a null id gives the owner.
            return (T)Activator.CreateInstance(typeof(T), new object[] { new Func<string, User>(GetUserForId) });
        }

        [NotNull]
        public MediaAccessor AddComment([NotNull] Entity entity, [NotNull] MediaAccessor sourceMediaAccessor,
                                        [NotNull] ProjectImportEntityProperties commentProperties,
                                        bool takeMediaAccessorAsTarget = false)
        {
            Contract.RequiresNotNull(entity, nameof(entity));

            MediaAccessor? targetMediaAccessor = null;
            // With takeMediaAccessorAsTarget the given medium is used as it is. Otherwise its
            // owner is set from the comment properties and it is migrated as non-document content,
            // with useLocalLibrary false.
            if (takeMediaAccessorAsTarget)
            {
                targetMediaAccessor = sourceMediaAccessor;
            }
            else
            {
                sourceMediaAccessor.UpdateMediumOwner(commentProperties.Owner);
                targetMediaAccessor = MigrateNonDocumentMediaContent(sourceMediaAccessor, false);
            }

            // The comment is built on the target medium and set on the entity. The target accessor
            // is returned so the caller can go on with the migrated medium.
            var comment = ProjectImportHelper.Recreate<Comment>(commentProperties, targetMediaAccessor.Medium);
            entity.SetComment(comment);
            return targetMediaAccessor;
        }

        public Document? GetDocumentForId([NotNull] string refId)
        {
            Document? document;
            // Unknown ids give null rather than an exception.
            Documents.TryGetValue(refId, out document);
            return document;
        }

        public Document? GetDocumentAndTransferMediaTypeForId([NotNull] string refId, out MediaContentType mediaContentType)
        {
            Document? document;
            Documents.TryGetValue(refId, out document);
            // The original media type is read only when the document was found; an unknown id
            // gives MediaContentType.None.
            mediaContentType = document != null ? OriginalDocumentContentTypes[refId] : MediaContentType.None;

            return document;
        }

        [NotNull]
        public Tag GetCodeRelatedEntity([NotNull] string refId)
        {
            // Throws KeyNotFoundException for an id that no tag was recorded under.
            return Tags[refId];
        }

        [CanBeNull]
        public Entity EntityWithRefId([NotNull] string refId)
        {
            Contract.RequiresNotNull(refId, nameof(refId));

            // In the unified format ids carry no kind prefix, so every table is searched in turn
            // and an unknown id gives null.
            if (BundleInfo.UsesUnifiedModelFormat)
            {
                return AnyEntityWithRefId(refId);
            }

            // Otherwise the text before the first underscore picks the table. For example "tg_12"
            // goes to TagGroups and "q_5" to Quotations. An id without an underscore is used whole
            // as the prefix.
            var prefix = refId.Split('_')[0];
            switch (prefix)
            {
                case "tc":
                case "tf":
                case "st":
                case "t":
                    return Tags[refId];
                case "me":
                    return Memos[refId];
                case "doc":
                    return Documents[refId];
                case "q":
                    return Quotations[refId];
                case "nw":
                    return NetworkViews[refId];
                case "ng":
                    return NetworkGroups[refId];
                case "tg":
                case "stg":
                    return TagGroups[refId];
                case "mg":
                case "smg":
                    return MemoGroups[refId];
                case "dg":
                case "sdg":
                    return DocumentGroups[refId];
            }

            // An unknown prefix throws InvalidDataException; a known prefix with a missing key
            // throws KeyNotFoundException from the indexer.
            throw new InvalidDataException(string.Format("unexpected reference id: {0}".NlsNeutral(), refId));
        }

        [CanBeNull]
        private Entity AnyEntityWithRefId([NotNull] string refId)
        {
            // The first table holding the id wins, in this order: Tags, Quotations, Documents,
            // Memos, NetworkViews, TagGroups, MemoGroups, DocumentGroups, NetworkGroups, Folders.
            // An id present in two tables resolves to the earlier one.
            Entity entity = null;
            if (AnyEntityWithRefId(Tags, refId, out entity))
                return entity;
            if (AnyEntityWithRefId(Quotations, refId, out entity))
                return entity;
            if (AnyEntityWithRefId(Documents, refId, out entity))
                return entity;
            if (AnyEntityWithRefId(Memos, refId, out entity))
                return entity;
            if (AnyEntityWithRefId(NetworkViews, refId, out entity))
                return entity;
            if (AnyEntityWithRefId(TagGroups, refId, out entity))
                return entity;
            if (AnyEntityWithRefId(MemoGroups, refId, out entity))
                return entity;
            if (AnyEntityWithRefId(DocumentGroups, refId, out entity))
                return entity;
            if (AnyEntityWithRefId(NetworkGroups, refId, out entity))
                return entity;

            // Folders are checked last. The out value is null when they do not hold the id either,
            // so the method returns null.
            AnyEntityWithRefId(Folders, refId, out entity);
            return entity;
        }

        private bool AnyEntityWithRefId<T>(Dictionary<string, T> entityDictionary, string refId, out Entity entity)
            where T : Entity
        {
            // Sets entity to the found value and returns true, or sets it to null and returns
            // false.
            if (entityDictionary.TryGetValue(refId, out T value))
            {
                entity = value;
                return true;
            }

            entity = null;
            return false;
        }

        public RelationType? GetRelationTypeForId(string? refId)
        {
            RelationType? relationType;
            // TryGetValue leaves relationType null for unknown ids, so callers get null rather
            // than an exception.
            RelationTypes.TryGetValue(refId, out relationType);
            return relationType;
        }

        [CanBeNull]
        public Medium? GetGeoMedium(User owner)
        {
            // Delegates to MigrateMediumAction.GetGeoMedium for the project session.
            return MigrateMediumAction.GetGeoMedium(ProjectSession, null);
        }

        /// <summary>
        /// Changes the source medium in place. A missing media type is treated as AHTML text (the
        /// bundle's "text" type), and attachments are kept only for PDF media.
        /// </summary>
        public void ValidateMediaContentStructure(MediaAccessor mediaAccessor)
        {
            if (mediaAccessor.Medium.MediaType == MediaContentType.None)
            {
                mediaAccessor.Medium.MediaType = MediaContentType.AHtml2Text;
            }

            if (mediaAccessor.Medium.MediaType != MediaContentType.PDF && mediaAccessor.Medium.Attachments.Any())
            {
                mediaAccessor.Medium.Attachments.Clear();
            }
        }

        // MigrateLinkableMediaContent

        [NotNull]
        public MediaAccessor MigrateLinkableMediaContent([NotNull] MediaAccessor sourceMediaAccessor, bool allowLinked,
                                                         bool forceLinked)
        {
            // The structure is normalized first. Geo media are then swapped for the session's geo
            // medium without copying. Text media go through text migration, and all other media
            // through MigrateMediumAction. A PDF result also gets its PDF document model loaded.
            ValidateMediaContentStructure(sourceMediaAccessor);
            Medium sourceMedium = sourceMediaAccessor.Medium;
            if (sourceMedium.MediaType == MediaContentType.Geo)
            {
                var medium = GetGeoMedium(sourceMedium.Owner);
                return new MediaAccessor(ProjectLibrary, medium);
            }

            // allowLinked uses the builder's LinkingRule, otherwise the default not-linked rule
            // applies. forceLinked overrides both: content declared missing gets the default
            // linked rule. Otherwise the rule migrates into a linked documents folder that is
            // based on the source file's directory.
            LinkedMediaSupportRule rule = allowLinked ? LinkingRule : LinkedMediaSupportRule.DefaultForNotLinked();
            if (forceLinked)
            {
                if (sourceMediaAccessor.GetMainAccess().ContentIsDeclaredAsMissing())
                {
                    rule = LinkedMediaSupportRule.DefaultForLinked();
                }
                else
                {
                    rule = LinkedMediaSupportRule.DefaultForMigrateToLinkedDocumentsFolder(
                        Path.GetDirectoryName(sourceMediaAccessor.MainHandle.ContentLocation));
                }
            }

            // Text media use the rule chosen above with non-document migration parameters, and
            // skip MigrateMediumAction and the PDF model step.
            if (sourceMedium.MediaType == MediaContentType.AHtml2Text)
                return MigrateAHtmlTextMedium(sourceMediaAccessor, rule, MigrateTextContentsParameters.ForNonDocumentUsage());

            var migrateMediaAction = new MigrateMediumAction(
                    ProjectSession, sourceMediaAccessor, rule,
                    true);

            // Sub-content media are checked with CheckSubcontentIssue before the migration runs.
            if (sourceMedium.MediaType == MediaContentType.SubContent)
                migrateMediaAction.CheckSubcontentIssue();

            var targetMediaAccessor = migrateMediaAction.Execute(WorkUnit.FromAmbientTransaction());
            // The null-conditional chain lets a null result or medium skip loading the PDF model.
            if (targetMediaAccessor?.Medium?.MediaType == MediaContentType.PDF)
            {
                var lpmAction = new LoadPDFDocumentModelAction(targetMediaAccessor, ProjectSession);
                lpmAction.Execute(WorkUnit.FromAmbientTransaction());
            }

            return targetMediaAccessor;
        }

        /// <summary>
        /// Copies the main content and the children of a text medium into the temporary library and
        /// returns an accessor on the copy, so that the text is read from content that lies side by
        /// side. Without a temporary library the source is returned as it is.
        /// </summary>
        private MediaAccessor CopyAHtmlTextMediumToTemporaryLibrary([NotNull] MediaAccessor sourceMediaAccessor)
        {
            if (TemporaryLibrary == null)
                return sourceMediaAccessor;

            var sourceMedium = sourceMediaAccessor.Medium;
            var mainAccess = sourceMediaAccessor.GetMainAccess();
            var mainComponent = new MediaImportComponent(
                target => mainAccess.WithContentReadStreamDo(source => source.CopyTo(target)),
                sourceMedium.FileExtension);

            // Each child of the source is copied as an extra component. Its extension comes from
            // the child's content location, or is empty when that location is null.
            var copy = TemporaryLibrary.PrepareMedium(mainComponent, migration =>
                sourceMediaAccessor.WithAccessToAllChildrenDo(childAccess =>
                    migration.AddChildComponent(new MediaImportComponent(
                        target => childAccess.WithContentReadStreamDo(source => source.CopyTo(target)),
                        Path.GetExtension(childAccess.Handle.ContentLocation ?? string.Empty)))));
            // The copy takes the source medium's name, extension and media type.
            copy.UpdateMedium(sourceMedium.Name, sourceMedium.FileExtension, sourceMedium.MediaType, null);
            return copy;
        }

        private MediaAccessor MigrateAHtmlTextMedium([NotNull] MediaAccessor sourceMediaAccessor,
                                                     LinkedMediaSupportRule linkingRule, MigrateTextContentsParameters migrateTextContentsParameters)
        {
            // Only media with children are first copied to the temporary library; media without
            // children are read in place.
            if (sourceMediaAccessor.HasChildren)
            {
                sourceMediaAccessor = CopyAHtmlTextMediumToTemporaryLibrary(sourceMediaAccessor);
            }

            IContentReadAccess access = sourceMediaAccessor.GetMainAccess();
            AhtmlDocumentSource source = null;
            AhtmlDocumentSourceParameters @params = new AhtmlDocumentSourceParameters();

            // Only migrations for documents give the parsed source new document parameters with a
            // new Guid.
            if (migrateTextContentsParameters.UsedForDocument)
            {
                @params.TargetDocumentParameters = new DocumentParameters(Guid.NewGuid());
            }

            // Content identifier meta information is taken from the access before parsing, so it
            // is in the parameters for both reading paths.
            @params.AddAHtmlContentIdentifierMetaInformation(access);
            // The content is parsed from a file path or from a stream, whichever the access
            // reports as better. Both paths set source through the closure.
            if (access.IsWithReadableFileBetterThanWithContentReadStreamDo())
            {
                access.WithReadableFileDo(file => { source = AhtmlDocumentSource.FromPath(file.FullName, @params); });
            }
            else
            {
                access.WithContentReadStreamDo(stream => { source = AhtmlDocumentSource.FromStream(stream, null, @params); });
            }

            // The parsed text is saved as a new medium in the project session within the ambient
            // transaction's work unit, and wrapped in a new accessor.
            Medium newMedium = SourceBasedTextContents.FromThreadSafeSource(source).Save(ProjectSession,
                     WorkUnit.FromAmbientTransaction(), migrateTextContentsParameters);
            return new MediaAccessor(ProjectSession, newMedium);
        }

        [NotNull]
        public MediaAccessor MigrateNonDocumentMediaContent([NotNull] MediaAccessor sourceMediaAccessor,
                                                            bool useLocalLibrary)
        {
            // Follows the same geo and text branches as MigrateLinkableMediaContent but uses no
            // linking rule. Instead useLocalLibrary goes to MigrateMediumAction, and no PDF model
            // is loaded afterwards.
            ValidateMediaContentStructure(sourceMediaAccessor);
            Medium sourceMedium = sourceMediaAccessor.Medium;
            if (sourceMedium.MediaType == MediaContentType.Geo)
            {
                var medium = GetGeoMedium(sourceMedium.Owner);
                return new MediaAccessor(ProjectLibrary, medium);
            }

            if (sourceMedium.MediaType == MediaContentType.AHtml2Text)
                return MigrateAHtmlTextMedium(sourceMediaAccessor, LinkedMediaSupportRule.DefaultForNotLinked(), MigrateTextContentsParameters.ForNonDocumentUsage());

            var migrateMediaAction = new MigrateMediumAction(ProjectSession, sourceMediaAccessor, useLocalLibrary, true, null);
            // The migrated medium does not take over the source medium's Guid.
            migrateMediaAction.DontUseSourceGuid();
            if (sourceMedium.MediaType == MediaContentType.SubContent)
                migrateMediaAction.CheckSubcontentIssue();

            return migrateMediaAction.Execute(WorkUnit.FromAmbientTransaction());
        }

        #region deferred conversion of unvalidated locations

        /// <summary>
        /// The quotation locations waiting for conversion on one medium, together with the
        /// documents they belong to.
        /// </summary>
        private class PendingMediumLocationsEntry
        {
            /// <summary>
            /// Kept free of duplicates by RegisterRelatedDocument.
            /// </summary>
            private readonly List<Document> RelatedDocuments = new List<Document>();
            public readonly List<PendingLocationEntry> PendingLocationEntries = new List<PendingLocationEntry>();

            public void AddEntry([NotNull] ImportLocation location, [NotNull] Layer layer, [NotNull] Quotation quotation)
            {
                Contract.RequiresNotNull(location, nameof(location));
                // Only locations without a direct location may be queued; AddQuotation assigns
                // direct ones itself.
                Contract.RequiresNull(location.DirectLocation, nameof(location.DirectLocation));
                Contract.RequiresNotNull(layer, nameof(layer));

                PendingLocationEntry? entry = null;
                // Segment-offset text locations and unvalidated PDF text locations become pending
                // entries. Any other kind is logged and dropped, although the layer's document is
                // still registered.
                if (location is SegmentOffsetTextLocation segOffset)
                {
                    entry = new PendingTextLocationLayerEntry(segOffset, quotation, true);
                }
                else if (location is UnvalidatedPDFTextLocation pdfTextLocation)
                {
                    entry = new PendingPDFTextLocationValidationEntry(pdfTextLocation, quotation);
                }
                else
                {
                    TransferBundleProjectBuilder.Log.Warn(
                        string.Format("unknown location to be registered for deferred mapping: {0}".NlsNeutral(), location));
                }

                if (entry != null)
                    PendingLocationEntries.Add(entry);

                // When the layer's source is not a Document, for instance a memo, the cast gives
                // null and null is registered.
                this.RegisterRelatedDocument(layer.Source as Document);
            }

            public void AddEntry([NotNull] SegmentOffsetTextLocation location, Document document,
                                SynchroPoint? synchroPoint)
            {
                // Entries with a synchro point build their HTML range right away, at registration,
                // not during conversion.
                var entry = new PendingSynchroPointTextPositionEntry(location, synchroPoint);
                entry.BuildHtmlRange();
                PendingLocationEntries.Add(entry);

                this.RegisterRelatedDocument(document);
            }

            private void RegisterRelatedDocument(Document document)
            {
                if (!this.RelatedDocuments.Contains(document))
                {
                    this.RelatedDocuments.Add(document);
                }
            }
        }

        /// <summary>
        /// Keyed by medium Id, so all pending locations of a medium are converted together in one
        /// work unit.
        /// </summary>
        private readonly Dictionary<Guid, PendingMediumLocationsEntry> PendingLocations =
            new Dictionary<Guid, PendingMediumLocationsEntry>();

        private PendingMediumLocationsEntry GetPendingMediumLocationsEntry([NotNull] Medium medium)
        {
            Contract.RequiresNotNull(medium, nameof(medium));

            // Gets the entry for the medium's Id, creating an empty one the first time, so
            // repeated calls for the same medium share one entry.
            var id = medium.Id;
            if (!PendingLocations.ContainsKey(id))
                PendingLocations[id] = new PendingMediumLocationsEntry();

            return PendingLocations[id];
        }

        public void RegisterPendingLocation(SegmentOffsetTextLocation segmentedLocation, [NotNull] Document document,
                                            SynchroPoint? synchroPoint)
        {
            Contract.RequiresNotNull(document, nameof(document));

            // Queues the location under the document's medium, next to locations queued by
            // AddQuotation for the same medium.
            GetPendingMediumLocationsEntry(document.Medium).AddEntry(segmentedLocation, document, synchroPoint);
        }

        private void HandlePendingMediumEntry(KeyValuePair<Guid, PendingMediumLocationsEntry> mediumEntry, WorkUnit wu)
        {
            var id = mediumEntry.Key;
            // The medium is fetched again from the project library by Id. Conversion depends on
            // its type, and media that are neither non-PDF text nor PDF are left unchanged.
            var medium = ProjectLibrary.GetMedium(id);
            var entry = mediumEntry.Value;
            if (medium.MediaType.IsKindOfNonPDFText())
            {
                // For non-PDF text every pending entry is cast to PendingTextLocationEntry and
                // converted in one LocationConverter call, with the bundle's product info.
                LocationConverter.Convert(entry.PendingLocationEntries.Select(entry => (PendingTextLocationEntry)entry), medium, ProjectSession, wu,
                    ProjectAccessor.ProductInfo);
            }
            else if (medium.MediaType == MediaContentType.PDF)
            {
                // For PDF only the validation entries are used; other entry kinds queued for the
                // same medium are ignored here.
                var subSet = entry.PendingLocationEntries.OfType<PendingPDFTextLocationValidationEntry>();
                ValidatePDFTextLocations(subSet, medium, wu);
            }
        }

        private void ValidatePDFTextLocations(
                IEnumerable<PendingPDFTextLocationValidationEntry> entries,
                Medium pdfDocumentMedium, WorkUnit wu)
        {
            // Without entries the PDF model is not loaded at all.
            if (!entries.Any())
                return;

            var pdfTuple =
                new LoadPDFDocumentModelAction(
                    new MediaAccessor(ProjectSession, pdfDocumentMedium),
                    ProjectSession).Execute(wu);

            // The model is loaded once for all entries. Each one gets a text location built from
            // its start and end page and index, and then accepts it.
            var compactPdfDocumentWithLocations = pdfTuple as CompactPdfDocumentWithLocations;
            foreach (var entry in entries)
            {
                var unvalidated = entry.Location;

                var validatedTextLocation =
                        compactPdfDocumentWithLocations.CreateTextLocation(unvalidated.StartPage, unvalidated.StartIndex,
                        unvalidated.EndPage, unvalidated.EndIndex, true);
                entry.AcceptLocation(validatedTextLocation);
            }
        }

        public void ConvertPendingLocationsBulk(Action<int> signalStartAction, Action signalProgress)
        {
            Contract.RequiresNotNull(signalStartAction, nameof(signalStartAction));
            Contract.RequiresNotNull(signalProgress, nameof(signalProgress));

            // Returns without calling either callback when nothing is pending.
            if (!PendingLocations.Any())
                return;
            var ids = this.PendingLocations.Keys;

            // The start callback gets the number of media, and progress is signalled once per
            // medium. Example: locations pending on three media give signalStartAction(3) followed
            // by three signalProgress calls.
            signalStartAction(ids.Count());

            foreach (var mediumEntry in PendingLocations)
            {
                // Each medium is converted in its own work unit with sanity checks turned off.
                ExecuteWithoutValidation(wu =>
                    HandlePendingMediumEntry(mediumEntry, wu));

                // Forces a full collection and waits for finalizers after each medium, so objects
                // from the previous medium are collected before the next one is handled.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                signalProgress();
            }
        }

        #endregion

        #region consistency helpers

        public void ConsolidateHighwaterMarks([NotNull] WorkUnit wu)
        {
            // When the document highwater mark is below the document count, it is raised to the
            // highest document number. Example: five documents numbered 1 to 5 with a mark of 3
            // give a mark of 5.
            if (CurrentProject.DocumentHighwaterMark < CurrentProject.Documents.Count)
            {
                CurrentProject.DocumentHighwaterMark = CurrentProject.Documents.Max(doc => doc.Number);
            }

            foreach (var document in CurrentProject.Documents)
            {
                // A document's quotation mark is compared with its total quotation count over all
                // layers. When it is lower, it becomes the highest quotation number. Example:
                // numbers 1, 2 and 4, a mark of 0 and a count of 3 give 4. Empty layers count as
                // 0.
                var count = document.Layers.Sum(l => l.Quotations.Count);
                if (document.QuotationHighwaterMark < count)
                {
                    document.QuotationHighwaterMark =
                            document.Layers.Select(l => l.Quotations.Select(q => q.Number).DefaultIfEmpty(0).Max()).Max();
                }
            }
        }

        public void ConsolidatePasswordhash([NotNull] WorkUnit wu)
        {
            // AddProject must have received a hash; otherwise this throws.
            if (PasswordHash == null)
                throw new TransferBundleProjectBuilderException("Passwordhash is missing".NlsNeutral());

            StoreProjectPasswordAction.ChangePasswordHash(AppSession, wu, ProjectLibrary, PasswordHash);
        }

        public void ConsolidateUsers([NotNull] WorkUnit wu)
        {
            foreach (var userEntry in UserTable)
            {
                // Names are compared ordinally, so case matters. An entry that already holds a
                // User gets it back from GetUserForId without a new call to the helper.
                if (!ProjectLibrary.Users.Any(u => u.Name.Equals(userEntry.Value.Name, StringComparison.Ordinal)))
                    GetUserForId(userEntry.Key);
            }
        }

        public void ConsolidateQuotationNames([NotNull] WorkUnit wu)
        {
            // Documents and memos are both scanned for quotations that have neither a name nor
            // plain text.
            var sources = new List<Source>();
            sources.AddRange(CurrentProject.Documents);
            sources.AddRange(CurrentProject.Memos);

            foreach (var source in sources)
            {
                var medium = source.Medium;
                var mediaType = medium.MediaType;
                // Only text-like and survey media are handled here. PDF reaches this branch
                // through IsKindOfText.
                if (mediaType.IsKindOfText() || mediaType == MediaContentType.Survey)
                {
                    List<Quotation> quotations = new List<Quotation>();
                    foreach (var layer in source.Layers)
                    {
                        quotations.AddRange(layer.Quotations.Where(
                            quotation => string.IsNullOrEmpty(quotation.Name) && string.IsNullOrEmpty(quotation.PlainText)));
                    }

                    if (mediaType == MediaContentType.PDF)
                    {
                        // PDF graphic quotations are taken out, so they keep an empty name and
                        // plain text.
                        quotations.RemoveAll(quotation => quotation.Location is PDFGraphicLocation);
                    }

                    // The content iterator is built only when there are quotations to name, which
                    // avoids loading content for sources that need nothing.
                    if (quotations.Count == 0)
                        continue;

                    ITextualContentIterator contentIterator =
                            ContentIteratorFor(medium, mediaType, wu);
                    QuotationPlaintextRule plainTextRule =
                            new QuotationPlaintextRule(contentIterator);
                    foreach (var quotation in quotations)
                    {
                        // Each quotation moves the iterator to its location. When that fails the
                        // import stops with an exception instead of leaving the name empty.
                        if (!contentIterator.Reset(quotation.Location))
                        {
                            throw new TransferBundleProjectBuilderException(
                                    "Content not available initialize quotation name".NlsNeutral());
                        }

                        plainTextRule.SetNameSource(contentIterator);
                        // The plain text comes from QuotationPlaintextRule, and IsAbbreviated
                        // records whether the rule truncated it.
                        quotation.PlainText = plainTextRule.ConformingName;
                        quotation.IsAbbreviated = plainTextRule.IsTruncated;
                    }
                }
            }
        }

        private ITextualContentIterator? ContentIteratorFor([NotNull] Medium medium, MediaContentType mediaType,
                                                            WorkUnit wu)
        {
            // PDF content is iterated over a freshly loaded PDF document model.
            if (mediaType == MediaContentType.PDF)
            {
                LoadPDFDocumentModelAction lpmAction =
                        new LoadPDFDocumentModelAction(new MediaAccessor(ProjectSession, medium), ProjectSession);

                return new PDFTextContentIterator(lpmAction.Execute(wu) as CompactPdfDocumentWithLocations);
            }

            // Surveys without available content throw instead of returning null.
            if (mediaType == MediaContentType.Survey)
            {
                var iterator = SurveyContentIterator.ForMedium(ProjectSession, medium);
                if (iterator == null)
                {
                    throw new TransferBundleProjectBuilderException("Survey content not available to initialize quotation name".NlsNeutral());
                }

                return iterator;
            }

            // Plain text and sub-content use the session's text document; every other media type
            // returns null.
            if (mediaType == MediaContentType.PlainText || mediaType == MediaContentType.SubContent)
            {
                return new TextContentIterator(ProjectSession.GetTextDocument(medium), false);
            }

            return null;
        }

        #endregion


    }
}
