/*
 * Rebuilds a project from mobile-bundle import data inside a new project session. AddProject must
 * run first: it creates the session, binds the name validator to the new project and makes the
 * project owner the session's current user, which Dispose later puts back. Documents, quotations,
 * tags, memo types and memos are then created and recorded under their bundle ids in string-keyed
 * maps, so AddLink and memo lookup can resolve them by id. Quotations without a direct location
 * are queued per medium and resolved later by ConvertPendingLocations. The Consolidate methods
 * finish the import by correcting highwater marks, storing the password hash and filling in
 * missing quotation names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.Model.VersionManagement;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.LocationMapping;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;
using RENVETIX.ElsaTia.BusinessFramework.PDF.Services;
using RENVETIX.ElsaTia.BusinessFramework.Text.Services;
using RENVETIX.ElsaTia.Legacy.Common;
using RENVETIX.ElsaTia.BusinessFramework.Text;

namespace RENVETIX.ElsaTia.MobileBundle
{
  /// <summary>
  /// Disposal matters because AddProject changes the session's current user; disposing, or
  /// finalization, restores the user that was current before.
  /// </summary>
  public class MobileBundleProjectBuilder : IDisposable
  {
    /// <summary>
    /// The public constructor always builds with the local library enabled; the flag is only
    /// exposed through UseLocalLibrary.
    /// </summary>
    public MobileBundleProjectBuilder(
      ApplicationSession appSession,
      TemporaryContentLibrary temporaryLibrary,
      MobileTransferProject projectAccessor)
      : this(appSession, temporaryLibrary, projectAccessor, useLocalLibrary: true) { }

    /// <summary>
    /// Only appSession is checked for null; the temporary library and project accessor are stored
    /// as given, and the accessor is later dereferenced in ConvertPendingLocations for its
    /// ProductInfo.
    /// </summary>
    private MobileBundleProjectBuilder(
      ApplicationSession appSession,
      TemporaryContentLibrary temporaryLibrary,
      MobileTransferProject projectAccessor,
      bool useLocalLibrary)
    {
      Contract.RequiresNotNull(appSession, "appSession");
      AppSession = appSession;
      TemporaryLibrary = temporaryLibrary;
      ProjectAccessor = projectAccessor;
      UseLocalLibrary = useLocalLibrary;
    }

    private readonly ApplicationSession AppSession;
    private readonly MobileTransferProject ProjectAccessor;
    /// <summary>
    /// Holds the session's current user as it was before AddProject replaced it with the project
    /// owner; Dispose writes it back.
    /// </summary>
    private User OriginalCurrentUser;
    private bool Disposed;
    
    /// <summary>
    /// Set by AddProject and cleared by DropProjectSession; the derived properties below return
    /// null while it is null, except CurrentUser, which dereferences it directly.
    /// </summary>
    public ProjectSession ProjectSession { get; private set; }
    private ProjectLibrary ProjectLibrary => ProjectSession?.CurrentLibrary; 
    public Project CurrentProject => ProjectLibrary?.Project;
    private User CurrentUser => ProjectSession.CurrentUser;

    /// <summary>
    /// Author and Owner both start as the project owner after AddProject; Owner is also the
    /// fallback user for empty keys in GetUserForId(string).
    /// </summary>
    public User Author { get; set; }
    public User Owner { get; set; }

    public EntityNameValidator EntityNameValidator { get; private set; }

    private readonly TemporaryContentLibrary TemporaryLibrary;
    public bool UseLocalLibrary { get; }

    /// <summary>
    /// Stored by AddProject and read only by ConsolidatePasswordhash, which throws while it is
    /// still null.
    /// </summary>
    private byte[] PasswordHash = null;
    /// <summary>
    /// Guids already handed out to documents and quotations in this import; CheckGuidOn consults
    /// and extends it.
    /// </summary>
    private HashSet<Guid> EntityGuidsInUse = new HashSet<Guid>();

    /// <summary>
    /// These maps translate bundle reference ids into the entities created for them; a repeated id
    /// overwrites the earlier entry, and lookups by an unknown id throw KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<string, Document> Documents = new Dictionary<string, Document>();
    private readonly Dictionary<string, Quotation> Quotations = new Dictionary<string, Quotation>();
    private readonly Dictionary<string, Tag> Tags = new Dictionary<string, Tag>();
    private readonly Dictionary<string, MemoType> MemoTypes = new Dictionary<string, MemoType>();
    private readonly Dictionary<string, Memo> Memos = new Dictionary<string, Memo>();

    /// <summary>
    /// Keyed by the content handle id of a migrated text medium; filled by
    /// MediumForImportedTextContent when the mapping table is kept, and read by MapLegacyLocation.
    /// </summary>
    private readonly Dictionary<Guid, TextLocationMapper> LocationMapping = new Dictionary<Guid, TextLocationMapper>();
    /// <summary>
    /// Keyed by medium id; each entry gathers quotations whose locations still need resolving and
    /// the documents sharing that medium.
    /// </summary>
    private readonly Dictionary<Guid, PendingMediumLocationsEntry> PendingLocations = new Dictionary<Guid, PendingMediumLocationsEntry>();

    /// <summary>
    /// The user restore in Dispose(bool) sits outside the disposing branch, so it also runs from
    /// the finalizer.
    /// </summary>
    ~MobileBundleProjectBuilder() {
      Dispose(false);
    }

    #region disposal
    protected virtual void Dispose(bool disposing)
    {
      // Makes repeated Dispose calls, or Dispose followed by finalization, do nothing.
      if (Disposed) {
        return;
      }
      if (disposing) { }
      // Restores only when AddProject has run and the session has not been dropped; after
      // DropProjectSession the replaced user stays in place.
      if (ProjectSession != null && OriginalCurrentUser != null)
        ProjectSession.CurrentUser = OriginalCurrentUser;
      Disposed = true;
    }

    public void Dispose() {
      Dispose(true);
      // Finalization is suppressed because the user has already been restored.
      GC.SuppressFinalize(this);
    }
    #endregion disposal

    #region users
    /// <summary>
    /// Falls back to the given session's own current user, which lets AddProject resolve users
    /// against the session it is still creating.
    /// </summary>
    private User GetUser(string userName, ProjectSession projectSession) =>
      GetUserForId(userName, projectSession, projectSession.CurrentUser);

    /// <summary>
    /// Resolves against the builder's session and falls back to Owner; this overload is what
    /// NewEnityProperties hands to entity properties as their user resolver.
    /// </summary>
    private User GetUserForId(string userName) => GetUserForId(userName, ProjectSession, Owner);

    /// <summary>
    /// A null or empty key returns the fallback without any lookup; otherwise the user is resolved
    /// by name through ProjectImportHelper with a null second argument.
    /// </summary>
    private User GetUserForId(string userName, ProjectSession projectSession, User desiredOwnerIfRequired) {
      if (string.IsNullOrEmpty(userName))
        return desiredOwnerIfRequired;
      return ProjectImportHelper.GetUser(userName, null, projectSession);
    }
    #endregion users

    /// <summary>
    /// If validation positive, a project session is created.
    /// Prior instantiation is required.
    /// </summary>
    public void AddProject(
      ProjectImportEntityProperties entityProperties,
      int primSuffix,
      byte[] passwordhash,
      WorkUnit wu)
    {
      // reassign project name, since it is shared via snapshot on file-based sync and may be re-named on server.

      entityProperties.TextualId = EntityNameValidator.ValidateProjectName(entityProperties.TextualId);

      // These local functions are passed as callbacks so the helper can resolve users within the
      // new session; an empty author key yields that session's current user, while empty creator
      // or modifier keys yield null.
      User GetUserInScope(ProjectSession session) => GetUser(entityProperties.AuthorKey, session);
      User GetCreatorInScope(ProjectSession session) => string.IsNullOrEmpty(entityProperties.CreatorKey)
        ? null : GetUser(entityProperties.CreatorKey, session);
      User GetModifierInScope(ProjectSession session) => string.IsNullOrEmpty(entityProperties.ModifierKey)
        ? null : GetUser(entityProperties.ModifierKey, session);      

      //note: instance variable (ProjectSession)
      ProjectSession = ProjectImportHelper.CreateAndAddProjectSession(wu, AppSession,
        entityProperties.Guid,
        entityProperties.TextualId,
        GetUserInScope,
        entityProperties.Created,
        GetCreatorInScope,
        entityProperties.ModifiedIfValid(),
        GetModifierInScope,
        primSuffix);

      // From here on, tag, memo and project names are validated against this project.
      EntityNameValidator = new EntityNameValidator(CurrentProject);

      // Must be captured before the next line overwrites the current user, or Dispose would have
      // nothing to restore.
      OriginalCurrentUser = ProjectSession.CurrentUser;
      // fall back for ProjectSession.Users[0]
      ProjectSession.CurrentUser = CurrentProject.Owner;
      // assign this before returning:
      Owner = CurrentUser;
      // Both properties now hold the project owner, because CurrentUser reads the session user set
      // just above.
      Author = CurrentUser;

      // Kept until ConsolidatePasswordhash writes it to the project library.
      PasswordHash = passwordhash;
    }

    /// <summary>
    /// After this, CurrentProject and the other derived properties return null, and Dispose no
    /// longer restores the user.
    /// </summary>
    public void DropProjectSession() => ProjectSession = null;

    /// <summary>
    /// Coauthors are not imported; a non-null id is only written to the debug output.
    /// </summary>
    public void AddProjectCoauthor(string authorId) {
      if (authorId != null)
      {
        Debug.WriteLine($"project coauthor: \"{authorId}\" ignored".NlsNeutral());
      }
    }

    /// <summary>
    /// Only ParagraphColumnTextLocation values are translated; every other location is returned
    /// unchanged.
    /// </summary>
    public ImportLocation MapLegacyLocation(ImportLocation importLocation, Document document) {
      if (!(importLocation is ParagraphColumnTextLocation legacyLocation))
        return importLocation;
      var medium = document.Medium;
      // The mapper is found through the medium's current content handle, so a medium without
      // content cannot be mapped.
      if (medium == null || !medium.HasContent)
        throw new MobileBundleProjectBuilderException("the medium, required for location mapping, is missing".NlsNeutral());
      var contentHandle = medium.CurrentContentHandle;
      // Throws KeyNotFoundException unless MediumForImportedTextContent stored a mapper under this
      // id with keepMappingTable set.
      TextLocationMapper locationMapper = LocationMapping[contentHandle.Id];
      return locationMapper.Map(legacyLocation);
    }

    #region color
    /// <summary>
    /// A blank or whitespace hex string means no color and returns null; otherwise the parsed RGB
    /// value is added to the project with the owner and creation time from the properties.
    /// </summary>
    public ColorDefinition GetColorDefinition(ProjectImportEntityProperties entityProperties, string colorHex) {
      if (string.IsNullOrWhiteSpace(colorHex))
        return null;
      var colorValue = RgbColorValue.FromRgbString(colorHex);
      return ProjectImportHelper.AddColor(CurrentProject, colorValue, entityProperties.Owner, entityProperties.Created);
    }
    #endregion color

    #region transfer project library contents to project

    /// <summary>
    /// Mutates the medium in place: an Unknown type becomes SegmentedText, and attachments are
    /// cleared from every medium that is not a PDF.
    /// </summary>
    public void ValidateMediaContentStructure(MediaAccessor mediaAccessor) {
      if (mediaAccessor.Medium.MediaType == MediaContentType.Unknown)
        mediaAccessor.Medium.MediaType = MediaContentType.SegmentedText;
      if (mediaAccessor.Medium.MediaType != MediaContentType.Pdf && mediaAccessor.Medium.Attachments.Any())
        mediaAccessor.Medium.Attachments.Clear();
    }

    /// <summary>
    /// Normalizes the source medium first and then migrates it into the project library in the
    /// ambient transaction's work unit.
    /// </summary>
    public MediaAccessor MigrateMediaContent(MediaAccessor sourceMediaAccessor, bool useLocalLibrary) {
      ValidateMediaContentStructure(sourceMediaAccessor);
      var migrationAction = new MigrateMediumAction(ProjectSession, sourceMediaAccessor, useLocalLibrary, true, null);
      return migrationAction.Execute(WorkUnit.FromAmbientTransaction());
    }

    /// <exception cref="MobileBundleProjectBuilderException">media content conversion failed</exception>
    public MediaAccessor MediumForImportedTextContent(MediaAccessor sourceMediaAccessor, bool mayUseLocalLib, bool keepMappingTable)
    {
      // Stays null if conversion or migration yields nothing, which the check after the using
      // block turns into an exception.
      MediaAccessor targetMediaAccessor = null;
      // The main access provides the whole text rather than a stripped version, as the lookup
      // table needs.
      IContentReadAccess sourceAccessor = sourceMediaAccessor.GetMainAccess();
      // In order to get hold of the artificial text file for the primfile as a whole
      // and *not* the a stripped version thereof take the main access for source media,
      // place the aftifical lookup file under temporary library control (it will be destroyed on library disposal)
      using (var temporaryLibrary = new TemporaryContentLibrary())
      {
        // create temporary file from byte-blob
        IContentReadAccess temporaryAccessor = temporaryLibrary.WithWriteStreamOnNewFileDo(".txt".NlsNeutral(), writeStream => {
          // Encoding.Unicode is UTF-16 little-endian, so the preamble is the two bytes FF FE.
          var unicodeEncoder = Encoding.Unicode;
          var bom = unicodeEncoder.GetPreamble();
          // Writing the BOM first guarantees the temporary file starts with exactly one UTF-16
          // BOM, whether or not the source had one.
          writeStream.Write(bom, 0, bom.Length);
          sourceAccessor.WithContentReadStreamDo(readStream =>
          {
            var isolatedBom = new byte[bom.Length];
            // Reads at most two bytes to test for a BOM; a source shorter than that gives a lower
            // count, which also counts as no BOM.
            var bomReadCount = readStream.Read(isolatedBom, 0, isolatedBom.Length);
            var hasBom = bomReadCount == bom.Length && bom.SequenceEqual(isolatedBom);
            if (!hasBom)
            {
              // Bytes that turned out not to be a BOM are written back so no content is lost; for
              // a source starting with 41 00 both bytes are kept after the new FF FE.
              writeStream.Write(isolatedBom, 0, bomReadCount);
            }
            // Copies the rest from the current position, after the bytes already consumed by the
            // BOM check.
            readStream.CopyTo(writeStream);
          });
        });
        // convert this text to Unicode and point target project's library
        // to the converted medium
        var convertTextHelper = new ConvertTextHelper(
          temporaryAccessor, 
          temporaryLibrary, 
          useWpf: false, 
          temporaryContentType: MediaContentType.PlainText, 
          encoding: Encoding.Unicode, 
          keepTranslationTable: keepMappingTable);
        // Converts the temporary text to Unicode, with the paragraph lookup table kept when
        // keepMappingTable is set.
        targetMediaAccessor = convertTextHelper.Convert();
        if (targetMediaAccessor == null)
          throw new MobileBundleProjectBuilderException("failed to convert text".NlsNeutral());

        // Isolate original translation table of apices:
        // ta7 apices specify collapsed ranges that point to beginning of text or collapsed range inside the text.
        // Instead a7r apices always specify ranges pointing inside the text.
        IContentReadAccess originalTranslationTable = ConvertTextHelper.IsolateParagraphLookupTable(targetMediaAccessor);

        // The table is only required when it is to be kept; without keepMappingTable a missing
        // table is tolerated.
        if (originalTranslationTable == null && keepMappingTable)
          throw new MobileBundleProjectBuilderException("paragraph lookup table is absent".NlsNeutral());

        // Migration into the project library replaces the converted accessor; a null result is
        // caught after the using block.
        var migrationAction = new MigrateMediumAction(ProjectSession, targetMediaAccessor, mayUseLocalLib, 
          didCopyLocalContentHandler: null);
        targetMediaAccessor = migrationAction.Execute(WorkUnit.FromAmbientTransaction());
              
        // The mapper is keyed by the migrated main handle id, and MapLegacyLocation later reads it
        // by the document medium's current content handle id.
        if (targetMediaAccessor != null && keepMappingTable)
        {
          // The mapper is built inside the using block, while the temporary lookup file still
          // exists.
          originalTranslationTable.WithReadableFileDo(lookupFile =>
            LocationMapping[targetMediaAccessor.MainHandle.Id] = new TextLocationMapper(lookupFile));
        }
      }
      // Reached with null only if migration returned nothing, since a failed conversion has
      // already thrown.
      if (targetMediaAccessor == null) {
        throw new MobileBundleProjectBuilderException($"Failed to create Medium for: {sourceMediaAccessor.Medium.Name}".NlsNeutral());
      }
      return targetMediaAccessor;
    }

    #endregion transfer project library contents to project

    /// <summary>
    /// A null guid passes unrecorded and a new guid is recorded; a duplicate is replaced in the
    /// properties by a fresh guid, so the entity is still created but under another guid, and false
    /// is returned.
    /// </summary>
    private bool CheckGuidOn(ProjectImportEntityProperties properties) {
      if (properties.Guid == null)
        return true;
      var guid = properties.Guid.Value;
      if (!EntityGuidsInUse.Contains(guid))
      {
        EntityGuidsInUse.Add(guid);
        return true;
      }
      // create new guid and store it for subsequent reassignments
      properties.Guid = Guid.NewGuid();
      (EntityGuidsInUse).Add(properties.Guid.Value);
      return false;
    }

    /// <summary>
    /// Only segmented text and PDF media have locations that need deferred mapping.
    /// </summary>
    private bool MediumMayRequireSeparateLocationMapping(Medium medium) {
      var mediaType = medium.MediaType;
      return mediaType == MediaContentType.SegmentedText || mediaType == MediaContentType.Pdf;
    }

    #region document
    public Document AddDocument(
      string id,
      int documentNumber,
      ProjectImportEntityProperties entityProperties,
      int lastUsedQuotationNumber,
      Medium medium)
    {
      Contract.RequiresNotNull(entityProperties, "entityProperties");

      // On a duplicate the document keeps the new guid CheckGuidOn assigned; the conflict is only
      // logged.
      if (!CheckGuidOn(entityProperties))
        Debug.WriteLine($"Guid already in use on document number: {documentNumber}".NlsNeutral());

      var docModel = ProjectImportHelper.Recreate<Document>(entityProperties);
      // Taken from the bundle as given; ConsolidateHighwaterMarks raises it later if it is below
      // the quotation count.
      docModel.QuotationHighwaterMark = lastUsedQuotationNumber;
      docModel.Number = documentNumber;
      docModel.Medium = medium;
      // include layer in entity properties! (e.g. creator, timestamps, ...)
      ProjectImportEntityProperties entityPropertiesForLayer = entityProperties
        .EnityPropertiesWithSameChangeLogAndExtraGuid();
      // The default layer shares the document's change log but gets its own guid, and is numbered
      // 1.
      var layerModel = ProjectImportHelper.Recreate<Layer>(entityPropertiesForLayer, 1);
      docModel.AddLayer(layerModel);
      CurrentProject.AddDocument(docModel);

      // Registered under the bundle id for later reference.
      Documents[id] = docModel;

      // The document is linked to its medium's pending entry even before any quotation is queued
      // for it.
      if (MediumMayRequireSeparateLocationMapping(medium))
        GetPendingMediumLocationsEntry(medium).RelatedDocuments.Add(docModel);

      return docModel;
    }
    #endregion document

    #region layer
    /// <summary>
    /// Layers are established just as required.
    /// </summary>
    public Layer EstablishLayer(Document document, int? number, ProjectImportEntityProperties entityProperties) {
      // Returns an existing layer with that number; only when none exists is a layer recreated,
      // numbered 1 when no number is given.
      Contract.RequiresNotNull(entityProperties, "entityProperties");
      var layer = document.GetLayer(number);
      if (layer != null)
        return layer;
      layer = ProjectImportHelper.Recreate<Layer>(entityProperties, number ?? 1);
      document.AddLayer(layer);
      return layer;
    }
    #endregion layer

    #region quotation
    // default quotation can be added on document validation
    public Quotation AddQuotation(
      string quotationId,
      int quotationNumber,
      Document document,
      ProjectImportQuotationProperties entityProperties, ImportLocation location) {
      // Quotations without an explicit layer go to the document's default layer.
      Contract.RequiresNotNull(document, "document");
      return AddQuotation(quotationId, quotationNumber, document, document.DefaultLayer(), entityProperties, location);
    }

    /// <summary>
    /// in order to establish <c>Quotation.PlainText</c> within a later
    /// stage the quotation epiteme yielded by this method must be added via
    /// a direct method proclivity - otherwise the <c>AddQuotation()</c>
    /// actions will assign the plain text, anyway.
    /// </summary>
    public Quotation AddQuotation(
      string quotationId,
      int quotationNumber,
      Document document,
      Layer layer,
      ProjectImportQuotationProperties entityProperties, ImportLocation location) {
      Contract.RequiresNotNull(document, "document");
      Contract.RequiresNotNull(location, "location");

      // As with documents, a duplicate guid is silently renewed and only logged.
      if (!CheckGuidOn(entityProperties))
        Debug.WriteLine($"Guid already in use on quotation number: {document.Number}:{quotationNumber}".NlsNeutral());

      var quotationModel = ProjectImportHelper.Recreate<Quotation>(entityProperties, quotationNumber);
      // A quotation without a direct location is added now but stays without Location until
      // ConvertPendingLocations resolves it for the document's medium.
      if (location.DirectLocation == null)
      {
        // temporary storage of unresolved locations:
        GetPendingMediumLocationsEntry(document.Medium).AddEntry(location, layer, quotationModel);
      }
      else
      {
        quotationModel.Location = location.DirectLocation;
      }
      layer.Quotations.Add(quotationModel);
      // Registered under its bundle id so AddLink can find it as a link target.
      Quotations[quotationId] = quotationModel;
      return quotationModel;
    }
    #endregion quotation

    #region tag
    public Tag AddTag(string refId, ProjectImportEntityProperties entityProperties, ColorDefinition colorDefinition)
    {
      // The validated name may differ from the bundle's name and is written back before the tag is
      // created.
      entityProperties.TextualId = EntityNameValidator.ValidateCodeName(entityProperties.TextualId);
      var tag = ProjectImportHelper.Recreate<Tag>(entityProperties);
      // A null color leaves the tag with whatever color Recreate gave it.
      if (colorDefinition != null)
        tag.ColorDefinition = colorDefinition;
      CurrentProject.AddTag(tag);
      Tags[refId] = tag;
      return tag;
    }
    #endregion tag

    #region memo
    public MemoType AddMemoType(string refId, ProjectImportEntityProperties entityProperties)
    {
      // A null refId creates the memo type without registering it, as the textual-intention
      // overload does.
      var memoType = ProjectImportHelper.AddMemoType(CurrentProject, entityProperties);
      if (refId != null)
        MemoTypes[refId] = memoType;
      return memoType;
    }

    public MemoType AddMemoType(string textualIntention) {
      // Fresh properties carry the GetUserForId resolver, so empty user keys fall back to Owner.
      var entityProperties = NewEnityProperties<ProjectImportEntityProperties>();
      entityProperties.AcceptTextualId(textualIntention);
      return AddMemoType(null, entityProperties);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an id not registered by AddMemoType with a refId.
    /// </summary>
    public MemoType GetMemoTypeForId(string memoTypeId) => MemoTypes[memoTypeId];

    public Memo AddMemo(
      string refId,
      ProjectImportEntityProperties entityProperties,
      string textualIntentionOrTypeId,
      Medium medium)
    {
      MemoType memoType;
      // If no memo types have been created (e.g. in file pickup sync),
      // everything is one memo type, no matter what its name.
      if (MemoTypes.Count > 0 && !string.IsNullOrEmpty(textualIntentionOrTypeId))
        memoType = GetMemoTypeForId(textualIntentionOrTypeId);
      else
        memoType = AddMemoType(textualIntentionOrTypeId);

      // The memo name is validated against the project before the memo is recreated.
      entityProperties.TextualId = EntityNameValidator.ValidateMemoName(entityProperties.TextualId);
      Memo memo = ProjectImportHelper.Recreate<Memo>(entityProperties, memoType);
      memo.Medium = medium;
      CurrentProject.AddMemo(memo);
      // Registered so links with the Memos category can use this memo as their source.
      Memos[refId] = memo;
      return memo;
    }
    #endregion memo

    #region link
    public Link AddLink(RelationCategory relationCategory, string sourceId, string quotationId, ProjectImportEntityProperties entityProperties)
    {
      // Resolving the relation type first makes an unsupported category throw before any id
      // lookup.
      var relationType = GetRelationType(relationCategory);
      // The Codes category takes its source from the tags, any other category from the memos;
      // unknown ids throw KeyNotFoundException.
      var source = relationCategory == RelationCategory.Codes ? (Entity)Tags[sourceId] : Memos[sourceId];
      Entity target = Quotations[quotationId];
      CheckLinkEntities(relationType, source, target);
      var link = ProjectImportHelper.Recreate<Link>(entityProperties, relationType, source, target);
      CurrentProject.AddLink(link);
      return link;
    }

    /// <summary>
    /// Only tag-to-quotation and memo-to-quotation relations are supported here.
    /// </summary>
    private RelationType GetRelationType(RelationCategory relationCategory) {
      switch (relationCategory) {
        case RelationCategory.Codes:
          return CurrentProject.TagQuotationRelationType;
        case RelationCategory.Memos:
          return CurrentProject.MemoQuotationRelationType;
        default:
          throw new MobileTransferProjectException("relation is unspecified for non weak link".NlsNeutral());
      }
    }

    /// <summary>
    /// Compares exact runtime types, so a subclass of Tag, Memo or Quotation would be rejected.
    /// </summary>
    private void CheckLinkEntities(RelationType relationType, Entity source, Entity target)
    {
      Contract.RequiresNotNull(source, "source");
      Contract.RequiresNotNull(target, "target");

      Type sourceType = null;
      Type targetType = null;
      switch (relationType.Category)
      {
        case RelationCategory.Codes:
          sourceType = typeof(Tag);
          targetType = typeof(Quotation);
          break;
        case RelationCategory.Memos:
          sourceType = typeof(Memo);
          targetType = typeof(Quotation);
          break;
      }
      // For a category other than Codes or Memos the expected types stay null, so this check
      // throws.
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
    #endregion link

    //specialty for quotations and their plain text settings
    public T NewEnityProperties<T>() where T: ProjectImportEntityProperties {  
      // instantiated in order to map user keys to users!
      return (T)Activator.CreateInstance(typeof(T), new Func<string, User>(GetUserForId));
    }

    /// <summary>
    /// Creates the entry for a medium on first use and returns the same entry for later calls with
    /// that medium id.
    /// </summary>
    private PendingMediumLocationsEntry GetPendingMediumLocationsEntry(Medium medium) {
      Contract.RequiresNotNull(medium, "medium");
      var mediumId = medium.Id;
      if (!PendingLocations.ContainsKey(mediumId)) {
        PendingLocations[mediumId] = new PendingMediumLocationsEntry();
      }
      return PendingLocations[mediumId];
    }

    #region comment
    /// <summary>
    /// The comment is recreated with the medium of the given accessor and appended to the entity's
    /// commentary.
    /// </summary>
    public void AddComment(Entity entity, MediaAccessor targetMediaAccessor, ProjectImportEntityProperties commentProperties) {
      Contract.RequiresNotNull(entity, "entity");
      var comment = ProjectImportHelper.Recreate<Comment>(commentProperties, targetMediaAccessor.Medium);
      entity.Commentary.Comments.Add(comment);
    }
    #endregion comment
    
    /// <summary>
    /// Collects, for one medium, the quotations waiting for location resolution and the documents
    /// that use the medium.
    /// </summary>
    private class PendingMediumLocationsEntry
    {
      public void AddEntry(ImportLocation location, Layer layer, Quotation quotation)
      {
        Contract.RequiresNotNull(location, "location");
        // Only locations without a direct location may be queued; direct ones are assigned by
        // AddQuotation at once.
        Contract.RequiresNull(location.DirectLocation, "DirectLocation");
        Contract.RequiresNotNull(layer, "layer");

        Type locationType = location.GetType();

        // Segment offset locations get their HTML range built immediately, when the entry is
        // created.
        if (location is SegmentOffsetTextLocation segOffsetLoc)
        {
          var entry = new PendingTextLocationLayerEntry(segOffsetLoc, layer, quotation);
          entry.BuildHtmlRange();
          PendingLocationEntries.Add(entry);
        }
        else if (location is A7ImportPDFLocation pdfLoc)
        {
          PendingLocationEntries.Add(new PendingPDFLocationLayerEntry(pdfLoc, layer, quotation));
        }
        else
        {
          // Location types other than the two above are only logged and never resolved, yet the
          // document is still registered below.
          Debug.WriteLine($"unknown location to be registered for deferred mapping: {location}".NlsNeutral());
        }
        RegisterRelatedDocument(layer.Document);
      }

      /// <summary>
      /// Prevents the same document from being listed twice by repeated AddEntry calls.
      /// </summary>
      private void RegisterRelatedDocument(Document document) {
        if (!RelatedDocuments.Contains(document)) {
          RelatedDocuments.Add(document);
        }
      }

      /// <summary>
      /// AddDocument appends here directly, while AddEntry goes through RegisterRelatedDocument.
      /// </summary>
      internal readonly List<Document> RelatedDocuments = new List<Document>();
      public readonly List<PendingLocationEntry> PendingLocationEntries = new List<PendingLocationEntry>();
    }

    #region content

    /// <param name="signalStartAction">signal count of segmentation units (number of TextLocationMappers)</param>
    /// <param name="signalProgress">increment TextLocationMapper count</param>
    /// <exception cref="ContractException">programmer execution error</exception>
    public void ConvertPendingLocations(WorkUnit wu, 
      ISegmentedTextLocationConverter segmentedTextLocationConverter,
      Action<int> signalStartAction, Action signalProgress)
    {
      // Both callbacks are required even though they are not called when nothing is pending.
      Contract.RequiresNotNull(signalStartAction, "signalStartAction");
      Contract.RequiresNotNull(signalProgress, "signalProgress");

      // Without pending media the method returns before signalStartAction is called.
      if (!PendingLocations.Any())
        return;
      
      var mediumKeys = PendingLocations.Keys;
      // Progress is counted in media, one step per entry of PendingLocations.
      signalStartAction(mediumKeys.Count());
      foreach (var medium_locationEntry in PendingLocations)
      {
        var mediumKey = medium_locationEntry.Key;
        // The medium is resolved by id from the current project library.
        var medium = ProjectLibrary.GetMedium(mediumKey);
        var medium_entry = medium_locationEntry.Value;

        // Segmented text media need the converter; calling with null when such a medium is pending
        // throws.
        if (medium.MediaType == MediaContentType.SegmentedText)
        {
          if (segmentedTextLocationConverter == null)
            throw new MobileBundleProjectBuilderException("A segmented text location converter is required but absent".NlsNeutral());

          // Entries are cast lazily as the converter enumerates them, so a non-text entry under
          // this medium throws InvalidCastException then.
          var pendingTextLocationEntries = medium_entry.PendingLocationEntries.Select(entry => (PendingTextLocationEntry)entry);
          segmentedTextLocationConverter.Convert(pendingTextLocationEntries, 
            medium, ProjectSession, wu, 
            ProjectAccessor.ProductInfo);
        }
        else if (medium.MediaType == MediaContentType.Pdf)
        {
          // PDF entries are resolved by a PDF location mapper bound to this session, medium and
          // work unit.
          var locationMapper = new PDFLocationMapper(ProjectSession, medium, wu);
          var pendingPDFLocationEntries = medium_entry.PendingLocationEntries.Select(entry => 
                {
                  return (PendingPDFLocationLayerEntry)entry;
                });
          locationMapper.Convert(pendingPDFLocationEntries);
        }
        // Called once per medium, including media of other types that need no conversion, so the
        // total matches the start count.
        signalProgress();
      }
    }
    #endregion content

    #region post import consolidations
    /// <summary>
    /// Raised only when the mark is below the document count, and then set to the highest document
    /// number; documents numbered 1, 2 and 7 with mark 2 give 7, while a mark of 5 stays 5.
    /// </summary>
    public void ConsolidateHighwaterMarks(WorkUnit wu) {
      if (CurrentProject.DocumentHighwaterMark < CurrentProject.Documents.Count)
        CurrentProject.DocumentHighwaterMark = CurrentProject.Documents.Max(doc => doc.Number);

      // A document's quotation mark is compared with its quotation count over all layers; layers
      // with numbers {1, 4} and {} give count 2, so a mark of 1 becomes max(4, 0) = 4.
      foreach(var document in CurrentProject.Documents)   {
        var quotationsCount = document.Layers.Sum(l => l.Quotations.Count);
        if (document.QuotationHighwaterMark < quotationsCount)
          document.QuotationHighwaterMark = document.Layers.Select(l => l.Quotations.Select(q => q.Number).DefaultIfEmpty(0).Max()).Max();
      }
    }

    /// <summary>
    /// Throws when AddProject was given no hash; otherwise the stored hash is written to the
    /// project library.
    /// </summary>
    public void ConsolidatePasswordhash(WorkUnit wu) {
      if (PasswordHash == null)
        throw new MobileBundleProjectBuilderException("Passwordhash is missing".NlsNeutral());
      StoreProjectPasswordAction.ChangePasswordHash(AppSession, wu, ProjectLibrary, PasswordHash);
    }

    /// <summary>
    /// Fills in plain text and abbreviation flags for quotations that have neither a name nor plain
    /// text.
    /// </summary>
    public void ConsolidateQuotationNames(WorkUnit wu)
    {
      foreach (var document in CurrentProject.Documents)
      {
        // Only segmented text and PDF documents are considered; the document's medium must be set.
        var mediaType = document.Medium.MediaType;
        if (mediaType != MediaContentType.SegmentedText && mediaType != MediaContentType.Pdf)
          continue;
        List<Quotation> nullNamedQuotations = new List<Quotation>();
        foreach (var layer in document.Layers)
        {
          // Collects the unnamed quotations from all layers of the document.
          nullNamedQuotations.AddRange(layer.Quotations.Where(quotation => quotation.Name == null && quotation.PlainText == null));
        }
        // ignore vector based quotations, if marked as "unavailable"
        if (mediaType == MediaContentType.Pdf)
          nullNamedQuotations.RemoveAll(quotation => quotation.Location is PDFGraphicLocation);

        // Documents without unnamed quotations skip loading the PDF model or lookup table.
        if (nullNamedQuotations.Count == 0)
        {
          continue;
        }
        ITextualContentIterator contentIterator;
        if (mediaType == MediaContentType.Pdf)
        { 
          // PDF documents are read through their loaded document model.
          var ldAction = new LoadPDFDocumentModel(new MediaAccessor(ProjectSession, document.Medium), ProjectSession);
          CompactPdfDocument pdfDoc = ldAction.Execute(wu);
          contentIterator = new PDFTextContentIterator(pdfDoc);
        }
        else
        {
          // Segmented text needs its lookup table; without it the names cannot be derived, so this
          // throws.
          var textLookupTable = TextLookupTableServices.GetTextLookupTable(document.Medium, ProjectSession);
          if (textLookupTable == null)
            throw new MobileBundleProjectBuilderException("Required text lookup table is absent".NlsNeutral());
          contentIterator = new TextContentIterator(textLookupTable);
        }
        var plainTextFactory = new QuotationPlaintextRule(contentIterator);
        foreach (var quotation in nullNamedQuotations)
        {
          // The iterator must be positioned at each quotation's location; a location it cannot
          // reach aborts the whole consolidation.
          if (!contentIterator.Reset(quotation.Location))
            throw new MobileBundleProjectBuilderException("Content not available initialize quotation name".NlsNeutral());
          
          plainTextFactory.SetNameSource(contentIterator);
          // The rule derives the name text from the iterator and records whether it had to be
          // shortened.
          quotation.PlainText = plainTextFactory.ConformingName;
          quotation.IsAbbreviated = plainTextFactory.IsTruncated;
        }
      }
    }
    #endregion post import consolidations
  }
}
