/*
 * Reads a mobile transfer bundle's XML model and rebuilds it as a project through a project
 * builder. ProcessProject first checks the bundle's product info. It then walks the root element's
 * sections in bundle order inside one unit of work, handing each known section name to its
 * handler. Consolidation runs afterwards in a separate unit of work. Data sources go into a
 * dictionary keyed by id; documents, memos and comments later resolve their media through it, and
 * each entry caches the medium it produced. A single failure-reason field drives Aborted, which
 * stops section processing and suppresses comments. Actions queued while reading project info run
 * when the data sources section is handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Builder;
using RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;
using RENVETIX.ElsaTia.Security;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Import.ModelProcessing
{
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
  public class MobileBundleProjectProcessor
  {
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Filled by ProcessProjectInfo and run in insertion order by OnAllMediaContentProcessed, so
    /// the project comment and default memo type are attached only once that step is reached.
    /// </summary>
    private readonly List<Action> OnMediaContentProcessedActions = new List<Action>();


    /// <summary>
    /// Stays None until Abort sets it. Aborted is derived from it, and callers of the media
    /// validation methods compare it with DataSourceMissing to tell a missing source apart from a
    /// source that simply has no content.
    /// </summary>
    private MobileBundleFailureReason FailureReason;

    /// <summary>
    /// Adds the project itself. The high-water mark and password hash are read from the element,
    /// and the project comment and default memo type are queued because they depend on data that
    /// later sections provide.
    /// </summary>
    private void ProcessProjectInfo(SSDXElement mainElement, WorkUnit wu)
    {
      // With validation on, this call already throws if the author, created date, guid or name is
      // missing.
      var entityProperties = GetEntityProperties(mainElement);
      if (entityProperties.AuthorKey == null
        || !entityProperties.CreatedIfValid().HasValue || (entityProperties.Guid == null))
        throw new InvalidDataException();

      // Absent values stay null and become 0 when passed to AddProject through GetValueOrDefault.
      var HWM = mainElement.GetIntegerAttributeNamed("lastPD", false);

      byte[] passwordHash = null;
      if (TransferBundleProject.ExpectsPasswordHash)
      {
        var base64 = mainElement.GetStringAttributeNamed("pass");
        // A missing or empty attribute leaves the hash null, so the check below throws
        // InvalidDataException.
        if (!string.IsNullOrEmpty(base64))
        {
          // admitting HexStringe encoded instead of base64
          passwordHash = PartialMD5.HexToBytes(base64, 16);
        }
      }
      else
      {
        var bundleProtection = mainElement.GetStringAttributeNamed("prot");
        // Here the hash is derived from the project guid with an empty password, so this branch
        // always yields a hash without needing any bundle attribute.
        passwordHash = PasswordHelper.GetProjectPasswordHash((Guid) entityProperties.Guid, "");
      }
      if (passwordHash == null)
        throw new InvalidDataException();

      // The project must exist before the queued actions run, because both of them read
      // CurrentProject.
      ProjectBuilder.AddProject(entityProperties, HWM.GetValueOrDefault(), passwordHash, wu);
      // The comment lookup goes through DataSourceEntries, which is empty until the data sources
      // section has been read, so it is deferred rather than run now.
      OnMediaContentProcessedActions.Add(() => AddComment(ProjectBuilder.CurrentProject, entityProperties.CommentKey));
      // the default memo type can only be associated with the project after the memo types have been processed.
      var defaultMemoTypeId = mainElement.GetStringAttributeNamed("defMemoType");
      if (defaultMemoTypeId != null)
      {
        // The memo type lookup runs later, when the queued actions fire, rather than while the
        // project element is read.
        OnMediaContentProcessedActions.Add(() =>
        {
          ProjectBuilder.CurrentProject.DefaultMemoType = ProjectBuilder.GetMemoTypeForId(defaultMemoTypeId);
        });
      }
    }

    /// <summary>
    /// Runs every queued action in the order it was added. An action that throws stops the rest and
    /// propagates out of the section loop.
    /// </summary>
    private void OnAllMediaContentProcessed()
    {
      foreach (var action in OnMediaContentProcessedActions)
      {
        action();
      }
    }

    private void ValidateSourceMediaStructure()
    {
    }

    /// <summary>
    /// Only coAuthor children are used. Any other child is logged and skipped, and returning true
    /// keeps iteration going.
    /// </summary>
    private void ProcessCoAuthorsSection(SSDXElement sectionElement)
    {
      sectionElement.WithChildElementsDoWhile((childElement) =>
                                              {
                                                if (!childElement.Name.Equals(
                                                  "coAuthor".NlsNeutral())) // codacy:ignore[possiblePosition]
                                                {
                                                  Log.Warn(String.Format("unexpected node ({0}) in {1}", childElement.Name,
                                                                         sectionElement.Name));
                                                  return true;
                                                }

                                                var coauthorKey = childElement.GetStringAttributeNamed("user");
                                                // The user key is passed on as read, even when the
                                                // attribute is absent.
                                                ProjectBuilder.AddProjectCoauthor(coauthorKey);
                                                return true;
                                              });
    }

    /// <summary>
    /// Attaches a comment whose content is a data source, looked up through ValidateMediaAccessor
    /// with the local library disallowed. Nothing happens for a null reference or once the import
    /// has aborted.
    /// </summary>
    private void AddComment(Entity entity, string commentRefId)
    {
      if ((commentRefId == null) || Aborted)
        return;
      var commentProperties = NewEnityProperties<ProjectImportEntityProperties>();
      // The comment takes the owner of the entity it annotates, so the migrated comment medium is
      // owned by that owner too.
      commentProperties.Author = entity.Owner;
      // The dictionary indexer throws KeyNotFoundException if commentRefId names no registered
      // data source.
      var mediaAccessor = ValidateMediaAccessor(commentRefId, commentProperties, false);
      // Abort has already been called inside ValidateMediaAccessor; this only records the
      // user-facing reason. A null accessor from a source of content type none is not caught here
      // and reaches the builder.
      if ((mediaAccessor == null) && (FailureReason == MobileBundleFailureReason.DataSourceMissing))
      {
        FailureDescription = UiStrings.MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_comment〳Period〵
                                      .UiString();
        return; // if we didn't abort, there wasn't any comment to add on the legacy end
      }
      ProjectBuilder.AddComment(entity, mediaAccessor, commentProperties);
    }

    private T NewEnityProperties<T>() where T : ProjectImportEntityProperties
    {
      return ProjectBuilder.NewEnityProperties<T>();
    }

    /// <summary>
    /// Reads the attributes shared by all entities without checking them. The author comes from
    /// owner, falling back to au; for example, an element with only au="u1" gets AuthorKey "u1".
    /// Every other missing attribute stays null.
    /// </summary>
    private T GetCommonPropertiesWithoutValidation<T>(SSDXElement entityElement) where T : ProjectImportEntityProperties
    {
      var properties = NewEnityProperties<T>();

      // common properties
      properties.AuthorKey = entityElement.GetStringAttributeNamed("owner")
                             ?? entityElement.GetStringAttributeNamed("au");
      properties.SetCreated(entityElement.GetIsoDateTimeNamed("cDate"));
      properties.CreatorKey = entityElement.GetStringAttributeNamed("cUser");
      properties.SetModified(entityElement.GetIsoDateTimeNamed("mDate"));
      properties.ModifierKey = entityElement.GetStringAttributeNamed("mUser");
      properties.Guid = entityElement.GetGuidAttribute();
      properties.CommentKey = entityElement.GetStringAttributeNamed("comment");

      return properties;
    }

    /// <summary>
    /// With validateAttributes false, this returns the unchecked properties as they are. Otherwise
    /// a missing author, an invalid created date or a missing guid throws InvalidDataException.
    /// </summary>
    private T GetCommonProperties<T>(SSDXElement entityElement, bool validateAttributes = true) where T : ProjectImportEntityProperties
    {
      var properties = GetCommonPropertiesWithoutValidation<T>(entityElement);

      if (!validateAttributes)
        return properties;

      // validation

      if (properties.AuthorKey == null || !properties.CreatedIfValid().HasValue ||
          (properties.Guid == null))
        throw new InvalidDataException("required property is missing".NlsNeutral());

      return properties;
    }

    /// <summary>
    /// Builds quotation properties without validation. An empty textual id is normalised to null.
    /// </summary>
    private ProjectImportQuotationProperties GetQuotationProperties(SSDXElement entityElement)
    {
      var quotationProperties = GetEntityProperties<ProjectImportQuotationProperties>(entityElement, false);

      if (string.IsNullOrEmpty(quotationProperties.TextualId))
        quotationProperties.AcceptTextualId(null);

      // Text comes from truncatedTextContent, falling back to text when that is null or empty.
      var textContent = entityElement.GetStringAttributeNamed("truncatedTextContent");
      if (string.IsNullOrEmpty(textContent))
      {
        textContent = entityElement.GetStringAttributeNamed("text");
      }
      quotationProperties.AcceptPlainText(textContent);

      // truncated takes precedence over abbreviated. For example, truncated absent and
      // abbreviated="true" gives true, and both absent gives false.
      bool? abbreviatedCarrier = entityElement.GetBoolAttributeNamed("truncated");
      abbreviatedCarrier = abbreviatedCarrier ?? entityElement.GetBoolAttributeNamed("abbreviated");
      quotationProperties.IsAbbreviated = abbreviatedCarrier ?? false;
      return quotationProperties;
    }

    private ProjectImportEntityProperties GetEntityProperties(SSDXElement entityElement,
      bool validateAttributes = true)
    {
      return GetEntityProperties<ProjectImportEntityProperties>(entityElement, validateAttributes);
    }

    /// <summary>
    /// Adds the name as textual id on top of the common properties. The name is required only when
    /// validating; otherwise a null name is still passed to AcceptTextualId.
    /// </summary>
    private T GetEntityProperties<T>(SSDXElement entityElement, bool validateAttributes)
      where T : ProjectImportEntityProperties
    {
      T properties = GetCommonProperties<T>(entityElement, validateAttributes);

      var name = entityElement.GetStringAttributeNamed("name");
      if (validateAttributes && name == null)
        throw new InvalidDataException("required property is missing".NlsNeutral());
      properties.AcceptTextualId(name);

      return properties;
    }

    /// <summary>
    /// Runs the whole import under the exception handler: version check, model sections, then
    /// consolidation. The project is returned whether or not the import stopped, so callers read
    /// Aborted and FailureDescription to tell the two apart.
    /// </summary>
    public Project ProcessProject()
    {
      ProjectImportExceptionHandler.TerminateProjectSessionOnExceptionDuring(ApplicationSession,
        () => ProjectBuilder.ProjectSession,
        () => // closure passed to TerminateProjectSessionOnExceptionDuring
        {
          // The version check runs before any model element is read, and consolidation runs only
          // after every section has been walked.
          CheckVersion();
          ProcessModel();
          ApplicationSession.ExecuteWork(ConsolidateProject);
          return !Aborted; // reported back to TerminateProjectSessionOnExceptionDuring()
        },
        // action closure, executed by TerminateProjectSessionOnExceptionDuring() only if failure or canceled
        ProjectBuilder.DropProjectSession);

      return ProjectBuilder.CurrentProject;
    }

    /// <summary>
    /// Any bundle whose product info is not marked mobile is rejected before the model is read.
    /// </summary>
    private void CheckVersion()
    {
      if (TransferBundleProject.ProductInfo.IsMobile == false)
        throw new MobileBundleProjectProcessorException("transfer bundles of the given format are currently not supported".NlsNeutral());
    }

    /// <summary>
    /// All sections are processed in one unit of work, in the order they appear under the root.
    /// Unknown section names are ignored, and returning false once Aborted is set stops the walk.
    /// </summary>
    private void ProcessModel()
    {
      ApplicationSession.ExecuteWork((wu) =>
      {
        // Sanity checking is switched off for the whole model load, so the builder can add
        // entities whose references are only completed later, for example links resolved by id.
        wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;

        TransferBundleProject.WithXmlModelRootElementDo((rootElement) => // tests: TransferBundleProjectTee.TeeRootElementAsXml, RebuildTransferBundleProject.RebuildNodesTraversingModel
        {
          rootElement.WithChildElementsDoWhile((sectionElement) =>
          {
            if (Aborted)
              return false;
            switch (sectionElement.Name)
            {
              case "hermUnit":
                {
                  ProcessProjectInfo(sectionElement, wu);
                  break;
                }
              case "coAuthors":
                {
                  ProcessCoAuthorsSection(sectionElement);
                  break;
                }
              case "dataSources":
                {
                  // Data sources are registered before the queued project actions run, because the
                  // project comment lookup reads DataSourceEntries.
                  ValidateSourceMediaStructure();
                    ProcessDataSourcesSection(sectionElement);
                    OnAllMediaContentProcessed();
                    break;
                }
              case "primDocs":
                {
                  ProcessDocumentsSection(sectionElement);
                  break;
                }
              case "codes":
                {
                  ProcessCodesSection(sectionElement);
                  break;
                }
              case "memoTypes":
                {
                  ProcessMemoTypesSection(sectionElement);
                  break;
                }
              case "memos":
                {
                  ProcessMemosSection(sectionElement);
                  break;
                }
              case "links":
                {
                  ProcessLinksSection(sectionElement);
                  break;
                }
            }
            return true;
          });
        });
      });
    }

    public int WorkUnitSize { get; set; }

    public ApplicationSession ApplicationSession { get; }
    public IWorkClient AsyncClient { get; }
    public MobileTransferProject.MobileTransferProject TransferBundleProject { get; }
    public MobileBundleProjectBuilder ProjectBuilder { get; }

    /// <summary>
    /// Selects which attribute holds the media id for documents (medium or loc) and for memos
    /// (content or loc).
    /// </summary>
    private bool ExpectsContentsTable
    {
      get
      {
        return TransferBundleProject.ExpectsContentsTable;
      }
    }

    /// <summary>
    /// One declared data source: its connected media accessor, the content type handler used for
    /// location parsing, and a cached medium created on first use.
    /// </summary>
    private class DataSourceEntry
    {
      public readonly MediaAccessor SourceMediaAccessor;
      private readonly string OriginalLocation;

      /// <summary>
      /// Set by ValidateMediaAccessor after the first migration, so later references to the same
      /// data source get an accessor over this medium instead of migrating again.
      /// </summary>
      public Medium ExistingMedium;

      private Medium SourceMedium
      {
        get
        {
          return SourceMediaAccessor.Medium;
        }
      }

      internal MediaContentType ContentType
      {
        get
        {
          // A source with no medium reports none. Documents skip such sources, and
          // ValidateMediaAccessor returns null for them without aborting.
          return (SourceMedium != null) ? SourceMedium.MediaType : MediaContentType.none;
        }
      }
      public ContentTypeHandler ContentTypeHandler { get; }

      public DataSourceEntry(MediaAccessor mediaAccessor, string ext, string origLoc, MediaContentType contentType, ContentTypeHandler contentTypeHandler, Guid? guid)
      {
        Contract.RequiresNotNull(mediaAccessor, "mediaAccessor");
        SourceMediaAccessor = mediaAccessor;
        
        // The medium is updated here, before anything reads ContentType, so ContentType reflects
        // the extension, content type and guid given in the bundle.
        SourceMediaAccessor.UpdateMedium(null, ext, contentType, guid);
        OriginalLocation = origLoc;

        ContentTypeHandler = contentTypeHandler;
      }

      /// <summary>
      /// Without content, only stamps count as complete. For example, a stamp with no content gives
      /// true, text with no content gives false, and type none always gives false.
      /// </summary>
      public bool HasCompleteDescription()
      {
        if (ContentType == MediaContentType.none)
          return false;

        return SourceMediaAccessor.HasContent || ContentType == MediaContentType.stamp;
      }
    }

    /// <summary>
    /// Keyed by data source id; a later entry with the same id replaces the earlier one.
    /// </summary>
    private readonly Dictionary<string, DataSourceEntry> DataSourceEntries = new Dictionary<string, DataSourceEntry>();

    public MobileBundleProjectProcessor(ApplicationSession applicationSession, IWorkClient asyncClient, MobileTransferProject.MobileTransferProject transferProject, MobileBundleProjectBuilder builder)
    {
      WorkUnitSize = 100;
      ApplicationSession = applicationSession;
      AsyncClient = asyncClient;
      TransferBundleProject = transferProject;
      ProjectBuilder = builder;
    }

    /// <summary>
    /// Adds one tag per code element, reading id, unvalidated entity properties and a hex color
    /// string. Its comment is attached right away, so a comment reference needs a data source
    /// already registered, or the lookup throws.
    /// </summary>
    private void ProcessCodesSection(SSDXElement tagsSectionElement)
    {
      tagsSectionElement.WithChildElementsDoWhile((tagElement) =>
      {
        if (!tagElement.Name.Equals("code".NlsNeutral()))
        {
          Log.Warn(String.Format("unexpected node ({0}) in {1}", tagElement.Name, tagsSectionElement.Name));
          return true;
        }

        var tagId = tagElement.GetStringAttributeNamed("id");
        var properties = GetEntityProperties(tagElement, false);
        var hexColorName = tagElement.GetStringAttributeNamed("color");
        var colorDefinition = ProjectBuilder.GetColorDefinition(properties, hexColorName);

        var tag = ProjectBuilder.AddTag(tagId, properties, colorDefinition);
        AddComment(tag, properties.CommentKey);

        return true;
      });
    }

    public string FailureDescription { get; private set; }

    /// <summary>
    /// True once any reason other than None has been recorded.
    /// </summary>
    public bool Aborted
    {
      get
      {
        return (FailureReason != MobileBundleFailureReason.None);
      }
    }

    /// <summary>
    /// Only records the reason. Callers stop work themselves, by returning false from child
    /// iteration or through the Aborted checks in the section loop and AddComment.
    /// </summary>
    private void Abort(MobileBundleFailureReason failureReason)
    {
      FailureReason = failureReason;
    }

    /// <summary>
    /// Registers each dataSource child. The id is required, the mime string sets the content type
    /// and handler, and the location with its md5 resolves a content handle. Entries with an
    /// incomplete description are still stored unless they name a location that resolved to a
    /// handle with a known type.
    /// </summary>
    private void ProcessDataSourcesSection(SSDXElement sectionElement)
    {
      sectionElement.WithChildElementsDoWhile((childElement) =>
      {
        if (!childElement.Name.Equals("dataSource".NlsNeutral()))
        {
          Log.Warn(
            string.Format("unexpected node ({0}) in {1}".NlsNeutral(), childElement.Name, sectionElement.Name));
          return true;
        }

        var dataSourceId = childElement.GetStringAttributeNamed("id");
        var mediaLocation = childElement.GetStringAttributeNamed("loc"); // optional
        var mediaExtension = childElement.GetStringAttributeNamed("ext"); // optional
        var mediaOrigin = childElement.GetStringAttributeNamed("origin"); // optional
        var mimeString = childElement.GetStringAttributeNamed("mime");
        var mediaContentType = ProjectImportHelper.MediaContentTypeFromMime(mimeString);

        var parameters = new Dictionary<string, string>();
        // Only video sources carry a device parameter, which falls back to a fixed token when the
        // attribute is absent or empty.
        if (mediaContentType == MediaContentType.video)
        {
          var deviceToken = childElement.GetStringAttributeNamed("device");
          if (string.IsNullOrEmpty(deviceToken))
            deviceToken = "dx".NlsNeutral();
          parameters["device".NlsNeutral()] = deviceToken;
        }
        var contentTypeHandler = ContentTypeHandler.FromMime(mimeString, parameters);

        var mediaHash = childElement.GetStringAttributeNamed("md5");
        var uid = childElement.GetGuidAttribute();

        if (dataSourceId == null)
          throw new InvalidDataException();

        // Without a location there is no handle, and the accessor is connected with a null handle.
        var contentHandle = mediaLocation == null ? null : TransferBundleProject.MediaContentHandleForDataSourceLocation(mediaLocation, mediaHash);

        var dataSourceEntry = new DataSourceEntry(TransferBundleProject.ConnectToMedium(contentHandle, mediaContentType),
                                                  mediaExtension, mediaOrigin, mediaContentType, contentTypeHandler, uid);
        
        // For example, loc given, a handle found and type text but no content throws now. With loc
        // absent, the entry is stored, and any later reference to it aborts with
        // DataSourceMissing.
        if (!dataSourceEntry.HasCompleteDescription())
        {
          if (mediaLocation != null && contentHandle != null && dataSourceEntry.ContentType != MediaContentType.none)
            throw new InvalidDataException();
        }
        DataSourceEntries[dataSourceId] = dataSourceEntry;
        return true;
      });
    }

    /// <summary>
    /// Returns null without aborting for type none, and aborts with DataSourceMissing for an
    /// incomplete entry. Otherwise it returns an accessor over the cached medium when there is one.
    /// If not, text content goes through MediumForImportedTextContent and other content through
    /// MigrateMediaContent, and the resulting medium is cached on the entry.
    /// </summary>
    private MediaAccessor ValidateMediaAccessor(string dataSourceId, ProjectImportEntityProperties documentProperties,
      bool mayUseLocalLib, bool keepMappingTable = false)
    {
      MediaAccessor accessor;

      var dataSourceEntry = DataSourceEntries[dataSourceId];

      if (dataSourceEntry.ContentType == MediaContentType.none)
      {
        return null;
      }

      if (!dataSourceEntry.HasCompleteDescription())
      {
        Abort(MobileBundleFailureReason.DataSourceMissing);
        return null;
      }

      if (dataSourceEntry.ExistingMedium != null)
      {
        return new MediaAccessor(ProjectBuilder.ProjectSession, dataSourceEntry.ExistingMedium);
      }

      accessor = dataSourceEntry.SourceMediaAccessor;

      // The owner is set before conversion so the new medium belongs to the referencing entity's
      // owner. With the cache, only the first referencing entity determines this.
      accessor.UpdateMediumOwner(documentProperties.Owner);
      
      MediaAccessor newMediumAccessor = null;

      if (accessor.Medium.MediaType == MediaContentType.text)
      {
        newMediumAccessor = ProjectBuilder.MediumForImportedTextContent(accessor, mayUseLocalLib, keepMappingTable);
      }
      else
      {
        newMediumAccessor = ProjectBuilder.MigrateMediaContent(accessor, mayUseLocalLib);
      }
      // Caching means a second document or comment pointing at the same id reuses this medium.
      dataSourceEntry.ExistingMedium = newMediumAccessor.Medium;

      return newMediumAccessor;
    }

    private Medium ValidateMedium(string dataSourceId, ProjectImportEntityProperties documentProperties, bool mayUseLocalLib, bool keepMappingTable = false)
    {
      var accessor = ValidateMediaAccessor(dataSourceId, documentProperties, mayUseLocalLib, keepMappingTable);
      return accessor?.Medium;
    }

    /// <summary>
    /// Documents may use the local library and keep the mapping table used for imported text
    /// content.
    /// </summary>
    private Medium ValidateDocumentMedium(string mediaId, ProjectImportEntityProperties documentProperties)
    {
      return ValidateMedium(mediaId, documentProperties, true, true);
    }

    /// <summary>
    /// Like ValidateMedium for a memo, with the local library allowed. In addition it sets the
    /// failure description when the source is missing.
    /// </summary>
    private Medium ValidateMemoMedium(string contentId, ProjectImportEntityProperties memoProperties)
    {
      Medium memoMedium = ValidateMedium(contentId, memoProperties, true);
      if (memoMedium == null && FailureReason == MobileBundleFailureReason.DataSourceMissing)
      {
        FailureDescription = UiStrings.MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_memo_content〳Period〵.UiString();
        return null; // if we didn't abort, there wasn't any missing memo content media on the legacy end
      }
      return memoMedium;
    }

    /// <summary>
    /// Adds each primDoc with a running document number, then its quotations and comment. The
    /// counter is incremented only for documents actually added; for example, with three primDocs
    /// where the second has type none, the others get numbers 1 and 2.
    /// </summary>
    private void ProcessDocumentsSection(SSDXElement primDocsSectionElement)
    {
      int primDocNumber = 0;

      primDocsSectionElement.WithChildElementsDoWhile((documentElement) =>
      {
        if (!documentElement.Name.Equals("primDoc".NlsNeutral()))
        {
          Log.Warn(String.Format("unexpected node ({0}) in {1}", documentElement.Name,
            primDocsSectionElement.Name));
          return true;
        }

        var docName = documentElement.GetStringAttributeNamed("id");
        var properties = GetEntityProperties(documentElement, false);
        // The validator may return a different name from the one read, and that result replaces
        // the textual id.
        properties.TextualId = ProjectBuilder.EntityNameValidator.ValidateDocumentName(properties.TextualId);

        var mediaId = documentElement.GetStringAttributeNamed(ExpectsContentsTable
          ? "medium"
          : "loc"); // legacy support for HermeneutET03
        var qIndex = documentElement.GetIntegerAttributeNamed("qIndex", false);

        // Both the id and the media reference are required; either missing throws
        // InvalidDataException.
        if (docName == null || mediaId == null)
          throw new InvalidDataException();

        var dataSourceEntry = DataSourceEntries[mediaId];

        if (dataSourceEntry.ContentType == MediaContentType.none)
          return true; // no primdoc

        // Returning false ends the document loop. The section loop then sees Aborted and stops
        // before the next section.
        if (!dataSourceEntry.HasCompleteDescription())
        {
          Abort(MobileBundleFailureReason.DataSourceMissing);
          FailureDescription = UiStrings.MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_document_content〳Period〵.UiString();
          return false;
        }

        // A null medium or a medium without content is treated as a hard error here, not as an
        // abort.
        var medium = ValidateDocumentMedium(mediaId, properties);
        if (medium == null || !medium.HasContent)
        {
          throw new MobileBundleProjectProcessorException(
            String.Format("Medium unavailable for document: [{0}]:{1}".NlsNeutral(), docName, properties.TextualId));
        }
        var geoString = documentElement.GetStringAttributeNamed("geo");

        var document = ProjectBuilder.AddDocument(docName, ++primDocNumber, properties, qIndex ?? 0, medium);

        if (!string.IsNullOrEmpty(geoString))
        {
          ProjectImportHelper.AddGeoProperty(ProjectBuilder.ProjectSession, document, geoString);
        }

        // quotations children are matched case-insensitively and processed only after the document
        // exists, using the document's own data source entry.
        documentElement.WithAllChildElementsDo((quotationElementCandidate) =>
        {
          if (quotationElementCandidate.Name.Equals("quotations".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
            ProcessQuotations(quotationElementCandidate, document, dataSourceEntry);
        });

        // The comment is added after the quotations, so it is attached to a fully populated
        // document.
        AddComment(document, properties.CommentKey);

        return true;
      });
    }

    /// <summary>
    /// Every quotation of the document goes into its default layer.
    /// </summary>
    private void ProcessQuotations(SSDXElement quotationsElement, Document document,
      DataSourceEntry dataSourceEntry)
    {
      var desiredLayer = document.DefaultLayer();

      quotationsElement.WithAllChildElementsDo((quotationElement) =>
      {
        ProcessQuotation(quotationElement, document, dataSourceEntry, desiredLayer);
      });
    }

    private void ProcessQuotation(SSDXElement quotationElement, Document document, DataSourceEntry dataSourceEntry,
      Layer desiredLayer)
    {
      // Both quotation and q are accepted as element names; anything else is logged and skipped.
      if (!quotationElement.Name.Equals("quotation".NlsNeutral()) && !quotationElement.Name.Equals("q".NlsNeutral()))
      {
        Log.Warn(String.Format("unexpected node ({0}) in {1}", quotationElement.Name, document.Name));
        return;
      }

      var quotationName = quotationElement.GetStringAttributeNamed("id");
      var properties = GetQuotationProperties(quotationElement);

      var locationAsString = quotationElement.GetStringAttributeNamed("loc");
      // A missing or empty loc throws, so every quotation needs a location.
      if (string.IsNullOrEmpty(locationAsString)) throw new InvalidDataException($"missing location for quotation: {quotationName}".NlsNeutral());
      // The parser uses the data source's content type handler, so the same location text is
      // interpreted according to that source's mime type.
      var locationParser = new LocationParser(
                                          new StringReader(locationAsString),
                                          true, dataSourceEntry.ContentTypeHandler, true);
      ImportLocation preferredLocation = locationParser.ImportQuotationLocation();
      var preferredLocationAsMapped = ProjectBuilder.MapLegacyLocation(preferredLocation, document);
      // PDF locations prefer the given index only when the source media has attachments.
      var pdfLocation = preferredLocationAsMapped as A7ImportPDFLocation;
      if (pdfLocation != null)
      {
        if (dataSourceEntry.SourceMediaAccessor.HasAttachments)
        {
          pdfLocation.PreferGivenIndex = true;
        }
      }

      // For example, a layer that already holds 3 quotations assigns 4 to the new one, so indices
      // follow processing order within the layer.
      int qIndexToAssignToNewQuotation = desiredLayer.Quotations.Count + 1; // preserving DataBuilder qIndex 0-based vs Dataset.qIndex 1-based
      var quotation = ProjectBuilder.AddQuotation(quotationName, qIndexToAssignToNewQuotation, 
                                                  document, desiredLayer, properties, preferredLocationAsMapped);

      AddComment(quotation, properties.CommentKey);
    }

    /// <summary>
    /// Only objectSegmentLinks children are processed; all others are silently ignored.
    /// </summary>
    private void ProcessLinksSection(SSDXElement linksSectionElement)
    {
      linksSectionElement.WithChildElementsDoWhile((linkElement) =>
      {
        if (linkElement.Name == "objectSegmentLinks")
        {
          ProcessObjectSegmentLinks(linkElement);
        }
        return true;
      });
    }

    /// <summary>
    /// memoings become memo-to-quotation relations and codings become code-to-quotation relations;
    /// other children are skipped.
    /// </summary>
    private void ProcessObjectSegmentLinks(SSDXElement objectSegmentLinksElement)
    {
      objectSegmentLinksElement.WithChildElementsDoWhile((linkElement) =>
                                                         {
                                                           switch (linkElement.Name)
                                                           {
                                                             case "memoings":
                                                               {
                                                                 ProcessWeakLinksToQuotations(linkElement, RelationCategory.MemoQuotationRelation);
                                                                 break;
                                                               }
                                                             case "codings":
                                                               {
                                                                 ProcessWeakLinksToQuotations(linkElement, RelationCategory.CodeQuotationRelation);
                                                                 break;
                                                               }
                                                           }
                                                           return true;
                                                         });
    }

    /// <summary>
    /// Reads each iLink, matched case-insensitively, with unvalidated common properties. Both obj
    /// and qRef are required, and the builder is given the raw ids to resolve.
    /// </summary>
    private void ProcessWeakLinksToQuotations(SSDXElement weakLinksElement, RelationCategory relationCategory)
    {
      weakLinksElement.WithChildElementsDoWhile((linkElement) =>
      {
        if (!linkElement.Name.Equals("iLink".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
          return true;

        var properties = GetCommonPropertiesWithoutValidation<ProjectImportEntityProperties>(linkElement);
        var sourceObjectId = linkElement.GetStringAttributeNamed("obj");
        var targetObjectId = linkElement.GetStringAttributeNamed("qRef");
        if (sourceObjectId == null || targetObjectId == null)
        {
          throw new MobileBundleProjectProcessorException("link requires source and target".NlsNeutral());
        }
        ProjectBuilder.AddLink(relationCategory, sourceObjectId, targetObjectId, properties);
        return true;
      });
    }

    /// <summary>
    /// Memo types carry only name, modification date and guid. The author and creation data are
    /// left unset.
    /// </summary>
    private void ProcessMemoTypesSection(SSDXElement memoTypesSectionElement)
    {
      memoTypesSectionElement.WithChildElementsDoWhile((memoTypeElement) =>
      {
        if (!memoTypeElement.Name.Equals("memoType".NlsNeutral()))
        {
          Log.Warn(String.Format("unexpected node ({0}) in {1}", memoTypeElement.Name, memoTypesSectionElement.Name));
          return true;
        }

        var id = memoTypeElement.GetStringAttributeNamed("id");
        var properties = ProjectBuilder.NewEnityProperties<ProjectImportEntityProperties>();
        // we don't have the author for an entity created as the default memo tppe for the transfer project bundle

        // common properties
        properties.AcceptTextualId(memoTypeElement.GetStringAttributeNamed("name"));
        properties.SetModified(memoTypeElement.GetIsoDateTimeNamed("mDate"));
        properties.Guid = memoTypeElement.GetGuidAttribute();

        ProjectBuilder.AddMemoType(id, properties);

        return true;
      });
    }

    /// <summary>
    /// Adds each memo with its type id and content medium, then attaches its comment. A missing
    /// data source stops the section instead of throwing.
    /// </summary>
    private void ProcessMemosSection(SSDXElement memosSectionElement)
    {
      memosSectionElement.WithChildElementsDoWhile((memoElement) =>
      {
        if (!memoElement.Name.Equals("memo".NlsNeutral()))
        {
          Log.Warn(String.Format("unexpected node ({0}) in {1}", memoElement.Name, memosSectionElement.Name));
          return true;
        }

        var memoId = memoElement.GetStringAttributeNamed("id");
        var properties = GetEntityProperties(memoElement, false);
        var memoTypeId = memoElement.GetStringAttributeNamed("type");

        var mediaId = memoElement.GetStringAttributeNamed(ExpectsContentsTable
          ? "content"
          : "loc"); // legacy support HermeneutET13

        var medium = ValidateMemoMedium(mediaId, properties);
        // Returning false ends the memo loop; the section loop then stops because Aborted is set.
        if ((medium == null) && (FailureReason == MobileBundleFailureReason.DataSourceMissing))
        {
          return false; // interrupt content processing; the failure description has been set in ValidateMemoMedium()
        }
        // A null medium here comes from a source of type none, so this throws, as does a medium
        // without content.
        if ((medium == null) || !medium.HasContent)
        {
          throw new MobileBundleProjectProcessorException(
            String.Format("Medium unavailable for memo: [{0}]:{1} ".NlsNeutral(), memoId, properties));
        }

        var memo = ProjectBuilder.AddMemo(memoId, properties, memoTypeId, medium);

        AddComment(memo, properties.CommentKey);

        return true;
      });
    }

    /// <summary>
    /// Pending locations are converted first, then quotation names, high-water marks and the
    /// password hash are consolidated in this order within one work unit.
    /// </summary>
    private void ConsolidateProject(WorkUnit wu)
    {
      ConvertPendingLocations(wu);
      ConsolidateQuotationNames(wu);
      ProjectBuilder.ConsolidateHighwaterMarks(wu);
      ProjectBuilder.ConsolidatePasswordhash(wu);
    }

    /// <summary>
    /// The first callback receives the total work size and sets progress from 0 to that size. The
    /// second advances progress by one per converted item. Both do nothing when there is no async
    /// client.
    /// </summary>
    private void ConvertPendingLocations(WorkUnit wu)
    {
      ProjectBuilder.ConvertPendingLocations(wu, (workSize) => // tests: A7PortableProjectProcessor.TestWorkUnitConsumptionMonitoring
      {
        if (AsyncClient == null)
          return;
        AsyncClient.StatusText = UiStrings.Global__Converting_Quotation_Locations.UiString();
        AsyncClient.SetProgress(0, workSize, 0);
        AsyncClient.IsProgressVisible = true;
        AsyncClient.IsCancelEnabled = true;
      },
        () =>
        {
          if (AsyncClient != null)
            AsyncClient.SetProgress(AsyncClient.ProgressValue + 1);
        }); // tests: A7PortableProjectProcessor.TestWorkUnitConsumptionMonitoring
    }

    private void ConsolidateQuotationNames(WorkUnit wu)
    {
      ProjectBuilder.ConsolidateQuotationNames(wu);
    }
  }
}
