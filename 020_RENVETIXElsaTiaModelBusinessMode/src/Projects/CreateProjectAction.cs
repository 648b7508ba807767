/*
 * Creates a new project in a freshly created project library and seeds it with the defaults a
 * project starts with: thirteen color definitions, eight internal relation types, seven concept
 * and eight hyperlink relation types, four internal memo types, four root folders and default stop
 * lists. InternalExecute runs the library action, builds the project for a license-derived user or
 * the library root user, and attaches it to the library. It can re-record creation under a system
 * principal, then adds library defaults and word lists, and may finally update the project info.
 * CreateImportProjectSession follows a similar path for imports: it records caller-supplied
 * creation and modification data before adding the library defaults. The static helpers take a
 * project argument, so they work on any project; the Ensure helpers add an item only when lookup
 * finds none.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using static RENVETIX.ElsaTia.Common.Contract;
using Folder = RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>
    /// Business action for creation of new projects.
    /// </summary>
    public class CreateProjectAction : ApplicationBusinessAction<Project, NoExecuteParameters>
    {
        /// <summary>
        /// Holds the requested name; InternalExecute takes ConformingName from it after
        /// EnsureNameToBeUnique, and CheckName validates through it.
        /// </summary>
        protected ProjectInfoNamingRule ProjectInfoNamingRule;

        /// <summary>
        /// Created in the constructor so that LibraryId is known before execution; InternalExecute
        /// runs it and CreateFileStructure delegates to it.
        /// </summary>
        private readonly CreateProjectLibraryAction LibraryAction;
        
        /// <summary>
        /// Legacy id of the concept relation type "is a property of"; AddLibraryDefaults creates it
        /// under this id and EnsureIsAPropertyOfRelationType looks it up by the same id.
        /// </summary>
        internal const string IsAPropertyOfLegacyId = "PROP";

        /// <summary>
        /// When false, InternalExecute skips UpdateProjectInfoAction, so no project info entry is
        /// updated or registered as opened.
        /// </summary>
        public bool CreateProjectInfo = true;

        public CreateProjectAction(string name, ApplicationSession session) : base(session)
        {
            // The lambda reads Session.LocalLibrary.ProjectInfos each time the rule needs it, so
            // uniqueness is checked against the collection as it stands at check time, not at
            // construction.
            ProjectInfoNamingRule = new ProjectInfoNamingRule(() => Session.LocalLibrary.ProjectInfos);

            ProjectInfoNamingRule.Name = name;

            LibraryAction = new CreateProjectLibraryAction(Session, LibraryCreationType.New);
            // Copied from the library action so callers can read the new library's id before
            // Execute runs.
            LibraryId = LibraryAction.LibraryId;
        }

        /// <summary>
        /// Gets/sets the name of the new project.
        /// </summary>
        public string Name
        {
            get { return ProjectInfoNamingRule.Name; }
            set
            {
                ProjectInfoNamingRule.Name = value;
                // Clearing here keeps an InvalidNameError raised for an earlier name from
                // remaining once the name changes.
                ClearValidationResults();
            }
        }

        /// <summary>
        /// When non-empty, becomes the project's comment and is also handed to
        /// UpdateProjectInfoAction.
        /// </summary>
        public string ProjectComment { get; set; }

        /// <summary>
        /// If set, the project and its comment are recorded as created by this system principal.
        /// </summary>
        public SystemPrincipalKind? CreatorPrincipal { get; set; }
        /// <summary>
        /// Gets the LibraryId assigned to the newly created project.
        /// </summary>
        public Guid LibraryId { get; private set; }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            // InternalExecute later runs UpdateProjectInfoAction on
            // WorkUnit.FromAmbientTransaction, which needs a transaction to be present.
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override Project InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The library is created inside the caller's work unit; its root user is the fallback
            // owner and owns every default added later.
            ProjectLibrary library = LibraryAction.Execute(executeParameters.WorkUnit);
            var poemRoot = library.RootUser;
            // Without a license, user and poemRoot are the same object.
            var user = GetUserForLicense(Session, poemRoot) ?? poemRoot;

            // Must run before the Project is constructed, because the constructor receives
            // ConformingName rather than the raw Name.
            ProjectInfoNamingRule.EnsureNameToBeUnique();

            var p = new Project(ProjectInfoNamingRule.ConformingName, user, user);
            // Passes null here, where the import path passes the caller's saveId.
            p.InitializeSaveId(null);

            // Both users point at the new project; when no license exists this is one assignment
            // made twice to the same user.
            poemRoot.Project = p;
            user.Project = p;
            library.AddProject(p);
            
            p.InitializeProjectFlagsForNewProject();
        
            // Must precede GetAiPrincipal below, which looks up a principal that this call sets up
            // on the project.
            SystemPrincipals.EnsureSystemPrincipals(p);

            var commentCreator = user;

            // With a principal set, the original creation timestamp is kept, the change log is
            // flushed, and creation is recorded again by the system user at that same time. The
            // project then shows that principal as creator, and the comment is attributed to it as
            // well.
            if (CreatorPrincipal.HasValue)
            {
                var systemUser = SystemPrincipals.GetAiPrincipal(p, CreatorPrincipal.Value);
                var creationTimeOfProject = p.CreationTimestamp;
                p.ChangeLog.FlushChangeLog();
                p.RecordCreation(systemUser, creationTimeOfProject);
                commentCreator = systemUser;
            }

            // Null and empty comments both skip comment creation.
            if (!string.IsNullOrEmpty(ProjectComment))
            {
                // commentCreator is never null here, so AddComment stamps the comment with that
                // user and DateTime.Now instead of the root user and the default date.
                AddComment(p, p, ProjectComment, commentCreator);
            }

            // The defaults themselves are owned by the library root user and stamped with
            // BusinessDefaults.DefaultDateTime, whichever user created the project.
            AddLibraryDefaults(p); // must be after assigning creation data
            AddDefaultWordLists(p);

            // Takes its work unit from the ambient transaction rather than from executeParameters.
            if (CreateProjectInfo)
            {
                var updateAction = new UpdateProjectInfoAction(Session, library, ProjectComment) {RegisterAsOpened = true};
                updateAction.Execute(WorkUnit.FromAmbientTransaction());
            }

            return p;
        }

        /// <summary>
        /// Returns a new user matching the current license.
        /// </summary>
        /// <param name="applicationSession">The application session.</param>
        /// <param name="root">The root.</param>
        /// <returns>A user if the application is configured to use a license, otherwise null.</returns>
        private static User GetUserForLicense(ApplicationSession applicationSession, User root)
        {
            // A null license yields null, and both callers then fall back to the library root
            // user.
            Model.Core.Licensing.ILicenseInformation license = applicationSession.License;
            if (license == null)
            {
                return null;
            }

            string userName = license.UserName;
            // A reserved name is trimmed and suffixed, so a reserved "X " becomes "X (2)"; names
            // that are not reserved pass through untouched, including surrounding spaces.
            if (BusinessDefaults.IsReservedUsername(userName))
            {
                userName = userName.Trim() + " (2)";
            }

            // The root user is passed for both user arguments, and the license supplies the user
            // id.
            return new User(userName, license.UserId, root, root);
        }



        /// <summary>
        /// Records an InvalidNameError instead of throwing, so validation collects the error
        /// alongside any from the base class.
        /// </summary>
        private void CheckName()
        {
            if (!ProjectInfoNamingRule.IsNameValid())
            {
                ValidationErrors.Add(new InvalidNameError());
            }
        }

        protected override void InternalCheckRules()
        {
            // Base rules run first, and the name check adds to the same ValidationErrors.
            base.InternalCheckRules();

            CheckName();
        }

        /// <summary>
        /// Separate from Execute and delegated to the library action created in the constructor.
        /// </summary>
        public void CreateFileStructure()
        {
            LibraryAction.CreateFileStructure();
        }

        /// <summary>
        /// The memo type is created with the library root user and the default date; the returned
        /// value is whatever AddMemoType returns.
        /// </summary>
        internal static MemoType AddInternalMemoType(Project project, Guid internalMemoTypeId)
        {
            var user = project.Library.RootUser;
            DateTime timestamp = BusinessDefaults.DefaultDateTime;
            return project.AddMemoType(MemoType.CreateInternalType(internalMemoTypeId, user, timestamp));
        }

        /// <summary>
        /// Order matters: memo types come first, then colors and internal relation types (which
        /// provide black), then root folders, then the concept and hyperlink relation types that
        /// need black. Every item uses the library root user and BusinessDefaults.DefaultDateTime,
        /// so project.Library must already be set.
        /// </summary>
        internal static void AddLibraryDefaults(Project project)
        {
            DateTime dateTime = BusinessDefaults.DefaultDateTime;
            User owner = project.Library.RootUser;

            project.LastSanityCheck = new SanityCheckInfo(SanityCheckResultState.NotChecked, dateTime);
            // Only the plain memo type becomes DefaultMemoType; the return values for commentary,
            // theory and AI summary are discarded.
            project.DefaultMemoType = AddInternalMemoType(project, MemoType.MemoTypeIdForMemo);
            AddInternalMemoType(project, MemoType.MemoTypeIdForCommentary);
            AddInternalMemoType(project, MemoType.MemoTypeIdForTheory);
            AddInternalMemoType(project, MemoType.MemoTypeIdForAISummary);

            // The out value is the black definition just added to the project; every relation type
            // below is colored with it.
            AddInternalRelationTypesAndColors(project, owner, out var black, dateTime);

            AddRootFolders(project, owner);

            // One variable serves both groups: the next seven calls add Concept types, and it is
            // reassigned to Hyperlink before the remaining eight.
            var category = RelationCategory.Concept;

            AddRelationType(project, "ASSO", (string)UiStrings.CreateProjectAction__is_associated_with.UiString(),
                true, 0, category, black, owner, KnownIds.IsAssociatedWithSampleCodeCodeRelationTypeId,
                (string)UiStrings.CreateProjectAction__Establish_a_reciprocal_relation_between_concepts〳Period〵.UiString());
            AddRelationType(project, "BTP", (string)UiStrings.CreateProjectAction__is_part_of.UiString(),
                false, 0, category, black, owner, KnownIds.IsPartOfSampleCodeCodeRelationTypeId,
                (string)UiStrings.CreateProjectAction__Use_the_〳QuotOpen〵part_of〳QuotClose〵_relation_to_link_entities_〳ParenOpen〵not.UiString());
            AddRelationType(project, "CAUSA", (string)UiStrings.CreateProjectAction__is_cause_of.UiString(),
                false, 0, category, black, owner, KnownIds.IsCauseOfSampleCodeCodeRelationTypeId,
                (string)UiStrings.CreateProjectAction__Represent_causal_links〳Comma〵_processes〳Comma〵_etc〳Period〵.UiString());
            // Calls without a final description argument pass a null comment, so no comment entity
            // is created for that relation type.
            AddRelationType(project, "CONTRA", (string)UiStrings.Global__contradicts.UiString(),
                true, 0, category, black, owner, "90F7C728-6FC5-421F-A471-A6A8820FFFFC");
            AddRelationType(project, "ISA", (string)UiStrings.CreateProjectAction__is_a.UiString(),
                false, 0, category, black, owner, "EA6DAECD-298C-4786-B098-EE3F730DE48F",
                (string)UiStrings.CreateProjectAction__Use_the_〳QuotOpen〵is_a〳QuotClose〵_relation_to_link_specific_concepts.UiString());
            AddRelationType(project, "NONAME", (string)UiStrings.CreateProjectAction__noname.UiString(),
                true, 0, category, black, owner, KnownIds.NoNameCodeCodeRelationTypeId,
                (string)UiStrings.CreateProjectAction__If_no_other_relation_applies_for_a_link〳Comma〵_this.UiString());
            AddRelationType(project, IsAPropertyOfLegacyId, (string)UiStrings.CreateProjectAction__is_a_property_of.UiString(),
                false, 0, category, black, owner, KnownIds.IsAPropertyOfSampleCodeCodeRelationTypeId,
                (string)UiStrings.CreateProjectAction__Establish_a_meta_relation_between_a_concept_and_its.UiString());

            category = RelationCategory.Hyperlink;

            AddRelationType(project, "CONTINUE", (string)UiStrings.CreateProjectAction__continued_by.UiString(),
                false, 0, category, black, owner, "8078770D-C858-43BB-8F8E-CD71704C3EC4",
                (string)UiStrings.CreateProjectAction__A_is_continued_by_B.UiString());
            // "CONTRA" also exists in the Concept group under a different id, so a legacy id alone
            // does not identify a relation type; lookups also pass a category.
            AddRelationType(project, "CONTRA", (string)UiStrings.Global__contradicts.UiString(),
                false, 0, category, black, owner, KnownIds.ContradictsSampleHyperlinkRelationTypeId);
            AddRelationType(project, "CRIT", (string)UiStrings.CreateProjectAction__criticizes.UiString(),
                false, 0, category, black, owner, "B8DF18FF-4318-4AF0-8237-2D936CE2D1D9",
                (string)UiStrings.CreateProjectAction__A_is_a_critique_of_B.UiString());
            AddRelationType(project, "DISC", (string)UiStrings.CreateProjectAction__discusses.UiString(),
                false, 0, category, black, owner, KnownIds.DiscussesSampleHyperlinkRelationTypeId,
                (string)UiStrings.CreateProjectAction__A_discusses_B.UiString());
            AddRelationType(project, "EXPANDS", (string)UiStrings.CreateProjectAction__expands.UiString(),
                false, 0, category, black, owner, "91BFB206-3868-4B22-9C5E-900441333239");
            AddRelationType(project, "EXPL", (string)UiStrings.CreateProjectAction__explains.UiString(),
                false, 0, category, black, owner, "44181F64-79F8-45EC-8FD8-CD7428589CEB",
                (string)UiStrings.CreateProjectAction__A_explains_B.UiString());
            AddRelationType(project, "JUST", (string)UiStrings.CreateProjectAction__justifies.UiString(),
                false, 0, category, black, owner, "3EE1C7A3-99BF-44A7-AABF-1A722F4C381A",
                (string)UiStrings.CreateProjectAction__A_justifies_B.UiString());
            AddRelationType(project, "SUPP", (string)UiStrings.CreateProjectAction__supports.UiString(),
                false, 0, category, black, owner, "BD8B7539-3D5E-4858-A047-56712B397F38",
                (string)UiStrings.CreateProjectAction__A_supports_B.UiString());
        }

        /// <summary>
        /// Adds thirteen colors and eight internal relation types, returning black through the out
        /// parameter. A null timestamp falls back to BusinessDefaults.DefaultDateTime; the colors
        /// are always stamped with the default date through CreateColor, whatever timestamp is
        /// passed.
        /// </summary>
        internal static void AddInternalRelationTypesAndColors(Project project, User owner,
                                                               out ColorDefinition black,
                                                               DateTime? timestampParamter = null)
        {
            DateTime timestamp = timestampParamter ?? BusinessDefaults.DefaultDateTime;

            black = CreateColor(AtlasColor.Black, (string)UiStrings.CreateProjectAction__Black.UiString(), owner, KnownIds.ColorIdBlack);
            project.AddColorDefinition(black);
            project.AddColorDefinition(CreateColor(AtlasColor.Red, (string)UiStrings.Global__Red.UiString(), owner, KnownIds.ColorIdRed));
            project.AddColorDefinition(CreateColor(AtlasColor.Orange, (string)UiStrings.CreateProjectAction__Orange.UiString(), owner, KnownIds.ColorIdOrange));
            project.AddColorDefinition(CreateColor(AtlasColor.Yellow, (string)UiStrings.CreateProjectAction__Yellow.UiString(), owner, KnownIds.ColorIdYellow));
            project.AddColorDefinition(CreateColor(AtlasColor.LightGreen, (string)UiStrings.CreateProjectAction__Light_Green.UiString(), owner, KnownIds.ColorIdLightGreen));
            project.AddColorDefinition(CreateColor(AtlasColor.DarkGreen, (string)UiStrings.CreateProjectAction__Dark_Green.UiString(), owner, KnownIds.ColorIdDarkGreen));
            project.AddColorDefinition(CreateColor(AtlasColor.Turquoise, (string)UiStrings.CreateProjectAction__Turquoise.UiString(), owner, KnownIds.ColorIdTurquoise));
            project.AddColorDefinition(CreateColor(AtlasColor.LightBlue, (string)UiStrings.CreateProjectAction__Light_Blue.UiString(), owner, KnownIds.ColorIdLightBlue));
            project.AddColorDefinition(CreateColor(AtlasColor.DarkBlue, (string)UiStrings.CreateProjectAction__Dark_Blue.UiString(), owner, KnownIds.ColorIdDarkBlue));
            project.AddColorDefinition(CreateColor(AtlasColor.Purple, (string)UiStrings.CreateProjectAction__Purple.UiString(), owner, KnownIds.ColorIdPurple));
            project.AddColorDefinition(CreateColor(AtlasColor.Pink, (string)UiStrings.CreateProjectAction__Pink.UiString(), owner, KnownIds.ColorIdPink));
            project.AddColorDefinition(CreateColor(AtlasColor.Brown, (string)UiStrings.CreateProjectAction__Brown.UiString(), owner, KnownIds.ColorIdBrown));
            project.AddColorDefinition(CreateColor(AtlasColor.Gray, (string)UiStrings.CreateProjectAction__Gray.UiString(), owner, KnownIds.ColorIdGray));

            // Each internal relation type has a fixed known id and is passed black, so
            // AddInternalRelationType overrides its color.
            AddInternalRelationType(project, new RelationType("Code->Quotation", false, RelationTypeStyle.DefaultLineStyle, RelationCategory.ConceptToDocument, owner, owner, KnownIds.CodeQuotationRelationTypeId, timestamp), black);
            AddInternalRelationType(project, new RelationType("Memo->Quotation", true, RelationTypeStyle.DefaultLineStyle, RelationCategory.MiscToDocument, owner, owner, KnownIds.MemoQuotationRelationTypeId, timestamp), black);
            AddInternalRelationType(project, new RelationType("Memo->Document", true, RelationTypeStyle.DefaultLineStyle, RelationCategory.MiscToPrimaryDocument, owner, owner, KnownIds.MemoDocumentRelationTypeId, timestamp), black);
            AddInternalRelationType(project, new RelationType("Memo->Group", true, RelationTypeStyle.DefaultLineStyle, RelationCategory.MiscToGroup, owner, owner, KnownIds.MemoGroupRelationTypeId, timestamp), black);
            AddInternalRelationType(project, new RelationType("Memo->Network", true, RelationTypeStyle.DefaultLineStyle, RelationCategory.MiscToNetwork, owner, owner, KnownIds.MemoNetworkRelationTypeId, timestamp), black);
            AddInternalRelationType(project, new RelationType("Memo->Code", true, RelationTypeStyle.DefaultLineStyle, RelationCategory.MiscToConcept, owner, owner, KnownIds.MemoCodeRelationTypeId, timestamp), black);
            AddInternalRelationType(project, new RelationType("Memo->Memo", true, RelationTypeStyle.DefaultLineStyle, RelationCategory.MiscToMisc, owner, owner, KnownIds.MemoMemoRelationTypeId, timestamp), black);
            AddInternalRelationType(project, new RelationType("Code->Document", false, RelationTypeStyle.DefaultLineStyle, RelationCategory.ConceptToPrimaryDocument, owner, owner, KnownIds.CodeDocumentRelationTypeId, timestamp), black);
        }

        internal static void AddInternalRelationType(Project project, RelationType relationType,
                                                     ColorDefinition color = null)
        {
            // A null color leaves whatever color the relation type already carries.
            if (color != null)
            {
                relationType.ColorDefinition = color;
            }

            project.AddRelationType(relationType);
        }

        private static void AddRelationType(Project project, string legacyId, string name, bool symmetric,
                                            RelationTypeDashStyle lineStyle,
                                            RelationCategory category, ColorDefinition color, User owner, string guidString,
                                            string comment = null)
        {
            // new Guid throws a FormatException on a malformed string, so a bad literal fails this
            // call before anything is added.
            AddRelationType(project, legacyId, name, symmetric, lineStyle, category, color, owner,
                            new Guid(guidString), comment);
        }

        private static void AddRelationType(Project project, string legacyId, string name, bool symmetric, RelationTypeDashStyle lineStyle,
                                            RelationCategory category, ColorDefinition color, User owner, Guid id,
                                            string comment = null)
        {
            DateTime timestamp = BusinessDefaults.DefaultDateTime;

            // Created with the root user for both user arguments and the default date; the color
            // is assigned afterwards because CreateDefault does not take one.
            RelationType result = RelationType.CreateDefault(id, name, legacyId, symmetric, lineStyle, category, owner,
                                                             owner, timestamp);
            result.ColorDefinition = color;

            AddRelationType(project, result, comment);
        }
        
        private static void AddRelationType(Project project, RelationType relationType, string comment = null)
        {
            project.AddRelationType(relationType);

            // Only null skips the comment; an empty string would still create a comment entity.
            if (comment != null)
            {
                AddComment(project, relationType, comment);
            }
        }

        /// <summary>
        /// Tries the legacy id within the Concept category first, then the known id, and adds the
        /// type only when both lookups miss. The result is read back from the project by known id,
        /// so callers get the stored instance. Only project is checked for null.
        /// </summary>
        internal static RelationType EnsureIsAPropertyOfRelationType(Project project, User owner)
        {
            RequiresNotNull(project, nameof(project));

            var isAPropertyOfRelTyp = project.GetRelationType(IsAPropertyOfLegacyId, RelationCategory.Concept);

            isAPropertyOfRelTyp ??= project.GetRelationType(KnownIds.IsAPropertyOfSampleCodeCodeRelationTypeId);


            if (isAPropertyOfRelTyp != null)
            {
                return isAPropertyOfRelTyp;
            }

            // Reuses the project's black color when present, so repeated repairs add no second
            // black definition.
            AddRelationType(project, IsAPropertyOfLegacyId, (string)UiStrings.CreateProjectAction__is_a_property_of.UiString(),
                false, 0, RelationCategory.Concept, EnsureBlackColorDefinition(project, owner), owner, KnownIds.IsAPropertyOfSampleCodeCodeRelationTypeId,
                (string)UiStrings.CreateProjectAction__Establish_a_meta_relation_between_a_concept_and_its.UiString());

            return project.GetRelationType(KnownIds.IsAPropertyOfSampleCodeCodeRelationTypeId);

        }

        /// <summary>
        /// Looks up black by its fixed id and creates it only when absent, using the same id and
        /// name as AddInternalRelationTypesAndColors.
        /// </summary>
        private static ColorDefinition EnsureBlackColorDefinition(Project project, User owner)
        {
            var blackColorDefinition = project.GetColorDefinition(KnownIds.ColorIdBlack);

            if (blackColorDefinition != null)
            {
                return blackColorDefinition;
            }

            var black = CreateColor(AtlasColor.Black, (string)UiStrings.CreateProjectAction__Black.UiString(), owner, KnownIds.ColorIdBlack);
            project.AddColorDefinition(black);
            return black;
        }

        /// <summary>
        /// Without a creationUser the comment belongs to the library root user at the default date;
        /// with one, it belongs to that user at local DateTime.Now. The text is serialized to
        /// memory, library content of that length is reserved and filled, and the content is
        /// wrapped in a plain-text Medium. A Comment with a new Guid is then set on the entity.
        /// </summary>
        private static void AddComment(Project project, Entity entity, string comment, User creationUser = null)
        {
            var library = project.Library;
            User creator = library.RootUser;
            DateTime created = BusinessDefaults.DefaultDateTime;

            if (creationUser != null)
            {
                creator = creationUser;
                created = DateTime.Now;
            }

            var textContent = new PlainTextContents(comment);
            var commentStream = new MemoryStream();
            textContent.Save(commentStream);
            // The length is read after Save has written everything, and the position must be at
            // zero for CopyTo to copy from the start.
            commentStream.Position = 0;
            var contentHandle = library.PrepareNewContent(commentStream.Length);
            commentStream.Position = 0;
            library.GetContentAccess(contentHandle).WithContentWriteStreamDo(stream => commentStream.CopyTo(stream));
            var commentStreamMedium = new Medium(null, contentHandle, MediaModel.MediaContentType.PlainText, null, creator);
            commentStreamMedium.RecordCreation(creator, created);

            var comm = Comment.Recreate(Guid.NewGuid(), commentStreamMedium, creator);
            comm.RecordCreation(creator, created);

            entity.SetComment(comm);
        }

        private static ColorDefinition CreateColor(AtlasColor predefinedColor, string name, User owner, Guid id)
        {
            // Foreground and background come from the predefined color, and creation is stamped
            // with the default date.
            ColorDefinition result = ColorDefinition.Recreate(name, predefinedColor.Foreground, predefinedColor.Background, owner, id);
            result.RecordCreation(owner, BusinessDefaults.DefaultDateTime);

            return result;
        }


        private static Folder CreateRootFolder(string name, EntityType contentType, User owner, Guid id)
        {
            // Each root folder has a fixed id; ContentType below sets which kind of entity it
            // holds.
            var result = new Folder(InstantiationReason.Normal, id, name, null, owner);
            result.ContentType = contentType;
            result.RecordCreation(owner, BusinessDefaults.DefaultDateTime);
            return result;
        }

        /// <summary>
        /// Adds four folders, for documents, codes, memos and networks, and stores each one in the
        /// matching project property.
        /// </summary>
        private static void AddRootFolders(Project project, User owner)
        {
            Folder documentFolder = CreateRootFolder((string)UiStrings.Global__Documents.UiString(), EntityType.Document, owner, Folder.DocumentFolderId);
            project.AddFolder(documentFolder);
            project.DocumentFolder = documentFolder;

            Folder tagFolder = CreateRootFolder((string)UiStrings.Global__Codes.UiString(), EntityType.Tag, owner, Folder.TagFolderId);
            project.AddFolder(tagFolder);
            project.TagFolder = tagFolder;

            Folder memoFolder = CreateRootFolder((string)UiStrings.Global__Memos.UiString(), EntityType.Memo, owner, Folder.MemoFolderId);
            project.AddFolder(memoFolder);
            project.MemoFolder = memoFolder;

            Folder networkFolder = CreateRootFolder((string)UiStrings.Global__Networks.UiString(), EntityType.GraphicalView, owner, Folder.NetworkFolderId);
            project.AddFolder(networkFolder);
            project.NetworkFolder = networkFolder;
        }

        /// <summary>
        /// Ensures the word-list files first. If the project has no lists, every default name is
        /// installed; otherwise only names not yet present are. It reads the matching .xlsx files
        /// from the user word-list folder and adds each one as a stop list with its words.
        /// </summary>
        public static void AddDefaultWordLists(Project project)
        {
            EnsureStopAndGoListFiles();

            bool IsListPresent(string stopListName) => project.WordLists.Any(list => list.Name == stopListName);

            var hasWordLists = project.WordLists.Any();
            // With three default names and one already present, only the other two are read; with
            // no lists at all, the full default set is read.
            var wordListsNamesTobeInstalled = hasWordLists
                ? ImportExportStoppGoLists.DefaultStopListsNames.Where(name => !IsListPresent(name)).ToArray()
                : ImportExportStoppGoLists.DefaultStopListsNames;
            if (!wordListsNamesTobeInstalled.Any())
            {
                return;
            }

            var stopWordDocumentLocation = FolderManager.Current.SpecialFolderATLASUserWordLists();
            var filesNames = wordListsNamesTobeInstalled.Select(stopListName => Path.Combine(stopWordDocumentLocation, stopListName + ".xlsx")).ToArray();
            var wordListData = ReadStopGoListsHelper.ReadWordListDescriptions(filesNames);
            var stopListDescriptions = ImportExportStoppGoLists.ReadStopListDefinitions();
            foreach (WordListData data in wordListData)
            {
                var wordListName = data.Name;

                // A name without a known definition gets a fresh Guid, so its id differs on each
                // project where it is installed.
                var wordListGuid = stopListDescriptions
                    .GetValueOrDefault(wordListName)?
                    .StopListGuid ?? Guid.NewGuid();

                // hasWordLists was taken before the loop, so the duplicate and naming checks apply
                // only to projects that already had lists.
                if (hasWordLists)
                {
                    // A match on either name or id skips the list, so an existing list with a
                    // known default id is never duplicated under another name.
                    if (project.WordLists.Any(list => list.Name == wordListName || list.Id == wordListGuid))
                    {
                        continue;
                    }

                    var verifier = new WordListNamingRule(() => project.WordLists) { Name = wordListName };
                    // Lists whose name fails the naming rule are skipped without error.
                    if (!verifier.IsNameValid())
                    {
                        continue;
                    }
                }

                var wordList = Model.NaturalLanguageProcessing.StopAndGo.WordList.Recreate(wordListGuid, Model.NaturalLanguageProcessing.StopAndGo.WordListType.StopList, wordListName, data.Comment);
                project.WordLists.Add(wordList);
                foreach (WordData wordData in data.Words)
                {
                    var word = new Model.NaturalLanguageProcessing.StopAndGo.Word(wordData.Text, wordData.IsRegex);
                    // Enabled state and comment are copied per word, together with the regex flag
                    // given to the constructor.
                    word.IsEnabled = wordData.IsEnabled;
                    word.Comment = wordData.Comment;

                    wordList.Contents.Add(word);
                }
            }
        }
        /// <summary>
        /// If the user folder cannot be created as writable, it returns without installing.
        /// AddDefaultWordLists still goes on afterwards and reads from that folder.
        /// </summary>
        public static void EnsureStopAndGoListFiles()
        {
            var stopWordDocumentPath = FolderManager.Current.SpecialFolderATLASAppDataWordLists();
            var userWordDocumentPath = FolderManager.Current.SpecialFolderATLASUserWordLists();

            if (FolderManager.Current.CreateWritableDirectory(userWordDocumentPath) == false)
            {
                return;
            }

            var import = new ImportExportStoppGoLists();
            import.CheckIfWordsListsArePresentAndInstallMissing(stopWordDocumentPath, userWordDocumentPath);
        }

        /// <summary>
        /// Unlike InternalExecute, this path keeps projectName as given without making it unique,
        /// and adds no system principals, word lists or project info. Defaults are added only after
        /// creation and modification data are recorded.
        /// </summary>
        internal static ProjectSession CreateImportProjectSession(WorkUnit wu, ApplicationSession appSession, Guid? guid,
                                                                  string projectName, Func<ProjectSession, User> getOwnerFunction,
                                                                  DateTime created, Func<ProjectSession, User> getCreatorFunction,
                                                                  DateTime? modified, Func<ProjectSession, User> getModifierFunction,
                                                                  int documentHighwaterMark = 0, Guid? saveId = null,
                                                                  bool addCloudSyncProjectIgnoreSetting = false)
        {
            var createProjectLibraryAction = new CreateProjectLibraryAction(appSession, LibraryCreationType.Import);
            ProjectLibrary library = createProjectLibraryAction.Execute(wu);

            ProjectSession projectSession = appSession.CreateProjectSession(library, cloudSyncProjectIgnoreSetting: addCloudSyncProjectIgnoreSetting);
            User user = GetUserForLicense(appSession, library.RootUser) ?? library.RootUser;
            // The license user, or the root user without a license, becomes the session's current
            // user and the project owner.
            projectSession.CurrentUser = user;

            User owner = user;

            Project project = new Project(guid, projectName, owner);
            project.InitializeSaveId(saveId);

            // Each call assigns Project only when it differs, so passing the same user several
            // times is harmless.
            RegisterUserForProject(project, user);
            RegisterUserForProject(project, library.RootUser);
            RegisterUserForProject(project, owner);

            project.DocumentHighwaterMark = documentHighwaterMark;

            // Must precede the creator and modifier lookups below, so users the library gains here
            // can be found through the session.
            RegisterProjectOnLibrary(library, project);

            // Either function may return null; the creator falls back to the owner, and the
            // modifier falls back to the creator.
            User creator = getCreatorFunction(projectSession) ?? owner;

            project.RecordCreation(creator, created);
            creator.Project = project;

            // Without a modified time no modification is recorded, and getModifierFunction is not
            // called.
            if (modified != null)
            {
                User modifier = getModifierFunction(projectSession) ?? creator;
                project.RecordModification(modifier, modified.Value);
                modifier.Project = project;
            }

            AddLibraryDefaults(project); // must be after assigning creation data

            return projectSession;
        }

        private static void RegisterUserForProject(Project project, User projectUser)
        {
            // Assigns only on a difference, leaving a user already bound to this project
            // untouched.
            if ((projectUser.Project != project))
            {
                projectUser.Project = project;
            }
        }

        private static void RegisterProjectOnLibrary(ProjectLibrary projectLibrary, Project project)
        {
            // ToHashSet materializes the missing users before AddUser changes projectLibrary.Users
            // and drops duplicates. Users are added before the project itself.
            foreach (var user in project.Users.Where(u => !projectLibrary.Users.Contains(u)).ToHashSet())
            {
                projectLibrary.AddUser(user);
            }

            projectLibrary.AddProject(project);
        }
    }
}
