using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.Text.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy;
using RENVETIX.ElsaTia.ProjectTransfer.LocationMapping;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;
using RENVETIX.ElsaTia.Security;

namespace RENVETIX.ElsaTia.Legacy
{
    /// <summary>
    /// Builds a new project from the cards that the legacy project reader reads. Entities are kept
    /// under the ids the legacy cards give them (codes, memos and groups under their reference id,
    /// documents under their number, quotations under "document number:quotation number"), so
    /// that links, groups, networks and query terms find what they name. Legacy texts are
    /// converted through the temporary library; their paragraph lookup tables map the legacy
    /// paragraph/column locations, and the text locations are converted once every document is
    /// built (<see cref="ConvertPendingLocations"/>).
    /// </summary>
    public class LegacyProjectBuilder : IDisposable, IImportProjectBuilder
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly ApplicationSession AppSession;

        private readonly TemporaryContentLibrary TemporaryLibrary;

        /// <summary>
        /// The code page of the legacy project; texts without their own encoding are read in it.
        /// </summary>
        public Encoding CurrentEncoding { get; }

        private User OriginalCurrentUser;

        private byte[] PasswordHash;

        private bool Disposed;

        #region entity tables

        private readonly Dictionary<string, User> Users = [];
        private readonly Dictionary<int, Document> DocumentsByNumber = [];
        private readonly Dictionary<string, Quotation> Quotations = [];
        private readonly Dictionary<string, Tag> Tags = [];
        private readonly Dictionary<string, Memo> Memos = [];
        private readonly Dictionary<string, IContentReadAccess> MemoContents = [];
        private readonly Dictionary<string, TagGroup> TagGroups = [];
        private readonly Dictionary<string, MemoGroup> MemoGroups = [];
        private readonly Dictionary<string, DocumentGroup> DocumentGroups = [];
        private readonly Dictionary<string, NetworkView> NetworkViews = [];
        private readonly Dictionary<string, RelationType> RelationTypes = [];

        /// <summary>
        /// The media under the data source location they were made from, so that documents of one
        /// source share one medium.
        /// </summary>
        private readonly Dictionary<string, Medium> Media = [];

        /// <summary>
        /// The media of managed revisions under the revision's MD5 hash.
        /// </summary>
        private readonly Dictionary<string, Medium> RevisionMedia = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The paragraph lookup tables of the converted legacy texts, under the id of the medium.
        /// </summary>
        private readonly Dictionary<Guid, TextLocationMapper> LocationMappers = [];

        /// <summary>
        /// The query terms of smart codes and smart groups, read when every entity exists.
        /// </summary>
        private readonly Dictionary<string, string> QueryTagTerms = [];
        private readonly Dictionary<string, string> TagGroupTerms = [];
        private readonly Dictionary<string, string> MemoGroupTerms = [];
        private readonly Dictionary<string, string> DocumentGroupTerms = [];

        /// <summary>
        /// Network nodes name entities of any kind, so they are placed once every entity exists.
        /// </summary>
        private readonly List<(NetworkView Network, List<string> RefIds, List<Point> Positions, List<Size?> Sizes)> PendingNetworkNodes = [];

        private readonly Dictionary<Guid, List<PendingLocationEntry>> PendingLocations = [];

        #endregion

        public LegacyProjectBuilder(ApplicationSession appSession, TemporaryContentLibrary temporaryLibrary, Encoding currentEncoding)
        {
            Contract.RequiresNotNull(appSession, nameof(appSession));
            Contract.RequiresNotNull(temporaryLibrary, nameof(temporaryLibrary));
            AppSession = appSession;
            TemporaryLibrary = temporaryLibrary;
            CurrentEncoding = currentEncoding ?? Encoding.Default;
        }

        #region properties

        public ProjectSession ProjectSession { get; private set; }

        private ProjectLibrary ProjectLibrary => ProjectSession?.CurrentLibrary;

        public Project CurrentProject => ProjectLibrary?.Project;

        private User CurrentUser => ProjectSession.CurrentUser;

        /// <summary>
        /// Set for projects that may hold one guid twice: a guid already used by an entity of the
        /// same kind is then replaced by a new one.
        /// </summary>
        public bool CheckDoubleGuids { get; set; }

        private EntityNameValidator NameValidator;

        #endregion

        #region project and users

        /// <summary>
        /// Creates the project session. While the project is built, its owner is the current user;
        /// Dispose puts the original current user back.
        /// </summary>
        public void AddProject(Guid? desiredGuid, string name, DateTime created, string author, DateTime modified, int primSuffix, byte[] passwordHash, WorkUnit wu)
        {
            ProjectSession = ProjectImportHelper.CreateAndAddProjectSession(wu, AppSession, desiredGuid, name, author, created, modified, primSuffix);
            NameValidator = new EntityNameValidator(CurrentProject);
            OriginalCurrentUser = ProjectSession.CurrentUser;
            ProjectSession.CurrentUser = CurrentProject.Owner ?? OriginalCurrentUser;
            PasswordHash = passwordHash;
        }

