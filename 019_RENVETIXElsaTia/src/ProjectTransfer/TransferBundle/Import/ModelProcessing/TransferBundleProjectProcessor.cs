using NLog;
using RENVETIX.ElsaTia.BusinessFramework.PDF;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;
using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.TransferBundle;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using WordListType = RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.WordListType;

// ReSharper disable LocalizableElement
#pragma warning disable SA1600, IDE0048

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing
{
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
    /// <summary>
    /// Processes a given <see cref="TransferBundleProject"/>, which was initialized with a .zip archive.<br/>
    /// </summary>
    public class TransferBundleProjectProcessor
    {
        /// <summary>
        /// Shared class logger. Unexpected or unknown XML nodes are reported here as warnings and
        /// skipped, instead of aborting the import.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set only at the end of PreProcessModel. EnsurePreProcessIsDone checks it, so the
        /// pre-pass runs once on that path, and a pre-pass that threw is retried on the next call.
        /// </summary>
        private bool PreProcessDone;
        /// <summary>
        /// False until the "contents" section is reached. While it is false, AddComment parks
        /// comment work in PendingContentActions instead of resolving content entries.
        /// </summary>
        private bool ContentsSectionProcessed;
        /// <summary>
        /// Last main status set by SetProgress. ExtendStatusText puts it in front of per-item
        /// counters, giving text such as "&lt;status&gt; - 12/40".
        /// </summary>
        private string CurrentMainStatus;

        /// <summary>
        /// Registers every "user" child of the users section. Each user needs an id and a name, or
        /// InvalidDataException is thrown. In unified model format a missing id is derived from the
        /// element's guid.
        /// </summary>
        private void ProcessUsersSection(SSDXElement sectionElement)
        {
            // WithChildElementsDoWhile visits the children in order, and every lambda in this
            // class returns true to keep walking the siblings; returning false, as ProcessModel
            // does on cancel, ends the walk.
            sectionElement.WithChildElementsDoWhile(userElement =>
            {
                if (!userElement.Name.Equals("user".NlsNeutral()))
                {
                    Log.Warn($"unexpected node ({userElement.Name}) in {sectionElement.Name}");
                    return true;
                }

                var userId = userElement.GetStringAttributeNamed("id".NlsNeutral());
                var userName = userElement.GetStringAttributeNamed("name".NlsNeutral());
                var guid = userElement.GetGuidAttribute(null);
                // An explicit "id" always wins. Without one, the guid only gives an id in unified
                // model format; otherwise the id stays null and the check below throws.
                userId = GetValidatedId(userId, guid);
                if (userId == null || userName == null)
                    throw new InvalidDataException();

                // Comment children are gathered first and attached later through a callback handed
                // to the builder, because the user entity only exists once RegisterUser has
                // created it.
                Action<Entity>? additionalModelCorrectionAction = null;
                var commentElements = GetCommentEntriesWhileProcessingChilds(userElement);
                if (commentElements.Any())
                    additionalModelCorrectionAction = entity =>
                    {
                        // The reference key is null here, so AddComment takes the element path.
                        // That path defers itself if the contents section has not yet been
                        // processed.
                        AddComment(entity, null, commentElements);
                    };

                ProjectBuilder.RegisterUser(userId, userName, guid, additionalModelCorrectionAction);
                return true;
            });
        }

        /// <summary>
        /// Registers each "color" child. Its entity properties are read without validation, so
        /// name, creation date and owner may be absent. Only an id (explicit or derived from the
        /// guid) and the "rgb" value are required; "rgbBG" is optional and may stay null.
        /// </summary>
        private void ProcessColorsSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("color".NlsNeutral()))
                {
                    Log.Warn($"unexpected node ({childElement.Name}) in {sectionElement.Name}");
                    return true;
                }

                var colorId = childElement.GetStringAttributeNamed("id".NlsNeutral());
                var entityProps = GetEntityProperties(childElement, false);
                colorId = GetValidatedId(colorId, entityProps.Guid);

                var colorRgb = childElement.GetStringAttributeNamed("rgb".NlsNeutral());
                var colorRgbBg = childElement.GetStringAttributeNamed("rgbBG".NlsNeutral());

                if (colorId == null || colorRgb == null)
                    throw new InvalidDataException();

                ProjectBuilder.RegisterRgbColor(colorId, entityProps, colorRgb, colorRgbBg);

                return true;
            });
        }

        /// <summary>
        /// Creates the project from the "hermUnit" section. Properties are validated, so a guid,
        /// creation date and name must be present. "lastPD" becomes the default language and falls
        /// back to 0. The password hash is either decoded from the bundle or derived from the
        /// project guid with an empty password.
        /// </summary>
        private void ProcessProjectInfo(SSDXElement mainElement, WorkUnit wu)
        {
            var entityProperties = GetEntityProperties(mainElement);
            var commentElements = GetCommentEntriesWhileProcessingChilds(mainElement);
            // Read with false as second argument, the same form used for other optional integers
            // in this class; a missing value ends up as 0 at AddProject.
            var defaultLanguage = mainElement.GetIntegerAttributeNamed("lastPD".NlsNeutral(), false);

            byte[]? passwordHash = null;
            // Bundles that carry a hash store it as hex in "pass". The first 16 bytes are decoded,
            // and an empty or missing attribute leaves the hash null, which throws below.
            if (BundleInfo.ExpectsPasswordHash)
            {
                var passwordHashText = mainElement.GetStringAttributeNamed("pass".NlsNeutral());
                if (!string.IsNullOrEmpty(passwordHashText))
                    passwordHash = PartialMD5.HexToBytes(passwordHashText, amountOfBytes: 16);
            }
            else
            {
                //not evaluated: (projProt & 7) == 7
                mainElement.GetStringAttributeNamed("prot".NlsNeutral());
                // The guid is non-null here because GetEntityProperties above validated it and
                // would have thrown otherwise.
                passwordHash = PasswordHelper.GetProjectPasswordHash(entityProperties.Guid!.Value, "");
            }

            if (passwordHash == null)
            {
                throw new InvalidDataException();
            }

            // The duplicate-coding policy is a bundle-level flag copied onto the project
            // properties before the project is created.
            entityProperties.AllowDuplicateCodings = BundleInfo.AllowDuplicateCodings;

            var saveId = mainElement.GetGuidAttribute("saveId".NlsNeutral());
            // saveId may be null. defaultLanguage is null when "lastPD" is missing and then maps
            // to language 0.
            ProjectBuilder.AddProject(entityProperties, defaultLanguage ?? 0, passwordHash, saveId, wu);

            //ignore child section "codings"

            OnMediaContentProcessedActions.Add(() =>
            {
                // The project comment is only added when OnAllMediaContentProcessed runs, since a
                // comment key is resolved through DataSourceEntries, which the "dataSources"
                // section fills later.
                AddComment(ProjectBuilder.CurrentProject, entityProperties.CommentKey, commentElements);
            });

            var defaultMemoTypeId = mainElement.GetStringAttributeNamed("defMemoType".NlsNeutral());
            if (!string.IsNullOrEmpty(defaultMemoTypeId))
                OnMediaContentProcessedActions.Add(() =>
                {
                    // The memo type lookup is queued as well. It runs when the media or
                    // data-source section is reached, not while the project element itself is
                    // read.
                    ProjectBuilder.CurrentProject.DefaultMemoType = ProjectBuilder.GetMemoTypeForBundleModelId(defaultMemoTypeId!);
                });
        }

        /// <summary>
        /// Runs every queued action in the order it was queued, then lets the builder validate
        /// users that carry comments. ProcessModel calls it right after the "media" and the
        /// "dataSources" sections.
        /// </summary>
        private void OnAllMediaContentProcessed()
        {
            foreach (var action in OnMediaContentProcessedActions)
            {
                action();
            }

            ProjectBuilder.ValidateAllUsersWithComments();
        }

        /// <summary>
        /// Actions queued by ProcessProjectInfo that need media or data-source entries to exist
        /// before they can run.
        /// </summary>
        private readonly List<Action> OnMediaContentProcessedActions = new();

        /// <summary>
        /// Adds each "coAuthor" child as a project co-author. The user reference is read from
        /// "target_guid" in unified model format and from "user" otherwise.
        /// </summary>
        private void ProcessCoAuthorsSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("coAuthor".NlsNeutral()))
                {
                    Log.Warn($"unexpected node ({childElement.Name}) in {sectionElement.Name}");
                    return true;
                }

                var userIdAttribute = BundleInfo.UsesUnifiedModelFormat ? "target_guid".NlsNeutral() : "user".NlsNeutral();
                var userId = childElement.GetStringAttributeNamed(userIdAttribute);

                ProjectBuilder.AddProjectCoauthor(userId!);
                return true;
            });
        }

        /// <summary>
        /// Runs the action in a new work unit of the application session. RequestedSanityCheck is
        /// set to None before the action so the work unit runs without sanity checks.
        /// ApplicationSession is only set by PrepareForBuildingModel, so this must not be called
        /// before it.
        /// </summary>
        private void ExecuteWithoutValidation(Action<WorkUnit> action)
        {
            ApplicationSession.ExecuteWork(wu =>
            {
                wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;
                action.Invoke(wu);
            });
        }

        /// <summary>
        /// Attaches comments to an entity in one of three ways. If there is neither a key nor a
        /// comment element, it returns. Comment elements become one comment each, or are parked
        /// until the contents section if that section has not been processed yet. A bare key is
        /// looked up in DataSourceEntries and throws TransferBundleProjectProcessorException when
        /// no entry exists.
        /// </summary>
        private void AddComment(Entity entity, string? commentRefId, IReadOnlyCollection<SSDXElement> commentElements)
        {
            //let's be kind and at least worry when nothing referenced, no content element nor comment eleement
            if (commentRefId == null && !commentElements.Any())
            {
                return;
            }

            if (commentElements.Any())
            {
                if (!ContentsSectionProcessed)
                {
                    // Only the first parked action per entity is kept. A second call for the same
                    // entity before the contents section returns without queuing anything.
                    if (!PendingContentActions.Keys.Any(e => e == entity))
                        PendingContentActions[entity] = () =>
                        {
                            AddComment(entity, commentRefId, commentElements);
                        };
                    return;
                }

                // Each element becomes its own comment, in document order. AddComment(Entity,
                // SSDXElement) resolves its content entry.
                foreach (var commentElement in commentElements)
                {
                    AddComment(entity, commentElement);
                }
            }
            else
            {
                // commentRefId is non-null here: the guard at the top returned when it was null
                // and there were no elements.
                if (!DataSourceEntries.TryGetValue(commentRefId!, out var dataSourceEntry))
                {
                    throw new TransferBundleProjectProcessorException(string.Format("Content unavailable for data source: {0}".NlsNeutral(), commentRefId));
                }

                // A key-based comment gets fresh properties whose only value is the entity's owner
                // as author; dates, guid and modifier are not taken from the bundle on this path.
                var props = NewEnityProperties<ProjectImportEntityProperties>();
                props.Author = entity.Owner;
                //self consolidate linked if not exports with explicity own files
                var mediaAccessor = dataSourceEntry.SourceMediaAccessor;
                ProjectBuilder.AddComment(entity, mediaAccessor, props, false);
            }
        }

        private void AddComment(Entity entity, SSDXElement commentElement)
        {
            // The comment's "content" attribute names a key in ContentEntries, which the pre-pass
            // filled. A missing attribute passes a null key, and Dictionary.TryGetValue rejects
            // that with ArgumentNullException.
            ContentEntries.TryGetValue(commentElement.GetStringAttributeNamed("content".NlsNeutral()), out var mainEntry);
            // Unlike the key path, element comments carry their own author, dates and guid from
            // the comment element.
            var props = GetCommonPropertiesWithoutValidation<ProjectImportEntityProperties>(commentElement);
            if (mainEntry == null)
            {
                throw new TransferBundleProjectProcessorException(string.Format("Content unavailable for comment on: {0}".NlsNeutral(), entity.Name));
            }
            //self consolidate linked if not exports with explicity own files
            var mediaAccessor = ProjectBuilder.AddComment(entity, mainEntry.SourceMediaAccessor, props, false);
            // Storing the returned accessor marks the content as already migrated.
            // ValidateDocumentMedium and ValidateMemoMediumWithMediaEntry return this target
            // medium instead of migrating the same content again.
            mainEntry.TargetMediaAccessor = mediaAccessor;
        }

        /// <summary>
        /// Walks the children of an element once. Every "comment" child is collected and returned,
        /// and every other child goes to the optional callback as it is met, so document and memo
        /// callers process their quotations in this same pass. It returns an empty list when there
        /// are no comments.
        /// </summary>
        private IReadOnlyCollection<SSDXElement> GetCommentEntriesWhileProcessingChilds(SSDXElement mainElement, Action<SSDXElement>? nonCommentChildAction = null)
        {
            var commentElements = new List<SSDXElement>();
            mainElement.WithChildElementsDoWhile(childElement =>
            {
                if (childElement.Name.Equals("comment".NlsNeutral()))
                {
                    commentElements.Add(childElement);
                }
                else
                {
                    nonCommentChildAction?.Invoke(childElement);
                }

                return true;
            });
            return commentElements;
        }



        /// <summary>
        /// Resolves the reference id of an entity. Given "T5" it returns "T5"; given null with a
        /// guid in unified model format it returns ModelMapper's formatted guid. In all other cases
        /// it returns null, and most callers treat that as invalid data.
        /// </summary>
        private string? GetValidatedId(string? explicitId, Guid? guid)
        {
            if (explicitId != null)
                return explicitId;

            if (guid == null || !TransferBundleProject.Info.UsesUnifiedModelFormat)
                return null;

            return ModelMapper.GetFormattedGuid(guid.Value);
        }

        /// <summary>
        /// Asks the builder for a properties object and casts it to T, so T must be the type the
        /// builder actually creates.
        /// </summary>
        private T NewEnityProperties<T>() where T : ProjectImportEntityProperties
        {
            return (T)ProjectBuilder.NewEnityProperties<T>();
        }

        /// <summary>
        /// Maps the shared attributes onto new properties: author from "owner" or else "au",
        /// creation from "cDate"/"cUser", modification from "mDate"/"mUser", the guid, and the
        /// comment key. Nothing is checked here. For example, an element with neither owner nor au
        /// but cUser="U2" in unified model format ends up with AuthorKey "U2".
        /// </summary>
        private T GetCommonPropertiesWithoutValidation<T>(SSDXElement entityElement) where T : ProjectImportEntityProperties
        {
            var props = NewEnityProperties<T>();
            props.AuthorKey = (entityElement.GetStringAttributeNamed("owner".NlsNeutral()) ?? entityElement.GetStringAttributeNamed("au".NlsNeutral()));
            props.SetCreated(entityElement.GetIsoDateTimeNamed("cDate".NlsNeutral()));
            props.CreatorKey = (entityElement.GetStringAttributeNamed("cUser".NlsNeutral()));
            props.SetModified(entityElement.GetIsoDateTimeNamed("mDate".NlsNeutral()));
            props.ModifierKey = (entityElement.GetStringAttributeNamed("mUser".NlsNeutral()));
            props.Guid = entityElement.GetGuidAttribute(null);
            props.CommentKey = (entityElement.GetStringAttributeNamed("comment".NlsNeutral()));

            // The creator fallback only applies in unified model format; other formats keep a null
            // author, which GetCommonProperties then rejects.
            if (props.AuthorKey == null && props.CreatorKey != null && BundleInfo.UsesUnifiedModelFormat)
                props.AuthorKey = props.CreatorKey;

            return props;
        }

        /// <summary>
        /// Same as GetCommonPropertiesWithoutValidation, but when validation is on it requires a
        /// usable creation date, a guid and, outside unified model format, an author.
        /// </summary>
        private T GetCommonProperties<T>(SSDXElement entityElement, bool validateAttributes = true) where T : ProjectImportEntityProperties
        {
            var props = GetCommonPropertiesWithoutValidation<T>(entityElement);
            if (!validateAttributes)
            {
                return props;
            }


            // && binds tighter than ||, so this reads: no creation date, or no guid, or (no author
            // and not unified format). A missing author is therefore accepted in unified model
            // format.
            if (props.CreatedIfValid() == null || props.Guid == null || props.AuthorKey == null && !BundleInfo.UsesUnifiedModelFormat)
                throw new InvalidDataException("required property is missing".NlsNeutral());
            return props;
        }

        /// <summary>
        /// Quotation properties are never validated: missing names, dates or guids are allowed. The
        /// "text" attribute is taken as plain text and "abbreviated" defaults to false.
        /// </summary>
        private ProjectImportQuotationProperties GetQuotationProperties(SSDXElement entityElement)
        {
            var props = GetEntityProperties<ProjectImportQuotationProperties>(entityElement, validateAttributes: false);

            var text = entityElement.GetStringAttributeNamed("text".NlsNeutral());
            props.AcceptPlainText(text);

            props.IsAbbreviated = entityElement.GetBoolAttributeNamed("abbreviated".NlsNeutral()) ?? false;

            return props;
        }

        private ProjectImportEntityProperties GetEntityProperties(SSDXElement entityElement, bool validateAttributes = true)
        {
            return GetEntityProperties<ProjectImportEntityProperties>(entityElement, validateAttributes);
        }

        /// <summary>
        /// Adds the "name" attribute to the common properties. The name is only required when
        /// validating, and AcceptTextualId receives it even when it is null.
        /// </summary>
        private T GetEntityProperties<T>(SSDXElement entityElement, bool validateAttributes) where T : ProjectImportEntityProperties
        {
            var props = GetCommonProperties<T>(entityElement, validateAttributes);

            var name = entityElement.GetStringAttributeNamed("name".NlsNeutral());
            if (validateAttributes && name == null)
                throw new InvalidDataException("required property is missing".NlsNeutral());

            props.AcceptTextualId(name);

            return props;
        }

        /// <summary>
        /// This method ends up returning<br/>
        /// a <see cref="Project"/> on success<br/>
        /// null on abortion via error or by canceling by user.
        /// </summary>
        public Project? ProcessProject()
        {
            // The import runs inside the exception handler's scope. The handler gets the builder's
            // project session lazily, and the last lambda drops that session when the handler uses
            // it. Its result is kept on the builder. ProjectBuilder is null until
            // PrepareForBuildingModel runs, so that call must come first.
            ProjectBuilder!.LastProjectImportExceptionHandlerResult = ProjectImportExceptionHandler.TerminateProjectSessionOnExceptionDuring(ApplicationSession, () => ProjectBuilder.ProjectSession, () =>
            {
                // Throws for unsupported formats before any section is read.
                CheckVersion();
                ProcessModel();

                // Each step after the model pass runs only if the user has not canceled.
                // Consolidation and word-list steps each get their own work unit.
                if (!Canceled)
                    ConvertPendingLocations();

                if (!Canceled)
                    ApplicationSession.ExecuteWork(ConsolidateProject);

                // Word lists are read from a separate repository only when the bundle reports one;
                // in-model "wordLists" sections were already handled in ProcessModel.
                if (!Canceled && TransferBundleProject.HasSeparateWordLists)
                    ApplicationSession.ExecuteWork(LoadWordListsFromSeparateRepository);

                if (!Canceled)
                    ApplicationSession.ExecuteWork(AddMissingDefaultWordLists);

                return !Canceled;
            },
            () =>
            {
                ProjectBuilder.DropProjectSession();
            });

            // A canceled import never yields a partial project: the session is dropped and null is
            // returned.
            if (Canceled)
            {
                ProjectBuilder.DropProjectSession();
                return null;
            }

            return ProjectBuilder.CurrentProject;
        }

        private void LoadWordListsFromSeparateRepository(WorkUnit wu)
        {
            // Each root element of the separate word-list store is handled like an in-model word
            // list. Its index and count feed the status counter, and the work unit parameter is
            // not used.
            TransferBundleProject.WithXmlWordlistRootElementsDo((wordListElement, index, count) =>
            {
                ProcessWordListElement(wordListElement, index, count);
            });
        }

        private void AddMissingDefaultWordLists(WorkUnit wu)
        {
        }

        private void CheckVersion()
        {
            // Unsupported means IsVersionSupported is false, for example a version above the
            // implemented specification or a bundle with AHtml1 content.
            if (!IsVersionSupported(TransferBundleProject))
            {
                throw new TransferBundleProjectProcessorException("The format of the given transfer bundle is not supported".NlsNeutral());
            }
        }

        /// <summary>
        /// Determines the <see cref="BundleVersionType"/> of a given <see cref="TransferBundleProject"/> (read from a ZIP archive).
        /// </summary>
        public static BundleVersionType GetBundleVersionType(TransferBundleProject bundleProjectInfo)
        {
            // From version 2.0 on, a version above the implemented one is HigherVersion, one
            // without AHtml1 content is CurrentDesktopWithAHtml2, and anything else is
            // CurrentMacWithAHtml1. For example, version 2.5 with implemented version 3.0 and no
            // AHtml1 content gives CurrentDesktopWithAHtml2.
            if (bundleProjectInfo.Info.Version >= new Version(2, 0))
            {
                if (bundleProjectInfo.Info.Version > bundleProjectInfo.Specification.ImplementedVersion)
                {
                    return BundleVersionType.HigherVersion;
                }

                if (!bundleProjectInfo.Info.ContainsAHtml1Content)
                {
                    return BundleVersionType.CurrentDesktopWithAHtml2;
                }

                //no means to distinguish here between version 2.4 and 3.1 - doesn't matter for import though
                return BundleVersionType.CurrentMacWithAHtml1;
            }

            // Below 2.0 only exactly 1.1 has a fixed type. Other versions fall back to the
            // product: OlderMacVersion for a Mac product, otherwise Unknown.
            if (bundleProjectInfo.Info.Version == new Version(1, 1))
            {
                //mobile bundles are always in this version
                return BundleVersionType.A7WithAHtml2;
            }

            if (bundleProjectInfo.ProductInfo.IsMac)
            {
                return BundleVersionType.OlderMacVersion;
            }

            return BundleVersionType.Unknown;
        }

        /// <summary>
        /// Determines whether the given <see cref="TransferBundleProject"/> is one of the supported version-types:<br/>
        /// <see cref="BundleVersionType.CurrentDesktopWithAHtml2"/><br/>
        /// <see cref="BundleVersionType.A7WithAHtml2"/><br/>
        /// </summary>
        public static bool IsVersionSupported(TransferBundleProject bundleProjectInfo)
        {
            // Needs bundle info with a known non-mobile product. The version must be exactly 1.1,
            // or between 2.0 and the implemented specification version inclusive, and the bundle
            // must have no AHtml1 content. For example, 3.1 against implemented 3.0 is rejected,
            // and so is 1.0.
            var info = bundleProjectInfo.Info;
            if (info != null)
            {
                if (info.ProductInfo.IsKnownNonMobile)
                {
                    if (info.Version == Version.Parse("1.1".NlsNeutral()) || (info.Version >= Version.Parse("2.0".NlsNeutral()) && info.Version <= info.Specification.ImplementedVersion))
                    {
                        return !info.ContainsAHtml1Content;
                    }
                }
            }

            return false;
        }




        /// <summary>
        /// Should be called <b>before</b> <see cref="PrepareForBuildingModel"/>
        /// for some applications. But this call is optional; we will ensure that the
        /// preprocess step is taken before model construction.
        /// </summary>
        public void EnsurePreProcessIsDone()
        {
            // The flag is only set after a complete pass, so a pre-pass that threw is tried again
            // on the next call.
            if (PreProcessDone)
                return;

            PreProcessModel();
        }

        /// <summary>
        /// Drives the main pass. It enables cancel if the client supports it, runs the pre-pass if
        /// needed, then handles each root section in file order, so the bundle's section order
        /// decides which entities exist when a later section refers to them. Progress uses index
        /// over count*2, which keeps this loop in the first half of the bar. For example, section 4
        /// of 10 shows 4/20.
        /// </summary>
        private void ProcessModel()
        {
            // The pattern matches only a non-null client whose IsCancelable is true; without a
            // client there is nothing to enable.
            if (AsyncClient is { IsCancelable: true })
                AsyncClient.IsCancelEnabled = true;

            // Media, content and document lookups that the sections below read come from the
            // pre-pass, so it must be complete before the first section is handled.
            EnsurePreProcessIsDone();

            TransferBundleProject.WithXmlModelRootElementDo(rootElement =>
            {
                rootElement.WithChildElementsDoWhile((sectionElement, index, count) =>
                {
                    switch (sectionElement.Name)
                    {
                        // Users are registered without a surrounding work unit of their own.
                        case "users":
                            SetProgress(index, count * 2, UiStrings.Global__Processing_Users.UiString());
                            ProcessUsersSection(sectionElement);
                            break;
                        // The project itself is created here. Entities from later sections need
                        // ProjectBuilder.CurrentProject, for example for folders and default
                        // layers.
                        case "hermUnit":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Project.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessProjectInfo(sectionElement, wu);
                            });
                            break;
                        // Co-authors and colors are also handled without a surrounding work unit.
                        case "coAuthors":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Co〳Hyphen〵Authors.UiString());
                            ProcessCoAuthorsSection(sectionElement);
                            break;
                        case "colors":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Colors.UiString());
                            ProcessColorsSection(sectionElement);
                            break;
                        case "memoTypes":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Memo_Types.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessMemoTypesSection(sectionElement);
                            });
                            break;
                        // Content entries were already indexed in the pre-pass. This step only
                        // marks the contents section as reached and flushes the comments parked
                        // before it.
                        case "contents":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Contents.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessContentsSection(sectionElement);
                            });
                            break;
                        // ProcessMediaSection does nothing itself. What matters is that the queued
                        // project actions run right after this section.
                        case "media":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Media.UiString());
                            //this has to be done before everything else referring to media is to be processed
                            ProcessMediaSection(sectionElement);
                            ExecuteWithoutValidation(wu =>
                            {
                                OnAllMediaContentProcessed();
                            });
                            break;
                        // Data sources are indexed first, and then the queued project actions run,
                        // so the project comment can be resolved by its key in DataSourceEntries.
                        case "dataSources":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Data_Sources.UiString());
                            //this has to be done before everything else referring to data sources is to be processed
                            ProcessDataSourcesSection(sectionElement);
                            ExecuteWithoutValidation(wu =>
                            {
                                OnAllMediaContentProcessed();
                            });
                            break;
                        // No work unit here: ProcessDocumentsSection opens one per document and
                        // folder.
                        case "documents":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Documents.UiString());
                            ProcessDocumentsSection(sectionElement);
                            break;
                        case "synchroSequences":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Synchronization.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessSynchroSequencesSection(sectionElement);
                            });
                            break;
                        // The tags handler decides between hierarchical and flat tags from the
                        // bundle's capabilities.
                        case "tags":
                            SetProgress(index, count * 2, UiStrings.Global__Processing_Codes.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessTagsSection(sectionElement);
                            });
                            //tagFilter "ignored"; not supported here
                            break;
                        case "smartTags":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Smart_Codes.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessSmartTagsSection(sectionElement);
                            });
                            break;
                        case "memos":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Memos.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessMemosSection(sectionElement);
                            });
                            break;
                        case "groups":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Groups.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessGroupsSection(sectionElement);
                            });
                            break;
                        case "networkViews":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Networks.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessNetworkViewsSection(sectionElement);
                            });
                            break;
                        case "relations":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Relations.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessRelationsSection(sectionElement);
                            });
                            break;
                        // Links are buffered and created in chunks, each in its own work unit, so
                        // no wrapper is needed at this level.
                        case "links":
                            SetProgress(index, count * 2, UiStrings.Global__Processing_Links.UiString());
                            ProcessLinksSection(sectionElement);
                            break;
                        case "queryTerms":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Queries.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessQueryTermsSection(sectionElement);
                            });
                            break;
                        case "wordLists":
                            SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__Processing_Stop_and_Go_Lists.UiString());
                            ExecuteWithoutValidation(wu =>
                            {
                                ProcessWordListsSection(sectionElement);
                            });
                            break;
                        // Any other name is logged and skipped. This includes "mediaLinks", which
                        // only the pre-pass reads.
                        default:
                            SetProgress(index, count * 2, UiStrings.Global__Processing_Data.UiString());
                            Log.Warn($"unhandled model section: {sectionElement.Name}");
                            break;
                    }

                    // Returning false stops the walk over the remaining sections once the user
                    // cancels.
                    return !Canceled;
                });

                if (!Canceled)
                {
                    // Finalizing is shown at three quarters (3 of 4).
                    SetProgress(3.0, 4.0, UiStrings.Global__Finalizing_Project.UiString());
                }
            });

            // A total of -1 hides the progress bar, and UiString.Null clears the status text.
            SetProgress(0, -1, UiString.Null);
        }

        /// <summary>
        /// Dispatches the subsections of "groups" by name. Smart variants use the same builder
        /// methods as plain ones; they differ only in the child element name they expect.
        /// </summary>
        private void ProcessGroupsSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(groupSectionElement =>
            {
                switch (groupSectionElement.Name)
                {
                    case "tagGroups":
                        ProcessTagGroupsSection(groupSectionElement);
                        break;
                    case "smartTagGroups":
                        ProcessSmartTagGroupsSection(groupSectionElement);
                        break;
                    case "memoGroups":
                        ProcessMemoGroupsSection(groupSectionElement);
                        break;
                    case "smartMemoGroups":
                        ProcessSmartMemoGroupsSection(groupSectionElement);
                        break;
                    case "documentGroups":
                        ProcessDocumentGroupsSection(groupSectionElement);
                        break;
                    case "smartDocumentGroups":
                        ProcessSmartDocumentGroupsSection(groupSectionElement);
                        break;
                    case "networkGroups":
                        ProcessNetworkGroupsSection(groupSectionElement);
                        break;
                    default:
                        Log.Warn($"unknown goups section: {groupSectionElement.Name}");
                        break;
                }

                return true;
            });
        }

        /// <summary>
        /// Indexes the parts of the model that later steps look up by id: contents, media, media
        /// links and document-to-media relations. No entities are created here. Media lookups need
        /// ContentEntries, and media links and documents need MediaEntries, so this also depends on
        /// the sections appearing in that order. It sets PreProcessDone when done.
        /// </summary>
        public void PreProcessModel()
        {
            TransferBundleProject.WithXmlModelRootElementDo(rootElement =>
            {
                rootElement.WithChildElementsDoWhile((sectionElement, index, count) =>
                {
                    switch (sectionElement.Name)
                    {
                        case "contents":
                            PreProcessContentsSection(sectionElement);
                            break;
                        case "media":
                            PreProcessMediaSection(sectionElement);
                            break;
                        case "mediaLinks":
                            PreProcessMediaLinksSection(sectionElement);
                            break;
                        case "documents":
                            //this is necessary in order to merge the act of creating the main media entry
                            //with a document before building the Content-Entries, that happens later in ProcessModel()
                            PreProcessDocumentsSection(sectionElement);
                            break;
                    }

                    return true;
                });
            });

            PreProcessDone = true;
        }

        /// <summary>
        /// Builds a MainContentEntry for each "content" child. Each needs an id, a size and an md5,
        /// plus a known type when the bundle expects types on contents. The md5 hex is decoded to
        /// 16 bytes and, with the size, forms the content identifier. Sub-contents become children
        /// and attachments become attachment entries. After all entries exist, duplicate text
        /// contents share their children.
        /// </summary>
        private void PreProcessContentsSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("content".NlsNeutral()))
                {
                    Log.Warn($"unexpected node ({childElement.Name}) in {sectionElement.Name}");
                    return true;
                }

                var contentId = childElement.GetStringAttributeNamed("id".NlsNeutral());
                var location = childElement.GetStringAttributeNamed("loc".NlsNeutral());
                var contentType = TranslateMediaType(childElement.GetStringAttributeNamed("type".NlsNeutral()));
                var size = childElement.GetLongAttributeNamed("size".NlsNeutral());
                var md5String = childElement.GetStringAttributeNamed("md5".NlsNeutral());
                //older formats didn't had content type on content level
                if (contentId == null || size == null || string.IsNullOrEmpty(md5String) || (contentType == MediaContentType.Unknown && BundleInfo.ExpectsMediaTypeOnContent))
                    throw new InvalidDataException();

                var excluded = childElement.GetBoolAttributeNamed("excluded".NlsNeutral());
                // location may be null; the null-forgiving operator only silences the compiler and
                // passes null on.
                var mainEntry = new MainContentEntry(location!, contentType, size.Value, PartialMD5.HexToBytes(md5String, amountOfBytes: 16));
                if (excluded.GetValueOrDefault())
                {
                    mainEntry.ContentIsExcluded = true;
                }

                // A later content with the same id replaces the earlier entry.
                ContentEntries[contentId] = mainEntry;

                //version 2.0 only knows main media entries
                childElement.WithChildElementsDoWhile(subContentElement =>
                {
                    // A sub-content needs a size and an md5, as the main entry does, and its
                    // location may be null.
                    if (subContentElement.Name.Equals("subContent".NlsNeutral()))
                    {
                        location = subContentElement.GetStringAttributeNamed("loc".NlsNeutral());
                        size = subContentElement.GetLongAttributeNamed("size".NlsNeutral());
                        md5String = subContentElement.GetStringAttributeNamed("md5".NlsNeutral());
                        if (size == null || string.IsNullOrEmpty(md5String))
                            throw new InvalidDataException();

                        ContentEntry subContentEntry = new ContentEntry(location!, size.Value, PartialMD5.HexToBytes(md5String, amountOfBytes: 16));
                        mainEntry.Children.Add(subContentEntry);
                    }
                    else if (subContentElement.Name.Equals("attachment".NlsNeutral()))
                    {
                        var attachmentEntry = GetAttachmentEntry(subContentElement);
                        mainEntry.Attachments.Add(attachmentEntry);
                    }
                    else
                    {
                        Log.Warn($"unexpected node ({subContentElement.Name}) in {childElement.Name}");
                        return true;
                    }

                    return true;
                });

                // The accessor is built only after children and attachments were collected,
                // because their handles are derived from the main handle in this call.
                InitializeSourceMediaAccessorFor(mainEntry);

                return true;
            });

            CompleteChildrenOnDuplicates();
        }

        /// <summary>
        /// Connects a main content entry to its medium in the bundle. The main handle comes from
        /// the location and content identifier, and child and attachment handles are resolved
        /// relative to it. The Select calls are lazy LINQ, so the handles are created when
        /// ConnectToMedium enumerates them.
        /// </summary>
        private void InitializeSourceMediaAccessorFor(MainContentEntry mainEntry)
        {
            var mainHandle = TransferBundleProject.MediaContentHandleForDataSourceLocation(mainEntry.Location, mainEntry.ContentIdentifier);

            var childrenHandles = mainEntry.Children.Select(entry => TransferBundleProject.MediaContentChildHandleFor(mainHandle, entry.Location, entry.ContentIdentifier));

            var attchmentsHandles = mainEntry.Attachments.Select(entry => new KeyValuePair<MediaContentHandle, MediaAttachmentDescriptor>(TransferBundleProject.MediaContentAttachmentHandleFor(mainHandle, entry.Location, entry.ContentIdentifier), entry.AttachmentDescriptor));

            mainEntry.SourceMediaAccessor = TransferBundleProject.ConnectToMedium(mainHandle, childrenHandles, attchmentsHandles, mainEntry.Type);
        }

        /// <summary>
        /// Groups AHtml2Text entries by content identifier (size plus partial hash). In each group
        /// the first entry that has children is the donor, and every other entry in the group
        /// receives the donor's child handles on its medium. For example, entries A (no children),
        /// B (2 children) and C (no children) with the same identifier make B the donor, and A and
        /// C each get 2 child handles.
        /// </summary>
        private void CompleteChildrenOnDuplicates()
        {
            //pre - 2.x era: ATLAS.ti might have written the same (16 mb) content multiple times when same source was e.g. used for different documents.
            var dictionary = new Dictionary<ContentIdentifier, List<MainContentEntry>>();
            foreach (var item in ContentEntries)
            {
                var entry = item.Value;
                if (entry.Type != MediaContentType.AHtml2Text)
                    continue;

                List<MainContentEntry>? list;
                var id = entry.ContentIdentifier;
                if (!dictionary.TryGetValue(id, out list))
                {
                    list = new List<MainContentEntry>();
                    dictionary[id] = list;
                }

                list.Add(item.Value);
            }

            foreach (var item in dictionary)
            {
                var duplicates = item.Value;
                var complete = duplicates.FirstOrDefault(entry => entry.Children.Any());
                if (complete != null)
                {
                    // The donor is removed from its group list before the loop, so its own medium
                    // does not receive its children a second time.
                    duplicates.Remove(complete);
                    foreach (var duplicate in duplicates)
                        CompleteChildrenOn(duplicate, complete);
                }
            }
        }

        /// <summary>
        /// Adds the donor's children to the receiving entry's medium. Each child location is
        /// resolved against the receiver's own current main handle. Only the medium changes; the
        /// receiving entry's Children list is left untouched.
        /// </summary>
        private void CompleteChildrenOn(MainContentEntry contentEntryWithoutChildren, MainContentEntry contentEntryWithAnyChildren)
        {
            var medium = contentEntryWithoutChildren.SourceMediaAccessor.Medium;
            var mainHandle = medium.CurrentContentHandle;
            var childrenHandles = contentEntryWithAnyChildren.Children.Select(entry => TransferBundleProject.MediaContentChildHandleFor(mainHandle, entry.Location, entry.ContentIdentifier));
            foreach (var childHandle in childrenHandles)
                medium.Children.Add(new MediaContentChild(childHandle));
        }

        /// <summary>
        /// Builds a MediaEntry for each "medium" child and keys it by medium id. A medium must
        /// reference an indexed content entry and have an id (explicit or from its guid), an
        /// extension and a guid. Its type comes from the content entry or from its own "type", and
        /// an unknown type throws. Attachments on the medium give it a separate variant of the
        /// content entry.
        /// </summary>
        private void PreProcessMediaSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("medium".NlsNeutral()))
                {
                    Log.Warn($"unexpected node ({childElement.Name}) in {sectionElement.Name}");
                    return true;
                }

                var mediumId = childElement.GetStringAttributeNamed("id".NlsNeutral());
                // A missing "content" attribute passes a null key, which Dictionary.TryGetValue
                // rejects with ArgumentNullException; an unknown key leaves mainEntry null and
                // throws below.
                ContentEntries.TryGetValue(childElement.GetStringAttributeNamed("content".NlsNeutral()), out var mainEntry);
                var name = childElement.GetStringAttributeNamed("name".NlsNeutral());
                var ext = childElement.GetStringAttributeNamed("ext".NlsNeutral());
                // When the bundle expects types on contents, Unknown is only a placeholder until
                // the content entry's type replaces it below.
                var mediaContentType = BundleInfo.ExpectsMediaTypeOnContent ? MediaContentType.Unknown : TranslateMediaType(childElement.GetStringAttributeNamed("type".NlsNeutral()));
                var guid = childElement.GetGuidAttribute(null);
                var linked = childElement.GetBoolAttributeNamed("linked".NlsNeutral());
                var wasLinked = linked.GetValueOrDefault();
                mediumId = GetValidatedId(mediumId, guid);
                if (mediumId == null || mainEntry == null || ext == null || guid == null)
                    throw new InvalidDataException();
                if (BundleInfo.ExpectsMediaTypeOnContent)
                {
                    mediaContentType = mainEntry.Type;
                }

                if (mediaContentType == MediaContentType.Unknown)
                    throw new InvalidDataException();

                var attachmentContentEntries = new List<AttachmentContentEntry>();
                childElement.WithChildElementsDoWhile(subContentElement =>
                {
                    if (subContentElement.Name.Equals("attachment".NlsNeutral()))
                    {
                        var attachmentEntry = GetAttachmentEntry(subContentElement);
                        attachmentContentEntries.Add(attachmentEntry);
                    }
                    else
                    {
                        Log.Warn($"unexpected node ({subContentElement.Name}) in {childElement.Name}");
                        return true;
                    }

                    return true;
                });

                if (attachmentContentEntries.Any())
                {
                    // The variant carries the medium's attachments instead of the content's.
                    // ContentEntries still holds the original entry, so only this medium uses the
                    // variant and its new accessor.
                    mainEntry = mainEntry.CreateVariationWith(attachmentContentEntries);
                    //re-initialize this entry regarding the attachments
                    InitializeSourceMediaAccessorFor(mainEntry);
                }

                // name may be null and is passed on as is.
                var mediaEntry = new MediaEntry(mainEntry, name!, ext, mediaContentType, guid, wasLinked);
                MediaEntries[mediumId] = mediaEntry;

                return true;
            });
        }

        /// <summary>
        /// Reads an "attachment" element. The size, md5 and type are required and throw
        /// InvalidDataException when missing; the location may be null.
        /// </summary>
        private AttachmentContentEntry GetAttachmentEntry(SSDXElement subContentElement)
        {
            var location = subContentElement.GetStringAttributeNamed("loc".NlsNeutral());
            var size = subContentElement.GetLongAttributeNamed("size".NlsNeutral());
            var md5String = subContentElement.GetStringAttributeNamed("md5".NlsNeutral());
            var type = subContentElement.GetStringAttributeNamed("type".NlsNeutral());
            if (size == null || string.IsNullOrEmpty(md5String) || type == null)
                throw new InvalidDataException();

            var attachmentEntry = new AttachmentContentEntry(location!, size.Value, PartialMD5.HexToBytes(md5String, amountOfBytes: 16), type);
            return attachmentEntry;
        }

        /// <summary>
        /// A located piece of bundle content, identified by its size and the 16-byte partial MD5 of
        /// its bytes.
        /// </summary>
        public class ContentEntry
        {
            public readonly string Location;
            public readonly ContentIdentifier ContentIdentifier;
            /// <summary>
            /// Set from the "excluded" attribute in the pre-pass. Excluded content is reported as
            /// absent by GetMediaContentValidatonIssues.
            /// </summary>
            public bool ContentIsExcluded { get; set; }

            /// <summary>
            /// Lets subclasses reuse an existing identifier instead of building one from size and
            /// hash, as CreateVariationWith does.
            /// </summary>
            protected ContentEntry(string location, ContentIdentifier contentIdentifier)
            {
                Location = location;
                ContentIdentifier = contentIdentifier;
            }

            public ContentEntry(string location, long size, byte[] hash) : this(location, new ContentIdentifier(size, hash))
            {
            }
        }

        /// <summary>
        /// A top-level content with its type, children and attachments. SourceMediaAccessor reads
        /// the content from the bundle. TargetMediaAccessor is set once the content has been
        /// migrated into the project. ContentValidatonIssue, when set, makes callers use
        /// GetValidatedSourceMediaAccessor.
        /// </summary>
        public class MainContentEntry : ContentEntry
        {
            public readonly MediaContentType Type;
            public MediaAccessor? SourceMediaAccessor;
            public MediaAccessor? TargetMediaAccessor;
            public TransferBundleContentValidatonIssue? ContentValidatonIssue { get; set; }
            public readonly List<ContentEntry> Children = new();
            public readonly List<AttachmentContentEntry> Attachments = new();

            public MainContentEntry(string location, MediaContentType type, long size, byte[] hash) : base(location, size, hash)
            {
                Type = type;
            }

            public MainContentEntry(string location, MediaContentType type, ContentIdentifier contentIdentifier) : base(location, contentIdentifier)
            {
                Type = type;
            }

            /// <summary>
            /// Without an issue it returns the bundle accessor. With an issue it builds a private
            /// medium over the replacement's handle and provider, or over a missing-content handle
            /// from a file system library when there is no replacement. The source medium's name,
            /// extension, type and id are copied onto it, so the result still describes the same
            /// medium.
            /// </summary>
            internal MediaAccessor GetValidatedSourceMediaAccessor()
            {
                if (ContentValidatonIssue is TransferBundleContentValidatonIssue issue)
                {
                    //we want to acces the content of the issue itself
                    IContentReadAccess? replacementReadAccessor = issue.ReplacementReadAccessor;
                    IReadContentProvider readContentProvider;
                    MediaContentHandle mediaContentHandle;
                    if (replacementReadAccessor == null)
                    {
                        //probably an absent media content but no valid content to replace it 
                        var library = new FileSystemLibrary();
                        readContentProvider = library;
                        mediaContentHandle = library.GetMissingContentHandle(ContentIdentifier);
                    }
                    else
                    {
                        mediaContentHandle = replacementReadAccessor.Handle;
                        // The as cast yields null when the replacement's provider is not an
                        // IReadContentProvider.
                        readContentProvider = replacementReadAccessor.ContentProvider as IReadContentProvider;
                    }

                    var medium = Medium.ForPrivateUseOn(mediaContentHandle);
                    var accessor = new MediaAccessor(readContentProvider, medium);
                    //assign meta information from this instance to the replacement.
                    var sourcemedium = SourceMediaAccessor!.Medium!;
                    accessor.UpdateMedium(sourcemedium.Name!, sourcemedium.FileExtension, sourcemedium.MediaType, sourcemedium.Id);
                    return accessor;
                }
                else
                {
                    return SourceMediaAccessor!;
                }
            }

            /// <summary>
            /// Copies location, type, identifier, the excluded flag and the issue. The same child
            /// entries are reused, and the original attachments are replaced by the given ones, not
            /// merged. SourceMediaAccessor is not copied, so the caller has to initialize it, as
            /// PreProcessMediaSection does.
            /// </summary>
            internal MainContentEntry CreateVariationWith(List<AttachmentContentEntry> attachmentContentEntries)
            {
                var answer = new MainContentEntry(Location, Type, ContentIdentifier) { ContentIsExcluded = ContentIsExcluded, ContentValidatonIssue = ContentValidatonIssue };
                answer.Children.AddRange(Children);
                answer.Attachments.AddRange(attachmentContentEntries);
                return answer;
            }
        }

        /// <summary>
        /// Content attached to a main content. "pdfLookup" maps to the PDF rule's descriptor, and
        /// every other type becomes an Unknown-category descriptor with no further data.
        /// </summary>
        public class AttachmentContentEntry : ContentEntry
        {
            public readonly MediaAttachmentDescriptor AttachmentDescriptor;

            public AttachmentContentEntry(string location, long size, byte[] hash, string type) : base(location, size, hash)
            {
                AttachmentDescriptor = TranslateType(type);
            }

            private static MediaAttachmentDescriptor TranslateType(string type)
            {
                if (type.Equals("pdfLookup".NlsNeutral()))
                {
                    return PDFDocumentRule.AttachmentDescriptor;
                }

                return new MediaAttachmentDescriptor(MediaContentAttachmentCategoy.Unknown, null);
            }
        }

        /// <summary>
        /// A bundle "medium" bound to its content entry. Media links may set a predecessor and a
        /// transformation location, and documents register themselves here in the pre-pass for
        /// issue reports.
        /// </summary>
        public class MediaEntry
        {
            //zero or one predecessor - yet to be resolved
            public MainContentEntry MainContentEntry;
            public MediaEntry? PredecessorEntry;
            //unimportant here - to be evaluated somewhere else (server)
            public string? TransformationLocation;

            public MediaAccessor SourceMediaAccessor
            {
                get
                {
                    return MainContentEntry.SourceMediaAccessor!;
                }
            }

            public bool WasLinked { get; }

            public IEnumerable<DocumentEntry> RelatedDocumentEntries
            {
                get
                {
                    return _RelatedDocumentEntries;
                }
            }

            /// <summary>
            /// Set to Document or Transcript by PreProcessDocumentsSection, depending on how a
            /// document references this medium.
            /// </summary>
            public MediaUsageType MediaUsageType { get; set; }

            private readonly List<DocumentEntry> _RelatedDocumentEntries = [];

            /// <summary>
            /// Name, extension, type and guid are written to the medium only while its type is
            /// still Unknown. When several media share one content entry, and so one accessor, the
            /// first medium processed decides that metadata.
            /// </summary>
            public MediaEntry(MainContentEntry contentEntry, string name, string? fileExtension, MediaContentType type, Guid? guid, bool wasLinked)
            {
                MainContentEntry = contentEntry;
                WasLinked = wasLinked;
                if (SourceMediaAccessor.Medium.MediaType != MediaContentType.Unknown)
                    return;

                SourceMediaAccessor.UpdateMedium(name, fileExtension, type, guid);
            }

            /// <summary>
            /// Called once for each document or transcript that references this medium; the list
            /// feeds the numbers and names in content-absent issues.
            /// </summary>
            internal void RegisterRelatedDocument(DocumentEntry documentEntry)
            {
                _RelatedDocumentEntries.Add(documentEntry);
            }
        }

        /// <summary>
        /// A document's name and number, kept only for issue reports.
        /// </summary>
        public class DocumentEntry
        {
            public string Name { get; }
            public int Number { get; }

            public DocumentEntry(string name, int number)
            {
                Name = name;
                Number = number;
            }
        }

        /// <summary>
        /// Maps a bundle type string to a content type. Null or empty gives Unknown. "text",
        /// "ahtml" and "ahtml2" all map to AHtml2Text, while "ahtml1" maps to AHtml1Text. Lookup is
        /// case-sensitive, and an unmapped string yields whatever TryGetValue leaves in its out
        /// argument, which is default(MediaContentType).
        /// </summary>
        private MediaContentType TranslateMediaType(string? textualType)
        {
            var type = MediaContentType.Unknown;
            if (string.IsNullOrEmpty(textualType))
                return type;

            var mediaTypeMap = new Dictionary<string, MediaContentType>
            {
                {"text".NlsNeutral(), MediaContentType.AHtml2Text},
                {"ahtml1".NlsNeutral(), MediaContentType.AHtml1Text},
                {"ahtml".NlsNeutral(), MediaContentType.AHtml2Text},
                {"ahtml2".NlsNeutral(), MediaContentType.AHtml2Text},
                {"atext3".NlsNeutral(), MediaContentType.AText3},
                {"pdf".NlsNeutral(), MediaContentType.PDF},
                {"audio".NlsNeutral(), MediaContentType.Audio},
                {"video".NlsNeutral(), MediaContentType.Video},
                {"graphic".NlsNeutral(), MediaContentType.Graphic},
                {"survey".NlsNeutral(), MediaContentType.Survey},
            };

            mediaTypeMap.TryGetValue(textualType, out type);

            return type;
        }

        /// <summary>
        /// A "dataSource" entry used by bundles without a contents table. It wraps the accessor
        /// from ConnectToMedium. ExistingMedium is filled on first migration so later documents or
        /// memos reuse that medium instead of migrating it again.
        /// </summary>
        private class DataSourceEntry
        {
            public readonly MediaAccessor SourceMediaAccessor;
            private readonly string OriginalLocation;
            public Medium? ExistingMedium;

            private Medium? SourceMedium
            {
                get
                {
                    return SourceMediaAccessor.Medium;
                }
            }

            /// <summary>
            /// Unknown when the accessor has no medium, otherwise that medium's type.
            /// </summary>
            private MediaContentType ContentType
            {
                get
                {
                    if (SourceMedium == null)
                        return MediaContentType.Unknown;

                    return SourceMedium.MediaType;
                }
            }

            public DataSourceEntry(MediaAccessor mediaAccessor, string? ext, string? origLoc, MediaContentType contentType, Guid? guid)
            {
                Contract.RequiresNotNull(mediaAccessor, nameof(mediaAccessor));

                SourceMediaAccessor = mediaAccessor;
                // The name is left null; only extension, type and guid are written onto the
                // medium.
                SourceMediaAccessor.UpdateMedium(null, ext, contentType, guid);

                OriginalLocation = origLoc;
            }

            /// <summary>
            /// Complete means a known type plus either readable content or the Geo type, which
            /// needs no content. For example, an unmapped mime type gives Unknown and so an
            /// incomplete entry.
            /// </summary>
            public bool HasCompleteDescription()
            {
                if (ContentType == MediaContentType.Unknown)
                {
                    return false;
                }

                return SourceMediaAccessor.HasContent || ContentType == MediaContentType.Geo;
            }
        }

        /// <summary>
        /// Private, so instances come from ForPreProcessing. WorkUnitSize starts at 100.
        /// </summary>
        private TransferBundleProjectProcessor(TransferBundleProject transferProject)
        {
            WorkUnitSize = 100;
            TransferBundleProject = transferProject;
        }

        public int WorkUnitSize { get; set; }
        /// <summary>
        /// Null until PrepareForBuildingModel; every ExecuteWork call goes through it.
        /// </summary>
        public ApplicationSession? ApplicationSession { get; private set; }
        /// <summary>
        /// Optional. Without it progress, status text and cancellation are all skipped, and
        /// Canceled stays false.
        /// </summary>
        public IWorkClient? AsyncClient { get; private set; }
        public TransferBundleProject TransferBundleProject { get; }
        /// <summary>
        /// Shortcut to the bundle's format flags, which decide attribute names ("target_guid"
        /// versus older names) and which sections and validations apply.
        /// </summary>
        public ProjectBundleInfo BundleInfo { get { return TransferBundleProject.Info; } }
        /// <summary>
        /// The only way to create a processor. At this stage it can run the pre-pass and the issue
        /// scan, but nothing that needs ProjectBuilder.
        /// </summary>
        public static TransferBundleProjectProcessor ForPreProcessing(TransferBundleProject transferProject)
        {
            return new TransferBundleProjectProcessor(transferProject);
        }

        public IContentProvider ContentProvider { get { return TransferBundleProject.ArchiveContentProvider; } }

        /// <summary>
        /// Created by PrepareForBuildingModel. Every step that adds entities goes through it, and
        /// most call sites assume it is set.
        /// </summary>
        public TransferBundleProjectBuilder? ProjectBuilder { get; private set; }

        /// <summary>
        /// In bundles with a contents table, documents and memos reference media and content
        /// entries from the pre-pass; without one they reference data-source entries by location.
        /// </summary>
        private bool ExpectsContentsTable
        {
            get { return BundleInfo.ExpectsContentsTable; }
        }
        /// <summary>
        /// Chooses ProcessHierarchicalTags over the flat tag reader.
        /// </summary>
        private bool SupportsHierarchicalCodes
        {
            get { return BundleInfo.SupportsHierarchicalCodes; }
        }

        /// <summary>
        /// Gates the folder elements of documents, memos and network views. When it is false, a
        /// folder element goes to the plain element handler, which logs it as unexpected.
        /// </summary>
        private bool SupportsFolders
        {
            get { return BundleInfo.SupportsFolders; }
        }

        /// <summary>
        /// Makes memos resolve their medium through a media entry instead of a content or
        /// data-source entry.
        /// </summary>
        private bool ExpectsMediaEntryForMemos
        {
            get { return BundleInfo.ExpectsMediaEntryForMemos; }
        }

        /// <summary>
        /// This rule gets available after calling <see cref="PrepareForBuildingModel(ApplicationSession, IWorkClient?, TemporaryContentLibrary, LinkedMediaSupportRule, bool)"/>.
        /// </summary>
        public LinkedMediaSupportRule? LinkingRule { get { return ProjectBuilder?.LinkingRule; } }

        /// <summary>
        /// Must be called before ProcessProject. It stores the session and the optional work client
        /// and creates the builder that holds the project session and the linking rule.
        /// </summary>
        internal void PrepareForBuildingModel(ApplicationSession applicationSession, IWorkClient? asyncClient, TemporaryContentLibrary tempLibrary, LinkedMediaSupportRule linkingRule, bool addCloudSyncProjectIgnoreSetting)
        {
            ApplicationSession = applicationSession;
            AsyncClient = asyncClient;
            ProjectBuilder = new TransferBundleProjectBuilder(applicationSession, tempLibrary, TransferBundleProject, linkingRule, addCloudSyncProjectIgnoreSetting);
        }

        /// <summary>
        /// Shows value out of total on the client, or hides the bar when total is not positive, and
        /// records the status text. For example, SetProgress(3, 20, s) shows 3 of 0..20. Without a
        /// client it returns early, so CurrentMainStatus keeps its old value.
        /// </summary>
        private void SetProgress(double value, double total, UiString statusText)
        {
            if (AsyncClient == null)
                return;

            if (total > 0)
            {
                AsyncClient.IsProgressVisible = true;
                AsyncClient.SetProgress(0, total, value);
            }
            else
            {
                AsyncClient.IsProgressVisible = false;
            }

            AsyncClient.StatusText = statusText;
            CurrentMainStatus = (string)statusText;
        }

        /// <summary>
        /// Appends the callback's text to the main status. The callback only runs when a client is
        /// present, so no text is built without one.
        /// </summary>
        private void ExtendStatusText(Func<string> additionalStatusAction)
        {

            if (AsyncClient == null)
                return;

            AsyncClient.StatusText = (UiString)"{0} - {1}".NlsNeutral().InvariantFormat(CurrentMainStatus ?? string.Empty, additionalStatusAction());
        }

        /// <summary>
        /// One parsed link buffered until AddLinkElements creates it. It holds the category,
        /// optional relation id, endpoints after any swap, properties and comment elements.
        /// </summary>
        private class LinkElement
        {
            public RelationCategory Category;
            public string RelationId;
            public string SourceId;
            public string TargetId;
            public ProjectImportEntityProperties EntityProperties;
            public IReadOnlyCollection<SSDXElement> CommentElements;

            public LinkElement(RelationCategory cat, string id, string sourceId, string targetId, ProjectImportEntityProperties props, IReadOnlyCollection<SSDXElement> commentElements)
            {
                Category = cat;
                RelationId = id;
                SourceId = sourceId;
                TargetId = targetId;
                EntityProperties = props;
                CommentElements = commentElements;
            }
        }

        /// <summary>
        /// Reads every link first and creates them afterwards in chunks. Endpoints come from
        /// "source_guid"/"target_guid" in unified model format and from "source"/"target"
        /// otherwise, and both are required. The element name decides the category, and an unknown
        /// name throws. Links whose guid was already seen are skipped, so the first one wins; links
        /// without a guid are never deduplicated.
        /// </summary>
        private void ProcessLinksSection(SSDXElement linksSectionElement)
        {
            var linkElements = new List<LinkElement>();
            var idsOfLinksAlreadyAdded = new HashSet<Guid>();

            linksSectionElement.WithChildElementsDoWhile((linkElement, index, count) =>
            {
                ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));

                var relationId = linkElement.GetStringAttributeNamed("rel".NlsNeutral());
                var sourceId = linkElement.GetStringAttributeNamed(BundleInfo.UsesUnifiedModelFormat ? "source_guid".NlsNeutral() : "source".NlsNeutral());
                var targetId = linkElement.GetStringAttributeNamed(BundleInfo.UsesUnifiedModelFormat ? "target_guid".NlsNeutral() : "target".NlsNeutral());
                if (sourceId == null || targetId == null)
                    throw new TransferBundleProjectProcessorException("link requires source and target".NlsNeutral());

                var props = GetCommonPropertiesWithoutValidation<ProjectImportEntityProperties>(linkElement);
                var commentElements = GetCommentEntriesWhileProcessingChilds(linkElement);

                RelationCategory category;
                bool switchSourceAndTarget = false;
                switch (linkElement.Name)
                {
                    case "memoMemoLink":
                        category = RelationCategory.MemoMemoRelation;
                        break;
                    case "memoQuotLink":
                        category = RelationCategory.MemoQuotationRelation;
                        break;
                    case "memoDocumentLink":
                        category = RelationCategory.MemoDocumentRelation;
                        break;
                    case "memoGroupLink":
                        category = RelationCategory.MemoGroupRelation;
                        break;
                    case "memoNetworkLink":
                        category = RelationCategory.MemoNetworkRelation;
                        break;
                    case "memoTagLink":
                        category = RelationCategory.MemoCodeRelation;
                        break;
                    case "quotQuotLink":
                        category = RelationCategory.QuotationQuotationRelation;
                        break;
                    case "tagDocumentLink":
                        category = RelationCategory.TagDocumentRelation;
                        break;
                    case "tagTagLink":
                        category = RelationCategory.TagTagRelation;
                        break;
                    // tagMemoLink becomes the same category as memoTagLink, with the endpoints
                    // swapped below so the memo is always the source.
                    case "tagMemoLink":
                        category = RelationCategory.MemoCodeRelation;
                        switchSourceAndTarget = true;
                        break;
                    case "tagQuotLink":
                        category = RelationCategory.CodeQuotationRelation;
                        break;
                    default:
                        throw new TransferBundleProjectProcessorException($"unknown link type: {linkElement.Name}");
                }

                var linkId = props?.Guid;
                // props is never null here, so linkId is null only when the element has no guid.
                if (linkId != null && idsOfLinksAlreadyAdded.Contains(linkId.Value))
                    return true;
                if (linkId != null)
                    idsOfLinksAlreadyAdded.Add(linkId.Value);

                if (switchSourceAndTarget)
                {
                    var temp = sourceId;
                    sourceId = targetId;
                    targetId = temp;
                }

                linkElements.Add(new LinkElement(category, relationId, sourceId, targetId, props, commentElements));

                return true;
            });

            AddLinkElements(linkElements);
        }

        /// <summary>
        /// Creates links in chunks of 5000. index is compared before its increment, so a chunk is
        /// flushed after the 5000th, 10000th and so on element, and the final call flushes the
        /// rest. For example, 12,345 links give chunks of 5000, 5000 and 2345, while exactly 10,000
        /// links give two full chunks and a final empty call.
        /// </summary>
        private void AddLinkElements(IReadOnlyCollection<LinkElement> linkElements)
        {
            int count = linkElements.Count;
            int index;

            index = 0;

            //TAG-3452
            //Create links in 5K chunks, collect garbage after each chunk.
            //This is a collision of many factors:
            //  - ProjectSession.RelationPool gets huge now on large projects with many links
            //    -> we reuse single WorkUnit too often and we don't increase the RoadMapAllocationSize
            //  - Got rid GC on event handler level - which might have avoided the issue (?)
            //    but is ugly anyway
            //  - GC-Timing affects no EventHelper-Versions on Windows only

            const int chunkSize = 5000;
            // The list is allocated once with room for a full chunk and reused for every chunk.
            var chunkList = new List<LinkElement>(chunkSize);

            if (count > 0)
                ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));
            
            foreach (var element in linkElements)
            {
                chunkList.Add(element);
                if (index++ % chunkSize == (chunkSize - 1))
                {
                    ExecuteAddLinkElements(chunkList, index, count);

                    // TAG-3528 minimize memory footprint between execution steps 
                    chunkList.Clear();
                }
            }
            
            ExecuteAddLinkElements(chunkList, index, count);
        }

        /// <summary>
        /// Creates one chunk of links in its own work unit. AddLink may return null, and then the
        /// link's comments are skipped. After the chunk the status shows index/count, and the
        /// garbage collector runs twice with finalizer waits.
        /// </summary>
        private void ExecuteAddLinkElements(IEnumerable<LinkElement> elements, int index, int count)
        {
            ExecuteWithoutValidation(wu =>
            {
                foreach (var e in elements)
                {
                    var link = ProjectBuilder!.AddLink(e.Category, e.RelationId, e.SourceId, e.TargetId, e.EntityProperties);
                    if (link != null)
                        AddComment(link, e.EntityProperties.CommentKey, e.CommentElements);
                }
            });

            ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));

            GC.Collect();
            //TAG-3464 debug
            GC.WaitForPendingFinalizers();
            //TAG-3452
            GC.Collect();
            //TAG-3464 debug
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// The section element is not read, because contents were indexed in the pre-pass. The flag
        /// is set before the parked actions run: each action calls AddComment, which would
        /// otherwise see the section as unprocessed and park again instead of adding the comments.
        /// </summary>
        private void ProcessContentsSection(SSDXElement sectionElement)
        {
            ContentsSectionProcessed = true;
            if (PendingContentActions.Any())
            {
                foreach (var action in PendingContentActions.Values)
                {
                    action();
                }

                PendingContentActions.Clear();
            }
        }

        private void ProcessMediaSection(SSDXElement sectionElement)
        {
            //NOOP: Mapping is done in the PreProcess-Phase to match media and main content entry in case of original media ($model.media.medium.content === $model.documents.document.medium)
        }

        /// <summary>
        /// Runs the pre-pass if needed, then checks each media entry. Excluded content gives a
        /// content-absent issue listing the numbers and names of related documents. Linked media,
        /// unless forced into the library, gives a should-be-linked issue. Each issue is also
        /// stored on the main content entry, so when two media share one entry the later issue
        /// replaces the earlier one.
        /// </summary>
        public IEnumerable<TransferBundleContentValidatonIssue> GetMediaContentValidatonIssues()
        {
            EnsurePreProcessIsDone();
            var answer = new List<TransferBundleContentValidatonIssue>();
            foreach (var item in MediaEntries)
            {
                var mediaEntry = item.Value;
                var entry = mediaEntry.MainContentEntry;
                TransferBundleContentValidatonIssue? issue = null;

                if (entry.ContentIsExcluded)
                {
                    var relatedDocumentEntryPairs = mediaEntry.RelatedDocumentEntries.Select(rde => new KeyValuePair<int, string>(rde.Number, rde.Name));
                    issue = new TransferBundleContentContentAbsentIssue(entry.SourceMediaAccessor!, entry.ContentIdentifier, mediaEntry.MediaUsageType, relatedDocumentEntryPairs);
                }
                else if (mediaEntry.WasLinked && !ForceExistingOriginalLinkedContentToLibrary)
                {
                    issue = new TransferBundleContentShouldBeLinkedIssue(entry.SourceMediaAccessor!, entry.ContentIdentifier);
                }

                if (issue != null)
                {
                    answer.Add(issue);
                    entry.ContentValidatonIssue = issue;
                }
            }

            return answer;
        }

        /// <summary>
        /// When true, media marked as linked in the bundle are treated like embedded content, both
        /// in the issue scan and in ValidateDocumentMedium.
        /// </summary>
        private bool ForceExistingOriginalLinkedContentToLibrary = true;

        /// <summary>
        /// Records, for each "mediaLink", that the target medium has the source medium as
        /// predecessor, along with the "trans" location. Both ids are read with the Dictionary
        /// indexer, so an unknown id throws KeyNotFoundException.
        /// </summary>
        private void PreProcessMediaLinksSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("mediaLink".NlsNeutral()))
                {
                    Log.Warn($"unexpected node ({childElement.Name}) in {sectionElement.Name}");
                    return true;
                }

                var exportedSourceAttributeName = BundleInfo.UsesUnifiedModelFormat ? "source_guid".NlsNeutral() : "source".NlsNeutral();
                var exportedTargetAttributeName = BundleInfo.UsesUnifiedModelFormat ? "target_guid".NlsNeutral() : "target".NlsNeutral();

                var source = MediaEntries[childElement.GetStringAttributeNamed(exportedSourceAttributeName)];
                var target = MediaEntries[childElement.GetStringAttributeNamed(exportedTargetAttributeName)];
                target.PredecessorEntry = source;
                target.TransformationLocation = childElement.GetStringAttributeNamed("trans".NlsNeutral());

                return true;
            });
        }

        /// <summary>
        /// For bundles with a contents table, registers each direct "document" child with the media
        /// entry it references and marks that medium as document media. A transcript extension's
        /// multimedia medium is marked as transcript media for the same document. Other children,
        /// and documents whose medium is unknown, are skipped without a warning.
        /// </summary>
        private void PreProcessDocumentsSection(SSDXElement documentsSectionElement)
        {
            if (!ExpectsContentsTable)
                return;

            documentsSectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("document".NlsNeutral()))
                {
                    return true;
                }

                var documentId = childElement.GetStringAttributeNamed("id".NlsNeutral());
                var documentName = childElement.GetStringAttributeNamed("name".NlsNeutral());
                var mediumId = childElement.GetStringAttributeNamed("medium".NlsNeutral());
                if (string.IsNullOrEmpty(mediumId) || !MediaEntries.TryGetValue(mediumId, out var mediaEntry))
                {
                    return true;
                }

                // The same number rule as ProcessDocumentElement, so issue reports show the number
                // the document will get.
                var number = GetDocumentNumber(childElement, documentId);
                mediaEntry.RegisterRelatedDocument(new DocumentEntry(documentName!, number));
                mediaEntry.MediaUsageType = MediaUsageType.Document;

                var transcriptElement = childElement.GetChildNamed("transcriptExtension".NlsNeutral());
                if (transcriptElement is not null)
                {
                    mediumId = transcriptElement.GetStringAttributeNamed("multimediaMedium".NlsNeutral());
                    if (!string.IsNullOrEmpty(mediumId))
                    {
                        mediaEntry = null;
                        MediaEntries.TryGetValue(mediumId, out mediaEntry);
                        if (mediaEntry is not null)
                        {
                            mediaEntry.RegisterRelatedDocument(new DocumentEntry(documentName!, number));
                            mediaEntry.MediaUsageType = MediaUsageType.Transcript;
                        }
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// Indexes each "dataSource" by id. The content type comes from the "mime" attribute, and a
        /// content handle is built only when "loc" is present. An incomplete entry throws: a
        /// missing location or handle gives "Content unavailable", anything else gives
        /// InvalidDataException.
        /// </summary>
        private void ProcessDataSourcesSection(SSDXElement sectionElement)
        {
            sectionElement.WithChildElementsDoWhile(childElement =>
            {
                if (!childElement.Name.Equals("dataSource".NlsNeutral()))
                {
                    Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), childElement.Name, sectionElement.Name));
                    return true;
                }

                var dataSourceId = childElement.GetStringAttributeNamed("id".NlsNeutral());
                var location = childElement.GetStringAttributeNamed("loc".NlsNeutral());
                var ext = childElement.GetStringAttributeNamed("ext".NlsNeutral());
                var originalLocation = childElement.GetStringAttributeNamed("origin".NlsNeutral());
                var mime = childElement.GetStringAttributeNamed("mime".NlsNeutral());
                var contentType = ProjectImportHelper.MediaContentTypeFromMime(mime);
                var md5String = childElement.GetStringAttributeNamed("md5".NlsNeutral());
                var guid = childElement.GetGuidAttribute(null);

                if (dataSourceId is null)
                    throw new InvalidDataException();

                // Unlike content entries, the md5 goes to the bundle as the raw string, and it may
                // be null.
                var contentHandle = location is null ? null : TransferBundleProject.MediaContentHandleForDataSourceLocation(location, md5String);
                var dataSourceEntry = new DataSourceEntry(TransferBundleProject.ConnectToMedium(contentHandle, contentType), ext, originalLocation, contentType, guid);
                if (!dataSourceEntry.HasCompleteDescription())
                {
                    if (location is null || contentHandle is null)
                        throw new TransferBundleProjectProcessorException(string.Format("Content unavailable for data source: {0}".NlsNeutral(), dataSourceId));

                    throw new InvalidDataException();
                }

                DataSourceEntries[dataSourceId] = dataSourceEntry;
                return true;
            });
        }

        /// <summary>
        /// Handles each document or folder child in its own work unit. The garbage collector runs
        /// before each document, and a cancel stops the walk after the current element.
        /// </summary>
        private void ProcessDocumentsSection(SSDXElement documentsSectionElement)
        {
            documentsSectionElement.WithChildElementsDoWhile((childElement, index, count) =>
            {
                if (SupportsFolders && childElement.Name.Equals("documentFolder"))
                {
                    ExecuteWithoutValidation(_ =>
                        ProcessDocumentFolder(childElement, ProjectBuilder!.CurrentProject.DocumentFolder));
                    return !Canceled;
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                ExecuteWithoutValidation(_ =>
                {
                    ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));
                    ProcessDocumentElement(childElement, documentsSectionElement.Name, null);
                });
                return !Canceled;
            });
        }

        /// <summary>
        /// Creates the folder from validated properties before its children, so nested folders and
        /// documents can be placed in it. Nested folders recurse, and each document gets its own
        /// work unit after a collection. The folder's comments are added after all children.
        /// </summary>
        private void ProcessDocumentFolder(SSDXElement folderElement, Folder? parentFolder)
        {
            var id = folderElement.GetStringAttributeNamed("id");
            var props = this.GetEntityProperties(folderElement);

            id = GetValidatedId(id, props.Guid);
            var folder = ProjectBuilder!.AddFolder(id, props, EntityType.DocumentFolder, parentFolder);

            var commentElements = GetCommentEntriesWhileProcessingChilds(folderElement, childElement =>
            {
                if (childElement.Name.Equals("documentFolder"))
                {
                    ProcessDocumentFolder(childElement, folder);
                }
                else
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    ExecuteWithoutValidation(_ => ProcessDocumentElement(childElement, folderElement.Name, folder));
                }
            });

            AddComment(folder, props.CommentKey, commentElements);
        }

        /// <summary>
        /// Creates a document from a "document" or "geoDocument" element. A non-geo document needs
        /// an id and a medium reference: "medium" in contents-table bundles, "loc" otherwise. Its
        /// medium must have content. Geo documents take a medium from the builder. The position
        /// layer number "qIndex" defaults to 0, quotations are read during comment collection, and
        /// comments are added last.
        /// </summary>
        private void ProcessDocumentElement(SSDXElement documentElement, string parentSectionName, Folder? targetFolder)
        {
            var isGeoDocument = documentElement.Name.Equals("geoDocument");

            if (!isGeoDocument && !documentElement.Name.Equals("document"))
            {
                Log.Warn(String.Format("unexpected node ({0}) in {1}", documentElement.Name, parentSectionName));
                return;
            }

            var id = documentElement.GetStringAttributeNamed("id".NlsNeutral());
            var props = GetEntityProperties(documentElement);
            id = GetValidatedId(id, props.Guid);

            var mediumId = documentElement.GetStringAttributeNamed(ExpectsContentsTable ? "medium".NlsNeutral() : "loc".NlsNeutral());
            var positioningLayerNumber = documentElement.GetIntegerAttributeNamed("qIndex".NlsNeutral(), false);
            // && binds tighter than ||, so a geo document may lack the medium reference but never
            // the id.
            if (id == null || mediumId == null && !isGeoDocument)
                throw new InvalidDataException();

            Medium? medium = null;
            MediaContentType originalMediaContentType;
            if (isGeoDocument)
            {
                medium = ProjectBuilder!.GetGeoMedium(props.Owner);
                originalMediaContentType = MediaContentType.Geo;
            }
            else
            {
                try
                {
                    // Failures are rethrown with the document id and name, and the inner message
                    // is kept.
                    medium = ValidateDocumentMedium(mediumId, props.Owner, out originalMediaContentType);
                }
                catch (Exception exc)
                {
                    throw new TransferBundleProjectProcessorException($"Failed to validate medium for document: [{id}]:{props.TextualId}\n\n{exc.Message}");
                }

                if (medium == null || (!medium!.HasContent && medium.MediaType != MediaContentType.Geo))
                    throw new TransferBundleProjectProcessorException("Medium unavailable for document: [" + id + "]:" + props.TextualId);
            }

            var number = GetDocumentNumber(documentElement, id);

            var document = ProjectBuilder!.AddDocument(id, number, props, positioningLayerNumber ?? 0, medium, originalMediaContentType);
            if (targetFolder != null)
                document.Folder = targetFolder;

            // A "geo" string wins. Otherwise latitude and longitude are used only when both are
            // present and non-empty.
            var geoData = documentElement.GetStringAttributeNamed("geo".NlsNeutral());
            if (!string.IsNullOrEmpty(geoData))
                ProjectImportHelper.AddGeoProperty(ProjectBuilder.ProjectSession, document, geoData);
            else
            {
                var latitude = documentElement.GetStringAttributeNamed("latitude".NlsNeutral());
                if (!string.IsNullOrEmpty(latitude))
                {
                    var longitude = documentElement.GetStringAttributeNamed("longitude".NlsNeutral());
                    if (!string.IsNullOrEmpty(longitude))
                        ProjectImportHelper.AddGeoProperty(ProjectBuilder.ProjectSession, document, latitude, longitude);
                }
            }

            // must be done here not in ProcessComment
            // in case of geoDocument the media type isn't known yet at that point
            var comments = GetCommentEntriesWhileProcessingChilds(documentElement, quotationElementCandidate =>
            {
                ProcessNonCommentDocumentChildElement(quotationElementCandidate, document, originalMediaContentType);
            });

            AddComment(document, props.CommentKey, comments);

            // Runs after the document's quotations and comments have been added.
            ProjectBuilder.OnDocumentProcessed(document);
        }

        /// <summary>
        /// Uses "number" when present; otherwise the second '_'-separated part of the id. For
        /// example, "d_12" gives 12. Empty parts are kept, an empty id gives 0, an id without '_'
        /// throws IndexOutOfRangeException, and a non-numeric part throws FormatException.
        /// </summary>
        private static int GetDocumentNumber(SSDXElement documentElement, string id)
        {
            var number = documentElement.GetIntegerAttributeNamed("number".NlsNeutral(), false);
            if (number != null)
            {
                return number.Value;
            }
            
            return !string.IsNullOrEmpty(id) 
                ? int.Parse(id.Split('_', StringSplitOptions.None)[1]) 
                : 0;
        }


        /// <summary>
        /// Dispatches a document's non-comment children. A "layer" uses its own layer and
        /// "quotations" uses the default layer. A bare "q" is added with no layer, so its number is
        /// taken from the third id part. Transcript extensions are linked to their multimedia
        /// medium, and anything else is logged.
        /// </summary>
        private void ProcessNonCommentDocumentChildElement(SSDXElement quotationElementCandidate, Document document, MediaContentType originalMediaContentType)
        {
            if (quotationElementCandidate.Name.Equals("layer"))
            {
                ProcessLayer(quotationElementCandidate, document, originalMediaContentType);
            }
            else if (quotationElementCandidate.Name.Equals("transcriptExtension"))
            {
                ProcessTranscriptExtension(quotationElementCandidate, document);
            }
            else if (quotationElementCandidate.Name.Equals("quotations"))
            {
                ProcessQuotations(quotationElementCandidate, document, originalMediaContentType);
            }
            else if (quotationElementCandidate.Name.Equals("q"))
            {
                ProcessValidatedQuotation(quotationElementCandidate, document, null, originalMediaContentType);
            }
            else
            {
                Log.Warn(String.Format("unexpected node ({0}) in {1}", quotationElementCandidate.Name, document.Name));
            }
        }

        private void ProcessTranscriptExtension(SSDXElement transcriptExtensionElement, Document document)
        {
            //Von einem Upload-Beispiel übernommen:
            //<transcriptExtension multimediaMedium="Broadcast.avi_13ea66bf1fd8716c">
            //  <transcriptPos sSegment="0" sOffset="0" multimediaPos="26400" multimediaEnd="81602" />
            //  <transcriptPos sSegment="0" sOffset="14" multimediaPos="26400" multimediaEnd="81602" />
            //  <transcriptPos sSegment="0" sOffset="24" multimediaPos="26400" multimediaEnd="81602" />
            //  <transcriptPos sSegment="0" sOffset="33" multimediaPos="26400" multimediaEnd="81602" />
            //  <transcriptPos sSegment="0" sOffset="44" multimediaPos="26400" multimediaEnd="81602" />
            //  <transcriptPos sSegment="0" sOffset="63" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="92" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="107" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="122" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="131" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="144" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="153" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="177" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="190" multimediaPos="112892" multimediaEnd="141202" />
            //  <transcriptPos sSegment="0" sOffset="210" multimediaPos="299530" multimediaEnd="304736" />
            //  <transcriptPos sSegment="0" sOffset="213" multimediaPos="299530" multimediaEnd="304736" />
            //  <transcriptPos sSegment="0" sOffset="216" multimediaPos="299530" multimediaEnd="304736" />
            //  <transcriptPos sSegment="0" sOffset="219" multimediaPos="299530" multimediaEnd="304736" />
            //  <transcriptPos sSegment="0" sOffset="630" multimediaPos="299530" multimediaEnd="304736" />
            //  <transcriptPos sSegment="0" sOffset="633" multimediaPos="299530" multimediaEnd="304736" />
            //  <transcriptPos sSegment="0" sOffset="636" multimediaPos="299530" multimediaEnd="304736" />
            //  <transcriptPos sSegment="0" sOffset="639" multimediaPos="299530" multimediaEnd="304736" />
            //  <transcriptPos sSegment="0" sOffset="961" multimediaPos="507572" multimediaEnd="513460" />
            //  <transcriptPos sSegment="0" sOffset="966" multimediaPos="507572" multimediaEnd="513460" />
            //  <transcriptPos sSegment="0" sOffset="972" multimediaPos="507572" multimediaEnd="513460" />
            //  <transcriptPos sSegment="0" sOffset="977" multimediaPos="507572" multimediaEnd="513460" />
            //</transcriptExtension>
            
            var mediumId = transcriptExtensionElement.GetStringAttributeNamed("multimediaMedium".NlsNeutral());
            // The multimedia medium is validated like a document medium, so content already
            // migrated for a document is reused here.
            Medium? multiMediaMedium;
            try
            {
                multiMediaMedium = ValidateDocumentMedium(mediumId, document.Owner, out _);
            }
            catch (Exception exc)
            {
                throw new TransferBundleProjectProcessorException($"Failed to validate transcript medium for document: D{document.Number}\n\n{exc.Message}");
            }

            var candidates = TranscriptSupport.GetSynchroPointCandidatesForSychronizations(document, multiMediaMedium, transcriptExtensionElement);
            // When no transcript extension was prepared from the candidates, an extension with no
            // synchro points is still constructed for the document and medium; the new object
            // itself is not kept here.
            if (TranscriptSupport.PrepareTranscriptExtensions(ProjectBuilder!, candidates) == 0)
            {
                new TranscriptExtension(document, multiMediaMedium, Array.Empty<SynchroPoint>(), true);
            }
        }

        /// <summary>
        /// Returns the project medium for a document reference and reports the type the content had
        /// in the bundle. In contents-table bundles it reuses a content already migrated, or else
        /// migrates the source accessor (or the replacement, when an issue was found). Otherwise it
        /// reuses or migrates the data source's medium. The migrated accessor is stored back, so a
        /// second document that references the same content gets the same medium.
        /// </summary>
        private Medium? ValidateDocumentMedium(string? mediaId, User owner, out MediaContentType originalMediaContentType)
        {
            MediaAccessor answerAccessor;
            Action<MediaAccessor> assignAccessorAction;
            var wasLinked = false;
            var contentShouldBeLinked = false;
            
            if (ExpectsContentsTable)
            {
                // The indexer throws KeyNotFoundException for an unknown medium id.
                var mediaEntry = MediaEntries[mediaId!];

                var contentEntry = mediaEntry.MainContentEntry;
                if (contentEntry.TargetMediaAccessor != null)
                {
                    var medium = contentEntry.TargetMediaAccessor.Medium;
                    // The source medium's type is preferred, since it describes the content as
                    // stored in the bundle; the target medium is used only when there is no source
                    // medium.
                    originalMediaContentType = (contentEntry.SourceMediaAccessor?.Medium ?? medium)!.MediaType;

                    return medium;
                }

                var issue = contentEntry.ContentValidatonIssue;
                if (issue != null)
                {
                    answerAccessor = contentEntry.GetValidatedSourceMediaAccessor();
                    // With an issue, the issue decides whether the content stays linked, and the
                    // same answer goes to the builder as "should be linked".
                    wasLinked = issue.ContentShouldAssignedLinked();
                    contentShouldBeLinked = wasLinked;
                }
                else
                {
                    answerAccessor = contentEntry.SourceMediaAccessor!;
                    wasLinked = mediaEntry.WasLinked && !ForceExistingOriginalLinkedContentToLibrary;
                }

                assignAccessorAction = acc => contentEntry.TargetMediaAccessor = acc;
            }
            else
            {
                var dataSourceEntry = DataSourceEntries[mediaId!];
                var existingMedium = dataSourceEntry.ExistingMedium;
                if (existingMedium != null)
                {
                    originalMediaContentType = existingMedium.MediaType;
                    return existingMedium;
                }

                answerAccessor = dataSourceEntry.SourceMediaAccessor!;
                assignAccessorAction = acc => dataSourceEntry.ExistingMedium = acc.Medium;
            }

            // The type is read before migration, so it is the bundle's type and not that of the
            // migrated accessor.
            originalMediaContentType = answerAccessor.Medium!.MediaType;

            answerAccessor.UpdateMediumOwner(owner);
            var accesorToUse = ProjectBuilder!.MigrateLinkableMediaContent(answerAccessor!, wasLinked, contentShouldBeLinked);
            assignAccessorAction(accesorToUse);

            return accesorToUse.Medium;
        }

        /// <summary>
        /// Lookup tables shared across phases: content entries and media entries by bundle id from
        /// the pre-pass, data-source entries by id from the "dataSources" section, and comment work
        /// parked by entity until the contents section.
        /// </summary>
        private readonly Dictionary<string, MainContentEntry> ContentEntries = new();
        private Dictionary<Entity, Action> PendingContentActions = new();
        private readonly Dictionary<string, MediaEntry> MediaEntries = new();
        private readonly Dictionary<string, DataSourceEntry> DataSourceEntries = new();

        /// <summary>
        /// Creates the groups of one kind. Each child must carry the expected element name and
        /// validated properties. Item ids come from "item" children ("target_guid" in unified model
        /// format, "id" otherwise). A query term, inline or referenced, makes the group a smart
        /// group whose term is set during consolidation. A guid seen earlier in the same section is
        /// replaced by a new random one.
        /// </summary>
        private void ProcessGroupsSection(SSDXElement groupSectionElement, string groupElementName, Func<string?, ProjectImportEntityProperties?, IEnumerable<string>?, Group?> createGroup)
        {
            var processedGuids = new HashSet<Guid>();

            groupSectionElement.WithChildElementsDoWhile((groupElement, index, count) =>
            {
                ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));
                if (!groupElement.Name.Equals(groupElementName))
                {
                    Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), groupElement.Name, groupSectionElement.Name));
                    return true;
                }

                var groupId = groupElement.GetStringAttributeNamed("id".NlsNeutral());
                var entityProps = GetEntityProperties(groupElement);
                groupId = GetValidatedId(groupId, entityProps.Guid);

                var itemIds = new List<string>();
                var commentElements = GetCommentEntriesWhileProcessingChilds(groupElement, itemElement =>
                {
                    if (itemElement.Name != "item".NlsNeutral())
                        return;

                    var itemAttributeName = BundleInfo.UsesUnifiedModelFormat ? "target_guid".NlsNeutral() : "id".NlsNeutral();
                    var itemId = itemElement.GetStringAttributeNamed(itemAttributeName);
                    if (itemId != null)
                        itemIds.Add(itemId);
                });
                var queryTermId = groupElement.GetStringAttributeNamed("queryTerm".NlsNeutral());
                var queryTermElement = groupElement.GetChildNamed("queryTerm".NlsNeutral());
                var expectsTerm = queryTermElement != null || !string.IsNullOrEmpty(queryTermId);
                // A group with a term, or with no items at all, passes null instead of an item
                // list.
                if (expectsTerm || !itemIds.Any())
                    itemIds = null;

                if (entityProps.Guid != null)
                {
                    var newGuid = entityProps.Guid.Value;
                    // For example, a second tagGroup carrying the guid of the first gets
                    // Guid.NewGuid(); the new value is also added to the set.
                    if (processedGuids.Contains(newGuid))
                    {
                        newGuid = Guid.NewGuid();
                        entityProps.Guid = newGuid;
                    }
                    processedGuids.Add(newGuid);
                }

                var group = createGroup(groupId, entityProps, itemIds);
                AddComment(group, entityProps.CommentKey, commentElements);
                if (expectsTerm)
                {
                    // The term is parsed only in ConsolidateProject, after every section has been
                    // read, so it can name entities from any section.
                    OnConsolidatingProjectActions.Add(() => ConsolidateQueryTerm(group, queryTermElement, queryTermId));
                }

                return true;
            });
        }

        private void ProcessTagGroupsSection(SSDXElement groupSectionElement)
        {
            ProcessGroupsSection(groupSectionElement, "tagGroup".NlsNeutral(), ProjectBuilder!.AddTagGroup);
        }

        private void ProcessMemoGroupsSection(SSDXElement groupSectionElement)
        {
            ProcessGroupsSection(groupSectionElement, "memoGroup".NlsNeutral(), ProjectBuilder!.AddMemoGroup);
        }

        private void ProcessDocumentGroupsSection(SSDXElement groupSectionElement)
        {
            ProcessGroupsSection(groupSectionElement, "documentGroup".NlsNeutral(), ProjectBuilder!.AddDocumentGroup);
        }

        private void ProcessNetworkGroupsSection(SSDXElement groupSectionElement)
        {
            ProcessGroupsSection(groupSectionElement, "networkGroup".NlsNeutral(), ProjectBuilder!.AddNetworkGroup);
        }

        /// <summary>
        /// Smart tag groups use the same builder method as plain tag groups; their term comes
        /// through the queued consolidation action.
        /// </summary>
        private void ProcessSmartTagGroupsSection(SSDXElement groupSectionElement)
        {
            ProcessGroupsSection(groupSectionElement, "smartTagGroup".NlsNeutral(), ProjectBuilder!.AddTagGroup);
        }

        private void ProcessSmartMemoGroupsSection(SSDXElement groupSectionElement)
        {
            ProcessGroupsSection(groupSectionElement, "smartMemoGroup".NlsNeutral(), ProjectBuilder!.AddMemoGroup);
        }

        private void ProcessSmartDocumentGroupsSection(SSDXElement groupSectionElement)
        {
            ProcessGroupsSection(groupSectionElement, "smartDocumentGroup".NlsNeutral(), ProjectBuilder!.AddDocumentGroup);
        }

        /// <summary>
        /// Adds each "memoType" with its id, name, modification date and guid. Nothing is
        /// validated, and neither creation data nor owner is read.
        /// </summary>
        private void ProcessMemoTypesSection(SSDXElement memoTypesSectionElement)
        {
            memoTypesSectionElement.WithChildElementsDoWhile(memoTypeElement =>
            {
                if (!memoTypeElement.Name.Equals("memoType".NlsNeutral()))
                {
                    Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), memoTypeElement.Name, memoTypesSectionElement.Name));
                    return true;
                }

                var id = memoTypeElement.GetStringAttributeNamed("id".NlsNeutral());
                var memoTypeProps = ProjectBuilder!.NewEnityProperties<ProjectImportEntityProperties>();
                memoTypeProps.AcceptTextualId(memoTypeElement.GetStringAttributeNamed("name".NlsNeutral()));
                memoTypeProps.SetModified(memoTypeElement.GetIsoDateTimeNamed("mDate".NlsNeutral()));
                memoTypeProps.Guid = memoTypeElement.GetGuidAttribute(null);

                ProjectBuilder.AddMemoType(id, memoTypeProps);
                return true;
            });
        }

        /// <summary>
        /// Handles memo folders when folders are supported, and each memo in its own work unit.
        /// </summary>
        private void ProcessMemosSection(SSDXElement memosSectionElement)
        {
            memosSectionElement.WithChildElementsDoWhile((childElement, index, count) =>
            {
                if (SupportsFolders && childElement.Name.Equals("memoFolder"))
                {
                    ExecuteWithoutValidation(wu => ProcessMemoFolder(childElement, ProjectBuilder!.CurrentProject.MemoFolder));
                    return true;
                }

                ExecuteWithoutValidation(wu =>
                {
                    ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));
                    ProcessMemoElement(childElement, memosSectionElement.Name, null);
                });
                return true;
            });
        }

        /// <summary>
        /// Same scheme as document folders: folder first, then nested folders recursively, memos in
        /// their own work units, and the folder's comments last.
        /// </summary>
        private void ProcessMemoFolder(SSDXElement folderElement, Folder? parentFolder)
        {
            var id = folderElement.GetStringAttributeNamed("id");
            var props = this.GetEntityProperties(folderElement);

            id = GetValidatedId(id, props.Guid);
            var folder = ProjectBuilder!.AddFolder(id, props, EntityType.MemoFolder, parentFolder);

            var commentElements = GetCommentEntriesWhileProcessingChilds(folderElement, childElement =>
            {
                if (childElement.Name.Equals("memoFolder"))
                {
                    ProcessMemoFolder(childElement, folder);
                }
                else
                {
                    ExecuteWithoutValidation(wu => ProcessMemoElement(childElement, folderElement.Name, folder));
                }
            });

            AddComment(folder, props.CommentKey, commentElements);
        }

        /// <summary>
        /// Creates a memo from a "memo" element with validated properties and a memo type
        /// reference. The builder may adjust the memo's name first. The memo's medium must exist
        /// and have content, or TransferBundleProjectProcessorException is thrown. Quotations
        /// inside are read with the medium's own type, and comments are added last.
        /// </summary>
        private void ProcessMemoElement(SSDXElement memoElement, string parentSectionName, Folder? targetFolder)
        {
            if (!memoElement.Name.Equals("memo".NlsNeutral()))
            {
                Log.Warn(String.Format("unexpected node ({0}) in {1}".NlsNeutral(), memoElement.Name, parentSectionName));
                return;
            }

            var id = memoElement.GetStringAttributeNamed("id".NlsNeutral());
            var props = GetEntityProperties(memoElement);
            id = GetValidatedId(id, props.Guid);
            var memoTypeId = memoElement.GetStringAttributeNamed("type".NlsNeutral());

            ProjectBuilder!.EnsureMemoNameToBeValid(props);

            Medium? medium = ValidateMemoMedium(memoElement, props.Owner);
            if (medium == null || !medium.HasContent)
                throw new TransferBundleProjectProcessorException(String.Format("Medium unavailable for memo: [{0}]:{1}".NlsNeutral(), id, props));

            var memo = ProjectBuilder.AddMemo(id, props, memoTypeId, medium);
            if (targetFolder != null)
                memo.Folder = targetFolder;

            var comments = GetCommentEntriesWhileProcessingChilds(memoElement, quotationElementCandidate =>
            {
                ProcessNonCommentDocumentChildElement(quotationElementCandidate, memo, medium.MediaType);
            });
            AddComment(memo, props.CommentKey, comments);
        }

        /// <summary>
        /// Picks how a memo finds its content: a media entry via "medium" in bundles that expect
        /// one, a data source via "loc" in bundles without a contents table, and a content entry
        /// via "content" otherwise.
        /// </summary>
        private Medium? ValidateMemoMedium(SSDXElement memoElement, User owner)
        {
            if (ExpectsMediaEntryForMemos)
            {
                return ValidateMemoMediumWithMediaEntry(memoElement, owner);
            }

            if (!ExpectsContentsTable)
                return ValidateMemoMediumWithDataSourceEntry(memoElement, owner);
            return ValidateMemoMediumWithContentEntry(memoElement, owner);
        }

        private Medium? ValidateMemoMediumWithMediaEntry(SSDXElement memoElement, User owner)
        {
            var mediumRefId = memoElement.GetStringAttributeNamed("medium".NlsNeutral());
            // The indexer throws KeyNotFoundException for an unknown reference.
            var mediaEntry = MediaEntries[mediumRefId!];
            var contentEntry = mediaEntry.MainContentEntry;
            //We have alreay created an instance to represet the content
            if (contentEntry.TargetMediaAccessor != null)
            {
                return contentEntry.TargetMediaAccessor.Medium;
            }

            return EstablishTargetMedium(contentEntry.SourceMediaAccessor!, owner, acc => contentEntry.TargetMediaAccessor = acc);
        }

        /// <summary>
        /// Every call migrates the referenced content and stores the result as the entry's target
        /// accessor.
        /// </summary>
        private Medium? ValidateMemoMediumWithContentEntry(SSDXElement memoElement, User owner)
        {
            var mediumRefId = memoElement.GetStringAttributeNamed("content".NlsNeutral());
            var contentEntry = ContentEntries[mediumRefId!];
            return EstablishTargetMedium(contentEntry.SourceMediaAccessor!, owner, acc => contentEntry.TargetMediaAccessor = acc);
        }

        private Medium? ValidateMemoMediumWithDataSourceEntry(SSDXElement memoElement, User owner)
        {
            var mediumRefId = memoElement.GetStringAttributeNamed("loc".NlsNeutral());
            var dataSourceEntry = DataSourceEntries[mediumRefId!];
            return EstablishTargetMedium(dataSourceEntry.SourceMediaAccessor, owner, acc => dataSourceEntry.ExistingMedium = acc.Medium);
        }

        /// <summary>
        /// Makes the owner the source medium's owner, migrates the content as non-document media
        /// into the local library, stores the new accessor through the callback and returns its
        /// medium.
        /// </summary>
        private Medium? EstablishTargetMedium(MediaAccessor sourceMediaAccessor, User owner, Action<MediaAccessor> assignAccessorAction)
        {
            sourceMediaAccessor.UpdateMediumOwner(owner); //No need to know the migration result
            var targetMediaAccessor = ProjectBuilder!.MigrateNonDocumentMediaContent(sourceMediaAccessor, useLocalLibrary: true);
            assignAccessorAction(targetMediaAccessor);
            return targetMediaAccessor.Medium;
        }

        /// <summary>
        /// Memo version of the document child dispatch; it has no transcriptExtension branch, so
        /// such children are logged as unexpected.
        /// </summary>
        private void ProcessNonCommentDocumentChildElement(SSDXElement quotationElementCandidate, Memo memo, MediaContentType originalMediaContentType)
        {
            if (quotationElementCandidate.Name.Equals("layer".NlsNeutral()))
            {
                ProcessLayer(quotationElementCandidate, memo, originalMediaContentType);
            }
            else if (quotationElementCandidate.Name.Equals("quotations".NlsNeutral()))
            {
                ProcessQuotations(quotationElementCandidate, memo, originalMediaContentType);
            }
            else if (quotationElementCandidate.Name.Equals("q".NlsNeutral()))
            {
                ProcessValidatedQuotation(quotationElementCandidate, memo, null, originalMediaContentType);
            }
            else
            {
                Log.Warn("unexpected node (" + quotationElementCandidate.Name + ") in " + memo.Name);
            }
        }

        /// <summary>
        /// Handles network view folders when folders are supported, and otherwise each view
        /// directly. Network views run inside the single work unit that ProcessModel opens for the
        /// section.
        /// </summary>
        private void ProcessNetworkViewsSection(SSDXElement networkViewsSectionElement)
        {
            networkViewsSectionElement.WithChildElementsDoWhile((childElement, index, count) =>
            {
                if (SupportsFolders && childElement.Name.Equals("networkViewFolder"))
                {
                    ProcessNetworkViewFolder(childElement, ProjectBuilder!.CurrentProject.NetworkFolder);
                    return true;
                }

                ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));
                ProcessNetworkViewElement(childElement, networkViewsSectionElement.Name, null);
                return true;
            });
        }

        /// <summary>
        /// Same recursion as the document and memo folders, but nested network views are created in
        /// the current work unit.
        /// </summary>
        private void ProcessNetworkViewFolder(SSDXElement folderElement, Folder? parentFolder)
        {
            var id = folderElement.GetStringAttributeNamed("id");
            var props = this.GetEntityProperties(folderElement);

            id = GetValidatedId(id, props.Guid);
            var folder = ProjectBuilder!.AddFolder(id, props, EntityType.NetworkFolder, parentFolder);

            var commentElements = GetCommentEntriesWhileProcessingChilds(folderElement, childElement =>
            {
                if (childElement.Name.Equals("networkViewFolder"))
                {
                    ProcessNetworkViewFolder(childElement, folder);
                }
                else
                {
                    ProcessNetworkViewElement(childElement, folderElement.Name, folder);
                }
            });

            AddComment(folder, props.CommentKey, commentElements);
        }

        /// <summary>
        /// Creates a network view from validated properties, mapping "routing" and "lastUsedLayout"
        /// through ValueMappingHelper. Nodes come either from a "nodes" container or from direct
        /// "node" children. Nodes are only stored here and added in ConsolidateProject, when the
        /// entities they refer to exist.
        /// </summary>
        private void ProcessNetworkViewElement(SSDXElement networkViewElement, string parentSectionName, Folder? targetFolder)
        {
            if (!networkViewElement.Name.Equals("networkView".NlsNeutral()))
            {
                Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), networkViewElement.Name, parentSectionName));
                return;
            }

            var id = networkViewElement.GetStringAttributeNamed("id".NlsNeutral());
            var props = GetEntityProperties(networkViewElement);

            id = GetValidatedId(id, props.Guid);

            var exportedRouting = networkViewElement.GetStringAttributeNamed("routing".NlsNeutral());
            var lastUsedLayout = networkViewElement.GetStringAttributeNamed("lastUsedLayout".NlsNeutral());

            var nodeValues = new List<NetworkViewNodeValuesEntry>();
            var edgeValues = new List<NetworkViewEdgeEntry>();

            var commentElements = GetCommentEntriesWhileProcessingChilds(networkViewElement, networkNodeChildElement =>
            {
                // element "networkView"
                //   element "nodes"
                //     element "node"
                //   element "edges"
                //     element "edge"

                if (networkNodeChildElement.Name == "nodes".NlsNeutral())
                {
                    networkNodeChildElement.WithChildElementsDoWhile((nodeElement, index, count) =>
                    {
                        AddNodeDescriptionFor(ref nodeValues, nodeElement);
                        return true;
                    });
                    return;
                }

                if (networkNodeChildElement.Name == "edges".NlsNeutral())
                {
                    // forget about edges for now
                    return;
                }

                if (networkNodeChildElement.Name == "node".NlsNeutral())
                {
                    // Exported networks used to put the
                    // description somewhere else
                    AddNodeDescriptionFor(ref nodeValues, networkNodeChildElement);
                }
            });

            var networkView = ProjectBuilder!.AddNetworkView(id, props);
            networkView.Routing = ValueMappingHelper.RoutingTypeForImport(exportedRouting);
            networkView.LastUsedLayout = ValueMappingHelper.LayoutTypeForImport(lastUsedLayout);
            if (targetFolder != null)
                networkView.Folder = targetFolder;
            AddComment(networkView, props.CommentKey, commentElements);

            // That is heavier underneath, depending on member
            // counts and styles the nodes refer to.
            // So store a description of the node list here,
            // execute that at validation time for each network.
            networkViewNodeDescriptions[networkView] = nodeValues.ToArray();
            networkViewEdgeDescriptions[networkView] = edgeValues.ToArray();
        }

        /// <summary>
        /// Parses one node. The referenced entity comes from "target_guid" in unified model format
        /// and from "obj" otherwise. "x" and "y" are required and throw when absent, and size and
        /// flags are optional. A missing "zOrder" becomes the current count plus one; for example,
        /// a node without it added after 3 nodes gets 4. The ref parameter is never reassigned;
        /// only the list is modified.
        /// </summary>
        private void AddNodeDescriptionFor(ref List<NetworkViewNodeValuesEntry> nodeValues,
            SSDXElement networkNodeChildElement)
        {
            var nodeValueList = nodeValues;
            var objId = networkNodeChildElement.GetStringAttributeNamed(BundleInfo.UsesUnifiedModelFormat ? "target_guid".NlsNeutral() : "obj".NlsNeutral());
            var x = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(networkNodeChildElement, "x".NlsNeutral());
            var y = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(networkNodeChildElement, "y".NlsNeutral());

            var exportedWidth = networkNodeChildElement.GetIntegerAttributeNamed("w".NlsNeutral(), true);
            var exportedHeight = networkNodeChildElement.GetIntegerAttributeNamed("h".NlsNeutral(), true);
            var exportedShowComment = networkNodeChildElement.GetBoolAttributeNamed("showComment".NlsNeutral());
            var exportedShowPreview = networkNodeChildElement.GetBoolAttributeNamed("showPreview".NlsNeutral());
            var exportedShowGroundedness = networkNodeChildElement.GetBoolAttributeNamed("showGroundedness".NlsNeutral());
            var exportedShowDensity = networkNodeChildElement.GetBoolAttributeNamed("showDensity".NlsNeutral());
            var exportedOrder = networkNodeChildElement.GetIntegerAttributeNamed("zOrder".NlsNeutral(), false)
                                ?? (nodeValues.Count + 1); // ensure that nodes without proper defined z order are added at the end

            nodeValueList.Add(new NetworkViewNodeValuesEntry(objId!, x, y,
                exportedWidth, exportedHeight, exportedShowComment, exportedShowPreview,
                exportedShowGroundedness, exportedShowDensity, exportedOrder));
        }

        /// <summary>
        /// Stored node values. The size is set only when both width and height were given, and any
        /// missing flag becomes false.
        /// </summary>
        class NetworkViewNodeValuesEntry
        {
            public readonly string EntityId;
            public readonly Point Position;
            public readonly Size? Extend;
            public readonly bool ShowComment;
            public readonly bool ShowPreview;
            public readonly bool ShowGroundedness;
            public readonly bool ShowDensity;
            public readonly int Order;

            public NetworkViewNodeValuesEntry(string entityId, int x, int y, int? width, int? height,
                bool? showComment, bool? showPreview, bool? showGroundedness, bool? showDensity, int order)
            {
                EntityId = entityId;
                Position = new Point(x, y);
                Extend = width.HasValue && height.HasValue
                    ? new Size(width.Value, height.Value)
                    : null;
                ShowComment = showComment.GetValueOrDefault();
                ShowPreview = showPreview.GetValueOrDefault();
                ShowGroundedness = showGroundedness.GetValueOrDefault();
                ShowDensity = showDensity.GetValueOrDefault();
                Order = order;
            }
        }

        private class NetworkViewEdgeEntry
        {
            public readonly string SourceEntityId;
            public readonly string TargetEntityId;
            public readonly IReadOnlyCollection<NetworkViewEdgePointEntry> EdgePoints;

            public NetworkViewEdgeEntry(string sourceEntityId, string targetEntityId, IReadOnlyCollection<NetworkViewEdgePointEntry> edgePoints)
            {
                SourceEntityId = sourceEntityId;
                TargetEntityId = targetEntityId;
                EdgePoints = edgePoints;
            }
        }

        private class NetworkViewEdgePointEntry
        {
            public readonly float X;
            public readonly float Y;
            public readonly int Order;

            public NetworkViewEdgePointEntry(float x, float y, int order)
            {
                X = x;
                Y = y;
                Order = order;
            }
        }

        /// <summary>
        /// Node and edge descriptions per created view, waiting for ConsolidateProject.
        /// </summary>
        private readonly Dictionary<NetworkView, IEnumerable<NetworkViewNodeValuesEntry>> networkViewNodeDescriptions = new();
        private readonly Dictionary<NetworkView, IEnumerable<NetworkViewEdgeEntry>> networkViewEdgeDescriptions = new();

        private void ConsolidateNetworkViewNodesAndEdges()
        {
            ConsolidateNetworkViewNodes();
        }

        /// <summary>
        /// Adds every stored node to its view through the builder, which resolves each entity id by
        /// then. It runs in ConsolidateProject after the queued query-term actions.
        /// </summary>
        private void ConsolidateNetworkViewNodes()
        {
            foreach (var kvp in networkViewNodeDescriptions)
            {
                var networkView = kvp.Key;
                foreach (var item in kvp.Value)
                {
                    ProjectBuilder.AddNetworkViewNode(
                        networkView,
                        item.EntityId,
                        item.Position,
                        item.Extend,
                        item.ShowComment,
                        item.ShowPreview,
                        item.ShowGroundedness,
                        item.ShowDensity,
                        item.Order);
                }
            }
        }

        /// <summary>
        /// Query terms from the "queryTerms" section, by id. Smart tags and groups that reference a
        /// term only by id look it up here during consolidation.
        /// </summary>
        private readonly Dictionary<string, SSDXElement> QueryTermElements = new();

        /// <summary>
        /// Only indexes the terms; parsing happens when a tag or group that uses one is
        /// consolidated. A later term with the same id replaces the earlier one.
        /// </summary>
        private void ProcessQueryTermsSection(SSDXElement queryTermsSectionElement)
        {
            queryTermsSectionElement.WithChildElementsDoWhile(queryTermElement =>
            {
                if (!queryTermElement.Name.Equals("queryTerm".NlsNeutral()))
                {
                    Log.Warn($"unexpected node ({queryTermElement.Name}) in {queryTermsSectionElement.Name}");
                    return true;
                }

                var queryId = queryTermElement.GetStringAttributeNamed("id".NlsNeutral());
                QueryTermElements[queryId] = queryTermElement;
                return true;
            });
        }

        /// <summary>
        /// Uses the inline term element when there is one, and otherwise looks the term up by id;
        /// when neither exists it throws InvalidDataException. The parser extracts quotations,
        /// resolves entity references through the builder, and reads references from "target_guid"
        /// or "objId" depending on the format.
        /// </summary>
        private void ConsolidateQueryTerm(Tag smartTag, SSDXElement queryTermElement, string queryTermId)
        {
            if (queryTermElement == null)
            {
                QueryTermElements.TryGetValue(queryTermId, out queryTermElement);
            }

            if (queryTermElement == null)
            {
                throw new InvalidDataException(string.Format("missing query term entry for SmartTag: \"{0}\"".NlsNeutral(), smartTag.Name));
            }

            var parser = new XmlTermParser<Quotation>(queryTermElement, ExtractionPolicy.Quotations, ProjectBuilder.CurrentProject, id => ProjectBuilder.EntityWithRefId(id), BundleInfo.UsesUnifiedModelFormat ? "target_guid".NlsNeutral() : "objId".NlsNeutral());
            var termComponent = parser.Parse();
            smartTag.SetTerm(termComponent);
        }

        /// <summary>
        /// Chooses the term's element type by the group's exact runtime type. A group of any other
        /// type gets no term.
        /// </summary>
        private void ConsolidateQueryTerm(Group group, SSDXElement queryTermElement, string queryTermId)
        {
            var type = group.GetType();
            if (type == typeof(TagGroup))
            {
                EvaluateGroupTerm<Tag>(group, queryTermElement, queryTermId, term => ((TagGroup)group).SetTerm(term));
            }
            else if (type == typeof(MemoGroup))
            {
                EvaluateGroupTerm<Memo>(group, queryTermElement, queryTermId, term => ((MemoGroup)group).SetTerm(term));
            }
            else if (type == typeof(DocumentGroup))
            {
                EvaluateGroupTerm<Document>(group, queryTermElement, queryTermId, term => ((DocumentGroup)group).SetTerm(term));
            }
            else if (type == typeof(NetworkViewGroup))
            {
                EvaluateGroupTerm<NetworkView>(group, queryTermElement, queryTermId, term => ((NetworkViewGroup)group).SetTerm(term));
            }
        }

        /// <summary>
        /// Generic form of the tag version with element extraction. The parsed term is handed to
        /// the caller's assign action, which calls the concrete group's SetTerm.
        /// </summary>
        private void EvaluateGroupTerm<T>(Entity entity, SSDXElement queryTermElement, string queryTermId, Action<TermComponent<T>> assignAction)
        where T : Entity
        {
            if (queryTermElement == null)
            {
                QueryTermElements.TryGetValue(queryTermId, out queryTermElement);
            }

            if (queryTermElement == null)
            {
                throw new InvalidDataException(string.Format("missing query term entry for group: \"{0}\"".NlsNeutral(), entity.Name));
            }

            var parser = new XmlTermParser<T>(queryTermElement, ExtractionPolicy.Elements, ProjectBuilder.CurrentProject, id => ProjectBuilder.EntityWithRefId(id), BundleInfo.UsesUnifiedModelFormat ? "target_guid".NlsNeutral() : "objId".NlsNeutral());
            var termComponent = parser.Parse();
            assignAction(termComponent);
        }

        /// <summary>
        /// Creates relation types from "tagTagRel" and "quotQuotRel" elements and logs any other
        /// element. Properties are not validated, and the id may come from the guid. "symmetric"
        /// must be present, since reading its value throws InvalidOperationException otherwise. A
        /// transitive relation is never symmetric. "dashType" equal to "dash" gives a dashed style,
        /// and anything else gives a solid one.
        /// </summary>
        private void ProcessRelationsSection(SSDXElement relationsSectionElement)
        {
            relationsSectionElement.WithChildElementsDoWhile(relationElement =>
            {
                RelationCategory category;
                if (relationElement.Name.Equals("tagTagRel".NlsNeutral()))
                {
                    category = RelationCategory.TagTagRelation;
                }
                else if (relationElement.Name.Equals("quotQuotRel".NlsNeutral()))
                {
                    category = RelationCategory.QuotationQuotationRelation;
                }
                else
                {
                    Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), relationElement.Name, relationsSectionElement.Name));
                    return true;
                }

                var id = relationElement.GetStringAttributeNamed("id".NlsNeutral());
                // Here the comment key is read directly from the "comment" attribute instead of
                // from the properties, and it feeds AddComment below.
                var comment = relationElement.GetStringAttributeNamed("comment".NlsNeutral());
                var commentElements = GetCommentEntriesWhileProcessingChilds(relationElement);

                //if this property was not set then the relation is written without guid (which is the same as the empty guid)
                var props = GetEntityProperties(relationElement, false);
                id = GetValidatedId(id, props.Guid);

                //Name will be ignored for now
                var legacyId = relationElement.GetStringAttributeNamed("legacyID".NlsNeutral());

                var isSymmetric = relationElement.GetBoolAttributeNamed("symmetric".NlsNeutral())!.Value;
                var isTransitive = relationElement.GetBoolAttributeNamed("transitive".NlsNeutral());
                if (isTransitive.HasValue && isTransitive.Value)
                {
                    isSymmetric = false;
                }

                var dashType = relationElement.GetStringAttributeNamed("dashType".NlsNeutral());
                var dashStyle = !string.IsNullOrEmpty(dashType) && dashType.Equals("dash") ? RelationTypeDashStyle.Dash : RelationTypeDashStyle.Solid;

                var color = relationElement.GetStringAttributeNamed("color".NlsNeutral());
                var colorDefinition = ProjectBuilder!.GetColorDefinitionForId(color);

                var relation = ProjectBuilder.AddRelation(id, props!, legacyId, isSymmetric, dashStyle, category, colorDefinition!);
                AddComment(relation, comment, commentElements);
                return true;
            });
        }

        /// <summary>
        /// Creates or finds the layer numbered by "number" for the source, and adds each child
        /// quotation to it.
        /// </summary>
        private void ProcessLayer(SSDXElement layerElement, Source source, MediaContentType originalMediaContentType)
        {
            var exportedLayerNumber = layerElement.GetIntegerAttributeNamed("number".NlsNeutral(), false);
            var props = GetEntityProperties(layerElement, validateAttributes: false);

            Layer desiredLayer = ProjectBuilder!.EstablishLayer(source, exportedLayerNumber, props);

            layerElement.WithAllChildElementsDo(quotationElement =>
            {
                ProcessQuotation(quotationElement, source, desiredLayer, originalMediaContentType);
            });
        }

        /// <summary>
        /// Quotations listed outside a layer element go into the source's default layer.
        /// </summary>
        private void ProcessQuotations(SSDXElement quotationsElement, Source source, MediaContentType originalMediaContentType)
        {
            Layer desiredLayer = source.DefaultLayer()!;

            quotationsElement.WithAllChildElementsDo(quotationElement =>
            {
                ProcessQuotation(quotationElement, source, desiredLayer, originalMediaContentType);
            });
        }

        /// <summary>
        /// Accepts "quotation" and "q"; other children are logged and skipped.
        /// </summary>
        private void ProcessQuotation(SSDXElement quotationElement, Source source, Layer? desiredLayer, MediaContentType originalMediaContentType)
        {
            if (!quotationElement.Name.Equals("quotation".NlsNeutral()) && !quotationElement.Name.Equals("q".NlsNeutral()))
            {
                Log.Warn(String.Format("unexpected node ({0}) in {1}".NlsNeutral(), quotationElement.Name, source.Name));
                return;
            }

            ProcessValidatedQuotation(quotationElement, source, desiredLayer, originalMediaContentType);
        }

        /// <summary>
        /// Creates one quotation. It needs a "location" child with a recognized location type, or
        /// InvalidDataException is thrown. A "number" attribute always wins. Otherwise, without a
        /// layer the third '_'-part of the id is used and with a layer the last part is used; for
        /// example, "q_1_2_5" gives 2 without a layer and 5 with one.
        /// </summary>
        private void ProcessValidatedQuotation(SSDXElement quotationElement, Source source, Layer? desiredLayer, MediaContentType originalMediaContentType)
        {
            var id = quotationElement.GetStringAttributeNamed("id".NlsNeutral());
            var props = GetQuotationProperties(quotationElement);
            id = GetValidatedId(id, props.Guid);

            var commentElements = GetCommentEntriesWhileProcessingChilds(quotationElement);

            // in older versions zero or multiple are legal
            var locElement = quotationElement.GetChildNamed("location".NlsNeutral());
            if (locElement == null)
            {
                throw new InvalidDataException("missing location for quotation: ".NlsNeutral() + id);
            }

            var location = GetImportLocation(locElement, originalMediaContentType);
            if (location == null)
            {
                throw new InvalidDataException("missing location for quotation: ".NlsNeutral() + id);
            }

            var extractionMethod =
                desiredLayer == null ? QuotationNumberExtractionType.FromIdPosition2 : QuotationNumberExtractionType.FromNumberAttributeOrLastIdPosition;

            var number = GetQuotationNumber(quotationElement, id, extractionMethod);
            var quotation = ProjectBuilder!.AddQuotation(id, number, source, desiredLayer, props, location);

            AddComment(quotation, props.CommentKey, commentElements);
        }

        private int GetQuotationNumber(SSDXElement quotationElement, string quotId, QuotationNumberExtractionType extractionType)
        {
            var number = quotationElement.GetIntegerAttributeNamed("number".NlsNeutral(), false);
            if (number != null)
                return number.Value;

            // Empty parts are dropped here, unlike in GetDocumentNumber, so "q__3_4" splits into
            // q, 3 and 4.
            var parts = quotId.Split('_', StringSplitOptions.RemoveEmptyEntries);
            return int.Parse(extractionType == QuotationNumberExtractionType.FromIdPosition2 ? parts[2] : parts.Last());
        }

        private enum QuotationNumberExtractionType
        {
            FromIdPosition2,
            FromNumberAttributeOrLastIdPosition
        }

        /// <summary>
        /// Builds one import location from the children of a "location" element. Every recognized
        /// child replaces the previous answer, so the last one wins, and unknown children leave it
        /// untouched; with no recognized child the result is null. Required coordinates throw
        /// through the bundle's "WithExceptionIfAbsent" readers.
        /// </summary>
        private ImportLocation? GetImportLocation(SSDXElement locElement, MediaContentType originalMediaContentType)
        {
            ImportLocation? answer = null;

            locElement.WithChildElementsDoWhile(subLocElement =>
            {
                switch (subLocElement.Name)
                {
                    case "geoLoc":

                        var lon = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "longitude");
                        var lat = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "latitude");
                        var alt = subLocElement.GetFloatAttributeNamed("altitude");
                        var altMode = subLocElement.GetIntegerAttributeNamed("altitudeMode", false);
                        // Only altitudeMode 2 keeps the altitude as Unspecified; a missing or
                        // other value means the altitude is ignored.
                        var mode = altMode != null && altMode.GetValueOrDefault() == 2 ? AltitudeMode.Unspecified : AltitudeMode.IgnoreAltitude;
                        var azimuth = subLocElement.GetFloatAttributeNamed("azimuth");
                        var range = subLocElement.GetFloatAttributeNamed("range");
                        var tilt = subLocElement.GetFloatAttributeNamed("tilt");

                        answer = new(new CameraLocation(lon, lat, alt, mode, azimuth, range, tilt));

                        break;
                    case "graphicLoc":

                        var page = subLocElement.GetIntegerAttributeNamed("page", false);
                        var x = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "left");
                        var y = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "top");
                        var r = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "right");
                        var b = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "bottom");
                        // The size is taken as an absolute difference, so swapped edges still give
                        // positive extents; for example, left 10 and right 4 give width 6. A
                        // missing page defaults to 1.
                        answer = new(new GraphicLocation(page!.GetValueOrDefault(1), x, y, Math.Abs(r - x), Math.Abs(b - y)));

                        break;
                    case "multimediaLoc":

                        int start = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "start");

                        int end = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "end");
                        answer = new(new MultimediaLocation(start, end));

                        break;
                    case "segmentedTextLoc":

                        var startSegment = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "sSegment");
                        var startOffset = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "sOffset");
                        var endSegment = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "eSegment");
                        var endOffset = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "eOffset");

                        // Text locations carry the original media type, so offsets are interpreted
                        // against the content as stored in the bundle.
                        answer = new SegmentOffsetTextLocation(
                            startSegment, startOffset,
                            endSegment, endOffset,
                            originalMediaContentType);

                        break;

                    case "pdfIndexLoc":

                        var startPage = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "sPage");
                        var startIndex = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "sIndex");
                        var endPage = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "ePage");
                        var endIndex = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "eIndex");

                        answer = new UnvalidatedPDFTextLocation(
                              startPage,
                              startIndex,
                              endPage,
                              endIndex);
                        break;

                    case "pdfGraphicLoc":

                        //<pdfGraphicLoc page="7" left="258.24800000000005" top="281.07292473486084" right="539.2240000000001" bottom="435.9021719823656"/>
                        var exportedPage = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "page");
                        var left = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "left");
                        var top = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "top");
                        var right = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "right");
                        var bottom = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "bottom");
                        // After this, top is never below bottom; for example, top 100 and bottom
                        // 300 become top 300 and bottom 100.
                        if (top < bottom)
                        {
                            //PDF coordinates start at bottom left, so make sure that left bottom Y is smaller than left top Y
                            var temp = top;
                            top = bottom;
                            bottom = temp;
                        }

                        answer = new(new PDFGraphicLocation(exportedPage, left, top, right, bottom));

                        break;

                    case "surveyLoc":

                        var row = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "row");
                        var column = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "column");
                        var firstIndex = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "firstIndex");
                        var lastIndex = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "lastIndex");

                        answer = new(new SurveyLocation(row, column, firstIndex, lastIndex));

                        break;

                    default:
                        //not supported older formats so far
                        break;
                }

                return true;
            });

            return answer;
        }

        /// <summary>
        /// Resolves the documents of one synchro sequence. A document table must name exactly two
        /// existing documents: a non-PDF text document and an audio or video document. A table that
        /// names none that exist marks the sequence as invalid. Explicit document ids are resolved
        /// through the builder and cached together with their original media type.
        /// </summary>
        private class SynchroDocumentMapper
        {
            public bool IsInvalid { get; private set; }
            private readonly string SynchroSequenceName;
            private readonly TransferBundleProjectBuilder ProjectBuilder;
            private int IndexOfTextDocument;
            /// <summary>
            /// The two documents occupy index 0 and 1, so the multimedia index is always the other
            /// one.
            /// </summary>
            private int IndexOfMultiMediaDocument => 1 - IndexOfTextDocument;
            /// <summary>
            /// ElementAtOrDefault returns null while the list is empty, for example when there was
            /// no document table.
            /// </summary>
            public Document? TextDocument => DocumentList.ElementAtOrDefault(IndexOfTextDocument);
            private Document? MultiMediaDocument => DocumentList.ElementAtOrDefault(IndexOfMultiMediaDocument);
            public readonly List<Document> DocumentList = new();
            private readonly Dictionary<string, DocumentMappingEntry> DocumentMapping = new();

            public SynchroDocumentMapper(string synchroSequenceName, TransferBundleProjectBuilder projectBuilder, SSDXElement? documentTableElement = null)
            {
                SynchroSequenceName = synchroSequenceName;
                ProjectBuilder = projectBuilder;
                if (documentTableElement != null)
                {
                    InitializeWith(documentTableElement);
                }
            }

            /// <summary>
            /// Ids that the builder cannot resolve are skipped, so the count refers to existing
            /// documents only; for example, three entries with one unknown id still give a valid
            /// pair.
            /// </summary>
            private void InitializeWith(SSDXElement documentTableElement)
            {
                documentTableElement.WithChildElementsDoWhile(docEntry =>
                {
                    var attributeName = ProjectBuilder.BundleInfo.UsesUnifiedModelFormat ? "target_guid".NlsNeutral() : "docId".NlsNeutral();
                    var docId = docEntry.GetStringAttributeNamed(attributeName);
                    var doc = ProjectBuilder.GetDocumentForId(docId);
                    if (doc != null)
                    {
                        DocumentList.Add(doc);
                    }

                    return true;
                });

                if (DocumentList.Count != 2)
                {
                    if (!DocumentList.Any())
                    {
                        IsInvalid = true;
                        return;
                    }

                    throw new InvalidDataException($"unexpected amount of documents ({DocumentList.Count}) for synchronization sequence: \"{SynchroSequenceName}\"");
                }

                // If the first document is not text, the text document is assumed at index 1; for
                // example, [video, text] gives text index 1 and multimedia index 0. The pair check
                // below then rejects two text documents or a non-audio, non-video partner.
                IndexOfTextDocument = DocumentList[0].Medium!.MediaType.IsKindOfNonPDFText() ? 0 : 1;
                var textDocument = TextDocument!;
                var multiMediaDocument = MultiMediaDocument!;
                var pair = (textDocument.Medium!.MediaType, multiMediaDocument.Medium!.MediaType);
                if (!pair.Item1.IsKindOfNonPDFText() || (pair.Item2 != MediaContentType.Audio && pair.Item2 != MediaContentType.Video))
                {
                    throw new InvalidDataException("wrong document types for synchronization sequence: \"" + SynchroSequenceName + "\"");
                }
            }

            /// <summary>
            /// Without an explicit id the table's multimedia document is used, and that requires a
            /// document table; an explicit id goes through the cached mapping.
            /// </summary>
            public Document GetMultimediaDocumentFor(string? explicitDocId)
            {
                Document document;
                if (explicitDocId == null)
                {
                    if (!DocumentList.Any())
                    {
                        throw new TransferBundleProjectProcessorException("Expected document table is not present for synchronization sequence: \"" + SynchroSequenceName + "\"");
                    }
                    document = MultiMediaDocument!;
                }
                else
                {
                    document = GetMappedDocumentFor(explicitDocId, out var _);
                }

                return document;
            }

            /// <summary>
            /// Without an explicit id the table's text document is returned with AHtml2Text assumed
            /// as its type; it is null when there was no document table.
            /// </summary>
            public Document GetTextDocumentFor(string? explicitDocId, out MediaContentType mediaContentType)
            {
                Document document;
                if (explicitDocId == null)
                {
                    document = TextDocument!;
                    mediaContentType = MediaContentType.AHtml2Text;
                }
                else
                {
                    document = GetMappedDocumentFor(explicitDocId, out mediaContentType);
                }

                return document;
            }

            /// <summary>
            /// Looks up an explicit document id once and caches the document with the type its
            /// content had in the bundle. An unknown id throws.
            /// </summary>
            private Document GetMappedDocumentFor(string explicitDocId, out MediaContentType mediaContentType)
            {
                if (!DocumentMapping.TryGetValue(explicitDocId, out var mappingEntry))
                {
                    var document = ProjectBuilder.GetDocumentAndTransferMediaTypeForId(explicitDocId, out var originalMediaContentType);
                    if (document == null)
                    {
                        throw new TransferBundleProjectProcessorException("Expected document is not present for synchronization sequence: \"" + SynchroSequenceName + "\"");
                    }

                    mappingEntry = new DocumentMappingEntry(document, originalMediaContentType);
                    DocumentMapping[explicitDocId] = mappingEntry;
                }

                mediaContentType = mappingEntry.OriginalMediaContentType;
                return mappingEntry.Document;
            }

            private class DocumentMappingEntry
            {
                public Document Document { get; }
                public MediaContentType OriginalMediaContentType { get; }

                public DocumentMappingEntry(Document document, MediaContentType originalMediaContentType)
                {
                    Document = document;
                    OriginalMediaContentType = originalMediaContentType;
                }
            }
        }

        /// <summary>
        /// Reads each "synchroSequence". The mapper is built from the optional "synchroDocs" table,
        /// and a table without existing documents skips the sequence. The "synchronizations" child
        /// is required. Its synchro point candidates go to TranscriptSupport, which prepares the
        /// transcript extensions.
        /// </summary>
        private void ProcessSynchroSequencesSection(SSDXElement synchroSequencesSectionElement)
        {
            synchroSequencesSectionElement.WithChildElementsDoWhile(synchroSequenceElement =>
            {
                if (!synchroSequenceElement.Name.Equals("synchroSequence"))
                {
                    Log.Warn("unexpected node (" + synchroSequenceElement.Name + ") in " + synchroSequencesSectionElement.Name);
                    return true;
                }

                var props = GetEntityProperties(synchroSequenceElement, false);
                if (props.TextualId == null)
                {
                    props.TextualId = String.Empty; // no empty string (!= null) in ATLAS6 -> use empty string
                }
                var synchroSequenceName = props.TextualId;

                var synchroDocsElement = synchroSequenceElement.GetChildNamed("synchroDocs");
                // A missing "synchroDocs" element gives a mapper with an empty list that is not
                // invalid; positions then need explicit document ids.
                var helper = new SynchroDocumentMapper(synchroSequenceName, ProjectBuilder, synchroDocsElement);
                if (helper.IsInvalid)
                {
                    return true;
                }

                var synchroParentElement = synchroSequenceElement.GetChildNamed("synchronizations");
                if (synchroParentElement == null)
                {
                    throw new InvalidDataException("synchronizations missing for synchronization sequence: \"" + synchroSequenceName + "\"");
                }

                IReadOnlyCollection<SynchroPointCandidate> candidates = GetSynchroPointCandidatesForSychronizations(helper, synchroParentElement);
                TranscriptSupport.PrepareTranscriptExtensions(ProjectBuilder, candidates);

                return true;
            });
        }

        /// <summary>
        /// Turns each synchronization into one candidate made of its resolved positions.
        /// Unrecognized positions are skipped. Text positions are used only as segment-offset
        /// locations, whose media type is set from the mapped document. Multimedia positions attach
        /// to the multimedia document, and anything else is logged.
        /// </summary>
        private IReadOnlyCollection<SynchroPointCandidate> GetSynchroPointCandidatesForSychronizations(SynchroDocumentMapper documentMapper, SSDXElement synchronizationsElement)
        {
            var candidates = new List<SynchroPointCandidate>();
            synchronizationsElement.WithChildElementsDoWhile(synchronizationElement =>
            {
                var entries = new List<SynchroPointEntryCandidate>();
                synchronizationElement.WithChildElementsDoWhile(synchroPosElement =>
                {
                    var explicitDocId = SynchroPosition(synchroPosElement, out var explicitDocIdAsString);
                    if (explicitDocId == null)
                    {
                        return true;
                    }

                    if (explicitDocId.IsTextLocation)
                    {
                        if (explicitDocId is SegmentOffsetTextLocation segmentOffsetTextLocation)
                        {
                            // The null-forgiving operator does not change the value: a null id
                            // still reaches the mapper, which then falls back to the document
                            // table.
                            var document = documentMapper.GetTextDocumentFor(explicitDocIdAsString!, out var mediaContentType);
                            segmentOffsetTextLocation.MediaContentType = mediaContentType;
                            entries.Add(new SynchroPointEntryCandidate(document, segmentOffsetTextLocation));
                        }
                    }
                    else if (explicitDocId.IsMultimediaLocation)
                    {
                        var document = documentMapper.GetMultimediaDocumentFor(explicitDocIdAsString!);
                        entries.Add(new SynchroPointEntryCandidate(document, explicitDocId));
                    }
                    else
                    {
                        Log.Warn($"unexpected location type: {explicitDocId}");
                    }

                    return true;
                });

                candidates.Add(new SynchroPointCandidate(entries));
                return true;
            });
            return candidates;
        }

        /// <summary>
        /// Reads one synchro position and its optional document id ("target_guid" in unified model
        /// format, "docId" otherwise). Multimedia positions keep only their start. Text positions
        /// keep only start segment and offset, with -1 as end and an Unknown type that the caller
        /// replaces. Any other element name gives null.
        /// </summary>
        private ImportLocation? SynchroPosition(SSDXElement synchroPosElement, out string? explicitDocId)
        {
            ImportLocation? answer = null;

            explicitDocId = synchroPosElement.GetStringAttributeNamed(BundleInfo.UsesUnifiedModelFormat ? "target_guid" : "docId".NlsNeutral());

            switch (synchroPosElement.Name)
            {
                case "multimediaPos":
                    answer = new(MultimediaLocation.ForStart(TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPosElement, "start")));
                    break;
                case "segmentedTextPos":
                    var startSegment = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPosElement, "sSegment");
                    var startOffset = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPosElement, "sOffset");
                    answer = new SegmentOffsetTextLocation(startSegment, startOffset, -1, -1, MediaContentType.Unknown);
                    break;
            }

            return answer;
        }

        /// <summary>
        /// Flat tag reader for bundles without hierarchy and for smart tags. Each child with the
        /// expected name gets validated properties, a name checked by the builder, a color and
        /// comments. A query term, inline or by id, is queued for consolidation. Guids are made
        /// unique within this one call, so the tags and smartTags sections keep separate sets.
        /// </summary>
        private void ProcessTagsSection(SSDXElement tagsSectionElement, string expectedChildName)
        {
            var processedGuids = new HashSet<Guid>();
            tagsSectionElement.WithChildElementsDoWhile((tagElement, index, count) =>
            {
                ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));
                if (!tagElement.Name.Equals(expectedChildName))
                {
                    Log.Warn(String.Format("unexpected node ({0}) in {1}".NlsNeutral(), tagElement.Name, tagsSectionElement.Name));
                    return true;
                }

                var id = tagElement.GetStringAttributeNamed("id".NlsNeutral());
                var props = GetEntityProperties(tagElement);
                id = GetValidatedId(id, props.Guid);

                ProjectBuilder!.EnsureTagNameToBeValid(props);

                var commentElements = GetCommentEntriesWhileProcessingChilds(tagElement);

                var colorEntry = tagElement.GetStringAttributeNamed("color".NlsNeutral());
                var colorDefinition = ProjectBuilder.GetColorDefinitionForId(colorEntry);

                // For example, a second tag with guid G gets a fresh Guid.NewGuid(), and the new
                // value is recorded as well.
                if (props.Guid != null)
                {
                    var newGuid = props.Guid.Value;
                    if (processedGuids.Contains(newGuid))
                    {
                        newGuid = Guid.NewGuid();
                        props.Guid = newGuid;
                    }
                    processedGuids.Add(newGuid);
                }

                var tag = ProjectBuilder.AddTag(id, props, colorDefinition);
                AddComment(tag, props.CommentKey, commentElements);

                var queryTermId = tagElement.GetStringAttributeNamed("queryTerm".NlsNeutral());
                var queryTermElement = tagElement.GetChildNamed("queryTerm".NlsNeutral());
                if (queryTermElement != null || !string.IsNullOrEmpty(queryTermId))
                {
                    OnConsolidatingProjectActions.Add(() => ConsolidateQueryTerm(tag, queryTermElement!, queryTermId!));
                }

                return true;
            });
        }

        /// <summary>
        /// Walks tag elements recursively. The element names accepted depend on the parent. A
        /// folder element creates a folder and recurses with no parent tag inside that folder. A
        /// tag element creates the tag, places it in the current folder unless it represents a
        /// value, and recurses with itself as parent. Names that are not accepted are skipped
        /// without a warning.
        /// </summary>
        private void ProcessHierarchicalTags(SSDXElement tagsParentElement, Tag? parentTag, Folder currentFolder)
        {
            var expectedChildElementNames = GetExpectedChildElementNames(tagsParentElement, parentTag);
            tagsParentElement.WithChildElementsDoWhile((tagElement, index, count) =>
            {
                ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));
                if (!expectedChildElementNames.Contains(tagElement.Name))
                    return true;

                Tag? tag = null;
                switch (tagElement.Name)
                {
                    case "tagFolder":
                        // For example, tagFolder F containing tagCategory C containing tag T gives
                        // folder F, then C with no parent tag in F, then T under C as a category
                        // tag in F.
                        var createdFolder = ProcessTagFolder(tagElement, currentFolder);
                        this.ProcessHierarchicalTags(tagElement, null, createdFolder);
                        break;
                    case "tagCategory":
                        tag = ProcessTagCategory(tagElement, tagsParentElement, parentTag);
                        break;
                    case "tag":
                        tag = ProcessTag(tagElement, tagsParentElement, parentTag);
                        break;
                    case "tagVariable":
                        tag = ProcessTagVariable(tagElement, tagsParentElement, parentTag);
                        break;
                    case "tagVariableValue":
                        tag = ProcessTagVariableValue(tagElement, tagsParentElement, parentTag);
                        break;
                }

                if (tag != null)
                {
                    if (!tag.RepresentKindOfValue())
                    {
                        tag.Folder = currentFolder;
                    }
                    this.ProcessHierarchicalTags(tagElement, tag, currentFolder);
                }

                return true;
            });
        }

        /// <summary>
        /// Creates a tag folder from validated properties and adds its comments. Its non-comment
        /// children are walked afterwards by the caller's recursive call.
        /// </summary>
        private Folder ProcessTagFolder(SSDXElement tagElement, Folder? parentFolder)
        {
            var id = tagElement.GetStringAttributeNamed("id".NlsNeutral());
            var props = GetEntityProperties(tagElement);

            id = GetValidatedId(id, props.Guid);
            var folder = ProjectBuilder!.AddFolder(id!, props, EntityType.TagFolder, parentFolder);

            var commentElements = GetCommentEntriesWhileProcessingChilds(tagElement);
            AddComment(folder, props.CommentKey, commentElements);

            return folder;
        }

        /// <summary>
        /// A category also reads whether ad-hoc values are allowed and whether its values exclude
        /// each other; both stay null when absent.
        /// </summary>
        private Tag? ProcessTagCategory(SSDXElement tagElement, SSDXElement tagsParentElement, Tag? parentTag)
        {
            var commonTagProperties = GetCommonTagProperties(parentTag, tagElement, EffectiveType.Category);
            commonTagProperties.AllowAdHocValues = tagElement.GetBoolAttributeNamed("allowAdHocValues".NlsNeutral());
            commonTagProperties.MutuallyExclusive = tagElement.GetBoolAttributeNamed("mutuallyExclusive".NlsNeutral());

            return AddHierarchicalTag(parentTag, commonTagProperties);
        }

        private Tag? ProcessTag(SSDXElement tagElement, SSDXElement tagsParentElement, Tag? parentTag)
        {
            // A tag directly under a category becomes a category tag; everywhere else it is a
            // plain tag.
            var effectiveType = parentTag != null && parentTag.EffectiveType == EffectiveType.Category ? EffectiveType.CategoryTag : EffectiveType.Tag;
            var commonTagProperties = GetCommonTagProperties(parentTag, tagElement, effectiveType);
            commonTagProperties.QueryTermId = tagElement.GetStringAttributeNamed("queryTerm".NlsNeutral());

            return AddHierarchicalTag(parentTag, commonTagProperties);
        }

        /// <summary>
        /// A variable keeps its "variableType" string as read.
        /// </summary>
        private Tag? ProcessTagVariable(SSDXElement tagElement, SSDXElement tagsParentElement, Tag? parentTag)
        {
            var commonTagProperties = GetCommonTagProperties(parentTag, tagElement, EffectiveType.Variable);
            commonTagProperties.VariableTypeString = tagElement.GetStringAttributeNamed("variableType".NlsNeutral());

            return AddHierarchicalTag(parentTag, commonTagProperties);
        }

        /// <summary>
        /// A variable value keeps its "variableValue" string as read.
        /// </summary>
        private Tag? ProcessTagVariableValue(SSDXElement tagElement, SSDXElement tagsParentElement, Tag? parentTag)
        {
            var commonTagProperties = GetCommonTagProperties(parentTag, tagElement, EffectiveType.VariableValue);
            commonTagProperties.VariableValueString = tagElement.GetStringAttributeNamed("variableValue".NlsNeutral());

            return AddHierarchicalTag(parentTag, commonTagProperties);
        }

        /// <summary>
        /// Adds the tag through the builder and then its comments. A query term referenced by id is
        /// queued with a null element, so it must exist in the queryTerms section.
        /// </summary>
        private Tag? AddHierarchicalTag(Tag? parentTag, CommonTagProperties commonTagProperties)
        {
            var tag = ProjectBuilder!.AddTag(parentTag, commonTagProperties);

            var props = commonTagProperties.EntityProps!;
            AddComment(tag, props.CommentKey, commonTagProperties.CommentElements!);

            var queryTermId = commonTagProperties.QueryTermId;
            if (!string.IsNullOrEmpty(queryTermId))
            {
                OnConsolidatingProjectActions.Add(() => ConsolidateQueryTerm(tag, (SSDXElement?)null, queryTermId));
            }

            return tag;
        }

        /// <summary>
        /// Gathers what every hierarchical tag kind needs: an id (explicit or from the guid),
        /// validated properties, a name checked by the builder against the parent and kind, comment
        /// elements, a color and an optional "order" value.
        /// </summary>
        private CommonTagProperties GetCommonTagProperties(Tag? parentTag, SSDXElement tagElement, EffectiveType effectiveType)
        {
            var commonTagProperties = new CommonTagProperties();
            commonTagProperties.EffectiveType = effectiveType;
            commonTagProperties.Id = tagElement.GetStringAttributeNamed("id".NlsNeutral());
            commonTagProperties.EntityProps = GetEntityProperties(tagElement);

            var props = commonTagProperties.EntityProps!;
            commonTagProperties.Id = GetValidatedId(commonTagProperties.Id, props.Guid);

            ProjectBuilder!.EnsureTagNameToBeValid(parentTag, props, effectiveType);

            commonTagProperties.CommentElements = GetCommentEntriesWhileProcessingChilds(tagElement);

            var colorEntry = tagElement.GetStringAttributeNamed("color".NlsNeutral());
            commonTagProperties.ColorDefinition = ProjectBuilder.GetColorDefinitionForId(colorEntry);

            commonTagProperties.Order = tagElement.GetDoubleAttributeNamed("order".NlsNeutral());

            return commonTagProperties;
        }

        /// <summary>
        /// At the root, or inside a folder, tags, categories, folders and variables are accepted. A
        /// category accepts only tags, a variable accepts only variable values, and any other tag
        /// accepts no children.
        /// </summary>
        private IReadOnlyCollection<string> GetExpectedChildElementNames(SSDXElement tagsParentElement, Tag? parentTag)
        {
            if (parentTag == null)
                return new string[] { "tag".NlsNeutral(), "tagCategory".NlsNeutral(), "tagFolder".NlsNeutral(), "tagVariable".NlsNeutral() };

            switch (parentTag.EffectiveType)
            {
                case EffectiveType.Category:
                    return new string[] { "tag".NlsNeutral() };
                case EffectiveType.Variable:
                    return new string[] { "tagVariableValue".NlsNeutral() };
                default:
                    return Array.Empty<string>();
            }
        }

        /// <summary>
        /// Hierarchical bundles start at the project's tag folder with no parent tag; other bundles
        /// read flat "tag" elements.
        /// </summary>
        private void ProcessTagsSection(SSDXElement tagsSectionElement)
        {
            if (SupportsHierarchicalCodes)
            {
                ProcessHierarchicalTags(tagsSectionElement, null, ProjectBuilder!.CurrentProject.TagFolder!);
            }
            else
            {
                ProcessTagsSection(tagsSectionElement, "tag".NlsNeutral());
            }
        }

        /// <summary>
        /// Smart tags are always read flat; their terms are set during consolidation.
        /// </summary>
        private void ProcessSmartTagsSection(SSDXElement tagsSectionElement)
        {
            ProcessTagsSection(tagsSectionElement, "smartTag".NlsNeutral());
        }

        private void ProcessWordListsSection(SSDXElement wordListsSectionElement)
        {
            wordListsSectionElement.WithChildElementsDoWhile((wordListElement, index, count) =>
            {
                ProcessWordListElement(wordListElement, index, count);
                return true;
            });
        }
        /// <summary>
        /// Adds one "wordList" with unvalidated properties; other element names are ignored without
        /// a warning. The list type is compared after lower-casing, so "GO" gives Go, while a
        /// missing or unknown type gives Stop. Entries are read from all child elements.
        /// </summary>
        private void ProcessWordListElement(SSDXElement wordListElement, int index, int count)
        {
            ExtendStatusText(() => "{0}/{1}".NlsNeutral().InvariantFormat(index, count));
            if (!wordListElement.Name.Equals("wordList".NlsNeutral()))
                return;

            var entityProperties = GetEntityProperties(wordListElement, validateAttributes: false);
            var type = wordListElement.GetStringAttributeNamed("listType".NlsNeutral());
            type = (type ?? string.Empty).ToLower();
            var listType = WordListType.Stop;
            switch (type)
            {
                case "stop":
                    listType = WordListType.Stop;
                    break;
                case "go":
                    listType = WordListType.Go;
                    break;
            }
            var commentString = wordListElement.GetStringAttributeNamed("commentString".NlsNeutral());

            var wordList = ProjectBuilder!.AddWordList(entityProperties, listType, commentString);
            wordListElement.WithAllChildElementsDo(wordListEntryElement =>
            {
                ProcessWordlistEntryElement(wordListEntryElement, wordList);
            });
        }

        /// <summary>
        /// Adds one "wordListEntry". An entry without a guid is logged and skipped. "isEnabled"
        /// defaults to true and "isRegEx" to false.
        /// </summary>
        private void ProcessWordlistEntryElement(SSDXElement wordListEntryElement, WordList wordList)
        {
            if (!wordListEntryElement.Name.Equals("wordListEntry".NlsNeutral()))
            {
                Log.Warn(String.Format("unexpected node ({0}) in {1}".NlsNeutral(), wordListEntryElement.Name, wordList.Name));
                return;
            }

            var guid = wordListEntryElement.GetGuidAttribute(null);
            if (guid == null)
            {
                Log.Warn(string.Format("guid missing on word list entry in {0}".NlsNeutral(), wordList.Name));
                return;
            }

            var wordListEntryText = wordListEntryElement.GetStringAttributeNamed("text".NlsNeutral());
            var isEnabled = wordListEntryElement.GetBoolAttributeNamed("isEnabled".NlsNeutral()) ?? true;
            var isRegEx = wordListEntryElement.GetBoolAttributeNamed("isRegEx".NlsNeutral()) ?? false;
            var commentString = wordListEntryElement.GetStringAttributeNamed("commentString".NlsNeutral());
            ProjectBuilder!.AddWordListEntry(wordList, guid.Value, wordListEntryText, isEnabled, isRegEx, commentString);
        }

        /// <summary>
        /// Final pass after every section has been read. It consolidates quotation names and
        /// high-water marks, runs the queued query-term actions for smart tags and groups, adds the
        /// stored network nodes, then consolidates users and the password hash.
        /// </summary>
        private void ConsolidateProject(WorkUnit wu)
        {
            //Quotation-Names
            ConsolidateQuotationNames(wu);

            //HighWaterMarks
            ProjectBuilder!.ConsolidateHighwaterMarks(wu);

            //conslidate Smart Groups and Smart Codes
            foreach (var action in OnConsolidatingProjectActions)
            {
                action();
            }

            //TAG-867 - Fix Network Nodes/Edges when empty or missing GUIDS
            ConsolidateNetworkViewNodesAndEdges();

            // Users
            ProjectBuilder.ConsolidateUsers(wu);

            ProjectBuilder.ConsolidatePasswordhash(wu);
        }

        /// <summary>
        /// The builder converts all pending quotation locations at once. The first callback gets
        /// the total amount and sets up status, a progress range of 0..amount and cancel; the
        /// second advances progress by one per step. Without a client the first returns early and
        /// the second does nothing.
        /// </summary>
        private void ConvertPendingLocations()
        {
            ProjectBuilder!.ConvertPendingLocationsBulk(
                amount =>
                {
                    if (AsyncClient == null)
                        return;

                    AsyncClient.StatusText = UiStrings.Global__Converting_Quotation_Locations.UiString();
                    AsyncClient.SetProgress(0, amount, 0);
                    AsyncClient.IsProgressVisible = true;
                    if (AsyncClient.IsCancelable)
                        AsyncClient.IsCancelEnabled = true;
                },
                () =>
                {
                    //sets the progress value didn't work in OpenClient as expected
                    AsyncClient?.SetProgress(AsyncClient.ProgressValue + 1);
                });
        }

        private void ConsolidateQuotationNames(WorkUnit wu)
        {
            ProjectBuilder!.ConsolidateQuotationNames(wu);
        }




        /// <summary>
        /// Query-term actions queued by tags and groups; ConsolidateProject runs them in the order
        /// they were queued.
        /// </summary>
        private readonly List<Action> OnConsolidatingProjectActions = new();

        /// <summary>
        /// True only with a work client whose IsCanceled is set; without a client an import can
        /// never be canceled.
        /// </summary>
        public bool Canceled
        {
            get
            {
                return AsyncClient is { IsCanceled: true };
            }
        }
    }
}
