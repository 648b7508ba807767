/*
 * Builds a project inside a new project session from imported bundle data. AddProject creates the
 * session and switches its current user to the project owner. The Add methods then create
 * documents, quotations, tags, memo types, memos and links, and keep each one in a string-keyed
 * lookup so later links and memos can resolve it by reference id. Media content is migrated or
 * converted. Converted text registers a paragraph lookup table for MapLegacyLocation, and PDFs
 * whose lookup table fails validation get their document model rebuilt. Quotations without a
 * direct location are queued per medium and resolved by ConvertPendingLocations. The Consolidate
 * methods then repair highwater marks, the password hash and quotation plain text, and Dispose
 * restores the session's original current user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.LookupTable;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.LocationMapping;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy;
using RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Builder
{
    public class MobileBundleProjectBuilder : IDisposable
    {
        /// <summary>
        /// Static so that the nested PendingMediumLocationsEntry can also log through it.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Required non-null by the constructor; AddProject creates the session with it and
        /// ConsolidatePasswordhash stores the hash with it.
        /// </summary>
        private readonly ApplicationSession AppSession;
        /// <summary>
        /// Supplies the ProductInfo that ConvertPendingLocations hands to LocationConverter for
        /// non-PDF text media.
        /// </summary>
        private readonly MobileTransferProject.MobileTransferProject ProjectAccessor;
        /// <summary>
        /// The session's current user as it was before AddProject replaced it with the project
        /// owner; Dispose puts it back.
        /// </summary>
        private User OriginalCurrentUser;
        /// <summary>
        /// Set by AddProject; ConsolidatePasswordhash throws while it is still null.
        /// </summary>
        private byte[] PasswordHash;
        /// <summary>
        /// Makes Dispose(bool) restore the user at most once, whether it is reached through Dispose
        /// or the finalizer.
        /// </summary>
        private bool Disposed;
        private readonly TemporaryContentLibrary TemporaryLibrary;
        /// <summary>
        /// Set once in the constructor; the public constructor always passes true.
        /// </summary>
        public bool UseLocalLibrary
        {
            get;
        }

        /// <summary>
        /// Public entry point; it chains to the private constructor with useLocalLibrary fixed to
        /// true.
        /// </summary>
        public MobileBundleProjectBuilder(ApplicationSession appSession, TemporaryContentLibrary temporaryLibrary,
            MobileTransferProject.MobileTransferProject projectAccessor) : this(appSession, temporaryLibrary,
            projectAccessor, true)
        {
        }

        /// <summary>
        /// Only appSession is checked for null; temporaryLibrary and projectAccessor are stored as
        /// given.
        /// </summary>
        private MobileBundleProjectBuilder(ApplicationSession appSession, TemporaryContentLibrary temporaryLibrary,
            MobileTransferProject.MobileTransferProject projectAccessor, bool useLocalLibrary)
        {
            Contract.RequiresNotNull(appSession, nameof(appSession));
            this.AppSession = appSession;
            this.TemporaryLibrary = temporaryLibrary;
            this.ProjectAccessor = projectAccessor;
            this.UseLocalLibrary = useLocalLibrary;
        }

        #region HELPERS
        /**
         * <summary> Helpers </summary>
         */

        private HashSet<Guid> EntityGuidsInUse = new HashSet<Guid>();
        /// <summary>
        /// These lookups map the caller's reference ids to created entities. A repeated id replaces
        /// the lookup entry, but the earlier entity stays in the project.
        /// </summary>
        private readonly Dictionary<string, Document> Documents = new Dictionary<string, Document>();
        private readonly Dictionary<string, Quotation> Quotations = new Dictionary<string, Quotation>();
        private readonly Dictionary<string, Tag> Tags = new Dictionary<string, Tag>();
        private readonly Dictionary<string, MemoType> MemoTypes = new Dictionary<string, MemoType>();
        private readonly Dictionary<string, Memo> Memos = new Dictionary<string, Memo>();

        #endregion

        #region MEDIA CONTENT AND LOCATION HELPERS RELATED
        /**
         * <summary> Media helpers </summary>
         */
        /**
         * <summary> Mapping: GUID of the text-based medium -> respective paragraph mapper </summary>
         */
        private readonly Dictionary<Guid, TextLocationMapper> LocationMapping = new Dictionary<Guid, TextLocationMapper>();
        
        /**
         * <summary> Collect pending locations and delegate them in order of MediumId for performance reasons </summary>
         */
        private readonly Dictionary<Guid, PendingMediumLocationsEntry> PendingLocations = new Dictionary<Guid, PendingMediumLocationsEntry>();
        
        /**
         * <summary> GUIDs of the Medium object recognized for having a fixed PDF and it's LUT </summary>
         */
        private HashSet<Guid> FixedPdfLutMediaIDs = new HashSet<Guid>();

        /// <summary>
        /// Collects, for one medium, the quotations still waiting for a location and the documents
        /// that use the medium; ConvertPendingLocations drains one such entry per medium.
        /// </summary>
        private class PendingMediumLocationsEntry
        {
            /// <summary>
            /// Captured when the entry is created, so a medium added to FixedPdfLutMediaIDs after
            /// that point is not seen by this entry.
            /// </summary>
            private bool HasFixedPdfLut;
            internal readonly List<Document> RelatedDocuments = new List<Document>();
            public readonly List<PendingLocationEntry> PendingLocationEntries = new List<PendingLocationEntry>();

            /// <summary>
            /// GetPendingMediumLocationsEntry passes whether the medium's PDF lookup table was
            /// rebuilt during migration.
            /// </summary>
            public PendingMediumLocationsEntry(bool hasFixedPdfLut)
            {
                this.HasFixedPdfLut = hasFixedPdfLut;
            }

            /// <summary>
            /// Queues one location that has no direct location yet. Text segment locations and PDF
            /// locations become typed pending entries. Any other kind is only logged and dropped,
            /// yet the layer's document is still registered as related.
            /// </summary>
            public void AddEntry(ImportLocation location, Layer layer, Quotation quotation)
            {
                Contract.RequiresNotNull(location, nameof(location));
                Contract.RequiresNull(location.DirectLocation, nameof(location.DirectLocation));
                Contract.RequiresNotNull(layer, nameof(layer));

                PendingLocationEntry pendingEntry = null;

                if (location is SegmentOffsetTextLocation textLocation)
                {
                    // The pending text entry pairs the location with the quotation that will
                    // receive the converted location.
                    pendingEntry = new PendingTextLocationLayerEntry(textLocation, quotation, true);
                }
                else if (location is A7ImportPDFLocation pdfLocation)
                {
                    // The lookup table of this PDF was regenerated by ValidatePDFLookupTable, so
                    // the location is told not to prefer its given index.
                    if (this.HasFixedPdfLut)
                    {
                        pdfLocation.PreferGivenIndex = false;
                    }
                    
                    pendingEntry = new PendingPDFLocationLayerEntry(pdfLocation, quotation);
                }
                else
                {
                    // No pending entry is created, so this quotation keeps no location from
                    // deferred mapping.
                    Log.Warn($"unknown location to be registered for deferred mapping: {location}");
                }

                if (pendingEntry != null)
                {
                    this.PendingLocationEntries.Add(pendingEntry);
                }

                // Runs even when no entry was queued; the layer's source is cast with as, so a
                // non-Document source arrives as null.
                this.RegisterRelatedDocument(layer.Source as Document);
            }

            /// <summary>
            /// AddDocument appends to RelatedDocuments directly, so this check keeps later
            /// quotations of the same document from adding it a second time.
            /// </summary>
            private void RegisterRelatedDocument(Document document)
            {
                if (!this.RelatedDocuments.Contains(document))
                {
                    this.RelatedDocuments.Add(document);
                }
            }
        }

        #endregion

        #region PUBLIC ACCESS
        /**
         * <summary> Public Access </summary>
         */
        public ProjectSession ProjectSession { get; private set; }

        /// <summary>
        /// Null until AddProject has run and again after DropProjectSession, which also makes
        /// CurrentProject null.
        /// </summary>
        private ProjectLibrary ProjectLibrary => this.ProjectSession?.CurrentLibrary;
        public Project CurrentProject => this.ProjectLibrary?.Project;
        /// <summary>
        /// Dereferences ProjectSession directly, so it may only be read while a session exists.
        /// </summary>
        private User CurrentUser => this.ProjectSession.CurrentUser;
        /// <summary>
        /// AddProject sets Author and Owner to the project owner; Owner is also the fallback user
        /// for empty ids in GetUserForId(string).
        /// </summary>
        public User Author { get; set; }
        public User Owner { get; set; }
        public EntityNameValidator EntityNameValidator { get; private set; }
        #endregion

        #region PUBLIC METHODS

        /**
         * <summary> Project session lifetime related </summary>
         */
        public void AddProject(ProjectImportEntityProperties entityProperties, int primSuffix, byte[] passwordhash, WorkUnit wu)
        {
            // refresh name to be always valid
            entityProperties.TextualId = EntityNameValidator.ValidateProjectName(entityProperties.TextualId);

            // Author
            Func<ProjectSession, User> createAuthorIfMissing = (ProjectSession session) =>
            {
                // An empty author key yields the current user of the session being created.
                return this.GetUser(entityProperties.AuthorKey, session);
            };

            // Creator, Modifier
            Func<ProjectSession, User> createUserIfMissing = (ProjectSession session) =>
            {
                // A missing creator key yields null instead of falling back to the session's user,
                // unlike the author delegate above.
                return !string.IsNullOrEmpty(entityProperties.CreatorKey)
                    ? this.GetUser(entityProperties.CreatorKey, session)
                    : null;
            };
            // Same rule as the creator delegate: a missing modifier key yields null.
            Func<ProjectSession, User> modifyUserIfMissing = (ProjectSession session) =>
            {
                return !string.IsNullOrEmpty(entityProperties.ModifierKey)
                    ? this.GetUser(entityProperties.ModifierKey, session)
                    : null;
            };

            // The delegates take the session as a parameter, so user lookups run against the
            // session being built rather than against this.ProjectSession.
            this.ProjectSession = ProjectImportHelper.CreateAndAddProjectSession(wu, this.AppSession, entityProperties.Guid,
                entityProperties.TextualId,
                createAuthorIfMissing, entityProperties.Created, createUserIfMissing,
                entityProperties.ModifiedIfValid(), modifyUserIfMissing, primSuffix, null, false);

            // Tag, memo and project names added later are validated against this project.
            this.EntityNameValidator = new EntityNameValidator(this.CurrentProject);
            // The original user is saved before the swap, so Dispose can undo it; project entities
            // are then created on behalf of the owner.
            this.OriginalCurrentUser = this.ProjectSession.CurrentUser;
            this.ProjectSession.CurrentUser = this.CurrentProject.Owner;
            // CurrentUser now returns the project owner, so Owner and Author both start as that
            // owner.
            this.Owner = this.CurrentUser;
            this.Author = this.CurrentUser;
            // Kept until ConsolidatePasswordhash applies it to the project library.
            this.PasswordHash = passwordhash;
        }

        /// <summary>
        /// Only the reference is cleared. CurrentProject becomes null, and Dispose no longer
        /// restores the original user because its session check fails.
        /// </summary>
        public void DropProjectSession()
        {
            this.ProjectSession = null;
        }

        /// <summary>
        /// Coauthors are only logged, and a null id is silently ignored.
        /// </summary>
        public void AddProjectCoauthor(string authorId)
        {
            if (authorId != null)
            {
                Log.Info($"project coauthor: \"{authorId}\" ignored".NlsNeutral());
            }
        }

        #region LEGACY LOCATION MAPPING
        /**
         * <summary> legacy location mapping </summary>
         */
        public ImportLocation MapLegacyLocation(ImportLocation importLocation, Document document)
        {
            // Only paragraph/column text locations need translating; every other location is
            // returned unchanged.
            if (!(importLocation is ParagraphColumnTextLocation sourceLocation))
            {
                return importLocation;
            }

            // Mapping needs the document's medium with content, because the mapper is looked up by
            // its content handle.
            Medium medium = document.Medium;
            if (medium is null || !medium.HasContent)
            {
                throw new MobileBundleProjectBuilderException("the medium, required for location mapping, is missing".NlsNeutral());
            }

            // MediumForImportedTextContent registers mappers under the main handle id of the saved
            // medium. The indexer throws KeyNotFoundException when no lookup table was registered
            // for this handle.
            MediaContentHandle mediumRelatedProjectContentHandle = medium.CurrentContentHandle;
            return this.LocationMapping[mediumRelatedProjectContentHandle.Id].Map(sourceLocation);    // will fail if not available
        }