        public void DropProjectSession()
        {
            ProjectSession = null;
        }

        /// <summary>
        /// The user of the legacy author key; an empty key stands for the current user. One user is
        /// made per name.
        /// </summary>
        public User GetUser(string userName)
        {
            if (string.IsNullOrEmpty(userName))
                return CurrentUser;
            if (!Users.TryGetValue(userName, out var user))
            {
                user = ProjectImportHelper.GetUser(userName, null, ProjectSession);
                Users[userName] = user;
            }
            return user;
        }

        private ProjectImportEntityProperties NewEntityProperties()
        {
            return new ProjectImportEntityProperties(GetUser);
        }

        /// <summary>
        /// Checks the guid against the entities of the same kind (when double guids may occur) and
        /// completes the creation date and creator.
        /// </summary>
        private void PrepareProperties(ProjectImportEntityProperties entityProperties, IEnumerable<Entity> existingEntities)
        {
            ProjectImportHelper.ValidateGuidOn(entityProperties, existingEntities, CheckDoubleGuids);
            ProjectImportHelper.ValidateCreationAttributes(CurrentProject, entityProperties);
        }

        public void AcceptProjectComment(Comment comment)
        {
            CurrentProject.SetComment(comment);
        }

        public void AcceptEntityComment(Entity entity, Comment comment)
        {
            Contract.RequiresNotNull(entity, nameof(entity));
            entity.SetComment(comment);
        }

        /// <summary>
        /// A comment on the medium, owned by the medium's owner.
        /// </summary>
        public Comment CreateComment(Medium medium)
        {
            Contract.RequiresNotNull(medium, nameof(medium));
            var properties = NewEntityProperties();
            properties.Owner = medium.Owner ?? CurrentUser;
            properties.Creator = properties.Owner;
            return ProjectImportHelper.Recreate<Comment>(properties, medium);
        }

        #endregion

        #region temporary content

        /// <summary>
        /// Copies the content into the temporary library and returns the access to the copy.
        /// </summary>
        public IContentReadAccess ImportTemporaryContent(IContentReadAccess source)
        {
            Contract.RequiresNotNull(source, nameof(source));
            return TemporaryLibrary.ImportContent(target => source.WithContentReadStreamDo(stream => stream.CopyTo(target)));
        }

        public MediaContentHandle ImportTemporaryContent(byte[] data)
        {
            Contract.RequiresNotNull(data, nameof(data));
            return TemporaryLibrary.ImportContent(data).Handle;
        }

        public IContentReadAccess GetTemporaryContentAccess(MediaContentHandle handle)
        {
            return TemporaryLibrary.GetReadContentAccess(handle);
        }

        #endregion

        #region media

        /// <summary>
        /// Converts a legacy text (RTF or plain text in the given encoding) into a text medium of the
        /// project for a memo or comment.
        /// </summary>
        public Medium ImportTextContent(IContentReadAccess access, Encoding encoding, bool useRichEditControl3, User owner = null, string name = null)
        {
            var medium = ConvertLegacyText(access, encoding, useRichEditControl3, false, false);
            medium.Owner = owner ?? CurrentUser;
            if (!string.IsNullOrEmpty(name))
                medium.Name = name;
            return medium;
        }

        /// <summary>
        /// The medium of a document read from a legacy source. Texts are converted, and their
        /// paragraph lookup table is kept for the quotation locations; any other content is taken
        /// over as it is.
        /// </summary>
        public Medium MediumForImportedPDTextContent(IContentReadAccess access, bool useRichEditControl3, MediaContentType mediaType, string dataSourceId, Guid? uuid, string name, ProjectImportEntityProperties entityProperties)
        {
            if (!IsLegacyTextType(mediaType))
                return CreateMediumForContent(access, dataSourceId, name, mediaType, entityProperties);

            var medium = ConvertLegacyText(access, CurrentEncoding, useRichEditControl3, true, true);
            medium.Owner = entityProperties?.Owner ?? CurrentUser;
            if (!string.IsNullOrEmpty(name))
                medium.Name = name;
            if (uuid.HasValue)
                Log.Debug($"embedded object {uuid.Value} imported as text");
            if (!string.IsNullOrEmpty(dataSourceId))
                Media[dataSourceId] = medium;
            return medium;
        }

