/*
 * Declares the stored state of a Project and the metadata objects that read and write it. Each
 * scalar or reference property on Project is a thin wrapper that passes a static definition object
 * from the nested Properties class to GetProperty or SetProperty, and that definition then reads
 * or writes a private field of the Properties storage instance that CreatePropertyStorage returns.
 * Owned collections are relationship sets created in InitializeCollectionProperties; each set is
 * bound to a relation definition whose GetRelatedObjects hands back that same set instance.
 * AcceptPrimary and AcceptSecondary pass the owned items, the four default folders and the
 * referenced types to a visitor helper, with the project as second argument.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    public partial class Project
    {
        /// <summary>
        /// Casts the class definition from DefinitionOverride to ProjectDefinition, giving typed
        /// access to the relation definitions that InitializeCollectionProperties reads. It goes
        /// through AtlasModelDefinition.Current on every call, so it follows whatever model is
        /// current at that moment rather than one stored on the instance.
        /// </summary>
        public ProjectDefinition Definition { get { return (ProjectDefinition)this.DefinitionOverride; } }

        /// <summary>
        /// Answers the framework's request for this object's class definition by looking up the
        /// current model each time; private protected makes it visible only to derived classes
        /// inside this assembly.
        /// </summary>
        private protected override ClassDefinition DefinitionOverride { get { return AtlasModelDefinition.Current.Project; } }

        /// <summary>
        /// Supplies the Project-specific storage object; the property and relation definitions
        /// below are typed against Project.Properties and read its private fields, so the storage
        /// the framework keeps for a Project has to be this nested type.
        /// </summary>
        protected override  RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }
        /// <summary>
        /// Document counter kept in storage; AutoNumberDocument pre-increments it to number new
        /// documents, AcceptDocumentHighwaterMark raises it to a given number, and
        /// InitializeProperties starts it at 0.
        /// </summary>
        public int DocumentHighwaterMark { get { return GetProperty<Project, Int32>(Properties.DocumentHighwaterMarkProperty); } set { SetProperty<Project, Int32>(Properties.DocumentHighwaterMarkProperty, value); } }
        /// <summary>
        /// The getter returns the SanityCheckInfo reference held in storage and the setter replaces
        /// it through SetProperty, with no copy or validation at this level.
        /// </summary>
        public SanityCheckInfo LastSanityCheck { get { return GetProperty<Project, SanityCheckInfo>(Properties.LastSanityCheckProperty); } set { SetProperty<Project, SanityCheckInfo>(Properties.LastSanityCheckProperty, value); } }
        /// <summary>
        /// Holds the SaveId that was current before the last UseNewSaveId call, which copies SaveId
        /// here before drawing a new Guid.
        /// </summary>
        public Guid PreviousSaveId { get { return GetProperty<Project, Guid>(Properties.PreviousSaveIdProperty); } set { SetProperty<Project, Guid>(Properties.PreviousSaveIdProperty, value); } }
        /// <summary>
        /// Stored as one ProjectFlagsEnum value, so changing a single bit means reading the
        /// property, combining with | or with &amp; ~, and assigning the result back;
        /// InitializeProjectFlagsForNewProject writes the starting set.
        /// </summary>
        public ProjectFlagsEnum ProjectFlags { get { return GetProperty<Project, ProjectFlagsEnum>(Properties.ProjectFlagsProperty); } set { SetProperty<Project, ProjectFlagsEnum>(Properties.ProjectFlagsProperty, value); } }
        /// <summary>
        /// Identifies the current save; InitializeSaveId sets it to a supplied or new Guid, and
        /// UseNewSaveId moves the old value into PreviousSaveId first.
        /// </summary>
        public Guid SaveId { get { return GetProperty<Project, Guid>(Properties.SaveIdProperty); } set { SetProperty<Project, Guid>(Properties.SaveIdProperty, value); } }

        /// <summary>
        /// Raw key of the default memo type, hidden from editor completion and writable only inside
        /// Project. It pairs with DefaultMemoType, whose relation definition names
        /// DefaultMemoTypeIdProperty as its RelatedObjectIdProperty, and CheckDataIntegrity checks
        /// that a MemoType with this id exists.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid DefaultMemoTypeId { get { return GetProperty<Project, Guid>(Properties.DefaultMemoTypeIdProperty); } private set { SetProperty<Project, Guid>(Properties.DefaultMemoTypeIdProperty, value); } }
        /// <summary>
        /// Object side of the same reference, not mapped as a column; reads and writes go through
        /// DefaultMemoTypeRelationDefinition, which keeps an ObjectReference in storage and
        /// resolves a bare id through the MemoType cache of the library repository.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public MemoType DefaultMemoType { get { return GetProperty<Project, MemoType>(Properties.DefaultMemoTypeProperty); } set { SetProperty<Project, MemoType>(Properties.DefaultMemoTypeProperty, value); } }
        /// <summary>
        /// Key of the document folder; the setter is private, so outside code changes the folder
        /// only through DocumentFolder, and CheckDataIntegrity checks this id rather than the
        /// resolved object.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid DocumentFolderId { get { return GetProperty<Project, Guid>(Properties.DocumentFolderIdProperty); } private set { SetProperty<Project, Guid>(Properties.DocumentFolderIdProperty, value); } }
        /// <summary>
        /// Folder that AddDocument assigns to documents arriving without one; the document
        /// grounding maximum scans its direct subfolders, AcceptPrimary visits it, and
        /// CheckModelIntegrity reports it when null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Folder DocumentFolder { get { return GetProperty<Project, Folder>(Properties.DocumentFolderProperty); } set { SetProperty<Project, Folder>(Properties.DocumentFolderProperty, value); } }

        /// <summary>
        /// Key of the memo folder, paired with MemoFolder through
        /// MemoFolderRelationDefinition.RelatedObjectIdProperty and checked by CheckDataIntegrity.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid MemoFolderId { get { return GetProperty<Project, Guid>(Properties.MemoFolderIdProperty); } private set { SetProperty<Project, Guid>(Properties.MemoFolderIdProperty, value); } }
        /// <summary>
        /// Folder that AddMemo assigns to memos without one; ComputeMaxMemoCounts walks the folders
        /// inside it at any depth.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Folder MemoFolder { get { return GetProperty<Project, Folder>(Properties.MemoFolderProperty); } set { SetProperty<Project, Folder>(Properties.MemoFolderProperty, value); } }

        /// <summary>
        /// Key of the network folder, hidden from editor completion and written only inside
        /// Project.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid NetworkFolderId { get { return GetProperty<Project, Guid>(Properties.NetworkFolderIdProperty); } private set { SetProperty<Project, Guid>(Properties.NetworkFolderIdProperty, value); } }
        /// <summary>
        /// Folder that AddNetworkView gives to views that have none; while it is null such views
        /// keep a null folder.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Folder NetworkFolder { get { return GetProperty<Project, Folder>(Properties.NetworkFolderProperty); } set { SetProperty<Project, Folder>(Properties.NetworkFolderProperty, value); } }

        /// <summary>
        /// Key of the tag entity relation type; unlike the folder ids it pairs with a RelationType,
        /// resolved through the repository's RelationType cache.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid TagEntityRelationTypeId { get { return GetProperty<Project, Guid>(Properties.TagEntityRelationTypeIdProperty); } private set { SetProperty<Project, Guid>(Properties.TagEntityRelationTypeIdProperty, value); } }
        /// <summary>
        /// The setter is internal, wider than the private id setters, so code elsewhere in this
        /// assembly may assign the relation type; AcceptSecondary visits it as a referenced, not
        /// owned, object.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public RelationType TagEntityRelationType { get { return GetProperty<Project, RelationType>(Properties.TagEntityRelationTypeProperty); } internal set { SetProperty<Project, RelationType>(Properties.TagEntityRelationTypeProperty, value); } }

        /// <summary>
        /// Key of the tag folder, the id side of TagFolder, checked by CheckDataIntegrity.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid TagFolderId { get { return GetProperty<Project, Guid>(Properties.TagFolderIdProperty); } private set { SetProperty<Project, Guid>(Properties.TagFolderIdProperty, value); } }
        /// <summary>
        /// Folder that AddTag assigns to tags without one when RepresentKindOfValue() is false; the
        /// tag maxima walk the folders inside it recursively.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Folder TagFolder { get { return GetProperty<Project, Folder>(Properties.TagFolderProperty); } set { SetProperty<Project, Folder>(Properties.TagFolderProperty, value); } }

        /// <summary>
        /// Exposes the full relationship set, so callers may add and remove views directly;
        /// NetworkView items also live in NetworkViews, each set bound to its own relation
        /// definition.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<NetworkView, Project> AdHocNetworkViews { get { return this._AdHocNetworkViews; } }
        
        /// <summary>
        /// Full set of color definitions; AddColorDefinition sets the item's Project before adding,
        /// and both GetColorDefinition overloads scan it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<ColorDefinition, Project> ColorDefinitions { get { return this._ColorDefinitions; } }
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<DocumentGroup, Project> DocumentGroups { get { return this._DocumentGroups; } }
        
        /// <summary>
        /// Typed as IReadOnlyModelSet although the field is a full relationship set, so outside
        /// code adds documents through AddDocument, which fills in folder and project first; Links,
        /// Memos, NetworkViews and Tags are narrowed the same way.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public IReadOnlyModelSet<Document> Documents { get { return this._Documents; } }
        
        /// <summary>
        /// Read-only view over the links; AddLink is the public path for additions.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public IReadOnlyModelSet<Link> Links { get { return this._Links; } }

        /// <summary>
        /// The location tables (transcript to media associations) of the project.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, Project> LocationTables { get { return this._LocationTables; } }
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<MemoGroup, Project> MemoGroups { get { return this._MemoGroups; } }
        
        /// <summary>
        /// Searched by both GetMemoType overloads; AddMemoType sets the memo type's Project before
        /// adding it here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<MemoType, Project> MemoTypes { get { return this._MemoTypes; } }
        
        /// <summary>
        /// Read-only view; AddMemo adds and RemoveMemo removes through the backing set, and the
        /// memo maxima and the quotation query read from it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public IReadOnlyModelSet<Memo> Memos { get { return this._Memos; } }
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<NetworkViewGroup, Project> NetworkViewGroups { get { return this._NetworkViewGroups; } }
        
        /// <summary>
        /// Read-only view; AddNetworkView adds to the backing set and RemoveNetworkViews removes
        /// batches from it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public IReadOnlyModelSet<NetworkView> NetworkViews { get { return this._NetworkViews; } }
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<RelationTypeGroup, Project> RelationTypeGroups { get { return this._RelationTypeGroups; } }
        
        /// <summary>
        /// Scanned linearly by both GetRelationType overloads and by the lazily cached relation
        /// type properties.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<RelationType, Project> RelationTypes { get { return this._RelationTypes; } }
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<TagGroup, Project> TagGroups { get { return this._TagGroups; } }
        
        /// <summary>
        /// Read-only view; AddTag adds to the backing set and may also register the tag as a root
        /// code.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public IReadOnlyModelSet<Tag> Tags { get { return this._Tags; } }
        
        /// <summary>
        /// AddUser sets user.Project before adding to this set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<User, Project> Users { get { return this._Users; } }
        
        /// <summary>
        /// AddWordList sets the list's Project before adding to this set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ProjectLibraryObjectRelationshipSet<WordList, Project> WordLists { get { return this._WordLists; } }

        /// <summary>
        /// Backing sets for the collection properties; they are assigned once in
        /// InitializeCollectionProperties and read directly by the GetRelatedObjects methods of the
        /// nested relation definitions, which, being nested inside Project, may read these private
        /// fields.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<NetworkView, Project> _AdHocNetworkViews;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<ColorDefinition, Project> _ColorDefinitions;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<DocumentGroup, Project> _DocumentGroups;
        
        /// <summary>
        /// The field is the full set while Documents exposes it read-only; AddDocument and
        /// RemoveDocument modify it directly, and the document TrackChanges compares changed
        /// collections against this instance.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<Document, Project> _Documents;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<Link, Project> _Links;

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, Project> _LocationTables;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<MemoGroup, Project> _MemoGroups;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<MemoType, Project> _MemoTypes;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<Memo, Project> _Memos;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<NetworkViewGroup, Project> _NetworkViewGroups;
        
        /// <summary>
        /// Backing set for NetworkViews, distinct from _AdHocNetworkViews though holding the same
        /// item type; the network view TrackChanges matches against this instance.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<NetworkView, Project> _NetworkViews;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<RelationTypeGroup, Project> _RelationTypeGroups;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<RelationType, Project> _RelationTypes;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<TagGroup, Project> _TagGroups;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<Tag, Project> _Tags;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<User, Project> _Users;
        
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        private ProjectLibraryObjectRelationshipSet<WordList, Project> _WordLists;
        
        /// <summary>
        /// Creates one relationship set per owned collection, each given this project as owner and
        /// the matching relation definition from Definition, so a set and its definition's
        /// GetRelatedObjects refer to the same object.
        /// </summary>
        protected override void InitializeCollectionProperties()
        {
            // The base call runs first so inherited collections exist before the Project sets;
            // until this method has run, the backing fields are null and the collection properties
            // return null.
            base.InitializeCollectionProperties();
            
            // AdHocNetworkViews and NetworkViews hold the same item type but are separate sets,
            // told apart only by the relation definition passed here.
            this._AdHocNetworkViews = new ProjectLibraryObjectRelationshipSet<NetworkView, Project>(this, this.Definition.AdHocNetworkViewsRelation);
			this._ColorDefinitions = new ProjectLibraryObjectRelationshipSet<ColorDefinition, Project>(this, this.Definition.ColorDefinitionsRelation);
			this._DocumentGroups = new ProjectLibraryObjectRelationshipSet<DocumentGroup, Project>(this, this.Definition.DocumentGroupsRelation);
			this._Documents = new ProjectLibraryObjectRelationshipSet<Document, Project>(this, this.Definition.DocumentsRelation);
			this._Links = new ProjectLibraryObjectRelationshipSet<Link, Project>(this, this.Definition.LinksRelation);
			// This relation is read from Definition.LocationTables, without the Relation suffix
			// the other members carry.
			this._LocationTables = new ProjectLibraryObjectRelationshipSet<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, Project>(this, this.Definition.LocationTables);
			this._MemoGroups = new ProjectLibraryObjectRelationshipSet<MemoGroup, Project>(this, this.Definition.MemoGroupsRelation);
			this._MemoTypes = new ProjectLibraryObjectRelationshipSet<MemoType, Project>(this, this.Definition.MemoTypesRelation);
			this._Memos = new ProjectLibraryObjectRelationshipSet<Memo, Project>(this, this.Definition.MemosRelation);
			this._NetworkViewGroups = new ProjectLibraryObjectRelationshipSet<NetworkViewGroup, Project>(this, this.Definition.NetworkViewGroupsRelation);
			this._NetworkViews = new ProjectLibraryObjectRelationshipSet<NetworkView, Project>(this, this.Definition.NetworkViewsRelation);
			this._RelationTypeGroups = new ProjectLibraryObjectRelationshipSet<RelationTypeGroup, Project>(this, this.Definition.RelationTypeGroupsRelation);
			this._RelationTypes = new ProjectLibraryObjectRelationshipSet<RelationType, Project>(this, this.Definition.RelationTypesRelation);
			this._TagGroups = new ProjectLibraryObjectRelationshipSet<TagGroup, Project>(this, this.Definition.TagGroupsRelation);
			this._Tags = new ProjectLibraryObjectRelationshipSet<Tag, Project>(this, this.Definition.TagsRelation);
			this._Users = new ProjectLibraryObjectRelationshipSet<User, Project>(this, this.Definition.UsersRelation);
			this._WordLists = new ProjectLibraryObjectRelationshipSet<WordList, Project>(this, this.Definition.WordListsRelation);

        }

        /// <summary>
        /// Feeds the visitor the objects this project owns, with the project as second argument:
        /// inherited objects first through the base call, then the items of the collections in the
        /// fixed order below, then the four default folders.
        /// </summary>
        internal override void AcceptPrimary(RENVETIX.ElsaTia.Model.Visiting.ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);

			// Each loop enumerates the public property, which returns the backing set created in
			// InitializeCollectionProperties, so the items are the live members of that set.
			foreach (NetworkView target in this.AdHocNetworkViews)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (ColorDefinition target in this.ColorDefinitions)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (DocumentGroup target in this.DocumentGroups)
			{
				visitor.VisitPrimary(target, this);
			}
			// Documents and Memos are walked through their read-only views; the items are the same
			// objects held in the backing sets.
			foreach (Document target in this.Documents)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (Link target in this.Links)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (MemoGroup target in this.MemoGroups)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (MemoType target in this.MemoTypes)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (Memo target in this.Memos)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (NetworkViewGroup target in this.NetworkViewGroups)
			{
				visitor.VisitPrimary(target, this);
			}
			// NetworkViews is walked separately from AdHocNetworkViews, so a view held in both
			// sets would be passed twice.
			foreach (NetworkView target in this.NetworkViews)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (RelationTypeGroup target in this.RelationTypeGroups)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (RelationType target in this.RelationTypes)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (TagGroup target in this.TagGroups)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (Tag target in this.Tags)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (User target in this.Users)
			{
				visitor.VisitPrimary(target, this);
			}
			foreach (WordList target in this.WordLists)
			{
				visitor.VisitPrimary(target, this);
			}

			// The folders come after the collections and are passed as read, including null when a
			// folder reference is not set.
			visitor.VisitPrimary(this.DocumentFolder, this);
			visitor.VisitPrimary(this.TagFolder, this);
			visitor.VisitPrimary(this.MemoFolder, this);
			visitor.VisitPrimary(this.NetworkFolder, this);
        }

        /// <summary>
        /// Reports objects the project refers to but does not own, as secondary visits: the default
        /// memo type, the eight fixed relation types and the tag entity relation type.
        /// </summary>
        internal override void AcceptSecondary(RENVETIX.ElsaTia.Model.Visiting.ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);

			// Reading the lazy relation type properties here resolves and caches any that were not
			// looked up yet, so a secondary walk also fills those caches.
			visitor.VisitSecondary(this.DefaultMemoType, this);
			visitor.VisitSecondary(this.MemoMemoRelationType, this);
			visitor.VisitSecondary(this.MemoQuotationRelationType, this);
			visitor.VisitSecondary(this.MemoDocumentRelationType, this);
			visitor.VisitSecondary(this.MemoGroupRelationType, this);
			visitor.VisitSecondary(this.MemoNetworkRelationType, this);
			visitor.VisitSecondary(this.MemoCodeRelationType, this);
			visitor.VisitSecondary(this.CodeDocumentRelationType, this);
			visitor.VisitSecondary(this.TagEntityRelationType, this);
			visitor.VisitSecondary(this.CodeQuotationRelationType, this);

        }

        /// <summary>
        /// Per-instance storage: plain private fields for scalars, ids and object references, plus
        /// static definition objects that the Project accessors pass to GetProperty and
        /// SetProperty. The definition classes nested here read and write these fields through
        /// their Get and Set overrides, which is why the fields can stay private.
        /// </summary>
        public class Properties : Entity.Properties
        {
            /// <summary>
            /// Scalar values are kept exactly as set; no range checks happen at this level, so a
            /// negative DocumentHighwaterMark would be stored as given.
            /// </summary>
            private int DocumentHighwaterMark;
            private SanityCheckInfo LastSanityCheck;
            private Guid PreviousSaveId;
            private ProjectFlagsEnum ProjectFlags;
            private Guid SaveId;
            /// <summary>
            /// Each many-to-one reference is kept twice: a Guid id field written by the id property
            /// definition and an ObjectReference field written by the relation definition.
            /// </summary>
            private Guid DefaultMemoTypeId;
            /// <summary>
            /// Swapped through Interlocked.Exchange in SetObjectReference and returned unchanged by
            /// GetObjectReference.
            /// </summary>
            private ObjectReference<MemoType> DefaultMemoType;
            private Guid DocumentFolderId;
            private ObjectReference<Folder> DocumentFolder;
            private Guid MemoFolderId;
            private ObjectReference<Folder> MemoFolder;
            private Guid NetworkFolderId;
            private ObjectReference<Folder> NetworkFolder;
            private Guid TagEntityRelationTypeId;
            private ObjectReference<RelationType> TagEntityRelationType;
            private Guid TagFolderId;
            private ObjectReference<Folder> TagFolder;

            /// <summary>
            /// Static readonly fields are filled when the Properties type is initialized, from
            /// AtlasModelDefinition.Current at that moment; a model made current later does not
            /// change them, while Project.Definition reads Current on each call.
            /// </summary>
            internal static readonly DocumentHighwaterMarkPropertyDefinition DocumentHighwaterMarkProperty = AtlasModelDefinition.Current.Project.DocumentHighwaterMarkProperty;
            internal static readonly LastSanityCheckPropertyDefinition LastSanityCheckProperty = AtlasModelDefinition.Current.Project.LastSanityCheckProperty;
            internal static readonly PreviousSaveIdPropertyDefinition PreviousSaveIdProperty = AtlasModelDefinition.Current.Project.PreviousSaveIdProperty;
            internal static readonly ProjectFlagsPropertyDefinition ProjectFlagsProperty = AtlasModelDefinition.Current.Project.ProjectFlagsProperty;
            internal static readonly SaveIdPropertyDefinition SaveIdProperty = AtlasModelDefinition.Current.Project.SaveIdProperty;
            internal static readonly DefaultMemoTypeIdPropertyDefinition DefaultMemoTypeIdProperty = AtlasModelDefinition.Current.Project.DefaultMemoTypeIdProperty;
            /// <summary>
            /// Named as a property but bound to the relation definition, so DefaultMemoType reads
            /// go through the ObjectReference logic rather than a plain field.
            /// </summary>
            internal static readonly DefaultMemoTypeRelationDefinition DefaultMemoTypeProperty = AtlasModelDefinition.Current.Project.DefaultMemoTypeRelation;
            internal static readonly DocumentFolderIdPropertyDefinition DocumentFolderIdProperty = AtlasModelDefinition.Current.Project.DocumentFolderIdProperty;
            internal static readonly DocumentFolderRelationDefinition DocumentFolderProperty = AtlasModelDefinition.Current.Project.DocumentFolderRelation;
            internal static readonly MemoFolderIdPropertyDefinition MemoFolderIdProperty = AtlasModelDefinition.Current.Project.MemoFolderIdProperty;
            internal static readonly MemoFolderRelationDefinition MemoFolderProperty = AtlasModelDefinition.Current.Project.MemoFolderRelation;
            internal static readonly NetworkFolderIdPropertyDefinition NetworkFolderIdProperty = AtlasModelDefinition.Current.Project.NetworkFolderIdProperty;
            internal static readonly NetworkFolderRelationDefinition NetworkFolderProperty = AtlasModelDefinition.Current.Project.NetworkFolderRelation;
            internal static readonly TagEntityRelationTypeIdPropertyDefinition TagEntityRelationTypeIdProperty = AtlasModelDefinition.Current.Project.TagEntityRelationTypeIdProperty;
            internal static readonly TagEntityRelationTypeRelationDefinition TagEntityRelationTypeProperty = AtlasModelDefinition.Current.Project.TagEntityRelationTypeRelation;
            internal static readonly TagFolderIdPropertyDefinition TagFolderIdProperty = AtlasModelDefinition.Current.Project.TagFolderIdProperty;
            internal static readonly TagFolderRelationDefinition TagFolderProperty = AtlasModelDefinition.Current.Project.TagFolderRelation;

	        /// <summary>
	        /// Id half of the DefaultMemoType reference: it reads and writes only the Guid field,
	        /// leaving the ObjectReference field to DefaultMemoTypeRelationDefinition.
	        /// </summary>
	        public sealed class DefaultMemoTypeIdPropertyDefinition : ManyToOneIdPropertyDefinition<Project, Project.Properties>
            {
                public ProjectDefinition Class { get; }
                /// <summary>
                /// Passes the class and the name DefaultMemoTypeId to the base and keeps the class
                /// for typed access through Class.
                /// </summary>
                internal DefaultMemoTypeIdPropertyDefinition(ProjectDefinition @class) : base(@class, "DefaultMemoTypeId") { this.Class = @class; }
                /// <summary>
                /// Both accessors ignore the project object and the transaction and touch only the
                /// storage field, so nothing here depends on the transaction passed in.
                /// </summary>
                protected override Guid GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.DefaultMemoTypeId; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) { propertyStorage.DefaultMemoTypeId = value; }
            }
            /// <summary>
            /// Same pattern for DocumentFolderId: a Guid field read and written directly, with the
            /// Folder object handled by DocumentFolderRelationDefinition.
            /// </summary>
            public sealed class DocumentFolderIdPropertyDefinition : ManyToOneIdPropertyDefinition<Project, Project.Properties>
            {
                public ProjectDefinition Class { get; }
                internal DocumentFolderIdPropertyDefinition(ProjectDefinition @class) : base(@class, "DocumentFolderId") { this.Class = @class; }
                protected override Guid GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.DocumentFolderId; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) { propertyStorage.DocumentFolderId = value; }
            }
            /// <summary>
            /// Plain value definition for the Int32 counter, derived from PropertyDefinition rather
            /// than ManyToOneIdPropertyDefinition because it refers to no other object.
            /// </summary>
            public sealed class DocumentHighwaterMarkPropertyDefinition : PropertyDefinition<Project, Project.Properties, Int32>
            {
                public ProjectDefinition Class { get; }
                internal DocumentHighwaterMarkPropertyDefinition(ProjectDefinition @class) : base(@class, "DocumentHighwaterMark") { this.Class = @class; }
                /// <summary>
                /// Returns the stored int; the increment lives in AutoNumberDocument, which goes
                /// through the Project property and so through SetPropertyValue.
                /// </summary>
                protected override Int32 GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.DocumentHighwaterMark; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Int32 value) { propertyStorage.DocumentHighwaterMark = value; }
            }
            /// <summary>
            /// Stores the SanityCheckInfo reference as given; the definition neither copies nor
            /// validates it.
            /// </summary>
            public sealed class LastSanityCheckPropertyDefinition : PropertyDefinition<Project, Project.Properties, SanityCheckInfo>
            {
                public ProjectDefinition Class { get; }
                internal LastSanityCheckPropertyDefinition(ProjectDefinition @class) : base(@class, "LastSanityCheck") { this.Class = @class; }
                protected override SanityCheckInfo GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.LastSanityCheck; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, SanityCheckInfo value) { propertyStorage.LastSanityCheck = value; }
            }
            /// <summary>
            /// MemoFolderId is the id side of MemoFolderRelationDefinition, written only through
            /// the storage field.
            /// </summary>
            public sealed class MemoFolderIdPropertyDefinition : ManyToOneIdPropertyDefinition<Project, Project.Properties>
            {
                public ProjectDefinition Class { get; }
                internal MemoFolderIdPropertyDefinition(ProjectDefinition @class) : base(@class, "MemoFolderId") { this.Class = @class; }
                protected override Guid GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.MemoFolderId; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) { propertyStorage.MemoFolderId = value; }
            }
            /// <summary>
            /// NetworkFolderId is the id side of NetworkFolderRelationDefinition, written only
            /// through the storage field.
            /// </summary>
            public sealed class NetworkFolderIdPropertyDefinition : ManyToOneIdPropertyDefinition<Project, Project.Properties>
            {
                public ProjectDefinition Class { get; }
                internal NetworkFolderIdPropertyDefinition(ProjectDefinition @class) : base(@class, "NetworkFolderId") { this.Class = @class; }
                protected override Guid GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.NetworkFolderId; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) { propertyStorage.NetworkFolderId = value; }
            }
            /// <summary>
            /// Plain Guid value with no relation partner, since no relation definition names it as
            /// its id property.
            /// </summary>
            public sealed class PreviousSaveIdPropertyDefinition : PropertyDefinition<Project, Project.Properties, Guid>
            {
                public ProjectDefinition Class { get; }
                internal PreviousSaveIdPropertyDefinition(ProjectDefinition @class) : base(@class, "PreviousSaveId") { this.Class = @class; }
                protected override Guid GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.PreviousSaveId; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) { propertyStorage.PreviousSaveId = value; }
            }

            /// <summary>
            /// Stores the whole flag set as one enum value; setting it replaces every bit at once.
            /// </summary>
            public sealed class ProjectFlagsPropertyDefinition : PropertyDefinition<Project, Project.Properties, ProjectFlagsEnum>
            {
                public ProjectDefinition Class { get; }
                internal ProjectFlagsPropertyDefinition(ProjectDefinition @class) : base(@class, "ProjectFlags") { this.Class = @class; }
                protected override ProjectFlagsEnum GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.ProjectFlags; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, ProjectFlagsEnum value) { propertyStorage.ProjectFlags = value; }
            }

            /// <summary>
            /// Plain Guid value written by InitializeSaveId and read by UseNewSaveId before it is
            /// replaced.
            /// </summary>
            public sealed class SaveIdPropertyDefinition : PropertyDefinition<Project, Project.Properties, Guid>
            {
                public ProjectDefinition Class { get; }
                internal SaveIdPropertyDefinition(ProjectDefinition @class) : base(@class, "SaveId") { this.Class = @class; }
                protected override Guid GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.SaveId; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) { propertyStorage.SaveId = value; }
            }
            /// <summary>
            /// Id side of TagEntityRelationTypeRelationDefinition; the Guid is kept apart from the
            /// ObjectReference field.
            /// </summary>
            public sealed class TagEntityRelationTypeIdPropertyDefinition : ManyToOneIdPropertyDefinition<Project, Project.Properties>
            {
                public ProjectDefinition Class { get; }
                internal TagEntityRelationTypeIdPropertyDefinition(ProjectDefinition @class) : base(@class, "TagEntityRelationTypeId") { this.Class = @class; }
                protected override Guid GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.TagEntityRelationTypeId; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) { propertyStorage.TagEntityRelationTypeId = value; }
            }
            /// <summary>
            /// Id side of TagFolderRelationDefinition; the Guid is kept apart from the
            /// ObjectReference field.
            /// </summary>
            public sealed class TagFolderIdPropertyDefinition : ManyToOneIdPropertyDefinition<Project, Project.Properties>
            {
                public ProjectDefinition Class { get; }
                internal TagFolderIdPropertyDefinition(ProjectDefinition @class) : base(@class, "TagFolderId") { this.Class = @class; }
                protected override Guid GetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) { return propertyStorage.TagFolderId; }
                protected override void SetPropertyValue(Project propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) { propertyStorage.TagFolderId = value; }
            }

            /// <summary>
            /// Relation from a project to its ad hoc network views; its inverse is the
            /// AdHocProjectRelation of NetworkViewDefinition, not ProjectRelation as for
            /// NetworkViewsRelationDefinition, which is how the two sets of one item type stay
            /// apart.
            /// </summary>
            public sealed class AdHocNetworkViewsRelationDefinition : OneToManyRelationDefinition<Project, NetworkView>
            {
                public ProjectDefinition Class { get; }
                public NetworkViewDefinition RelatedClass { get; }
                internal AdHocNetworkViewsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "AdHocNetworkViews", @class.Model.NetworkView)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.NetworkView;
                }
                /// <summary>
                /// Names the many-to-one relation on the item side that points back to the project.
                /// </summary>
                public override IManyToOneRelationDefinition<NetworkView, Project> RelatedRelation
                {
                    get { return this.RelatedClass.AdHocProjectRelation; }
                }
                /// <summary>
                /// Returns the project's own backing set rather than a new collection, so the
                /// caller works on the live set.
                /// </summary>
                public override ModelOneToManySet<NetworkView, Project> GetRelatedObjects(Project @object)
                {
                    // Checks the project argument with Contract.RequiresNotNull before the private
                    // field is read.
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._AdHocNetworkViews;
                }
            }
			
            /// <summary>
            /// Ties ColorDefinitions to the ColorDefinition class; the inverse is the item's
            /// ProjectRelation and the backing set is _ColorDefinitions.
            /// </summary>
            public sealed class ColorDefinitionsRelationDefinition : OneToManyRelationDefinition<Project, ColorDefinition>
            {
                public ProjectDefinition Class { get; }
                public ColorDefinitionDefinition RelatedClass { get; }
                internal ColorDefinitionsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "ColorDefinitions", @class.Model.ColorDefinition)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.ColorDefinition;
                }
                public override IManyToOneRelationDefinition<ColorDefinition, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<ColorDefinition, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._ColorDefinitions;
                }
            }
			
            /// <summary>
            /// Many-to-one reference from the project to one MemoType, stored in the
            /// DefaultMemoType ObjectReference field, with its Guid kept by
            /// DefaultMemoTypeIdProperty.
            /// </summary>
            public sealed class DefaultMemoTypeRelationDefinition : ManyToOneRelationDefinition<Project, Properties, MemoType>
            {
                public ProjectDefinition Class { get; }
                public MemoTypeDefinition RelatedClass { get; }
                internal DefaultMemoTypeRelationDefinition(ProjectDefinition @class)
                    : base(@class, "DefaultMemoType", @class.Model.MemoType)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.MemoType;
                }
                /// <summary>
                /// Returns null: no one-to-many relation on MemoType lists projects through this
                /// reference, so there is no inverse set tied to it.
                /// </summary>
                public override IOneToManyRelationDefinition<MemoType, Project> RelatedRelation { get { return null; } }
                /// <summary>
                /// Points the framework to the id definition that holds the Guid for this
                /// reference.
                /// </summary>
                public override ManyToOneIdPropertyDefinition<Project, Properties> RelatedObjectIdProperty { get { return this.Class.DefaultMemoTypeIdProperty; } }
                /// <summary>
                /// Returns the stored ObjectReference without resolving it; an unset field yields
                /// null.
                /// </summary>
                protected override ObjectReference<MemoType> GetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction) { return propertyStorage.DefaultMemoType; }
                protected override ObjectReference<MemoType> SetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<MemoType> objectReference)
                {
                    // Interlocked.Exchange writes the new reference atomically with a full fence;
                    // the previous reference it returns is discarded, and the method gives back
                    // the one just stored.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.DefaultMemoType, objectReference);
                    return objectReference;
                }
                /// <summary>
                /// Resolves an id to a MemoType through the repository cache of the project's
                /// library, so the project needs a Library with a Repository when this runs.
                /// </summary>
                protected override MemoType GetRelatedObject(Project propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<MemoType>().GetItem(id);
                }
            }
			
            /// <summary>
            /// Reference from the project to its document folder: ObjectReference in
            /// DocumentFolder, Guid in DocumentFolderIdProperty, and no inverse on Folder.
            /// </summary>
            public sealed class DocumentFolderRelationDefinition : ManyToOneRelationDefinition<Project, Properties, Folder>
            {
                public ProjectDefinition Class { get; }
                public FolderDefinition RelatedClass { get; }
                internal DocumentFolderRelationDefinition(ProjectDefinition @class)
                    : base(@class, "DocumentFolder", @class.Model.Folder)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Folder;
                }
                public override IOneToManyRelationDefinition<Folder, Project> RelatedRelation { get { return null; } }
                public override ManyToOneIdPropertyDefinition<Project, Properties> RelatedObjectIdProperty { get { return this.Class.DocumentFolderIdProperty; } }
                protected override ObjectReference<Folder> GetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction) { return propertyStorage.DocumentFolder; }
                protected override ObjectReference<Folder> SetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Folder> objectReference)
                {
                    // Atomic swap of the stored folder reference, as for the default memo type.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.DocumentFolder, objectReference);
                    return objectReference;
                }
                /// <summary>
                /// Folders resolve through the Folder cache of the same repository.
                /// </summary>
                protected override Folder GetRelatedObject(Project propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Folder>().GetItem(id);
                }
            }
			
            /// <summary>
            /// Owned document groups; the inverse is DocumentGroupDefinition.ProjectRelation and
            /// GetRelatedObjects returns _DocumentGroups.
            /// </summary>
            public sealed class DocumentGroupsRelationDefinition : OneToManyRelationDefinition<Project, DocumentGroup>
            {
                public ProjectDefinition Class { get; }
                public DocumentGroupDefinition RelatedClass { get; }
                internal DocumentGroupsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "DocumentGroups", @class.Model.DocumentGroup)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.DocumentGroup;
                }
                public override IManyToOneRelationDefinition<DocumentGroup, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<DocumentGroup, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._DocumentGroups;
                }
            }
			
            /// <summary>
            /// The inverse is DocumentDefinition.ProjectRelation, and the backing set is
            /// _Documents, the same instance Documents exposes read-only.
            /// </summary>
            public sealed class DocumentsRelationDefinition : OneToManyRelationDefinition<Project, Document>
            {
                public ProjectDefinition Class { get; }
                public DocumentDefinition RelatedClass { get; }
                internal DocumentsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "Documents", @class.Model.Document)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Document;
                }
                public override IManyToOneRelationDefinition<Document, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<Document, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._Documents;
                }
            }
			
            /// <summary>
            /// One-to-many, inverse of LocationTable.Project, backed by _LocationTables.
            /// </summary>
            public sealed class LocationTablesRelationDefinition : OneToManyRelationDefinition<Project, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable>
            {
                public ProjectDefinition Class { get; }
                public LocationTableDefinition RelatedClass { get; }
                internal LocationTablesRelationDefinition(ProjectDefinition @class)
                    : base(@class, "LocationTables", @class.Model.LocationTable)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.LocationTable;
                }
                public override IManyToOneRelationDefinition<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, Project> RelatedRelation
                {
                    // The inverse is read from the Project member of LocationTableDefinition,
                    // which carries no Relation suffix.
                    get { return this.RelatedClass.Project; }
                }
                public override ModelOneToManySet<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._LocationTables;
                }
            }
			
            /// <summary>
            /// Links relation; inverse LinkDefinition.ProjectRelation, backing set _Links.
            /// </summary>
            public sealed class LinksRelationDefinition : OneToManyRelationDefinition<Project, Link>
            {
                public ProjectDefinition Class { get; }
                public LinkDefinition RelatedClass { get; }
                internal LinksRelationDefinition(ProjectDefinition @class)
                    : base(@class, "Links", @class.Model.Link)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Link;
                }
                public override IManyToOneRelationDefinition<Link, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<Link, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._Links;
                }
            }
			
            /// <summary>
            /// MemoFolder reference; like the other folder references it has no inverse and
            /// resolves through the Folder cache.
            /// </summary>
            public sealed class MemoFolderRelationDefinition : ManyToOneRelationDefinition<Project, Properties, Folder>
            {
                public ProjectDefinition Class { get; }
                public FolderDefinition RelatedClass { get; }
                internal MemoFolderRelationDefinition(ProjectDefinition @class)
                    : base(@class, "MemoFolder", @class.Model.Folder)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Folder;
                }
                public override IOneToManyRelationDefinition<Folder, Project> RelatedRelation { get { return null; } }
                public override ManyToOneIdPropertyDefinition<Project, Properties> RelatedObjectIdProperty { get { return this.Class.MemoFolderIdProperty; } }
                protected override ObjectReference<Folder> GetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction) { return propertyStorage.MemoFolder; }
                protected override ObjectReference<Folder> SetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Folder> objectReference)
                {
                    // Atomic swap of the stored memo folder reference.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.MemoFolder, objectReference);
                    return objectReference;
                }
                protected override Folder GetRelatedObject(Project propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Folder>().GetItem(id);
                }
            }
			
            /// <summary>
            /// Owned memo groups; inverse MemoGroupDefinition.ProjectRelation, backing set
            /// _MemoGroups.
            /// </summary>
            public sealed class MemoGroupsRelationDefinition : OneToManyRelationDefinition<Project, MemoGroup>
            {
                public ProjectDefinition Class { get; }
                public MemoGroupDefinition RelatedClass { get; }
                internal MemoGroupsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "MemoGroups", @class.Model.MemoGroup)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.MemoGroup;
                }
                public override IManyToOneRelationDefinition<MemoGroup, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<MemoGroup, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._MemoGroups;
                }
            }
			
            /// <summary>
            /// Owned memo types; the inverse is MemoTypeDefinition.ProjectRelation, separate from
            /// DefaultMemoTypeRelationDefinition, which points at a single type and has no inverse.
            /// </summary>
            public sealed class MemoTypesRelationDefinition : OneToManyRelationDefinition<Project, MemoType>
            {
                public ProjectDefinition Class { get; }
                public MemoTypeDefinition RelatedClass { get; }
                internal MemoTypesRelationDefinition(ProjectDefinition @class)
                    : base(@class, "MemoTypes", @class.Model.MemoType)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.MemoType;
                }
                public override IManyToOneRelationDefinition<MemoType, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<MemoType, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._MemoTypes;
                }
            }
			
            /// <summary>
            /// Owned memos; inverse MemoDefinition.ProjectRelation, backing set _Memos, exposed
            /// read-only as Memos.
            /// </summary>
            public sealed class MemosRelationDefinition : OneToManyRelationDefinition<Project, Memo>
            {
                public ProjectDefinition Class { get; }
                public MemoDefinition RelatedClass { get; }
                internal MemosRelationDefinition(ProjectDefinition @class)
                    : base(@class, "Memos", @class.Model.Memo)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Memo;
                }
                public override IManyToOneRelationDefinition<Memo, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<Memo, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._Memos;
                }
            }
			
            /// <summary>
            /// NetworkFolder reference; no inverse, id kept by NetworkFolderIdProperty, resolved
            /// through the Folder cache.
            /// </summary>
            public sealed class NetworkFolderRelationDefinition : ManyToOneRelationDefinition<Project, Properties, Folder>
            {
                public ProjectDefinition Class { get; }
                public FolderDefinition RelatedClass { get; }
                internal NetworkFolderRelationDefinition(ProjectDefinition @class)
                    : base(@class, "NetworkFolder", @class.Model.Folder)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Folder;
                }
                public override IOneToManyRelationDefinition<Folder, Project> RelatedRelation { get { return null; } }
                public override ManyToOneIdPropertyDefinition<Project, Properties> RelatedObjectIdProperty { get { return this.Class.NetworkFolderIdProperty; } }
                protected override ObjectReference<Folder> GetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction) { return propertyStorage.NetworkFolder; }
                protected override ObjectReference<Folder> SetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Folder> objectReference)
                {
                    System.Threading.Interlocked.Exchange(ref propertyStorage.NetworkFolder, objectReference);
                    return objectReference;
                }
                protected override Folder GetRelatedObject(Project propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Folder>().GetItem(id);
                }
            }
			
            /// <summary>
            /// Owned network view groups; inverse NetworkViewGroupDefinition.ProjectRelation,
            /// backing set _NetworkViewGroups.
            /// </summary>
            public sealed class NetworkViewGroupsRelationDefinition : OneToManyRelationDefinition<Project, NetworkViewGroup>
            {
                public ProjectDefinition Class { get; }
                public NetworkViewGroupDefinition RelatedClass { get; }
                internal NetworkViewGroupsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "NetworkViewGroups", @class.Model.NetworkViewGroup)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.NetworkViewGroup;
                }
                public override IManyToOneRelationDefinition<NetworkViewGroup, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<NetworkViewGroup, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._NetworkViewGroups;
                }
            }
			
            /// <summary>
            /// Regular network views; inverse ProjectRelation, unlike the AdHocProjectRelation of
            /// AdHocNetworkViewsRelationDefinition, backing set _NetworkViews.
            /// </summary>
            public sealed class NetworkViewsRelationDefinition : OneToManyRelationDefinition<Project, NetworkView>
            {
                public ProjectDefinition Class { get; }
                public NetworkViewDefinition RelatedClass { get; }
                internal NetworkViewsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "NetworkViews", @class.Model.NetworkView)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.NetworkView;
                }
                public override IManyToOneRelationDefinition<NetworkView, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<NetworkView, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._NetworkViews;
                }
            }
			
            /// <summary>
            /// Owned relation type groups; inverse RelationTypeGroupDefinition.ProjectRelation,
            /// backing set _RelationTypeGroups.
            /// </summary>
            public sealed class RelationTypeGroupsRelationDefinition : OneToManyRelationDefinition<Project, RelationTypeGroup>
            {
                public ProjectDefinition Class { get; }
                public RelationTypeGroupDefinition RelatedClass { get; }
                internal RelationTypeGroupsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "RelationTypeGroups", @class.Model.RelationTypeGroup)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.RelationTypeGroup;
                }
                public override IManyToOneRelationDefinition<RelationTypeGroup, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<RelationTypeGroup, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._RelationTypeGroups;
                }
            }
			
            /// <summary>
            /// Owned relation types; the lookups by Guid and by legacy id scan the set this
            /// definition returns.
            /// </summary>
            public sealed class RelationTypesRelationDefinition : OneToManyRelationDefinition<Project, RelationType>
            {
                public ProjectDefinition Class { get; }
                public RelationTypeDefinition RelatedClass { get; }
                internal RelationTypesRelationDefinition(ProjectDefinition @class)
                    : base(@class, "RelationTypes", @class.Model.RelationType)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.RelationType;
                }
                public override IManyToOneRelationDefinition<RelationType, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<RelationType, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._RelationTypes;
                }
            }
			
            /// <summary>
            /// TagEntityRelationType reference: resolved from the RelationType cache, not the
            /// Folder cache used by the folder references, and with no inverse on RelationType.
            /// </summary>
            public sealed class TagEntityRelationTypeRelationDefinition : ManyToOneRelationDefinition<Project, Properties, RelationType>
            {
                public ProjectDefinition Class { get; }
                public RelationTypeDefinition RelatedClass { get; }
                internal TagEntityRelationTypeRelationDefinition(ProjectDefinition @class)
                    : base(@class, "TagEntityRelationType", @class.Model.RelationType)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.RelationType;
                }
                public override IOneToManyRelationDefinition<RelationType, Project> RelatedRelation { get { return null; } }
                public override ManyToOneIdPropertyDefinition<Project, Properties> RelatedObjectIdProperty { get { return this.Class.TagEntityRelationTypeIdProperty; } }
                protected override ObjectReference<RelationType> GetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction) { return propertyStorage.TagEntityRelationType; }
                protected override ObjectReference<RelationType> SetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<RelationType> objectReference)
                {
                    // Atomic swap of the stored relation type reference.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.TagEntityRelationType, objectReference);
                    return objectReference;
                }
                protected override RelationType GetRelatedObject(Project propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<RelationType>().GetItem(id);
                }
            }
			
            /// <summary>
            /// TagFolder reference; no inverse, id kept by TagFolderIdProperty, resolved through
            /// the Folder cache.
            /// </summary>
            public sealed class TagFolderRelationDefinition : ManyToOneRelationDefinition<Project, Properties, Folder>
            {
                public ProjectDefinition Class { get; }
                public FolderDefinition RelatedClass { get; }
                internal TagFolderRelationDefinition(ProjectDefinition @class)
                    : base(@class, "TagFolder", @class.Model.Folder)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Folder;
                }
                public override IOneToManyRelationDefinition<Folder, Project> RelatedRelation { get { return null; } }
                public override ManyToOneIdPropertyDefinition<Project, Properties> RelatedObjectIdProperty { get { return this.Class.TagFolderIdProperty; } }
                protected override ObjectReference<Folder> GetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction) { return propertyStorage.TagFolder; }
                protected override ObjectReference<Folder> SetObjectReference(Project propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Folder> objectReference)
                {
                    System.Threading.Interlocked.Exchange(ref propertyStorage.TagFolder, objectReference);
                    return objectReference;
                }
                protected override Folder GetRelatedObject(Project propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Folder>().GetItem(id);
                }
            }
			
            /// <summary>
            /// Owned tag groups; inverse TagGroupDefinition.ProjectRelation, backing set
            /// _TagGroups.
            /// </summary>
            public sealed class TagGroupsRelationDefinition : OneToManyRelationDefinition<Project, TagGroup>
            {
                public ProjectDefinition Class { get; }
                public TagGroupDefinition RelatedClass { get; }
                internal TagGroupsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "TagGroups", @class.Model.TagGroup)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.TagGroup;
                }
                public override IManyToOneRelationDefinition<TagGroup, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<TagGroup, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._TagGroups;
                }
            }
			
            /// <summary>
            /// Owned tags; inverse TagDefinition.ProjectRelation, backing set _Tags, exposed
            /// read-only as Tags.
            /// </summary>
            public sealed class TagsRelationDefinition : OneToManyRelationDefinition<Project, Tag>
            {
                public ProjectDefinition Class { get; }
                public TagDefinition RelatedClass { get; }
                internal TagsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "Tags", @class.Model.Tag)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Tag;
                }
                public override IManyToOneRelationDefinition<Tag, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<Tag, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._Tags;
                }
            }
			
            /// <summary>
            /// Project users; inverse UserDefinition.ProjectRelation, backing set _Users.
            /// </summary>
            public sealed class UsersRelationDefinition : OneToManyRelationDefinition<Project, User>
            {
                public ProjectDefinition Class { get; }
                public UserDefinition RelatedClass { get; }
                internal UsersRelationDefinition(ProjectDefinition @class)
                    : base(@class, "Users", @class.Model.User)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.User;
                }
                public override IManyToOneRelationDefinition<User, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<User, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._Users;
                }
            }
			
            /// <summary>
            /// Word lists; inverse WordListDefinition.ProjectRelation, backing set _WordLists.
            /// </summary>
            public sealed class WordListsRelationDefinition : OneToManyRelationDefinition<Project, WordList>
            {
                public ProjectDefinition Class { get; }
                public WordListDefinition RelatedClass { get; }
                internal WordListsRelationDefinition(ProjectDefinition @class)
                    : base(@class, "WordLists", @class.Model.WordList)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.WordList;
                }
                public override IManyToOneRelationDefinition<WordList, Project> RelatedRelation
                {
                    get { return this.RelatedClass.ProjectRelation; }
                }
                public override ModelOneToManySet<WordList, Project> GetRelatedObjects(Project @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._WordLists;
                }
            }
        }
    }
}
