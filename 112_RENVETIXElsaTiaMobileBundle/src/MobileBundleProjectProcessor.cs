/*
 * Builds a project from a mobile transfer bundle by walking the bundle's XML model and handing
 * each entity to the project builder. ProcessProject first rejects non-mobile bundles. It then
 * processes the root's section elements in document order inside one work unit, and consolidates
 * locations, quotation names, high-water marks and the password hash in a second work unit. The
 * dataSources section fills a dictionary keyed by data source id; documents, memos and comments
 * look their medium up there and migrate it into the project on first use, caching the result. A
 * missing data source sets FailureReason, which makes Aborted true and stops the section loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Legacy.Common;
using RENVETIX.ElsaTia.MobileBundle.Migration.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;
using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Import.ModelProcessing;

namespace RENVETIX.ElsaTia.MobileBundle
{
    public class MobileBundleProjectProcessor
    {
        #region processing entire project

        /// <summary>
        /// Reads the hermUnit element and creates the project. Author, a valid creation date and a
        /// guid are required, otherwise InvalidDataException is thrown. The password hash either
        /// comes from the hex "pass" attribute or is derived from the project guid, depending on
        /// the bundle.
        /// </summary>
        private void ProcessProjectInfo(SSDXElement mainElement, WorkUnit wu)
        {
            var entityProperties = GetEntityProperties(mainElement);
            if (entityProperties.AuthorKey == null || !entityProperties.CreatedIfValid().HasValue
                || !entityProperties.Guid.HasValue)
            {
                throw new InvalidDataException();
            }

            // Optional attribute; a missing value becomes 0 when passed to AddProject.
            var highWaterMark = mainElement.GetIntegerAttributeNamed("lastPD");

            byte[] passwordHash = null;
            if (TransferBundleProject.ExpectsPasswordHash)
            {
                string passwordHashAsHexString = mainElement.GetStringAttributeNamed("pass");
                if (!string.IsNullOrEmpty(passwordHashAsHexString))
                {
                    // The hex text is converted with a length argument of 16; an empty or missing
                    // attribute leaves the hash null.
                    passwordHash = PartialMD5.HexToBytes(passwordHashAsHexString, 16);
                }
            }
            else
            {
                var passwordKeys = mainElement.GetStringAttributeNamed("prot");
                // In this branch the hash is computed from the project guid, so it does not depend
                // on any bundle attribute.
                passwordHash = PasswordHelper.GetProjectPasswordHash(entityProperties.Guid.Value, "");
            }

            // The hash can only be null here when the bundle expects a hash but the "pass"
            // attribute is missing or empty.
            if (passwordHash == null)
            {
                throw new InvalidDataException();
            }

            ProjectBuilder.AddProject(entityProperties, highWaterMark ?? 0, passwordHash, wu);

            // The project comment is deferred because AddComment looks its id up in
            // DataSourceEntries, which is empty until the dataSources section has been read; an
            // earlier lookup would throw KeyNotFoundException.
            OnMediaContentProcessedActions.Add(() => AddComment(ProjectBuilder.CurrentProject, entityProperties.CommentKey));

            //optional, defaults to "memo"
            var defaultMemoTypeId = mainElement.GetStringAttributeNamed("defMemoType");
            // The default memo type is also resolved later, when the deferred actions run after
            // the dataSources section.
            if (defaultMemoTypeId != null)
                OnMediaContentProcessedActions.Add(() => ProjectBuilder.CurrentProject.DefaultMemoType = 
                    ProjectBuilder.GetMemoTypeForId(defaultMemoTypeId));
        }

        /// <summary>
        /// Actions queued by ProcessProjectInfo and run by OnAllMediaContentProcessed. The list is
        /// never cleared, so hermUnit must come before dataSources for its actions to run, and a
        /// second dataSources section would run them again.
        /// </summary>
        private readonly List<Action> OnMediaContentProcessedActions = new List<Action>();

        /// <summary>
        /// Runs the queued actions in the order they were added, so the project comment is attached
        /// before the default memo type is set.
        /// </summary>
        private void OnAllMediaContentProcessed()
        {
            foreach (var action in OnMediaContentProcessedActions)
                action();
        }

        private void ValidateSourceMediaStructure()
        {
        }

        /// <summary>
        /// Adds one project coauthor per "coAuthor" child, passing its "user" attribute on
        /// unchanged, even when it is null. Other children are logged and skipped without stopping
        /// the loop.
        /// </summary>
        private void ProcessCoAuthorsSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("coAuthor"))
                {
                    Debug.WriteLine("unexpected node ({0}) in {1}", childElement.Name, sectionElement.Name);
                    return true;
                }

                var name = childElement.GetStringAttributeNamed("user");

                ProjectBuilder.AddProjectCoauthor(name);

                return true;
            });
        }

        #endregion

        #region linking objects (compound comments)

        /// <summary>
        /// Attaches a comment, whose content is a data source, to an entity. Nothing happens when
        /// there is no comment id or processing has already aborted. The comment's author is the
        /// entity's owner.
        /// </summary>
        private void AddComment(Entity entity, string commentRefId)
        {
            if (commentRefId == null || Aborted)
                return;

            var properties = NewEnityProperties<ProjectImportEntityProperties>();
            properties.Author = entity.Owner;
            // Local library use is not allowed for comment media. A comment id that is not in
            // DataSourceEntries makes the dictionary lookup throw.
            var mediaAccessor = ValidateMediaAccessor(commentRefId, properties, false);
            // A missing data source sets a comment-specific failure text and adds no comment. In
            // every other case the builder is called, including with a null accessor for sources
            // of Unknown type.
            if (mediaAccessor == null && FailureReason == MobileBundleFailureReason.DataSourceMissing)
            {
                this.FailureDescription = UiStrings.MobileBundleProjectProcessor__AddComment__this_FailureDescription.UiString();
            }
            else
                ProjectBuilder.AddComment(entity, mediaAccessor, properties);
        }

        #endregion

        #region load document

        /// <summary>
        /// Lets the builder create the properties object, so every entity read here starts from the
        /// builder's defaults.
        /// </summary>
        private T NewEnityProperties<T>() where T : ProjectImportEntityProperties
        {
            return ProjectBuilder.NewEnityProperties<T>();
        }

        /// <summary>
        /// Reads the attributes shared by all entities without checking any of them. The author key
        /// falls back from "owner" to "au" when "owner" is absent.
        /// </summary>
        private T GetCommonPropertiesWithoutValidation<T>(SSDXElement entityElement) where T : ProjectImportEntityProperties
        {
            var properties = NewEnityProperties<T>();

            properties.AuthorKey = entityElement.GetStringAttributeNamed("owner") ?? entityElement.GetStringAttributeNamed("au");
            properties.SetCreated(entityElement.GetIsoDateTimeNamed("cDate"));
            properties.CreatorKey = entityElement.GetStringAttributeNamed("cUser");
            properties.SetModified(entityElement.GetIsoDateTimeNamed("mDate"));
            properties.ModifierKey = entityElement.GetStringAttributeNamed("mUser");
            properties.Guid = entityElement.GetGuidAttribute();

            //lenient, this is executed also for sub-elements of compound entities like medium and geo 
            properties.CommentKey = entityElement.GetStringAttributeNamed("comment");
            return properties;
        }

        /// <summary>
        /// Returns the properties unchecked when validateAttributes is false. Otherwise author, a
        /// valid creation date and a guid are all required, and missing data throws
        /// InvalidDataException.
        /// </summary>
        private T GetCommonProperties<T>(SSDXElement entityElement, bool validateAttributes = true) where T : ProjectImportEntityProperties
        {
            var properties = GetCommonPropertiesWithoutValidation<T>(entityElement);

            if (!validateAttributes)
                return properties;

            if (properties.AuthorKey == null || !properties.CreatedIfValid().HasValue
                || !properties.Guid.HasValue)
            {
                throw new InvalidDataException("required property is missing".NlsNeutral());
            }
            return properties;
        }

        /// <summary>
        /// Quotation names are optional, so attributes are not validated and an empty name is
        /// normalised to null. The text comes from "truncatedTextContent", falling back to "text"
        /// when that is empty.
        /// </summary>
        private ProjectImportQuotationProperties GetQuotationProperties(SSDXElement entityElement)
        {
            var properties = GetEntityProperties<ProjectImportQuotationProperties>(entityElement, false);
            if (string.IsNullOrEmpty(properties.TextualId))
                properties.AcceptTextualId(null);

            var plainTextContent = entityElement.GetStringAttributeNamed("truncatedTextContent");
            if (string.IsNullOrEmpty(plainTextContent))
                plainTextContent = entityElement.GetStringAttributeNamed("text");

            properties.AcceptPlainText(plainTextContent);

            // The first present flag wins: for example, no "truncated" attribute and
            // abbreviated="true" gives true; if neither attribute is present the result is false.
            properties.IsAbbreviated =
                entityElement.GetBoolAttributeNamed("truncated") 
                ?? entityElement.GetBoolAttributeNamed("abbreviated") 
                ?? false;
            
            return properties;
        }

        private ProjectImportEntityProperties GetEntityProperties(SSDXElement entityElement,
            bool validateAttributes = true)
        {
            return GetEntityProperties<ProjectImportEntityProperties>(entityElement, validateAttributes);
        }

        /// <summary>
        /// The "name" attribute is required only when validating. Otherwise AcceptTextualId may
        /// receive null.
        /// </summary>
        private T GetEntityProperties<T>(SSDXElement entityElement, bool validateAttributes) where T : ProjectImportEntityProperties
        {
            var properties = GetCommonProperties<T>(entityElement, validateAttributes);
            var name = entityElement.GetStringAttributeNamed("name");
            if (validateAttributes && name == null)
            {
                throw new InvalidDataException("required property is missing".NlsNeutral());
            }
            properties.AcceptTextualId(name);
            return properties;
        }


        #endregion

        #region load object and relations, consolidate

        /// <summary>
        /// Runs version check, model parsing and consolidation under the project import exception
        /// handler and returns the builder's current project. Callers can check Aborted and
        /// FailureDescription afterwards.
        /// </summary>
        public Project ProcessProject()
        {
            // The work lambda reports !Aborted as its result, and the last lambda, which drops the
            // project session, is handed to the handler as well.
            ProjectImportExceptionHandler.TerminateProjectSessionOnExceptionDuring(ApplicationSession, () => ProjectBuilder.ProjectSession, () =>
            {
                CheckVersion();
                ProcessModel();
                // Consolidation runs in its own work unit, after the model work unit has finished
                // and every section has been read.
                ApplicationSession.ExecuteWork(ConsolidateProject);
                return !Aborted;
            }, () => ProjectBuilder.DropProjectSession());
            return ProjectBuilder.CurrentProject;
        }

        /// <summary>
        /// Only bundles whose product info is mobile are accepted; anything else throws before any
        /// section is read.
        /// </summary>
        private void CheckVersion()
        {
            if (!TransferBundleProject.ProductInfo.IsMobile)
                throw new MobileBundleProjectProcessorException("transfer bundles of the given format are currently not supported".NlsNeutral());
        }

        #endregion

        #region the following code is shared ATLAST.ti/Mobile (keep in sync)

        /// <summary>
        /// Set to 100 by the constructor.
        /// </summary>
        public int WorkUnitSize { get; set; }

        #region the low level stuff

        public ApplicationSession ApplicationSession { get; }

        public IWorkClient AsyncClient { get; }
        public MobileTransferProject TransferBundleProject { get; }

        public MobileBundleProjectBuilder ProjectBuilder { get; }
        
        /// <summary>
        /// Passed to the builder during consolidation to convert quotation locations that are still
        /// pending.
        /// </summary>
        private ISegmentedTextLocationConverter SegmentedTextLocationConverter { get; }
        #endregion

        #region the high level processing logic

        /// <summary>
        /// Selects attribute names: documents read "medium" or "loc", and memos read "content" or
        /// "loc".
        /// </summary>
        private bool ExpectsContentsTable => TransferBundleProject.ExpectsContentsTable;

        /// <summary>
        /// Parses the whole model in one work unit with its sanity check turned off. Sections are
        /// handled in the order they appear. Names not in the switch are ignored, and the loop
        /// stops before the next section once Aborted is true.
        /// </summary>
        private void ProcessModel()
        {
            ApplicationSession.ExecuteWork(wu =>
            {
                wu.RequestedSanityCheck = WorkUnit.SanityCheck.Off;

                TransferBundleProject.WithXmlModelRootElementDo(rootElement =>
                {
                    rootElement.WithChildElementsDoWhile(sectionElement =>
                    {
                        if (Aborted)
                            return false;

                        switch (sectionElement.Name)
                        {
                            case "hermUnit":
                                ProcessProjectInfo(sectionElement, wu);
                                break;

                            case "coAuthors":
                                ProcessCoAuthorsSection(sectionElement);
                                break;

                            case "dataSources":
                                ValidateSourceMediaStructure();
                                ProcessDataSourcesSection(sectionElement);
                                // Runs the deferred hermUnit actions now that data source entries
                                // exist for comment lookups.
                                OnAllMediaContentProcessed();
                                break;

                            case "primDocs":
                                ProcessDocumentsSection(sectionElement);
                                break;

                            case "codes":
                                ProcessCodesSection(sectionElement);
                                break;

                            case "memoTypes":
                                ProcessMemoTypesSection(sectionElement);
                                break;

                            case "memos":
                                ProcessMemosSection(sectionElement);
                                break;

                            case "links":
                                ProcessLinksSection(sectionElement);
                                break;
                        }

                        return true;
                    });
                });
            });
        }

        #endregion
        //section: dataSources
        private readonly Dictionary<string, DataSourceEntry> DataSourceEntries =
            new Dictionary<string, DataSourceEntry>();
        /// <summary>
        /// Stays None until Abort is called; in the code here only DataSourceMissing is ever set.
        /// </summary>
        private MobileBundleFailureReason FailureReason = MobileBundleFailureReason.None;

        /// <summary>
        /// Stores the collaborators and sets WorkUnitSize to 100. Nothing is parsed until
        /// ProcessProject is called.
        /// </summary>
        public MobileBundleProjectProcessor(ApplicationSession applicationSession, IWorkClient asyncClient, 
            MobileTransferProject transferProject, MobileBundleProjectBuilder builder, 
            ISegmentedTextLocationConverter segmentedTextLocationConverter)
        {
            WorkUnitSize = 100;
            this.ApplicationSession = applicationSession;
            this.AsyncClient = asyncClient;
            this.TransferBundleProject = transferProject;
            this.ProjectBuilder = builder;
            this.SegmentedTextLocationConverter = segmentedTextLocationConverter;
        }
        /// <summary>
        /// User-facing text set together with a DataSourceMissing abort, worded for documents,
        /// memos or comments; it stays null otherwise.
        /// </summary>
        public string FailureDescription { get; private set; }

        #region Abortion/Cancellation

        /// <summary>
        /// Derived from FailureReason, so there is no separate flag to keep in sync.
        /// </summary>
        public bool Aborted => FailureReason != MobileBundleFailureReason.None;

        /// <summary>
        /// Overwrites any earlier reason; nothing in this class resets it to None.
        /// </summary>
        private void Abort(MobileBundleFailureReason failureReason)
        {
            FailureReason = failureReason;
        }

        #endregion //Abortion/Cancellation

        #region dataSources

        /// <summary>
        /// Reads each "dataSource" child into a DataSourceEntry keyed by its id. The mime type
        /// gives the media type and content handler. Apple media get a "device" property, "dx" when
        /// absent. A missing locator gives a null content handle.
        /// </summary>
        private void ProcessDataSourcesSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("dataSource"))
                {
                    Debug.WriteLine("unexpected node ({0}) in {1}", childElement.Name, sectionElement.Name);
                    return true;
                }

                var id = childElement.GetStringAttributeNamed("id");
                var locator = childElement.GetStringAttributeNamed("loc");
                var ext = childElement.GetStringAttributeNamed("ext");
                var originDateTimeAsString = childElement.GetStringAttributeNamed("origin");
                var mimeType = childElement.GetStringAttributeNamed("mime");
                var mediaType = mimeType.MediaContentTypeFromMime();
                var extraProperties = new Dictionary<string, string>();
                if (mediaType == MediaContentType.Apple)
                {
                    string device = childElement.GetStringAttributeNamed("device");
                    if (string.IsNullOrEmpty(device))
                        device = "dx";
                    extraProperties["device"] = device;
                }
                var handler = ContentTypeHandler.FromMime(mimeType, 
                    extraProperties);
                var md5 = childElement.GetStringAttributeNamed("md5");
                var guid = childElement.GetGuidAttribute();


                // The id is required even though the other attributes have already been read.
                if (id == null)
                {
                    throw new InvalidDataException();
                }
                var mediaContentHandle =
                    locator == null
                        ? null
                        : TransferBundleProject.MediaContentHandleForDataSourceLocation( locator, md5);

                // The accessor is created even when the handle is null, because the entry needs
                // one for its content-type checks.
                var mediaAccessor = TransferBundleProject.ConnectToMedium(mediaContentHandle, mediaType);

                var dataSourceEntry =
                    new DataSourceEntry(mediaAccessor, ext, originDateTimeAsString, mediaType, handler, guid);

                // An incomplete entry with no locator or no handle is kept and later makes its
                // users be skipped or abort. An incomplete entry with a handle throws unless its
                // content type is Unknown.
                if (!dataSourceEntry.HasCompleteDescription())
                {
                    if (locator == null || mediaContentHandle == null)
                    {
                        //ignore the nonexistent Medium entirely including all documents, memos and relations that mention it 
                    }
                    else
                    {
                        if (dataSourceEntry.ContentType != MediaContentType.Unknown)
                            throw new InvalidDataException();
                    }
                }

                // Entries are stored even when incomplete; a repeated id replaces the earlier
                // entry.
                DataSourceEntries[id] = dataSourceEntry;
                return true;
            });
        }

        /// <summary>
        /// Turns a data source id into an accessor for a project medium. It returns null for
        /// Unknown sources, and for incomplete ones after aborting with DataSourceMissing. The
        /// first caller migrates the medium, text through MediumForImportedTextContent and anything
        /// else through MigrateMediaContent. Later callers get a new accessor over the cached
        /// medium. An unknown id throws KeyNotFoundException.
        /// </summary>
        private MediaAccessor ValidateMediaAccessor(string dataSourceId, ProjectImportEntityProperties documentProperties, 
            bool mayUseLocalLib, bool keepMappingTable = false)
        {

            DataSourceEntry dataSourceEntry = DataSourceEntries[dataSourceId];

            // Unknown sources return null without aborting, so callers must tell this case apart
            // from an abort by checking FailureReason.
            if (dataSourceEntry.ContentType == MediaContentType.Unknown)//ignore nonexistent sources
                return null;

            if (!dataSourceEntry.HasCompleteDescription())
            {
                Abort(MobileBundleFailureReason.DataSourceMissing);
                return null;
            }

            // A source used by several documents or memos is migrated only once; later callers
            // share the same medium.
            if (dataSourceEntry.ExistingMedium != null)
                return new MediaAccessor(ProjectBuilder.ProjectSession, dataSourceEntry.ExistingMedium);

            //add new medium to hash and insert if not already present...

            var sourceMediaAccessor = dataSourceEntry.SourceMediaAccessor;
            // The medium's owner is taken from the first entity that uses this source.
            sourceMediaAccessor.UpdateMedium(documentProperties.Owner);
            MediaAccessor ma = null;

            if (sourceMediaAccessor.Medium.MediaType == MediaContentType.Text)
            {
                ma = ProjectBuilder.MediumForImportedTextContent(
                    sourceMediaAccessor, mayUseLocalLib, keepMappingTable);
            }
            else
            {
                //store nontext
                ma = ProjectBuilder.MigrateMediaContent(sourceMediaAccessor, mayUseLocalLib);
            }
            // Caches the migrated medium so later lookups take the early return above.
            dataSourceEntry.ExistingMedium = ma.Medium;
            return ma;
        }

        /// <summary>
        /// Same as ValidateMediaAccessor but returns only the medium, or null when no accessor was
        /// produced.
        /// </summary>
        private Medium ValidateMedium(string dataSourceId, ProjectImportEntityProperties documentProperties, 
            bool mayUseLocalLib, bool keepMappingTable = false)
        {
            return ValidateMediaAccessor(dataSourceId, documentProperties, mayUseLocalLib, keepMappingTable)?.Medium;
        }

        #endregion dataSources

        #region primDocs

        /// <summary>
        /// Document media may use the local library and keep the mapping table, unlike memo and
        /// comment media.
        /// </summary>
        private Medium ValidateDocumentMedium(string mediaId, ProjectImportEntityProperties documentProperties)
        {
            Medium medium = ValidateMedium(mediaId, documentProperties, true, true);
            return medium;
        }

        /// <summary>
        /// Memo media may use the local library but do not keep the mapping table. A null medium
        /// caused by a missing source also sets the memo-specific failure text.
        /// </summary>
        private Medium ValidateMemoMedium(string contentId, ProjectImportEntityProperties memoProperties)
        {
            Medium medium = ValidateMedium(contentId, memoProperties, true);

            if (medium == null && FailureReason == MobileBundleFailureReason.DataSourceMissing)
            {
                this.FailureDescription = UiStrings.MobileBundleProjectProcessor__ValidateMemoMedium__this_FailureDescription.UiString();

                return null;
            }
            return medium;
        }

        /// <summary>
        /// Adds one document per "primDoc" child, with its quotations, geo property and comment.
        /// Numbers start at 1 and count only added documents: for example, elements A (Unknown
        /// source), B and C give B number 1 and C number 2.
        /// </summary>
        private void ProcessDocumentsSection(SSDXElement primDocsSectionElement)
        {
            int primDocNumber = 0;
            primDocsSectionElement.WithChildElementsDoWhile(documentElement =>
            {
                if (!documentElement.Name.Equals("primDoc"))
                {
                    Debug.WriteLine($"unexpected node ({documentElement.Name}) in {primDocsSectionElement.Name}");
                    return true;
                }

                var id = documentElement.GetStringAttributeNamed("id");

                // Document names are not required; the builder's name validator adjusts the name
                // read from the element.
                var properties = GetEntityProperties(documentElement, false);
                properties.TextualId = ProjectBuilder.EntityNameValidator.ValidateDocumentName(properties.TextualId);
                var mediaId = documentElement.GetStringAttributeNamed(ExpectsContentsTable ? "medium" : "loc");
                var qIndex = documentElement.GetIntegerAttributeNamed("qIndex");

                // Both the document id and its media id are required.
                if (id == null || mediaId == null)
                    throw new InvalidDataException();

                // Unknown sources skip the document. An incomplete source aborts with a
                // document-specific text, and returning false stops the remaining documents.
                var dataSourceEntry = DataSourceEntries[mediaId];
                if (dataSourceEntry.ContentType == MediaContentType.Unknown)
                    return true;

                if (!dataSourceEntry.HasCompleteDescription())
                {
                    Abort(MobileBundleFailureReason.DataSourceMissing);
                    FailureDescription = UiStrings.MobileBundleProjectProcessor__ProcessDocumentsSection__this_FailureDescription.UiString();
                    return false;
                }

                Medium medium = ValidateDocumentMedium(mediaId, properties);
                // Past the checks above, a document without a medium with content is an error
                // rather than being skipped.
                if (medium == null || !medium.HasContent)
                    throw new MobileBundleProjectProcessorException(string.Format("Medium unavailable for document: [{0}]:{1}".NlsNeutral(), id, properties.TextualId));

                var geo = documentElement.GetStringAttributeNamed("geo");

                primDocNumber++;
                Document document = ProjectBuilder.AddDocument(id, primDocNumber, properties,
                    qIndex ?? 0, medium);

                if (!string.IsNullOrEmpty(geo))
                {
                    ProjectImportHelper.AddGeoProperty(ProjectBuilder.ProjectSession, document, geo);
                }

                // Only children named "quotations", compared case-insensitively, are processed;
                // other children are ignored.
                documentElement.WithAllChildElementsDo(quotationElementCandidate => 
                {
                    if (quotationElementCandidate.Name.Equals("quotations", StringComparison.OrdinalIgnoreCase))
                        ProcessQuotations(quotationElementCandidate, document, dataSourceEntry);                    
                });

                // The document's comment is attached after its quotations have been added.
                AddComment(document, properties.CommentKey);

                return true;
            });
        }

        /// <summary>
        /// Every quotation of the document is added to the document's default layer.
        /// </summary>
        private void ProcessQuotations(SSDXElement quotationsElement, Document document, 
            DataSourceEntry dataSourceEntry)
        {
            Layer desiredLayer = document.DefaultLayer();

            quotationsElement.WithAllChildElementsDo(quotationElement => ProcessQuotation(quotationElement, document, dataSourceEntry, desiredLayer));
        }

        /// <summary>
        /// Accepts elements named "quotation" or "q" and logs and skips others. The "loc" attribute
        /// is required. It is parsed with the data source's content type handler and mapped to the
        /// document by the builder before the quotation is added.
        /// </summary>
        private void ProcessQuotation(SSDXElement quotationElement, Document document, DataSourceEntry dataSourceEntry,
            Layer desiredLayer)
        {
            if (!quotationElement.Name.Equals("quotation") && !quotationElement.Name.Equals("q"))
            {
                Debug.WriteLine($"unexpected node ({quotationElement.Name}) in {document.Name}");
                return;
            }

            var id = quotationElement.GetStringAttributeNamed("id");

            var properties = GetQuotationProperties(quotationElement);

            var locator = quotationElement.GetStringAttributeNamed("loc");

            if (string.IsNullOrEmpty(locator))
                throw new InvalidDataException(string.Format("missing location for quotation: {0}".NlsNeutral(), id));

            var locationParser = new LocationParser(new StringReader(locator), 
                true, dataSourceEntry.ContentTypeHandler);
            var importLocation = locationParser.ImportQuotationLocation();
            var mappedLocation = ProjectBuilder.MapLegacyLocation(importLocation, document);

            // The order is one more than the layer's current quotation count: a layer holding 3
            // quotations gives the new one order 4.
            var order = desiredLayer.Quotations.Count + 1;
            Quotation quotation = ProjectBuilder.AddQuotation(id, order, document, desiredLayer, properties, mappedLocation);

            AddComment(quotation, properties.CommentKey);
        }

        #endregion primDocs

        #region links

        /// <summary>
        /// Only "objectSegmentLinks" children are processed; any other link kind is skipped and the
        /// loop continues.
        /// </summary>
        private void ProcessLinksSection(SSDXElement linksSectionElement)
        {
            linksSectionElement.WithChildElementsDoWhile(linkElement =>
            {
                //ignore unsupported related entities!
                switch (linkElement.Name)
                {
                    case "objectSegmentLinks":
                        ProcessObjectSegmentLinks(linkElement);
                        break;
                }
                return true;
            });
        }

        /// <summary>
        /// "memoings" become Commenting links and "codings" become Tagging links; other children
        /// are ignored.
        /// </summary>
        private void ProcessObjectSegmentLinks(SSDXElement objectSegmentLinksElement)
        {
            objectSegmentLinksElement.WithChildElementsDoWhile(linkElement =>
            {
                switch (linkElement.Name)
                {
                    case "memoings":
                        ProcessWeakLinksToQuotations(linkElement, RelationCategory.Commenting);//Memoing
                        break;

                    case "codings":
                        ProcessWeakLinksToQuotations(linkElement, RelationCategory.Tagging);//Tagging
                        break;
                }
                return true;
            });
        }

        /// <summary>
        /// Creates one link per "iLink" child, from the "obj" entity to the "qRef" quotation. The
        /// properties are read without validation, but both ids are required and a missing one
        /// throws.
        /// </summary>
        private void ProcessWeakLinksToQuotations(SSDXElement weakLinksElement, RelationCategory relationCategory)
        {
            weakLinksElement.WithChildElementsDoWhile(linkElement =>
            {
                //Bundle 23: V10.0 ticket 197: filter link elements
                if (!linkElement.Name.Equals("iLink", StringComparison.OrdinalIgnoreCase))
                    return true;

                var properties = GetCommonPropertiesWithoutValidation<ProjectImportEntityProperties>(linkElement);

                var sourceId = linkElement.GetStringAttributeNamed("obj");
                var targetId = linkElement.GetStringAttributeNamed("qRef");
                if (sourceId == null || targetId == null)
                {
                    throw new MobileBundleProjectProcessorException("link requires source and target".NlsNeutral());
                }

                Link assoc = ProjectBuilder.AddLink(relationCategory, sourceId, targetId, properties);

                return true;
            });
        }

        #endregion links

        #region codes

        /// <summary>
        /// Adds one tag per "code" child. The name is optional, the color comes from the builder
        /// using the properties and the "color" attribute, and the tag's comment is attached
        /// afterwards.
        /// </summary>
        private void ProcessCodesSection(SSDXElement tagsSectionElement)
        {
            tagsSectionElement.WithChildElementsDoWhile(tagElement =>
            {
                if (!tagElement.Name.Equals("code"))
                {
                    Debug.WriteLine("unexpected node ({0}) in {1}", tagElement.Name, tagsSectionElement.Name);
                    return true;
                }

                var id = tagElement.GetStringAttributeNamed("id");
                var properties = GetEntityProperties(tagElement, false);
                var colorAsParameter = tagElement.GetStringAttributeNamed("color");
                var color = ProjectBuilder.GetColorDefinition(properties, colorAsParameter);

                var tag = ProjectBuilder.AddTag(id, properties, color);

                AddComment(tag, properties.CommentKey);

                return true;
            });
        }

        #endregion codes

        #region memos

        /// <summary>
        /// Memo types are built directly from name, modification date and guid only; no author or
        /// creation date is read or required.
        /// </summary>
        private void ProcessMemoTypesSection(SSDXElement memoTypesSectionElement)
        {
            memoTypesSectionElement.WithChildElementsDoWhile(memoTypeElement =>
            {
                if (!memoTypeElement.Name.Equals("memoType"))
                {
                    Debug.WriteLine("unexpected node ({0}) in {1}", memoTypeElement.Name, memoTypesSectionElement.Name);
                    return true;
                }

                var id = memoTypeElement.GetStringAttributeNamed("id");
                var properties = ProjectBuilder.NewEnityProperties<ProjectImportEntityProperties>();
                properties.AcceptTextualId(memoTypeElement.GetStringAttributeNamed("name"));
                properties.SetModified(memoTypeElement.GetIsoDateTimeNamed("mDate"));
                properties.Guid = memoTypeElement.GetGuidAttribute();

                //Bundle 22: we do not use any color
                ProjectBuilder.AddMemoType(id, properties);
                return true;
            });
        }

        /// <summary>
        /// Adds one memo per "memo" child with its type id, medium and comment. A missing data
        /// source stops the loop by returning false. A null "content" or "loc" value makes the
        /// dictionary lookup throw ArgumentNullException.
        /// </summary>
        private void ProcessMemosSection(SSDXElement memosSectionElement)
        {
            memosSectionElement.WithChildElementsDoWhile(memoElement =>
            {
                if (!memoElement.Name.Equals("memo"))
                {
                    Debug.WriteLine("unexpected node ({0}) in {1}", memoElement.Name, memosSectionElement.Name);
                    return true;
                }

                var id = memoElement.GetStringAttributeNamed("id");

                var properties = GetEntityProperties(memoElement, false);

                var memoTypeId = memoElement.GetStringAttributeNamed("type");
                //Bundle 22: we do not use any color

                var mediaId = memoElement.GetStringAttributeNamed(ExpectsContentsTable ? "content" : "loc");
                Medium medium = ValidateMemoMedium(mediaId, properties);
                if (medium == null && FailureReason == MobileBundleFailureReason.DataSourceMissing)
                    return false;
                // Unlike documents, a memo whose source has Unknown type is not skipped: its
                // medium is null and this throws.
                if (medium == null || !medium.HasContent)
                    throw new MobileBundleProjectProcessorException(string.Format("Medium unavailable for memo: [{0}]:{1} ".NlsNeutral(), id, properties.TextualId));

                var memo = ProjectBuilder.AddMemo(id, properties, memoTypeId, medium);

                AddComment(memo, properties.CommentKey);

                return true;
            });
        }

        #endregion memos

        #region consolidation

        /// <summary>
        /// Runs in a fixed order: pending locations are converted first, then quotation names, then
        /// high-water marks and the password hash.
        /// </summary>
        private void ConsolidateProject(WorkUnit wu)
        {
            ConvertPendingLocations(wu);

            ConsolidateQuotationNames(wu);

            ProjectBuilder.ConsolidateHighwaterMarks(wu);
            ProjectBuilder.ConsolidatePasswordhash(wu);
        }

        /// <summary>
        /// Converts pending locations using the segmented text converter. The first callback
        /// receives the total amount and sets up a visible, cancellable progress display. The
        /// second advances the progress by one per item. Both do nothing without an async client.
        /// </summary>
        private void ConvertPendingLocations(WorkUnit wu)
        {
            ProjectBuilder.ConvertPendingLocations(wu, SegmentedTextLocationConverter, 
                amount =>
                {
                    if (AsyncClient == null)
                        return;
                    AsyncClient.StatusText = UiStrings.MobileBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText.UiString();
                    // Calls SetProgress with 0, amount and 0; with an amount of 50, each later
                    // step raises the value by 1 toward 50.
                    AsyncClient.SetProgress(0, amount, 0);
                    AsyncClient.IsProgressVisible = true;
                    AsyncClient.IsCancelEnabled = true;
                },
                () =>
                {
                    if (AsyncClient != null)
                        AsyncClient.SetProgress(AsyncClient.ProgressValue + 1);
                });
        }

        private void ConsolidateQuotationNames(WorkUnit wu)
        {
            ProjectBuilder.ConsolidateQuotationNames(wu);
        }

        #endregion consolidation

        #endregion //the following code is shared ATLAST.ti/Mobile (keep in sync)

        /// <summary>
        /// Holds one data source: its source accessor, the content handler used to parse quotation
        /// locations, and the project medium once it has been migrated. The content type is read
        /// from the source medium and is Unknown when there is none.
        /// </summary>
        class DataSourceEntry
        {
            public readonly MediaAccessor SourceMediaAccessor;

            private readonly string OriginalLocation;
            /// <summary>
            /// Null until ValidateMediaAccessor migrates the source; then it holds the project
            /// medium that later users share.
            /// </summary>
            public Medium ExistingMedium;

            private Medium SourceMedium => SourceMediaAccessor.Medium;

            internal MediaContentType ContentType => SourceMedium?.MediaType ?? MediaContentType.Unknown;

            public ContentTypeHandler ContentTypeHandler { get; }

            public DataSourceEntry(MediaAccessor mediaAccessor, string ext, string origLoc, 
                MediaContentType contentType, ContentTypeHandler contentTypeHandler, Guid? guid)
            {
                // The accessor is required, so SourceMediaAccessor is never null.
                Contract.RequiresNotNull(mediaAccessor, nameof(mediaAccessor));

                SourceMediaAccessor = mediaAccessor;

                // Stamps extension, content type and guid onto the source medium with no owner;
                // the owner is filled in at first use.
                SourceMediaAccessor.UpdateMedium(null, ext, contentType, guid);

                OriginalLocation = origLoc;

                ContentTypeHandler = contentTypeHandler;
            }

            /// <summary>
            /// An entry is complete when its type is known and it either has content or is an
            /// Expression, which needs none.
            /// </summary>
            public bool HasCompleteDescription()
            {
                if (ContentType == MediaContentType.Unknown)
                    return false;
                return SourceMediaAccessor.HasContent || ContentType == MediaContentType.Expression;
            }
        }
    }
}