        /// <summary>
        /// Takes the content over into the project as a medium of the given type.
        /// </summary>
        public Medium CreateMediumForContent(IContentReadAccess access, string dataSourceId, string name, MediaContentType mediaType, ProjectImportEntityProperties entityProperties)
        {
            Contract.RequiresNotNull(access, nameof(access));
            var extension = string.IsNullOrEmpty(name) ? null : Path.GetExtension(name);
            var mainComponent = new MediaImportComponent(target => access.WithContentReadStreamDo(stream => stream.CopyTo(target)), extension);
            var sourceAccessor = TemporaryLibrary.PrepareMedium(mainComponent);
            if (sourceAccessor == null)
                throw new LegacyProjectBuilderException($"Failed to import content for: {name}");
            sourceAccessor.UpdateMedium(name, extension, mediaType, null);
            var targetAccessor = new MigrateMediumAction(ProjectSession, sourceAccessor, true).Execute(WorkUnit.FromAmbientTransaction());
            var medium = targetAccessor?.Medium;
            if (medium == null)
                throw new LegacyProjectBuilderException($"Failed to create medium for: {name}");
            if (medium.MediaType == MediaContentType.PDF)
            {
                new LoadPDFDocumentModelAction(targetAccessor, ProjectSession).Execute(WorkUnit.FromAmbientTransaction());
            }
            medium.Owner = entityProperties?.Owner ?? CurrentUser;
            if (!string.IsNullOrEmpty(dataSourceId))
                Media[dataSourceId] = medium;
            return medium;
        }

        /// <summary>
        /// The medium of a document made from a memo: the memo's legacy text converted once more,
        /// for document use.
        /// </summary>
        public Medium CreatePDMemoMedium(string memoRefId, ProjectImportEntityProperties entityProperties)
        {
            if (!MemoContents.TryGetValue(memoRefId, out var access))
                throw new LegacyProjectBuilderException($"Memo \"{memoRefId}\" referenced by a document is missing");
            return MediumForImportedPDTextContent(access, false, MediaContentType.Rtf, null, null, Memos[memoRefId].Name, entityProperties);
        }

        public Medium GoogleEarthMedium(ProjectImportEntityProperties entityProperties)
        {
            var medium = MigrateMediumAction.GetGeoMedium(ProjectSession);
            medium.Owner = entityProperties?.Owner ?? CurrentUser;
            return medium;
        }

        public Medium FindMedium(string dataSourceLocation)
        {
            if (string.IsNullOrEmpty(dataSourceLocation))
                return null;
            Media.TryGetValue(dataSourceLocation, out var medium);
            return medium;
        }

        public void AddMediaSource(MediaSource mediaSource)
        {
            ProjectLibrary.AddMediaSource(mediaSource);
        }

        public void RegisterRevision(string md5Hash, Medium medium)
        {
            if (!string.IsNullOrEmpty(md5Hash) && medium != null)
                RevisionMedia[md5Hash] = medium;
        }

        public Document FindDocumentUsingMediumWithMD5Hash(string md5Hash)
        {
            if (string.IsNullOrEmpty(md5Hash) || !RevisionMedia.TryGetValue(md5Hash, out var medium))
                return null;
            return CurrentProject.Documents.FirstOrDefault(document => document.Medium == medium);
        }

        private static bool IsLegacyTextType(MediaContentType mediaType)
        {
            return mediaType is MediaContentType.Rtf or MediaContentType.PlainText or MediaContentType.Xml
                or MediaContentType.RtfPlainText or MediaContentType.LinkedText;
        }

        /// <summary>
        /// Converts the legacy text to AHtml in the temporary library and saves it as a text medium
        /// of the project. With registerLookupTable the converter's paragraph lookup table is kept
        /// under the new medium for the mapping of legacy locations.
        /// </summary>
        private Medium ConvertLegacyText(IContentReadAccess access, Encoding encoding, bool useRichEditControl3, bool forDocument, bool registerLookupTable)
        {
            Contract.RequiresNotNull(access, nameof(access));
            var converter = new ConvertLegacyTextHelper(access, TemporaryLibrary, useRichEditControl3, default, encoding ?? CurrentEncoding, true);
            try
            {
                var convertedAccessor = converter.Convert();
                if (convertedAccessor == null)
                    throw new LegacyProjectBuilderException("failed to convert text".NlsNeutral());

                var lookupTableAccess = registerLookupTable ? ConvertLegacyTextHelper.IsolateParagraphLookupTable(convertedAccessor) : null;

                var mainAccess = convertedAccessor.GetMainAccess();
                var parameters = new AhtmlDocumentSourceParameters();
                if (forDocument)
                    parameters.TargetDocumentParameters = new DocumentParameters(Guid.NewGuid());
                parameters.AddAHtmlContentIdentifierMetaInformation(mainAccess);
                AhtmlDocumentSource source = null;
                mainAccess.WithReadableFileDo(file => { source = AhtmlDocumentSource.FromPath(file.FullName, parameters); });
                if (source == null)
                    throw new LegacyProjectBuilderException("unable to read converted text".NlsNeutral());

                var migrateParameters = forDocument ? MigrateTextContentsParameters.ForDocumentUsage() : MigrateTextContentsParameters.ForNonDocumentUsage();
                var medium = SourceBasedTextContents.FromThreadSafeSource(source).Save(ProjectSession, WorkUnit.FromAmbientTransaction(), migrateParameters);
                if (medium == null)
                    throw new LegacyProjectBuilderException("failed to save converted text".NlsNeutral());

                lookupTableAccess?.WithReadableFileDo(lookupFile => { LocationMappers[medium.Id] = new TextLocationMapper(lookupFile); });
                return medium;
            }
            finally
            {
                converter.DeleteTempSubDirectory();
            }
        }