#endregion

        #region IDisposable Member

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~MobileBundleProjectBuilder()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            this.Dispose(false);
        }

        /// <summary>
        /// Restores the original user only when a session is still held and AddProject has recorded
        /// that user. Both the disposing and finalizing paths do the same work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.Disposed)
            {
                if (this.ProjectSession is not null && this.OriginalCurrentUser is not null)
                {
                    this.ProjectSession.CurrentUser = this.OriginalCurrentUser;
                }

                this.Disposed = true;
            }
        }

        //Implement IDisposable.
        //Do not make this method virtual.
        //A derived class should not be able to override this method.
        public void Dispose()
        {
            this.Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region protected helpers
        /// <summary>
        /// An empty name falls back to the current user of the given session. The author delegate
        /// in AddProject uses this while the session is being created.
        /// </summary>
        private User GetUser(string userName, ProjectSession projectSession)
        {
            return this.GetUserForId(userName, projectSession, projectSession.CurrentUser);
        }
        /// <summary>
        /// Falls back to Owner for empty names; NewEnityProperties passes this overload as the user
        /// resolver for new property objects.
        /// </summary>
        private User GetUserForId(string userName)
        {
            return this.GetUserForId(userName, this.ProjectSession, this.Owner);
        }

        /// <summary>
        /// Non-empty names are resolved or created through ProjectImportHelper.GetUser in the given
        /// session, with null as the second argument.
        /// </summary>
        private User GetUserForId(string userName, ProjectSession projectSession, User desiredOwnerIfRequired)
        {
            // An empty user id falls back to the given user instead of creating an unnamed user.
            if (String.IsNullOrEmpty(userName))
            {
                return desiredOwnerIfRequired;
            }

            return ProjectImportHelper.GetUser(userName, null, projectSession);
        }

        /// <summary>
        /// A null, empty or whitespace colour yields null, and AddTag then leaves the tag's colour
        /// untouched. Otherwise the RGB string is parsed and added as a colour owned by the
        /// entity's owner.
        /// </summary>
        public ColorDefinition GetColorDefinition(ProjectImportEntityProperties entityProperties, string colorHex)
        {
            if (string.IsNullOrWhiteSpace(colorHex))
            {
                return null;
            }

            var colorValue = RgbColorValue.FromRgbString(colorHex);
            return ProjectImportHelper.AddColor(this.CurrentProject, colorValue, entityProperties.Owner, entityProperties.Created);
        }

        // returns true on success, otherwise creates a new Guid
        private bool CheckGuidOn(ProjectImportEntityProperties properties)
        {
            // Properties without a Guid pass without being recorded. Example: two entities carry
            // Guid G. The first records G and returns true; the second gets a new Guid, which is
            // also recorded, and returns false. Callers only log a warning in that case.
            if (!properties.Guid.HasValue)
            {
                return true;
            }

            Guid guid = properties.Guid.Value;

            if (!this.EntityGuidsInUse.Contains(guid))
            {
                this.EntityGuidsInUse.Add(guid);
                return true;
            }

            properties.Guid = Guid.NewGuid();
            this.EntityGuidsInUse.Add(properties.Guid.Value);
            return false;
        }

        /// <summary>
        /// Text-kind media get a pending-locations entry as soon as a document using them is added.
        /// </summary>
        private bool MediumMayRequireSeparateLocationMapping(Medium medium)
        {
            return medium.MediaType.IsKindOfText();
        }

        #endregion

        #region objects

        /// <summary>
        /// Creates the document with its number, quotation highwater mark and medium, gives it a
        /// single layer, adds it to the project and registers it under id.
        /// </summary>
        public Document AddDocument(string id, int documentNumber, ProjectImportEntityProperties entityProperties,
            int lastUsedQuotationNumber, Medium medium)
        {
            Contract.RequiresNotNull(entityProperties, nameof(entityProperties));

            // A duplicate Guid does not stop creation; the document proceeds with the fresh Guid
            // that CheckGuidOn assigned.
            if (!CheckGuidOn(entityProperties))
            {
                Log.Warn($"Guid already in use on document number: {documentNumber}");
            }

            Document document = ProjectImportHelper.Recreate<Document>(entityProperties);
            document.QuotationHighwaterMark = lastUsedQuotationNumber;
            document.Number = documentNumber;
            document.Medium = medium;

            // The layer's properties are derived from the document's through
            // EnityPropertiesWithSameChangeLogAndExtraGuid.
            Layer documentLayer = ProjectImportHelper.Recreate<Layer>(
                entityProperties.EnityPropertiesWithSameChangeLogAndExtraGuid(null), 1);
            document.AddLayer(documentLayer);
            this.CurrentProject.AddDocument(document);
            this.Documents[id] = document;

            // Creating the entry here fixes its fixed-PDF-lookup-table flag now.
            // ValidatePDFLookupTable must therefore have run for this medium before the document
            // is added.
            if (this.MediumMayRequireSeparateLocationMapping(medium))
            {
                this.GetPendingMediumLocationsEntry(medium).RelatedDocuments.Add(document);
            }
            
            return document;
        }

        /// <summary>
        /// The caller picks the layer; the quotation is added to it and registered under
        /// quotationId. The location is applied either now or later, through the pending-locations
        /// queue.
        /// </summary>
        public Quotation AddQuotation(string quotationId, int quotationNumber, Document document, Layer layer,
            ProjectImportQuotationProperties entityProperties, ImportLocation location)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(location, nameof(location));
            
            // As with documents, a duplicate Guid only logs; the quotation keeps the replacement
            // Guid.
            if (!CheckGuidOn(entityProperties))
            {
                Log.Warn($"Guid already in use on quotation number: {document.Number}:{quotationNumber}");
            }

            Quotation quotation = ProjectImportHelper.Recreate<Quotation>(entityProperties, quotationNumber);

            // Without a direct location, the location is queued on the document's medium and
            // resolved later by ConvertPendingLocations. Until then the quotation has no location.
            if (location.DirectLocation is null)
            {
                this.GetPendingMediumLocationsEntry(document.Medium).AddEntry(location, layer, quotation);
            }
            else
            {
                quotation.Location = location.DirectLocation;
            }
            
            // The quotation joins the layer even when its location is still pending.
            layer.Quotations.Add(quotation);
            this.Quotations[quotationId] = quotation;
            return quotation;
        }

        /// <summary>
        /// The name is validated as a code name before the tag is recreated, and the tag is
        /// registered under refId for AddLink.
        /// </summary>
        public Tag AddTag(string refId, ProjectImportEntityProperties entityProperties, ColorDefinition colorDefinition)
        {
            entityProperties.TextualId = EntityNameValidator.ValidateCodeName(entityProperties.TextualId);

            Tag tag = ProjectImportHelper.Recreate<Tag>(entityProperties);
            if (colorDefinition != null)
            {
                tag.ColorDefinition = colorDefinition;
            }

            this.CurrentProject.AddTag(tag);
            this.Tags[refId] = tag;
            return tag;
        }

        /// <summary>
        /// Reuses a matching memo type or creates one through ProjectImportHelper. Only a non-null
        /// refId is registered for GetMemoTypeForId.
        /// </summary>
        public MemoType AddMemoType(string refId, ProjectImportEntityProperties entityProperties)
        {
            MemoType memoType = ProjectImportHelper.GetOrCreateMemoType(this.CurrentProject, entityProperties);
            if (refId != null)
            {
                this.MemoTypes[refId] = memoType;
            }

            return memoType;
        }

        /// <summary>
        /// Builds properties with the owner-based user resolver, sets the textual id from the
        /// intention, and registers the result under no reference id.
        /// </summary>
        public MemoType AddMemoType(string textualIntention)
        {
            var entityProperties = this.NewEnityProperties<ProjectImportEntityProperties>();
            entityProperties.AcceptTextualId(textualIntention);
            return this.AddMemoType(null, entityProperties);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an id that AddMemoType never registered with a refId.
        /// </summary>
        public MemoType GetMemoTypeForId(string memoTypeId)
        {
            return this.MemoTypes[memoTypeId];
        }

        /// <summary>
        /// Once any memo type is registered by id, every non-empty argument is treated as a memo
        /// type id and must exist. Example: with MemoTypes holding "t1", passing "t1" reuses it,
        /// while "Note" throws. With MemoTypes empty, "Note" is passed to AddMemoType as a textual
        /// intention.
        /// </summary>
        public Memo AddMemo(string refId, ProjectImportEntityProperties entityProperties, string textualIntentionOrTypeId, Medium medium)
        {
            MemoType memoType;
            if (this.MemoTypes.Count > 0 && !string.IsNullOrEmpty(textualIntentionOrTypeId)) //for project migration
            {
                memoType = this.GetMemoTypeForId(textualIntentionOrTypeId);
            }
            else
            {
                memoType = this.AddMemoType(textualIntentionOrTypeId);
            }

            // The memo name is validated before the memo is recreated with the chosen memo type.
            entityProperties.TextualId = EntityNameValidator.ValidateMemoName(entityProperties.TextualId);

            Memo memo = ProjectImportHelper.Recreate<Memo>(entityProperties, memoType);
            memo.Medium = medium;
            this.CurrentProject.AddMemo(memo);
            // A null refId is not registered. A repeated refId replaces the earlier memo in the
            // lookup but not in the project.
            if (refId != null)
            {
                this.Memos[refId] = memo;
            }
            return memo;
        }

        /// <summary>
        /// Resolves the source from Tags or Memos according to the category and the target from
        /// Quotations. Unknown ids throw KeyNotFoundException, and other categories already fail in
        /// GetRelationType.
        /// </summary>
        public Link AddLink(RelationCategory relationCategory, string sourceId, string quotationId,
            ProjectImportEntityProperties entityProperties)
        {
            RelationType relationType = this.GetRelationType(relationCategory);

            Entity source;
            switch (relationCategory)
            {
                case RelationCategory.CodeQuotationRelation:
                    source = this.Tags[sourceId];
                    break;

                case RelationCategory.MemoQuotation:
                    source = this.Memos[sourceId];
                    break;

                default:
                    source = null;
                    break;
            }

            Entity target = this.Quotations[quotationId];
            // Verifies the entity types before the link is recreated and added to the project.
            this.CheckLinkEntities(relationType, source, target);

            Link link = ProjectImportHelper.Recreate<Link>(this.CurrentProject, entityProperties, relationType, source,
                target);
            this.CurrentProject.AddLink(link);
            return link;
        }
        #endregion

        #region link helpers

        /// <summary>
        /// Only code/quotation and memo/quotation relations are supported; any other category
        /// throws.
        /// </summary>
        private RelationType GetRelationType(RelationCategory relationCategory)
        {
            switch (relationCategory)
            {
                case RelationCategory.CodeQuotationRelation:
                    return this.CurrentProject.CodeQuotationRelationType;
                case RelationCategory.MemoQuotation:
                    return this.CurrentProject.MemoQuotationRelationType;
                default:
                    throw new MobileTransferProjectException(
                        "relation is unspecified for non weak link".NlsNeutral());
            }
        }

        /// <summary>
        /// Compares exact runtime types, so a subclass of Tag, Memo or Quotation is rejected. For a
        /// category outside the switch, sourceType stays null and the source check throws.
        /// </summary>
        private void CheckLinkEntities(RelationType relationType, Entity source, Entity target)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(target, nameof(target));

            Type sourceType = null;
            Type targetType = null;
            switch (relationType.Category)
            {
                case (RelationCategory.CodeQuotationRelation):
                    sourceType = typeof(Tag);
                    targetType = typeof(Quotation);
                    break;
                case (RelationCategory.MemoQuotation):
                    sourceType = typeof(Memo);
                    targetType = typeof(Quotation);
                    break;
            }

            if (source.GetType() != sourceType)
            {
                throw new MobileTransferProjectException(
                    $"unexpected link source({sourceType}) for: {relationType.Category}".NlsNeutral());
            }

            if (target.GetType() != targetType)
            {
                throw new MobileTransferProjectException(
                    $"unexpected link target({targetType}) for: {relationType.Category}".NlsNeutral());
            }
        }

        #endregion
        /**
         * <summary> Other Helper </summary>
         */
        public T NewEnityProperties<T>() where T : ProjectImportEntityProperties
        {
            // Creates T through reflection, so T must have a public constructor taking a
            // Func<string, User>; otherwise Activator throws. Empty user ids inside those
            // properties resolve to Owner.
            return (T) Activator.CreateInstance(typeof(T), new Func<string, User>(this.GetUserForId));
        }

        #region COMMENT HELPERS

        /// <summary>
        /// The comment is recreated from its properties together with the target medium and then
        /// set on the entity.
        /// </summary>
        public void AddComment(Entity entity, MediaAccessor targetMediaAccessor, ProjectImportEntityProperties commentProperties)
        {
            Contract.RequiresNotNull(entity, nameof(entity));

            Comment comment = ProjectImportHelper.Recreate<Comment>(commentProperties, targetMediaAccessor.Medium);
            entity.SetComment(comment, null, false);
        }

        #endregion

        #region Media Helpers
        
        /// <summary>
        /// Unspecified media become Text. Attachments are cleared on every non-PDF medium, so only
        /// PDFs keep them.
        /// </summary>
        public void ValidateMediaContentStructure(MediaAccessor mediaAccessor)
        {
            if (mediaAccessor.Medium.MediaType == MediaContentType.Unspecified)
            {
                mediaAccessor.Medium.MediaType = MediaContentType.Text;
            }

            if (mediaAccessor.Medium.MediaType != MediaContentType.PDF && mediaAccessor.Medium.Attachments.Any())
            {
                mediaAccessor.Medium.Attachments.Clear();
            }
        }

        /**
         * <summary> Clean, test and persist media content </summary>
         */
        public MediaAccessor MigrateMediaContent(MediaAccessor sourceMediaAccessor, bool useLocalLibrary)
        {
            // Structure fixes are applied to the source before migration, so the migrated medium
            // inherits them.
            this.ValidateMediaContentStructure(sourceMediaAccessor);
            
            // The migration runs in the ambient transaction's work unit.
            var migrateMedium = new MigrateMediumAction(this.ProjectSession, sourceMediaAccessor, useLocalLibrary, true, null);
            MediaAccessor accessor = migrateMedium.Execute(WorkUnit.FromAmbientTransaction());

            // Runs after migration, so the lookup table is checked on the migrated PDF in this
            // session.
            this.ValidatePDFLookupTable(accessor);
            return accessor;
        }

        /// <summary>
        /// Returns silently for non-PDF media, for PDFs without the document attachment, and when
        /// the attachment cannot be read.
        /// </summary>
        private void ValidatePDFLookupTable(MediaAccessor mediaAccessor)
        {
            if (mediaAccessor?.Medium?.MediaType != MediaContentType.PDF)
            {
                return;
            }

            MediaContentAttachment attachment = mediaAccessor.Medium.ExistingAttachment(PDFDocumentRule.AttachmentDescriptor);
            if (attachment is null)
            {
                return;
            }

            IContentReadAccess readAccess = this.ProjectSession.GetContentReadAccess(attachment.Handle);
            if (readAccess is null)
            {
                return;
            }
            
            // Starts as invalid, so a read callback that never runs still triggers the rebuild
            // below.
            LookupTableValidationResult validationResult = LookupTableValidationResult.NoValidStructureFound;
            readAccess.WithContentReadStreamDo(str => 
                validationResult = LookupTableValidator.Validate(str));

            if (validationResult != LookupTableValidationResult.Correct)
            {
                // Any result other than Correct regenerates the PDF document model. The medium id
                // is recorded so its later pending PDF locations stop preferring their given
                // index.
                new CreatePDFDocumentModelAction(mediaAccessor.Medium, this.ProjectSession, true)
                    .Execute(WorkUnit.FromAmbientTransaction());

                this.FixedPdfLutMediaIDs.Add(mediaAccessor.Medium.Id);
            }   
        }

        /// <summary>
        /// Converts legacy text into a new text medium in the session. When
        /// registerParagraphLookupTable is set, it also stores a paragraph lookup mapper for
        /// MapLegacyLocation under the new medium's main handle id.
        /// </summary>
        public MediaAccessor MediumForImportedTextContent(MediaAccessor sourceMediaAccessor, bool mayUseLocalLib, bool registerParagraphLookupTable)
        {
            MediaAccessor targetMediaAccessor = null;
            // The source's main content is read inside the write callback below, while the
            // temporary .txt file is being written.
            IContentReadAccess sourceAccessor = sourceMediaAccessor.GetMainAccess();

            // The temporary library, including the isolated lookup table file, only lives until
            // the end of this block. The mapper is therefore built from the file inside it.
            using (var temporaryTxtLibrary = new TemporaryContentLibrary())
            {
                // convert with required AND temporary library
                var converter = new ConvertLegacyTextHelper(temporaryTxtLibrary.WithWriteStreamOnNewFileDo(
                    ".txt".NlsNeutral(),
                    writeStream =>
                    {
                        // unicode output requires byte order mark
                        Encoding unicode = Encoding.Unicode;

                        // Encoding.Unicode is UTF-16 little-endian, and its preamble is the two
                        // bytes FF FE.
                        byte[] bom = unicode.GetPreamble();
                        writeStream.Write(bom, 0, bom.Length);

                        sourceAccessor.WithContentReadStreamDo(
                            readStream =>
                            {
                                // unicode input might contain byte order mark which also will be written to the Encoding.Unicode output stream
                                // => check and remove it
                                byte[] buffer = new byte[bom.Length];
                                // Example: a source starting with FF FE is read as two matching
                                // bytes that are not copied again, because the BOM was already
                                // written. Any other leading bytes, including a shorter read, are
                                // written back before the rest of the stream is copied.
                                int cnt = readStream.Read(buffer, 0, buffer.Length);

                                if (cnt == bom.Length && bom.SequenceEqual(buffer))
                                {
                                    // byte order mark already written
                                }
                                else
                                {
                                    writeStream.Write(buffer, 0, cnt);
                                }
                                readStream.CopyTo(writeStream);
                            });
                    }), temporaryTxtLibrary, false, MediaContentType.LinkedText,
                    Encoding.Unicode, false);
                // The conversion targets LinkedText in the temporary library; a null result aborts
                // the import.
                targetMediaAccessor = converter.Convert();
                
                if (targetMediaAccessor is null)
                {
                    throw new MobileBundleProjectBuilderException("failed to convert text".NlsNeutral());
                }

                // check if table is really there
                IContentReadAccess lutReadAccess = ConvertLegacyTextHelper.IsolateParagraphLookupTable(targetMediaAccessor);
                // A missing lookup table is only an error when the caller wants one registered.
                // Otherwise conversion continues without it.
                if (lutReadAccess is null && registerParagraphLookupTable)
                {
                    throw new MobileBundleProjectBuilderException("paragraph lookup table is absent".NlsNeutral());
                }

                IContentReadAccess accessor = targetMediaAccessor.GetMainAccess();
                AhtmlDocumentSource source = null;

                AhtmlDocumentSourceParameters parameters;
                // When the local library may be used, a new Guid identifies the target document,
                // and the contents are migrated for document usage instead of non-document usage.
                if (mayUseLocalLib)
                {
                    // use generated GUID which is unique in local lib context
                    parameters = new AhtmlDocumentSourceParameters
                    {
                        TargetDocumentParameters = new DocumentParameters(Guid.NewGuid())
                    };
                }
                else
                {
                    parameters = new AhtmlDocumentSourceParameters();
                }

                // The source is built from a file path, so the converted main content must be
                // available as a readable file.
                parameters.AddAHtmlContentIdentifierMetaInformation(accessor);
                accessor.WithReadableFileDo(file => { source = AhtmlDocumentSource.FromPath(file.FullName, parameters); });
                if (source is null)
                {
                    throw new MobileBundleProjectBuilderException("unable to retrieve source for converted text document".NlsNeutral());
                }

                MigrateTextContentsParameters migraParameters = mayUseLocalLib ? MigrateTextContentsParameters.ForDocumentUsage() : MigrateTextContentsParameters.ForNonDocumentUsage();

                // Saving the contents creates the resulting medium in the project session inside
                // the ambient work unit; a null medium aborts the import.
                Medium resultMedium = SourceBasedTextContents.FromThreadSafeSource(source).Save(this.ProjectSession, WorkUnit.FromAmbientTransaction(), migraParameters);

                if (resultMedium is null)
                {
                    throw new MobileBundleProjectBuilderException(
                        string.Format("Failed to create Medium for: {0}".NlsNeutral(), sourceMediaAccessor.Medium.Name));
                }
                // The accessor now points at the saved medium, so the mapper below is keyed by its
                // main handle and not by the temporary conversion result.
                targetMediaAccessor = new MediaAccessor(this.ProjectSession, resultMedium);

                // remember lookup table file for later location mapping
                if (targetMediaAccessor != null && registerParagraphLookupTable)
                {
                    // lutReadAccess is non-null here, because a null lookup table with
                    // registration requested has already thrown.
                    lutReadAccess.WithReadableFileDo(lookupFile =>
                    {
                        this.LocationMapping[targetMediaAccessor.MainHandle.Id] = new TextLocationMapper(lookupFile);
                    });
                }
            }

            return targetMediaAccessor;
        }

        /// <summary>
        /// Creates one entry per medium id on first use. The entry's fixed-lookup-table flag is
        /// read only at that moment.
        /// </summary>
        private PendingMediumLocationsEntry GetPendingMediumLocationsEntry(Medium medium)
        {
            Contract.RequiresNotNull(medium, nameof(medium));

            Guid mediumId = medium.Id;
            if (!this.PendingLocations.ContainsKey(mediumId))
            {
                this.PendingLocations[mediumId] = new PendingMediumLocationsEntry(this.FixedPdfLutMediaIDs.Contains(mediumId));
            }
            
            return this.PendingLocations[mediumId];
        }

        /// <summary>
        /// Resolves all queued locations medium by medium. signalStartAction receives the number of
        /// media, and signalProgress is called once per medium. Nothing is signalled when the queue
        /// is empty.
        /// </summary>
        public void ConvertPendingLocations(WorkUnit wu, Action<int> signalStartAction, Action signalProgress)
        {
            Contract.RequiresNotNull(signalStartAction, nameof(signalStartAction));
            Contract.RequiresNotNull(signalProgress, nameof(signalProgress));

            if (!this.PendingLocations.Any())
            {
                return;
            }

            IEnumerable<Guid> keys = this.PendingLocations.Keys;
            signalStartAction(keys.Count());

            foreach (KeyValuePair<Guid, PendingMediumLocationsEntry> keyValuePair in this.PendingLocations)
            {
                Guid mediumId = keyValuePair.Key;
                // The medium is looked up again in the project library by the id it was queued
                // under.
                Medium medium = this.ProjectLibrary.GetMedium(mediumId);
                PendingMediumLocationsEntry entry = keyValuePair.Value;

                // Every entry of a non-PDF text medium is cast to PendingTextLocationEntry, so
                // queued entries must match their medium's type.
                if (medium.MediaType.IsKindOfNonPDFText())
                {
                    LocationConverter.Convert(entry.PendingLocationEntries.Select(entry => (PendingTextLocationEntry) entry),
                        medium, this.ProjectSession, wu, this.ProjectAccessor.ProductInfo);
                }
                else if (medium.MediaType == MediaContentType.PDF)
                {
                    // PDF media map their entries with a PDF mapper bound to the session and work
                    // unit. Other media types are skipped but still count as progress.
                    var pdfConverter = new PDFLocationMapper(this.ProjectSession, medium, wu);
                    var pendingPDFLocationLayerEntries = entry.PendingLocationEntries.Select(entry => (PendingPDFLocationLayerEntry) entry);
                    pdfConverter.Convert(pendingPDFLocationLayerEntries);
                }
                
                signalProgress();
            }
        }
        #endregion

        #region migration: consolidate test/fix data

        /// <summary>
        /// Raises marks only when they are below the number of items. Example: mark 3 with five
        /// documents numbered 1, 2, 4, 7 and 9 becomes 9, while mark 5 would stay 5 even though 9
        /// is used.
        /// </summary>
        public void ConsolidateHighwaterMarks(WorkUnit wu)
        {
            if (this.CurrentProject.DocumentHighwaterMark < this.CurrentProject.Documents.Count)
            {
                this.CurrentProject.DocumentHighwaterMark = this.CurrentProject.Documents.Max(doc => doc.Number);
            }

            foreach (Document document in this.CurrentProject.Documents)
            {
                // The quotation count is summed across all layers of the document.
                int quotationCount = document.Layers.Sum(l => l.Quotations.Count);

                if (document.QuotationHighwaterMark < quotationCount)
                {
                    // Each layer contributes its highest quotation number, or 0 when empty.
                    // Example: layers {1, 2} and {} give max(2, 0) = 2.
                    document.QuotationHighwaterMark =
                        document.Layers.Select(l => l.Quotations.Select(q => q.Number).DefaultIfEmpty(0).Max()).Max();
                }
            }
        }

        /// <summary>
        /// Requires the hash passed to AddProject, which is written to the project library in the
        /// given work unit.
        /// </summary>
        public void ConsolidatePasswordhash(WorkUnit wu)
        {
            if (this.PasswordHash is null)
            {
                throw new MobileBundleProjectBuilderException("Passwordhash is missing".NlsNeutral());
            }
            
            StoreProjectPasswordAction.ChangePasswordHash(this.AppSession, wu, this.ProjectLibrary, this.PasswordHash);
        }

        /// <summary>
        /// Fills in plain text for quotations in text-kind documents that have neither a Name nor
        /// PlainText. The text is read at each quotation's location through an iterator built for
        /// that document's content.
        /// </summary>
        public void ConsolidateQuotationNames(WorkUnit wu)
        {
            foreach (Document document in this.CurrentProject.Documents)
            {
                MediaContentType mediaType = document.Medium.MediaType;

                if (!mediaType.IsKindOfText())
                {
                    continue;
                }

                List<Quotation> quotationsNameBased = new List<Quotation>();

                foreach (Layer layer in document.Layers)
                {
                    quotationsNameBased.AddRange(layer.Quotations.Where(quotation =>
                        quotation.Name is null && quotation.PlainText is null));
                }

                // Graphic areas of a PDF carry no text to name a quotation from, so they are
                // excluded.
                if (mediaType == MediaContentType.PDF)
                {
                    quotationsNameBased.RemoveAll(quotation => quotation.Location is PDFGraphicLocation);
                }

                // Documents with nothing to fill are skipped before any PDF model or text document
                // is loaded.
                if (quotationsNameBased.Count <= 0)
                {
                    continue;
                }

                ITextualContentIterator iterator;
                if (mediaType == MediaContentType.PDF)
                {
                    // PDF text is read from the loaded PDF document model with locations.
                    var loadAction =
                        new LoadPDFDocumentModelAction(
                            new MediaAccessor(this.ProjectSession, document.Medium), this.ProjectSession);

                    iterator = new RENVETIX.ElsaTia.BusinessFramework.PDF.Services.PDFTextContentIterator(
                        loadAction.Execute(wu) as CompactPdfDocumentWithLocations);
                }
                else
                {
                    // Other text media need the session's analytics text document; without one the
                    // consolidation aborts.
                    RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument = this.ProjectSession.GetTextDocument(document);
                    if (textDocument is null)
                    {
                        throw new MobileBundleProjectBuilderException(
                            "Required text document is absent".NlsNeutral());
                    }

                    iterator = new RENVETIX.ElsaTia.BusinessFramework.Text.Services.TextContentIterator(textDocument, false);
                }

                var quotationPlaintextRule = new QuotationPlaintextRule(iterator);
                foreach (Quotation quotation in quotationsNameBased)
                {
                    // The iterator must be positionable at the quotation's location. If it is not,
                    // the consolidation throws instead of leaving the quotation without text.
                    if (!iterator.Reset(quotation.Location))
                    {
                        throw new MobileBundleProjectBuilderException(
                            "Content not available initialize quotation name".NlsNeutral());
                    }

                    // The rule produces a name that conforms to its limits. IsTruncated records
                    // whether the text had to be shortened, and it is stored as IsAbbreviated.
                    quotationPlaintextRule.SetNameSource(iterator);
                    quotation.PlainText = quotationPlaintextRule.ConformingName;
                    quotation.IsAbbreviated = quotationPlaintextRule.IsTruncated;
                }
            }
        }
        #endregion

        #endregion
    }
}
