using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	[InternalDoNotObfuscate]
	public partial class Document:Source, IMediaClient, IQueryContext<Quotation>
	{
		/// <summary>
		/// Total of quotations over all layers, recomputed on every read. A quotation that sits in
		/// two layers is counted twice, unlike GetAllQuotations, which dedupes through a set. With
		/// no layers the result is 0.
		/// </summary>
		public int Grounding
		{
			get
			{
				var count = 0;
				foreach (var layer in Layers)
				{
					count += layer.Quotations.Count();
				}

				return count;
			}
		}
		/// <summary>
		/// Grounding is derived and has no backing field, so nothing else announces a change to it.
		/// This override is the hook that lets bound views re-read the count after coding changes.
		/// </summary>
		internal override void RecordCodingModification()
		{
			RaisePropertyChanged(nameof(Grounding));
		}

		#region Inverse Links hanndling

		/// <summary>
		/// Inverse link sets. The document owns no field pointing back to the codes and memos that
		/// link to it, so these caches are filled from the project and then kept current through
		/// the LinkedFrom and RemovedLinkFrom methods.
		/// </summary>
		private readonly CachedCollection<Tag> _IncomingCodes;
		private readonly CachedCollection<Memo> _IncomingMemos;

		public IReadOnlyModelSet<Tag> IncomingCodes => _IncomingCodes;
		public IReadOnlyModelSet<Memo> IncomingMemos => _IncomingMemos;

		#endregion

		internal override bool CanBeGrouped()
		{
			return true;
		}

		/// <summary>
		/// Matches groups by AllEntries, not by the DocumentGroups junction set, so a document can
		/// appear in groups it was never added to explicitly. Project must be set, or this throws
		/// when enumerated.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Groups.Group> Groups()
		{
			return Project.DocumentGroups
			              .Where(g => g.AllEntries.Contains(this));
		}

		#region IMediaClient support
		#region Type queries

		[NotMapped]
		public bool IsTextDocument => Medium?.ContainsTextContent == true;

		/// <summary>
		/// A missing medium is treated as Unknown, so the check never sees null and returns
		/// whatever Unknown maps to.
		/// </summary>
		[NotMapped]
		public bool IsMultimediaDocument => (Medium?.MediaType ?? MediaContentType.Unknown).IsKindOfMultiMedia();

		[NotMapped]
		public bool IsPDFDocument => Medium?.ContainsPDFContent == true;

		[NotMapped]
		public bool IsSurveyDocument => Medium?.MediaType == MediaContentType.Survey;
		#endregion
		#endregion
		/// <summary>
		/// Derived from the navigation property, not from TranscriptExtensionId, so it follows the
		/// resolved reference.
		/// </summary>
		[NotMapped]
		public override bool IsTranscript => TranscriptExtension != null;

		#region Item (manual)
		public override EntityType EntityType => EntityType.Document;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Document"/> class.
		/// </summary>
		/// <param name="reason">
		/// Reason for instantiation.
		/// </param>
		/// <param name="id">
		/// ProjectLibraryObject identifier.
		/// </param>
		/// <param name="name">
		/// ProjectLibraryObject name.
		/// </param>
		/// <param name="author">
		/// Author.
		/// </param>
		/// <param name="owner">
		/// Owning user (if any)
		/// </param>
		private Document(InstantiationReason reason, System.Guid id, string name, User author, User owner)
			: base(reason, id, name, author, owner)
		{
			// Created here, in the constructor that every other constructor chains to, so both
			// materialized and newly created documents have non-null sets before
			// LoadCachedCollections runs.
			_IncomingCodes = new CachedCollection<Tag>(this);
			_IncomingMemos = new CachedCollection<Memo>(this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Document"/> class,
		/// for materialization use only.
		/// </summary>
		private Document() : this(InstantiationReason.Materialization, System.Guid.Empty, null, null, null)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="Document"/> class.
		/// </summary>
		/// <param name="name">
		/// Document name.
		/// </param>
		/// <param name="author">
		/// Author.
		/// </param>
		/// <param name="owner">
		/// Owning user (if any)
		/// </param>
		public Document(string name, User author, User owner) : this(InstantiationReason.Creation, System.Guid.NewGuid(), name, author, owner)
		{
		}

		/// <summary>
		/// Rebuilds a document with a known id (a new one when null); the author is not restored.
		/// </summary>
		private Document(System.Guid? id, string name, User owner)
			: this(InstantiationReason.Creation, id ?? System.Guid.NewGuid(), name, null, owner)
		{
		}
		#endregion Constructors

		#region Misc

		/// <summary>
		/// The base collections load first, then the inverse sets are filled by querying for
		/// incoming links. Calling this twice goes through LoadContents again with fresh query
		/// results.
		/// </summary>
		protected internal override void LoadCachedCollections()
		{
			base.LoadCachedCollections();
			_IncomingCodes.LoadContents(this.GetIncomingCodes(null));
			_IncomingMemos.LoadContents(this.GetIncomingMemos(null));
		}


		#endregion Misc

		#region Copy and recreate operations
		/// <summary>
		/// Builds a document through a constructor that takes an optional id and no author. That
		/// constructor lives in another part of this class.
		/// </summary>
		public static Document RecreateWithoutLayer(System.Guid? id, string name, User owner)
		{
			return new Document(id, name, owner);
		}
		#endregion

		#region Neighborhoods
		/// <summary>
		/// Declares which neighbour kinds callers may request. CollectNeighbors and
		/// CollectCodeNeighbors have to keep supplying these kinds.
		/// </summary>
		public override NeighborhoodOption SupportedCollectNeighborsOptions => NeighborhoodOption.Codes | NeighborhoodOption.Memos | NeighborhoodOption.Common | NeighborhoodOption.MemberQuotations | NeighborhoodOption.Groups;

		/// <summary>
		/// Codes reach a document only through its quotations. The walk therefore goes through
		/// Quotation to reach Tag, and direct code links are not included here.
		/// </summary>
		protected override IEnumerable<Entity> CollectCodeNeighbors()
		{
			return TransitiveCollectEntityNeighborsOfType(EntityType.Tag, new[] { EntityType.Quotation });
		}

		/// <summary>
		/// The base neighbours are added first. Every source goes through UnionWith, so an entity
		/// reached by two routes appears only once.
		/// </summary>
		protected override void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
		{
			base.CollectNeighbors(neighbors, exclude);

			// Local navigable collections
			if (!exclude.Contains(EntityType.Quotation))
			{
				foreach (var layer in Layers)
				{
					neighbors.UnionWith(layer.Quotations);
				}
			}

			// Document groups
			if (!exclude.Contains(EntityType.Group))
			{
				// Membership is tested through the group's query elements, which the null check
				// allows to be absent. Groups without them are skipped instead of throwing.
				var groups = Project.DocumentGroups
				                    .Where(g => ((IQueryContext<Document>)g).AllQueryElements?.Contains(this) == true);
				neighbors.UnionWith(groups);
			}
		}
		#endregion Neighborhoods
		/// <summary>
		/// Built lazily on first access and reused afterwards. GetAllQuotations is passed as a
		/// delegate, so the set is rebuilt from the current layers rather than taken as a snapshot
		/// here.
		/// </summary>
		[NotMapped]
		public QueryCollection<Quotation> AllQueryElements
		{
			get
			{
				if (QuotationCache == null)
				{
					QuotationCache = new QueryCollection<Quotation>(GetAllQuotations, tracker => ((IQueryContext<Quotation>)this).TrackChanges(tracker));
				}

				return QuotationCache;
			}
		}
		private QueryCollection<Quotation> QuotationCache;
		/// <summary>
		/// Two kinds of change mark the cached set stale: a change to the layer list itself, or a
		/// change to the quotations of any layer present at registration time. A layer added later
		/// is caught through the first test.
		/// </summary>
		void IQueryContext<Quotation>.TrackChanges(ChangeTracker tracker)
		{
			// Compared by reference. The test matches only this document's own Layers collection,
			// not an equal one.
			tracker.AddChangedProjectLibraryCollectionTest(layers => ReferenceEquals(layers,Layers));
			foreach (var layer in Layers)
			{
				tracker.AddChangedProjectLibraryCollectionTest(coll => ReferenceEquals(layer.Quotations, coll));
			}
		}
		#endregion
		/// <summary>
		/// The set removes quotations that appear in more than one layer. The result is empty when
		/// there are no layers.
		/// </summary>
		private System.Collections.Generic.HashSet<Quotation> GetAllQuotations()
		{
			var q = new System.Collections.Generic.HashSet<Quotation>();
			foreach (var layer in Layers)
			{
				q.UnionWith(layer.Quotations);
			}
			return q;
		}

		/// <summary>
		/// An empty ProjectId is the deleted marker, so a document that has not been attached to a
		/// project also reads as deleted.
		/// </summary>
		public override bool IsDeleted => ProjectId == System.Guid.Empty;

		#region Integrity checking (generated code; do not modify)
		/// <summary>
		/// Checks the stored ids point at existing rows. Only the Project and Medium ids are
		/// checked; the optional transcript id is not.
		/// </summary>
		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
			context.CheckItemExists<Project>(this, ProjectId, nameof(ProjectId));
			context.CheckItemExists<Medium>(this, MediumId, nameof(MediumId));
		}

		/// <summary>
		/// Checks that the navigation objects resolved. Folder and Project must not be null.
		/// </summary>
		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
			context.CheckNotNull(this, Folder, nameof(Folder));
			context.CheckNotNull(this, Project, nameof(Project));
		}

		/// <summary>
		/// Reports a document whose Project still exists but is itself deleted.
		/// </summary>
		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Project, nameof(Project));
		}
		#endregion

		#region Managing quotations

		/// <summary>
		/// Registers the specified code as linking to this document.
		/// </summary>
		/// <param name="source">
		/// Code to be added.
		/// </param>
		internal void LinkedFromCode(Tag source)
		{
			// Adds a code to the inverse set; it is called when that code creates its link to this
			// document.
			_IncomingCodes.Add(source);
		}
		internal void LinkedFromMemo(Memo source)
		{
			_IncomingMemos.Add(source);
		}

		/// <summary>
		/// Removes the link from the specified code.
		/// </summary>
		/// <param name="source">
		/// Code to be removed.
		/// </param>
		internal void RemovedLinkFromCode(Tag source)
		{
			_IncomingCodes.Remove(source);
		}
		internal void RemovedLinkFromMemo(Memo source)
		{
			_IncomingMemos.Remove(source);
		}

		#endregion

		#region Mapped properties

		#region Definition

		/// <inheritdoc />
		public new DocumentDefinition Definition => (DocumentDefinition)DefinitionOverride;

		/// <summary>
		/// Shared model metadata. The property and relation definitions below are also taken from
		/// AtlasModelDefinition.Current.
		/// </summary>
		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Document;

		#endregion
		#region Creation

		/// <inheritdoc />
		protected override PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}
		#endregion

		#region Number

		/// <summary>
		/// Number of the document in the list of Documents.
		/// </summary>
		/// <remarks>
		/// <para><i>All mapped properties are loaded at instantiation and cannot be null.</i></para>
		/// <para><i>The value is persisted.</i></para>
		/// </remarks>
		public int Number
		{
			get => GetProperty(Properties.NumberProperty);
			set => SetProperty(Properties.NumberProperty, value);
		}

		#endregion

		#region Project: Guid

		/// <summary>
		/// All objects maintain the identity of their creator as a project-unique
		/// value. Certain types of model objects are referenced via this attribute,
		/// such as <see cref="UserGroup.OwnerId"/>.
		/// </summary>
		/// <remarks>
		/// <para><i>All mapped properties are loaded at instantiation and cannot be null.</i></para>
		/// <para><i>The value is persisted to the SQLite data model e.g. as <see cref="PersistedDocument"/>.<see cref="PersistedDocument.ProjectId"/>.</i></para>
		/// <para>This property is for internal use only. Use <see cref="Project"/> in client code.</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public System.Guid ProjectId
		{
			get => GetProperty(Properties.ProjectIdProperty);
			private set => SetProperty(Properties.ProjectIdProperty, value);
		}
		#endregion

		#region Project: Project

		/// <summary>
		/// This many-to-one navigation property links instances of this class with the related class <see cref="Project"/>.
		/// </summary>
		/// <remarks>
		/// <para>See <see cref="Document.Project"/> for the other side of the relation characterized by this navigation property.</para>
		/// <para><i>All mapped properties are loaded at instantiation. Non-volatile relations cannot be null.</i></para>
		/// <para><i>The value is persisted.</i></para>
		/// </remarks>
		[NotMapped]
		public Project Project
		{
			get => GetProperty(Properties.ProjectProperty);
			set => SetProperty(Properties.ProjectProperty, value);
		}
		#endregion

		#region TranscriptExtensionId: Guid

		/// <summary>
		/// The optional link to a transcript is a project-unique
		/// value. 
		/// </summary>
		/// <remarks>
		/// <para><i>All mapped properties are loaded at instantiation and cannot be null.</i></para>
		/// <para><i>The value is persisted to the SQLite data model e.g. as <see cref="PersistedDocument"/>.<see cref="PersistedDocument.TranscriptExtensionId"/>.</i></para>
		/// <para>This property is for internal use only. Use <see cref="TranscriptExtension"/> in client code.</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public System.Guid TranscriptExtensionId
		{
			get => GetProperty(Properties.TranscriptExtensionIdProperty);
			private set => SetProperty(Properties.TranscriptExtensionIdProperty, value);
		}
		#endregion

		#region TranscriptExtension: TranscriptExtension

		/// <summary>
		/// This many-to-one navigation property links instances of this class with the related class <see cref="TranscriptExtension"/>.
		/// </summary>
		/// <remarks>
		/// <para>See <see cref="Document.TranscriptExtension"/> for the other side of the relation characterized by this navigation property.</para>
		/// <para><i>All mapped properties are loaded at instantiation. Non-volatile relations cannot be null.</i></para>
		/// <para><i>The value is persisted.</i></para>
		/// </remarks>
		[NotMapped]
		public TranscriptExtension TranscriptExtension
		{
			get => GetProperty(Properties.TranscriptExtensionProperty);
			internal set => SetProperty(Properties.TranscriptExtensionProperty, value);
		}
		#endregion
		#endregion

		#region Relations (N:M)

		[NotMapped]
		public ProjectLibraryObjectManyToManySet<DocumentGroup, DocumentGroupDocument, Document> DocumentGroups { get; private set; }

		/// <summary>
		/// The location tables that associate this document (a transcript or a medium) with others.
		/// </summary>
		[NotMapped]
		public ProjectLibraryObjectManyToManySet<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument, Document> LocationTables { get; private set; }
		#endregion

		#region Relations container
		/// <inheritdoc />
		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();
			DocumentGroups = new ProjectLibraryObjectManyToManySet<DocumentGroup, DocumentGroupDocument, Document>(this, Definition.DocumentGroupsRelation);
			LocationTables = new ProjectLibraryObjectManyToManySet<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument, Document>(this, Definition.LocationTables);
		}
		#endregion

		#region Visiting

		/// <summary>
		/// Calls <see cref="Visiting.ProjectVisitorHelper.VisitPrimary"/> for the primary children of
		/// the <see langword="this"><c>this</c></see> object.
		/// </summary>
		/// <param name="visitor">
		///	Visitor.
		/// </param>
		/// <seealso cref="ProjectLibraryObject.AcceptPrimary"/>
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);

			// Junction rows are visited as primary children, meaning this document owns its group
			// memberships. The groups themselves are not visited here.
			foreach (var oneToManyJunction in ((INavigableCollection)(DocumentGroups)).GetReferences(null))
			{
				visitor.VisitPrimary(oneToManyJunction, this);
			}

			foreach (var layer in Layers)
			{
				visitor.VisitPrimary(layer, this);
			}

			// TranscriptExtension and Medium are visited even when they are null, so VisitPrimary
			// must accept null children.
			visitor.VisitPrimary(TranscriptExtension, this);
			visitor.VisitPrimary(Medium, this);
		}

		/// <summary>
		/// Calls <see cref="Visiting.ProjectVisitorHelper.VisitSecondary"/> for the secondary children of
		/// the <see langword="this"><c>this</c></see> object.
		/// </summary>
		/// <param name="visitor">
		///	Visitor.
		/// </param>
		/// <seealso cref="ProjectLibraryObject.AcceptSecondary"/>
		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			// Project is only referenced, not owned, so it is a secondary child and is not visited
			// as part of this document.
			visitor.VisitSecondary(Project, this);
		}
		#endregion
	}
}