        #endregion

        #region locations

        /// <summary>
        /// Maps a legacy paragraph/column location in the document with the number into a
        /// segment/offset location of its converted text.
        /// </summary>
        public ImportLocation MapRtfLocation(ParagraphColumnTextLocation location, int documentNumber)
        {
            if (!DocumentsByNumber.TryGetValue(documentNumber, out var document))
                throw new LegacyProjectBuilderException($"Document {documentNumber} is missing for a text location");
            return MapRtfLocation(location, document.Medium);
        }

        public ImportLocation MapRtfLocation(ParagraphColumnTextLocation location, Medium medium)
        {
            Contract.RequiresNotNull(location, nameof(location));
            if (medium == null || !LocationMappers.TryGetValue(medium.Id, out var mapper))
                throw new LegacyProjectBuilderException("the paragraph lookup table, required for location mapping, is missing".NlsNeutral());
            return mapper.Map(location);
        }

        private List<PendingLocationEntry> GetPendingLocations(Medium medium)
        {
            Contract.RequiresNotNull(medium, nameof(medium));
            if (!PendingLocations.TryGetValue(medium.Id, out var entries))
            {
                entries = [];
                PendingLocations[medium.Id] = entries;
            }
            return entries;
        }

        public void RegisterPendingLocation(SegmentOffsetTextLocation segmentedLocation, Document document, SynchroPoint synchroPoint)
        {
            Contract.RequiresNotNull(document, nameof(document));
            var entry = new PendingSynchroPointTextPositionEntry(segmentedLocation, synchroPoint);
            entry.BuildHtmlRange();
            GetPendingLocations(document.Medium).Add(entry);
        }

        /// <summary>
        /// Converts the text and PDF locations that waited for their documents, one medium per work
        /// unit. Progress is signalled once per medium.
        /// </summary>
        public void ConvertPendingLocations(WorkUnit wu, Action<int> signalStartAction, Action signalProgress)
        {
            Contract.RequiresNotNull(signalStartAction, nameof(signalStartAction));
            Contract.RequiresNotNull(signalProgress, nameof(signalProgress));
            if (!PendingLocations.Any())
                return;

            signalStartAction(PendingLocations.Count);
            foreach (var pair in PendingLocations)
            {
                var medium = ProjectLibrary.GetMedium(pair.Key);
                if (medium.MediaType.IsKindOfNonPDFText())
                {
                    // Legacy projects carry no product information of their own.
                    LocationConverter.Convert(pair.Value.OfType<PendingTextLocationEntry>(), medium, ProjectSession, wu, null);
                }
                else if (medium.MediaType == MediaContentType.PDF)
                {
                    using var mapper = new PDFLocationMapper(ProjectSession, medium, wu);
                    mapper.Convert(pair.Value.OfType<PendingPDFLocationLayerEntry>());
                }
                signalProgress();
            }
        }

        /// <summary>
        /// Brings the graphic quotations of image documents into the normalized coordinates of
        /// their image.
        /// </summary>
        public void NormalizeGraphicLocations()
        {
            foreach (var document in CurrentProject.Documents)
            {
                if (document.Medium?.MediaType != MediaContentType.Image)
                    continue;
                var meta = MediaMetaDataService.GetMediaMetaData(document, ProjectSession);
                if (meta == null)
                    continue;
                var helper = new NormalizeGraphicQuotationHelper(meta);
                if (helper.GraphicIsNormalized)
                    continue;
                foreach (var layer in document.Layers)
                {
                    foreach (var quotation in layer.Quotations)
                    {
                        if (quotation.Location is GraphicLocation location)
                            helper.NormalizeGraphicLocation(location);
                    }
                }
            }
        }

        #endregion

        #region documents and quotations

        /// <summary>
        /// A document with its first layer; lastSuffix is the highest quotation number it used.
        /// </summary>
        public Document AddDocument(int number, int lastSuffix, ProjectImportEntityProperties entityProperties, Medium medium)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
            PrepareProperties(entityProperties, CurrentProject.Documents);
            entityProperties.TextualId = NameValidator.ValidateDocumentName(entityProperties.TextualId);
            var document = ProjectImportHelper.Recreate<Document>(entityProperties);
            document.Number = number;
            document.QuotationHighwaterMark = lastSuffix;
            document.Medium = medium;
            var layer = ProjectImportHelper.Recreate<Layer>(entityProperties.EnityPropertiesWithSameChangeLogAndExtraGuid(), 1);
            document.AddLayer(layer);
            CurrentProject.AddDocument(document);
            if (CurrentProject.DocumentHighwaterMark < number)
                CurrentProject.DocumentHighwaterMark = number;
            DocumentsByNumber[number] = document;
            return document;
        }

        /// <summary>
        /// A quotation of the document with the number. A location that still needs its converted
        /// text (text and PDF positions) waits for <see cref="ConvertPendingLocations"/>.
        /// </summary>
        public Quotation AddQuotation(ProjectImportQuotationProperties entityProperties, int documentNumber, int quotationNumber, ImportLocation location)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
            Contract.RequiresNotNull(location, nameof(location));
            if (!DocumentsByNumber.TryGetValue(documentNumber, out var document))
                throw new LegacyProjectBuilderException($"Document {documentNumber} is missing for quotation {documentNumber}:{quotationNumber}");
            PrepareProperties(entityProperties, document.Layers.SelectMany(l => l.Quotations));
            var layer = document.DefaultLayer();
            var quotation = ProjectImportHelper.Recreate<Quotation>(entityProperties, quotationNumber);
            if (location.DirectLocation != null)
            {
                quotation.Location = location.DirectLocation;
            }
            else if (location is SegmentOffsetTextLocation textLocation)
            {
                GetPendingLocations(document.Medium).Add(new PendingTextLocationLayerEntry(textLocation, quotation, true));
            }
            else if (location is A7ImportPDFLocation pdfLocation)
            {
                GetPendingLocations(document.Medium).Add(new PendingPDFLocationLayerEntry(pdfLocation, quotation));
            }
            else
            {
                Log.Warn($"unknown location for quotation {documentNumber}:{quotationNumber}: {location}");
            }
            layer.Quotations.Add(quotation);
            if (document.QuotationHighwaterMark < quotationNumber)
                document.QuotationHighwaterMark = quotationNumber;
            Quotations[QuotationKey(documentNumber, quotationNumber)] = quotation;
            return quotation;
        }

        private static string QuotationKey(int documentNumber, int quotationNumber) => $"{documentNumber}:{quotationNumber}";

        #endregion

        #region codes

        public Tag AddCode(ProjectImportEntityProperties entityProperties)
        {
            return AddCode(entityProperties, RgbColorValue.Invalid);
        }

        public Tag AddCode(ProjectImportEntityProperties entityProperties, RgbColorValue colorValue)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
            PrepareProperties(entityProperties, CurrentProject.Tags);
            var legacyName = entityProperties.TextualId;
            entityProperties.TextualId = NameValidator.ValidateCodeName(entityProperties.TextualId);
            var tag = ProjectImportHelper.Recreate<Tag>(entityProperties);
            if (colorValue.IsValid())
            {
                tag.ColorDefinition = ProjectImportHelper.AddColor(CurrentProject, colorValue, entityProperties.Creator, entityProperties.Created);
            }
            CurrentProject.AddTag(tag);
            Register(Tags, entityProperties, tag, legacyName);
            return tag;
        }

        /// <summary>
        /// A smart code: a code whose query term is read in <see cref="GetQueryTagTerm"/> once every
        /// code exists.
        /// </summary>
        public Tag AddSuperCode(ProjectImportEntityProperties entityProperties, string term)
        {
            var tag = AddCode(entityProperties);
            QueryTagTerms[RefIdOf(entityProperties, tag)] = term;
            return tag;
        }

        public IEnumerable<string> GetQueryTagRefIds() => QueryTagTerms.Keys.ToArray();

        public string GetQueryTagTerm(string refId) => QueryTagTerms[refId];

        #endregion

        #region groups

        public TagGroup AddCodeFamily(ProjectImportEntityProperties entityProperties, IEnumerable<string> codeIds)
        {
            return AddFamily(entityProperties, codeIds, CurrentProject.TagGroups, TagGroups, group => group.ExplicitEntries, id => Resolve(Tags, id), "code");
        }

        public TagGroup AddSuperCodeFamily(ProjectImportEntityProperties entityProperties, string term)
        {
            return WithTerm(AddCodeFamily(entityProperties, []), TagGroupTerms, entityProperties, term);
        }

        public MemoGroup AddMemoFamily(ProjectImportEntityProperties entityProperties, IEnumerable<string> memoIds)
        {
            return AddFamily(entityProperties, memoIds, CurrentProject.MemoGroups, MemoGroups, group => group.ExplicitEntries, id => Resolve(Memos, id), "memo");
        }

        public MemoGroup AddSuperMemoFamily(ProjectImportEntityProperties entityProperties, string term)
        {
            return WithTerm(AddMemoFamily(entityProperties, []), MemoGroupTerms, entityProperties, term);
        }

        public DocumentGroup AddPrimDocFamily(ProjectImportEntityProperties entityProperties, IEnumerable<string> documentIds)
        {
            return AddFamily(entityProperties, documentIds, CurrentProject.DocumentGroups, DocumentGroups, group => group.ExplicitEntries, ResolveDocument, "document");
        }

        public DocumentGroup AddSuperPrimDocFamily(ProjectImportEntityProperties entityProperties, string term)
        {
            return WithTerm(AddPrimDocFamily(entityProperties, []), DocumentGroupTerms, entityProperties, term);
        }

        /// <summary>
        /// A group of the project with the members that the ids resolve to; a missing member is
        /// logged and left out.
        /// </summary>
        private TGroup AddFamily<TGroup, TMember>(ProjectImportEntityProperties entityProperties, IEnumerable<string> memberIds, ICollection<TGroup> projectGroups,
            Dictionary<string, TGroup> table, Func<TGroup, ICollection<TMember>> entries, Func<string, TMember> resolve, string kind) where TGroup : Entity where TMember : Entity
        {
            var group = NewGroup<TGroup>(entityProperties, projectGroups);
            foreach (var id in memberIds)
            {
                if (resolve(id) is TMember member)
                    entries(group).Add(member);
                else
                    Log.Warn($"{kind} \"{id}\" of {kind} group \"{group.Name}\" is missing");
            }
            projectGroups.Add(group);
            Register(table, entityProperties, group);
            return group;
        }

        /// <summary>
        /// Keeps the smart group's term, read once every member exists.
        /// </summary>
        private static T WithTerm<T>(T group, Dictionary<string, string> terms, ProjectImportEntityProperties entityProperties, string term) where T : Entity
        {
            terms[RefIdOf(entityProperties, group)] = term;
            return group;
        }

        public IEnumerable<string> GetTagGroupRefIds() => TagGroupTerms.Keys.ToArray();

        public string GetTagGroupTerm(string refId) => TagGroupTerms[refId];

        public IEnumerable<string> GetMemoGroupRefIds() => MemoGroupTerms.Keys.ToArray();

        public string GetMemoGroupTerm(string refId) => MemoGroupTerms[refId];

        public IEnumerable<string> GetDocumentGroupRefIds() => DocumentGroupTerms.Keys.ToArray();

        public string GetDocumentGroupTerm(string refId) => DocumentGroupTerms[refId];

        private T NewGroup<T>(ProjectImportEntityProperties entityProperties, IEnumerable<Entity> existingGroups) where T : Entity
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
            PrepareProperties(entityProperties, existingGroups);
            return ProjectImportHelper.Recreate<T>(entityProperties);
        }

        #endregion

        #region memos

        /// <summary>
        /// A memo of the memo type named by the legacy intention (the default type when none is
        /// named). The memo's source content is kept for documents made from the memo.
        /// </summary>
        public Memo AddMemo(ProjectImportEntityProperties entityProperties, string intention, Medium medium, IContentReadAccess sourceAccess)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
            var memoTypeProperties = NewEntityProperties();
            memoTypeProperties.AcceptTextualId(intention);
            var memoType = ProjectImportHelper.GetOrCreateMemoType(CurrentProject, memoTypeProperties);

            PrepareProperties(entityProperties, CurrentProject.Memos);
            var legacyName = entityProperties.TextualId;
            entityProperties.TextualId = NameValidator.ValidateMemoName(entityProperties.TextualId);
            var memo = ProjectImportHelper.Recreate<Memo>(entityProperties, memoType);
            memo.Medium = medium;
            CurrentProject.AddMemo(memo);
            var refId = RefIdOf(entityProperties, memo);
            Register(Memos, entityProperties, memo, legacyName);
            if (sourceAccess != null)
                MemoContents[refId] = sourceAccess;
            return memo;
        }

        #endregion

        #region relations and links

        /// <summary>
        /// A relation type of the category, defined by a legacy relation card: typeId is its legacy
        /// id, label its name. A double-headed relation is symmetric. A relation type of the new
        /// project with the same name and category is taken instead of a second one.
        /// </summary>
        public RelationType GenericAddRelation(RelationCategory category, string typeId, string label, string[] menuTexts, RgbColorValue color, int? thickness, bool doubleHeaded, string labelPositionKey)
        {
            var name = !string.IsNullOrWhiteSpace(label) ? label : string.Join(" ", menuTexts ?? []);
            var existing = CurrentProject.RelationTypes.FirstOrDefault(r => r.Category == category && string.Equals(r.Name, name, StringComparison.Ordinal));
            if (existing != null)
            {
                RelationTypes[RelationKey(category, typeId)] = existing;
                return existing;
            }
            var properties = NewEntityProperties();
            ProjectImportHelper.ValidateCreationAttributes(CurrentProject, properties);
            var naming = new RelationTypeNamingRule(CurrentProject, category) { Name = name };
            if (!naming.IsNameValid())
            {
                name = RelationTypeNamingRule.GetUniqueName(CurrentProject, category, string.IsNullOrEmpty(name) ? "Relation".NlsNeutral() : name);
            }
            properties.TextualId = name;
            var relationType = ProjectImportHelper.Recreate<RelationType>(properties, typeId, doubleHeaded, RelationTypeDashStyle.Solid, category);
            if (color.IsValid())
                relationType.ColorDefinition = ProjectImportHelper.AddColor(CurrentProject, color, properties.Creator, properties.Created);
            if (thickness.HasValue || labelPositionKey != null)
                Log.Debug($"relation \"{name}\": line width {thickness} and label position {labelPositionKey} are not taken over");
            CurrentProject.AddRelationType(relationType);
            RelationTypes[RelationKey(category, typeId)] = relationType;
            return relationType;
        }

        private static string RelationKey(RelationCategory category, string typeId) => $"{category}:{typeId}";

        private RelationType GetRelationType(RelationCategory category, string typeId)
        {
            if (!RelationTypes.TryGetValue(RelationKey(category, typeId), out var relationType))
                throw new LegacyProjectBuilderException($"relation \"{typeId}\" is undefined");
            return relationType;
        }

        /// <summary>
        /// A code–code link of the relation with the id, read like the hyperlink card: relation id,
        /// target, source.
        /// </summary>
        public Link AddCodeCodeLink(string relationId, string targetCodeId, string sourceCodeId, ProjectImportEntityProperties entityProperties)
        {
            var relationType = GetRelationType(RelationCategory.CodeCodeRelation, relationId);
            return AddLink(relationType, Resolve(Tags, sourceCodeId), Resolve(Tags, targetCodeId), entityProperties);
        }

        public Link AddQuotationQuotationLink(string relationId, string targetQuotationId, string sourceQuotationId, ProjectImportEntityProperties entityProperties)
        {
            var relationType = GetRelationType(RelationCategory.QuotationQuotationRelation, relationId);
            return AddLink(relationType, Resolve(Quotations, sourceQuotationId), Resolve(Quotations, targetQuotationId), entityProperties);
        }

        /// <summary>
        /// Codes the quotations with the code.
        /// </summary>
        public void AddCodeQuotationLinks(string codeId, IEnumerable<string> quotationIds)
        {
            var tag = Resolve(Tags, codeId);
            foreach (var quotationId in quotationIds)
            {
                AddLink(CurrentProject.CodeQuotationRelationType, tag, Resolve(Quotations, quotationId), NewEntityProperties());
            }
        }

        public void AddMemoQuotationLinks(string memoId, IEnumerable<string> quotationIds)
        {
            var memo = Resolve(Memos, memoId);
            foreach (var quotationId in quotationIds)
            {
                AddLink(CurrentProject.MemoQuotationRelationType, memo, Resolve(Quotations, quotationId), NewEntityProperties());
            }
        }

        public Link AddMemoMemoLink(string sourceMemoId, string targetMemoId)
        {
            return AddLink(CurrentProject.MemoMemoRelationType, Resolve(Memos, sourceMemoId), Resolve(Memos, targetMemoId), NewEntityProperties());
        }

        public Link AddMemoCodeLink(string memoId, string codeId)
        {
            return AddLink(CurrentProject.MemoCodeRelationType, Resolve(Memos, memoId), Resolve(Tags, codeId), NewEntityProperties());
        }

        /// <summary>
        /// The project has one memo–code relation with the memo as source, so a code–memo link is
        /// the same link seen from the code.
        /// </summary>
        public Link AddCodeMemoLink(string codeId, string memoId)
        {
            return AddMemoCodeLink(memoId, codeId);
        }

        /// <summary>
        /// A link whose source or target is missing is logged and left out.
        /// </summary>
        private Link AddLink(RelationType relationType, Entity source, Entity target, ProjectImportEntityProperties entityProperties)
        {
            if (source == null || target == null)
            {
                Log.Warn($"link of relation \"{relationType?.Name}\" dropped - source or target is missing");
                return null;
            }
            if (relationType.Category == RelationCategory.CodeQuotationRelation && !LinkAction.IsLinkingSupported(source, target))
            {
                Log.Warn($"Not supported to create link between {source.EntityType} and {target.EntityType} with relation: {relationType.Category}");
                return null;
            }
            ProjectImportHelper.ValidateGuidOn(entityProperties, CurrentProject.Links, CheckDoubleGuids);
            var link = ProjectImportHelper.Recreate<Link>(CurrentProject, entityProperties, relationType, source, target);
            CurrentProject.AddLink(link);
            return link;
        }

        #endregion

        #region networks

        /// <summary>
        /// The network is made now; its nodes are placed in <see cref="ConsolidateNetworkViews"/>,
        /// when every entity they show exists.
        /// </summary>
        public NetworkView AddNetworkView(ProjectImportEntityProperties entityProperties, List<string> refIds, List<Point> positions, List<Size?> sizes)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
            PrepareProperties(entityProperties, CurrentProject.NetworkViews);
            var network = ProjectImportHelper.Recreate<NetworkView>(entityProperties);
            CurrentProject.AddNetworkView(network);
            Register(NetworkViews, entityProperties, network);
            PendingNetworkNodes.Add((network, refIds, positions, sizes));
            return network;
        }

        public void ConsolidateNetworkViews()
        {
            foreach (var (network, refIds, positions, sizes) in PendingNetworkNodes)
            {
                for (int i = 0; i < refIds.Count; i++)
                {
                    var entity = EntityWithRefId(refIds[i]);
                    if (entity == null)
                    {
                        Log.Warn($"node \"{refIds[i]}\" of network \"{network.Name}\" dropped - entity is missing");
                        continue;
                    }
                    var position = new Model.Geometry.Point(positions[i].X, positions[i].Y);
                    var size = sizes[i];
                    var node = size.HasValue
                        ? new NetworkViewNode(entity, position, new Model.Geometry.Size(size.Value.Width, size.Value.Height), i)
                        : new NetworkViewNode(entity, position, i);
                    network.Nodes.Add(node);
                }
            }
            PendingNetworkNodes.Clear();
        }

        #endregion

        #region references

        private static string RefIdOf(ProjectImportEntityProperties entityProperties, Entity entity)
        {
            return !string.IsNullOrEmpty(entityProperties.RefId) ? entityProperties.RefId : entity.Name;
        }

        /// <summary>
        /// Registers the entity under its reference id and, where the cards may name it by the
        /// name it had in the legacy project, under that name too (a reference id wins).
        /// </summary>
        private static void Register<T>(Dictionary<string, T> table, ProjectImportEntityProperties entityProperties, T entity, string legacyName = null) where T : Entity
        {
            table[RefIdOf(entityProperties, entity)] = entity;
            if (!string.IsNullOrEmpty(legacyName))
                table.TryAdd(legacyName, entity);
        }

        /// <summary>
        /// An entity of the table under its reference id, else under its name; null when none.
        /// </summary>
        private static T Resolve<T>(Dictionary<string, T> table, string id) where T : Entity
        {
            if (string.IsNullOrEmpty(id))
                return null;
            if (table.TryGetValue(id, out var entity))
                return entity;
            return table.Values.FirstOrDefault(e => string.Equals(e.Name, id, StringComparison.Ordinal));
        }

        /// <summary>
        /// A document under its number ("3" or "P3"), else under its name.
        /// </summary>
        private Document ResolveDocument(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            var numberText = id.TrimStart('P', 'p', 'D', 'd');
            if (int.TryParse(numberText, out var number) && DocumentsByNumber.TryGetValue(number, out var document))
                return document;
            return DocumentsByNumber.Values.FirstOrDefault(d => string.Equals(d.Name, id, StringComparison.Ordinal));
        }

        /// <summary>
        /// The entity of any kind with the legacy reference id; null when there is none.
        /// </summary>
        public Entity EntityWithRefId(string refId)
        {
            if (string.IsNullOrEmpty(refId))
                return null;
            return (Entity)Resolve(Tags, refId)
                ?? (Entity)Resolve(Quotations, refId)
                ?? (Entity)Resolve(Memos, refId)
                ?? (Entity)Resolve(TagGroups, refId)
                ?? (Entity)Resolve(MemoGroups, refId)
                ?? (Entity)Resolve(DocumentGroups, refId)
                ?? (Entity)Resolve(NetworkViews, refId)
                ?? ResolveDocument(refId);
        }

        #endregion

        #region consolidation

        /// <summary>
        /// Creates the information that the media of the documents need (previews, metadata).
        /// </summary>
        public void ConsolidateAssociatedInformation(WorkUnit wu)
        {
            foreach (var document in CurrentProject.Documents)
            {
                if (document.Medium == null || !document.Medium.HasContent)
                    continue;
                MigrateMediumAction.EnsureAssociatedInformationToBePresent(ProjectSession, wu, new MediaAccessor(ProjectSession, document.Medium));
            }
        }

        /// <summary>
        /// Stores the password that the user gave for the legacy project; a project without one
        /// gets the hash of the empty password.
        /// </summary>
        public void ConsolidatePassword(WorkUnit wu)
        {
            var hash = PasswordHash ?? PasswordHelper.GetProjectPasswordHash(CurrentProject.Id, string.Empty);
            StoreProjectPasswordAction.ChangePasswordHash(AppSession, wu, ProjectLibrary, hash);
        }

        #endregion

        #region IDisposable

        ~LegacyProjectBuilder()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (Disposed)
                return;
            // The current user that AddProject replaced is put back, unless the session was
            // dropped.
            if (ProjectSession != null && OriginalCurrentUser != null)
                ProjectSession.CurrentUser = OriginalCurrentUser;
            Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
