/*
 * Models a project memo whose links to other entities are mirrored in cached sets grouped as
 * incoming, outgoing and linked. Link callbacks keep these sets current one entity at a time, and
 * LoadCachedCollections refills them in bulk. Density, Grounding and QuotationsCount are worked
 * out on every read; RecordCodingModification raises change notifications so views re-read them.
 * Stored values live in the nested Properties class, and each property goes through a definition
 * object that reads or writes its field there. Memos also serve as a query context over the
 * quotations they link to, take part in integrity checks, and route project visitors to the
 * objects they own or reference.
 */
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Model.Query;
using System.Data.Common;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	/// <summary>
	/// Represents memos in a project
	/// </summary>
	[InternalDoNotObfuscate]
	public partial class Memo : Source, IMediaClient, ICodingFrequencies, System.ComponentModel.INotifyPropertyChanged, IQueryContext<Quotation>
	{
		/// <summary>
		/// Stays null until AllQueryElements is first read, then is reused for the life of the
		/// memo.
		/// </summary>
		private QueryCollection<Quotation> QuotationCache;

		/// <summary>
		/// These three counts are computed on each read and never stored, so a coding change must
		/// raise notifications for them or bound views keep showing old numbers.
		/// </summary>
		internal override void RecordCodingModification()
		{
			this.RaisePropertyChanged(nameof(Density));
			this.RaisePropertyChanged(nameof(Grounding));
			this.RaisePropertyChanged(nameof(QuotationsCount));
		}

		internal override bool CanBeGrouped()
		{
			return true;
		}

		/// <summary>
		/// Scans every memo group in the project and keeps those whose AllEntries contains this
		/// memo, so Project must be set before calling.
		/// </summary>
		public override IEnumerable<Groups.Group> Groups()
		{
			return this.Project.MemoGroups.Where(g => g.AllEntries.Contains(this));
		}

		public override EntityType EntityType
		{
			get { return EntityType.Memo; }
		}

		#region Cached Collections

		#region Incoming Links

		/// <summary>
		/// Holds codes and memos that link to this memo, filled by the LinkedFrom callbacks and by
		/// LoadCachedCollections.
		/// </summary>
		private readonly CachedCollection<Tag> _IncomingCodes;
		public IReadOnlyModelSet<Tag> IncomingCodes { get { return this._IncomingCodes; } }

		private readonly CachedCollection<Memo> _IncomingMemos;
		public IReadOnlyModelSet<Memo> IncomingMemos { get { return this._IncomingMemos; } }


		#endregion

		#region Outgoing Links

		/// <summary>
		/// Holds the targets of this memo's own links, one set per target kind.
		/// </summary>
		private readonly CachedCollection<Tag> _OutgoingCodes;
		public IReadOnlyModelSet<Tag> OutgoingCodes { get { return this._OutgoingCodes; } }

		private readonly CachedCollection<Memo> _OutgoingMemos;
		public IReadOnlyModelSet<Memo> OutgoingMemos { get { return this._OutgoingMemos; } }

		private readonly CachedCollection<Quotation> _OutgoingQuotations;
		public IReadOnlyModelSet<Quotation> OutgoingQuotations { get { return this._OutgoingQuotations; } }

		private readonly CachedCollection<Document> _OutgoingDocuments;
		public IReadOnlyModelSet<Document> OutgoingDocuments { get { return this._OutgoingDocuments; } }

		private readonly CachedCollection<Groups.Group> _OutgoingGroups;
		public IReadOnlyModelSet<Groups.Group> OutgoingGroups { get { return this._OutgoingGroups; } }

		private readonly CachedCollection<NetworkView> _OutgoingNetworks;
		public IReadOnlyModelSet<NetworkView> OutgoingNetworks { get { return this._OutgoingNetworks; } }


		#endregion

		#region Linked

		/// <summary>
		/// Combines both link directions for memos and codes, kept up by the same callbacks that
		/// maintain the incoming and outgoing sets.
		/// </summary>
		private readonly CachedCollection<Memo> _LinkedMemos;
		public IReadOnlyModelSet<Memo> LinkedMemos { get { return this._LinkedMemos; } }

		private readonly CachedCollection<Tag> _LinkedCodes;
		public IReadOnlyModelSet<Tag> LinkedCodes { get { return this._LinkedCodes; } }

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Every other constructor chains here, so all cached collections exist before any load or
		/// link callback runs; they start empty until LoadCachedCollections fills them.
		/// </summary>
		private Memo(InstantiationReason reason, Guid id, string name, User author, User owner) : base(reason, id, name, author, owner)
		{
			#region Cached Collections

			#region Incoming Links
			this._IncomingCodes = new CachedCollection<Tag>(this);
			this._IncomingMemos = new CachedCollection<Memo>(this);
			#endregion

			#region Outgoing Links
			this._OutgoingCodes = new CachedCollection<Tag>(this);
			this._OutgoingMemos = new CachedCollection<Memo>(this);
			this._OutgoingQuotations = new CachedCollection<Quotation>(this);
			this._OutgoingDocuments = new CachedCollection<Document>(this);
			this._OutgoingGroups = new CachedCollection<Groups.Group>(this);
			this._OutgoingNetworks = new CachedCollection<NetworkView>(this);
			#endregion

			#region Linked
			this._LinkedMemos = new CachedCollection<Memo>(this);
			this._LinkedCodes = new CachedCollection<Tag>(this);
			#endregion
			#endregion
		}

		/// <summary>
		/// Initializes a new instance of <see cref="Memo"/> that is not yet initialized
		/// </summary>
		private Memo()
			: this(InstantiationReason.Materialization, Guid.Empty, null, null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="Memo"/>
		/// </summary>
		private Memo(string name, User author, User owner)
			: this(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Memo"/>
		/// </summary>
		public Memo(string name, User author, User user, MemoType type) : this(name, author, user)
		{
			// Set after the base constructor has run, because the property goes through the
			// definition-backed storage.
			this.MemoType = type;
		}

		/// <summary>
		/// Rebuilds a memo from stored values with a known id (a new one when null); the author is
		/// not restored.
		/// </summary>
		private Memo(Guid? id, string name, MemoType type, User owner)
			: this(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner)
		{
			this.MemoType = type;
		}
		#endregion

		#region Other Methods

		/// <summary>
		/// Runs the base load first and then reloads each cached set from its matching query, so
		/// the sets reflect the stored links and not only links made since construction.
		/// </summary>
		protected internal override void LoadCachedCollections()
		{
			base.LoadCachedCollections();

			#region Cached Collections

			#region Incoming Links
			_IncomingCodes.LoadContents(this.GetIncomingCodes(null));
			_IncomingMemos.LoadContents(this.GetIncomingMemos(null));
			#endregion

			#region Outgoing Links
			_OutgoingCodes.LoadContents(this.GetOutgoingCodes(null));
			_OutgoingMemos.LoadContents(this.GetOutgoingMemos(null));
			_OutgoingQuotations.LoadContents(this.GetOutgoingQuotations(null));
			_OutgoingDocuments.LoadContents(this.GetOutgoingDocuments(null));
			_OutgoingGroups.LoadContents(this.GetOutgoingGroups(null));
			_OutgoingNetworks.LoadContents(this.GetOutgoingNetworks(null));
			#endregion

			#region Linked
			_LinkedMemos.LoadContents(this.GetLinkedMemos(null));
			_LinkedCodes.LoadContents(this.GetLinkedCodes(null));
			#endregion
			#endregion
		}

		#region Recreating
		/// <summary>
		/// Builds the memo through the restoring constructor, then attaches a new layer that takes
		/// the memo's name and uses the owner as both author and owner of the layer.
		/// </summary>
		public static Memo RecreateWithDefaultLayer(Guid? id, string name, MemoType type, User owner)
		{
			var memo = new Memo(id, name, type, owner);
			var layer = new Layer(name, owner, owner);
			memo.AddLayer(layer);
			return memo;
		}
		#endregion

		[NotMapped]
		public int Density
		{
			get
			{
				// Counts links in either direction whose relation category is memo-memo or
				// memo-code. For example, 2 incoming memo links, 1 outgoing code link and 3
				// outgoing quotation links give 3. A memo linked both ways is counted twice.
				var inMemosCodes = this.IncomingLinks.Where(lnk => lnk.RelationType.Category == RelationCategory.MemoMemoRelation || lnk.RelationType.Category == RelationCategory.MemoCodeRelation);
				var outMemosCodes = this.OutgoingLinks.Where(lnk => lnk.RelationType.Category == RelationCategory.MemoMemoRelation || lnk.RelationType.Category == RelationCategory.MemoCodeRelation);
				int count = inMemosCodes.Count() + outMemosCodes.Count();
				return count;
			}
		}

		[NotMapped]
		public int Grounding
		{
			get
			{
				// Counts the distinct quotations reached through memo-quotation links, using the
				// query collection. Quotations held in the memo's layers are not counted here.
				return ((IQueryContext<Quotation>)this).AllQueryElements.Count;
			}
		}

		/// <summary>
		/// Returns all quotations the memo contains across its layers
		/// </summary>
		[NotMapped]
		public int QuotationsCount
		{
			get
			{
				// Sums the count of each layer. Unlike CollectMemberQuotations, nothing is
				// deduplicated, so a quotation in two layers adds 2.
				int count = 0;
				foreach (Layer layer in this.Layers)
				{
					count += layer.Quotations.Count();
				}
				return count;
			}
		}

		[NotMapped]
		public ISet<Quotation> LinkedQuotations
		{
			get
			{
				// Builds a new set on every read. Only outgoing links whose relation type is the
				// project's memo-quotation type are counted; incoming links are ignored.
				HashSet<Quotation> quots = new();
				quots.UnionWith(
					this.OutgoingLinks.Where(lnk => lnk.RelationType == Project.MemoQuotationRelationType)
					.Select(lnk => lnk.Target as Quotation)
					);
				return quots;
			}
		}

		public override NeighborhoodOption SupportedCollectNeighborsOptions
		{
			get { return NeighborhoodOption.Documents | NeighborhoodOption.Codes | NeighborhoodOption.Quotations | NeighborhoodOption.Memos | NeighborhoodOption.Networks | NeighborhoodOption.LinkedGroups | NeighborhoodOption.Common | NeighborhoodOption.MemberCodes | NeighborhoodOption.MemberQuotations | NeighborhoodOption.Groups; }
		}

		/// <summary>
		/// The shared set merges the quotations of all layers, so a quotation in several layers
		/// appears once.
		/// </summary>
		protected override IEnumerable<Entity> CollectMemberQuotations()
		{
			ISet<Entity> found = new HashSet<Entity>();

			foreach (Layer layer in this.Layers)
			{
				found.UnionWith(layer.Quotations);
			}

			return found;
		}

		/// <summary>
		/// Walks outward from each member quotation to reachable Tag entities with an empty exclude
		/// list. The shared set means a code reached from several quotations is collected once.
		/// </summary>
		protected override IEnumerable<Entity> CollectMemberCodes()
		{
			var found = new HashSet<Entity>();
			EntityType eType = EntityType.Tag;

			foreach (var quot in CollectMemberQuotations())
			{
				quot.TransitiveCollectEntityNeighborsOfType(found, eType, []);
			}

			return found;
		}

		/// <summary>
		/// After the base neighbors, adds layer quotations and the memo groups containing this
		/// memo, unless the exclude list names that type. A group whose AllQueryElements is null
		/// counts as not containing the memo.
		/// </summary>
		protected override void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
		{
			base.CollectNeighbors(neighbors, exclude);
			if (!exclude.Contains(EntityType.Quotation))
			{
				foreach (Layer layer in Layers)
				{
					neighbors.UnionWith(layer.Quotations);
				}
			}
			if (!exclude.Contains(EntityType.Group))
			{
				var groups = this.Project.MemoGroups.Where(g => ((IQueryContext<Memo>)g).AllQueryElements?.Contains(this) == true);
				neighbors.UnionWith(groups);
			}
		}

		#region IQueryContext<Quotation> Members


		/// <summary>
		/// The first read creates the collection with two callbacks: a factory that re-reads
		/// LinkedQuotations and a hook that registers change tests. Later reads return the same
		/// instance.
		/// </summary>
		[NotMapped]
		public QueryCollection<Quotation> AllQueryElements
		{
			get
			{
				if (QuotationCache == null)
					QuotationCache = new QueryCollection<Quotation>(() => LinkedQuotations, tracker => ((IQueryContext<Quotation>)this).TrackChanges(tracker));
				return QuotationCache;
			}
		}

		/// <summary>
		/// Registers tests that mark the quotation query as changed when the outgoing link list
		/// changes, when the layer list changes, or when the quotations of any layer present at
		/// registration time change.
		/// </summary>
		void IQueryContext<Quotation>.TrackChanges(ChangeTracker tracker)
		{
			tracker.AddChangedProjectLibraryCollectionTest(list => list == OutgoingLinks);
			tracker.AddChangedProjectLibraryCollectionTest(layers => layers == Layers);
			foreach (Layer layer in Layers)
			{
				tracker.AddChangedProjectLibraryCollectionTest(coll => layer.Quotations == coll);
			}
		}

		#endregion

		#region ProjectLibraryObject Overrides

		public override bool IsDeleted
		{
			// Deletion is judged only from ProjectId, with no separate flag.
			get { return ProjectId == Guid.Empty; }
		}
		#endregion
		#region Model Methods

		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			// Each integrity check runs the base checks first. This one verifies that the stored
			// ids resolve to existing items.
			base.CheckDataIntegrity(context);
			context.CheckItemExists<Project>(this, ProjectId, nameof(ProjectId));
			context.CheckItemExists<Medium>(this, MediumId, nameof(MediumId));
			context.CheckItemExists<MemoType>(this, MemoTypeId, nameof(MemoTypeId));
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			// Checks that the navigation references themselves are set, not just their ids.
			base.CheckModelIntegrity(context, primaryRelationReachable);
			context.CheckNotNull(this, this.Project, nameof(Project));
			context.CheckNotNull(this, this.MemoType, nameof(MemoType));
			context.CheckNotNull(this, this.Folder, nameof(Folder));
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			// Flags references to a project or memo type that has already been deleted.
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.MemoType, nameof(MemoType));
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.Project, nameof(Project));
		}

		#endregion

		#region Link Management

		#region LinkedFrom...

		/// <summary>
		/// An incoming memo link also adds the memo to LinkedMemos, so LinkedMemos covers both
		/// directions.
		/// </summary>
		internal void LinkedFromMemo(Memo source)
		{
			_IncomingMemos.Add(source);
			_LinkedMemos.Add(source);
		}

		internal void LinkedFromCode(Tag source)
		{
			_IncomingCodes.Add(source);
			_LinkedCodes.Add(source);
		}

		#endregion

		#region LinkedTo...

		/// <summary>
		/// An outgoing memo link goes into both the outgoing set and LinkedMemos.
		/// </summary>
		internal void LinkedToMemo(Memo target)
		{
			_OutgoingMemos.Add(target);
			_LinkedMemos.Add(target);
		}

		/// <summary>
		/// Quotation, document, group and network targets have only an outgoing set; there is no
		/// linked set for them.
		/// </summary>
		internal void LinkedToQuotation(Quotation target)
		{
			_OutgoingQuotations.Add(target);
		}

		internal void LinkedToDocument(Document target)
		{
			_OutgoingDocuments.Add(target);
		}

		internal void LinkedToGroup(Groups.Group target)
		{
			_OutgoingGroups.Add(target);
		}

		internal void LinkedToNetwork(NetworkView target)
		{
			_OutgoingNetworks.Add(target);
		}

		internal void LinkedToCode(Tag target)
		{
			_OutgoingCodes.Add(target);
			_LinkedCodes.Add(target);
		}

		#endregion

		#region RemovedLinkFrom...

		/// <summary>
		/// Removal takes the memo out of the incoming set, and out of the Linked set unless an
		/// outgoing link to it remains.
		/// </summary>
		internal void RemovedLinkFromMemo(Memo source)
		{
			_IncomingMemos.Remove(source);
			// Example: if memo A links to this memo and this memo also links to A, removing A's
			// link keeps A in LinkedMemos, because OutgoingMemos still holds it.
			if (!_OutgoingMemos.Contains(source))
				_LinkedMemos.Remove(source);
		}

		internal void RemovedLinkFromCode(Tag source)
		{
			_IncomingCodes.Remove(source);
			_LinkedCodes.Remove(source);
		}

		#endregion

		#region RemovedLinkTo...

		/// <summary>
		/// Removal takes the memo out of the outgoing set, and out of the Linked set unless an
		/// incoming link from it remains.
		/// </summary>
		internal void RemovedLinkToMemo(Memo target)
		{
			_OutgoingMemos.Remove(target);
			// Mirrors the check in RemovedLinkFromMemo: a target that still links back to this
			// memo stays in LinkedMemos.
			if (!_IncomingMemos.Contains(target))
				_LinkedMemos.Remove(target);
		}

		internal void RemovedLinkToQuotation(Quotation target)
		{
			_OutgoingQuotations.Remove(target);
		}

		internal void RemovedLinkToDocument(Document target)
		{
			_OutgoingDocuments.Remove(target);
		}

		internal void RemovedLinkToGroup(Groups.Group target)
		{
			_OutgoingGroups.Remove(target);
		}

		internal void RemovedLinkToNetwork(NetworkView target)
		{
			_OutgoingNetworks.Remove(target);
		}

		internal void RemovedLinkToCode(Tag target)
		{
			_OutgoingCodes.Remove(target);
			_LinkedCodes.Remove(target);
		}

		#endregion

		#endregion

		#region Model/Meta Information

		/// <summary>
		/// Gets the definition of the class Memo
		/// </summary>
		public new MemoDefinition Definition
		{
			// Casts the current model's Memo class definition that DefinitionOverride returns; the
			// cast holds because that property always returns a memo definition.
			get { return (MemoDefinition)DefinitionOverride; }
		}

		private protected override ClassDefinition DefinitionOverride
		{
			get { return AtlasModelDefinition.Current.Memo; }
		}

		/// <summary>
		/// Gives the base class a nested Properties instance, so the definition classes below can
		/// reach its private fields.
		/// </summary>
		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}
		#endregion

		#region Model Properties
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Guid MemoTypeId
		{
			get
			{
				// Reads and writes go through the property definition, which reaches the field in
				// the Properties storage.
				return base.GetProperty(Properties.MemoTypeIdProperty);
			}
			private set
			{
				base.SetProperty(Properties.MemoTypeIdProperty, value);
			}
		}

		[NotMapped]
		public MemoType MemoType
		{
			get
			{
				// Returns the related object through the relation definition, which keeps an
				// ObjectReference in storage and resolves it by id through the library's MemoType
				// cache.
				return base.GetProperty(Properties.MemoTypeProperty);
			}
			set
			{
				base.SetProperty(Properties.MemoTypeProperty, value);
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Guid ProjectId
		{
			get
			{
				return base.GetProperty(Properties.ProjectIdProperty);
			}
			private set
			{
				base.SetProperty(Properties.ProjectIdProperty, value);
			}
		}

		[NotMapped]
		public Project Project
		{
			get
			{
				// Resolved through ProjectRelationDefinition, which looks the id up in the
				// library's Project cache.
				return base.GetProperty(Properties.ProjectProperty);
			}
			set
			{
				base.SetProperty(Properties.ProjectProperty, value);
			}
		}
		/// <summary>
		/// Stays null until InitializeCollectionProperties runs.
		/// </summary>
		[NotMapped]
		public ProjectLibraryObjectManyToManySet<MemoGroup, MemoGroupMemo, Memo> MemoGroups { get; private set; }

		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();
			// Base collections are set up first; this set needs Definition to provide the
			// memo-group relation.
			this.MemoGroups = new(this, Definition.MemoGroupsRelation);
		}

		#endregion
		#region Visiting
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			// Visits as primary the objects this memo owns: its medium, each layer, and each
			// group-membership junction.
			base.AcceptPrimary(visitor);
			visitor.VisitPrimary(this.Medium, this);
			foreach (Layer layer in this.Layers)
			{
				visitor.VisitPrimary(layer, this);
			}
			// GetReferences yields the MemoGroupMemo junction records, not the groups, so the
			// visitor reaches the junction objects.
			foreach (MemoGroupMemo item in ((INavigableCollection)this.MemoGroups).GetReferences(null))
			{
				visitor.VisitPrimary(item, this);
			}
		}

		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			// The memo type and project are only referenced, so they are visited as secondary.
			base.AcceptSecondary(visitor);
			visitor.VisitSecondary(this.MemoType, this);
			visitor.VisitSecondary(this.Project, this);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Holds the raw values of this class. The definition classes nested here read and write
		/// its private fields directly.
		/// </summary>
		public class Properties : global::RENVETIX.ElsaTia.Model.CoreModel.Source.Properties
		{
			public Properties()
			{
			}

			/// <summary>
			/// Simple property MemoTypeId
			/// </summary>
			private Guid MemoTypeId;

			/// <summary>
			/// Single reference to MemoType object
			/// </summary>
			private ObjectReference<MemoType> MemoType;

			/// <summary>
			/// Simple property ProjectId
			/// </summary>
			private Guid ProjectId;

			/// <summary>
			/// Single reference to Project object
			/// </summary>
			private ObjectReference<Project> Project;

			/// <summary>
			/// Filled from the current model definition when this type is first initialized and
			/// shared by every memo after that.
			/// </summary>
			internal static readonly MemoTypeIdPropertyDefinition MemoTypeIdProperty = AtlasModelDefinition.Current.Memo.MemoTypeIdProperty;
			internal static readonly MemoTypeRelationDefinition MemoTypeProperty = AtlasModelDefinition.Current.Memo.MemoTypeRelation;
			internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.Memo.ProjectIdProperty;
			internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.Memo.ProjectRelation;

			/// <summary>
			/// Represents the definition of a property belonging to class Memo
			/// </summary>
			public sealed class MemoTypeIdPropertyDefinition : ManyToOneIdPropertyDefinition<Memo, Properties>
			{
				/// <summary>
				/// Gets the model class the property belongs to
				/// </summary>
				public MemoDefinition Class
				{
					get;
				}

				internal MemoTypeIdPropertyDefinition(MemoDefinition @class)
						: base(@class, nameof(Memo.MemoTypeId))
				{
					this.Class = @class;
				}

				/// <summary>
				/// Reads and writes the storage field directly; the transaction argument is not
				/// used.
				/// </summary>
				protected override Guid GetPropertyValue(Memo propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.MemoTypeId;
				}

				protected override void SetPropertyValue(Memo propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				{
					propertyStorage.MemoTypeId = value;
				}
			}

			/// <summary>
			/// Represents the definition of a property belonging to class Memo
			/// </summary>
			public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<Memo, Properties>
			{
				/// <summary>
				/// Gets the model class the property belongs to
				/// </summary>
				public MemoDefinition Class
				{
					get;
				}

				internal ProjectIdPropertyDefinition(MemoDefinition @class)
						: base(@class, nameof(Memo.ProjectId))
				{
					this.Class = @class;
				}

				/// <summary>
				/// Same direct field access as the memo-type id, without using the transaction.
				/// </summary>
				protected override Guid GetPropertyValue(Memo propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.ProjectId;
				}

				protected override void SetPropertyValue(Memo propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				{
					propertyStorage.ProjectId = value;
				}
			}

			/// <summary>
			/// Describes the many-to-many link between memos and memo groups, stored as
			/// MemoGroupMemo junction objects.
			/// </summary>
			public sealed class MemoGroupsRelationDefinition : ManyToManyRelationDefinition<Memo, MemoGroupMemo, MemoGroup>
			{
				public MemoDefinition Class
				{
					get;
				}

				public MemoGroupMemoDefinition JunctionClass
				{
					get;
				}

				public MemoGroupDefinition RelatedClass
				{
					get;
				}
				/// <summary>
				/// Both sides of the junction resolve through the junction class's own many-to-one
				/// relations.
				/// </summary>
				public override IManyToOneRelationDefinition<MemoGroupMemo, Memo> JunctionToLocalRelation
				{
					get { return JunctionClass.MemoRelation; }
				}

				public override IManyToOneRelationDefinition<MemoGroupMemo, MemoGroup> JunctionToRelatedRelation
				{
					get { return JunctionClass.MemoGroupRelation; }
				}

				/// <summary>
				/// The inverse side is the group's ExplicitEntriesRelation, so this relation covers
				/// explicit memberships.
				/// </summary>
				public override IManyToManyRelationDefinition<MemoGroup, MemoGroupMemo, Memo> RelatedRelation
				{
					get { return RelatedClass.ExplicitEntriesRelation; }
				}

				internal MemoGroupsRelationDefinition(MemoDefinition @class)
						: base(@class, nameof(Memo.MemoGroups), @class.Model.MemoGroupMemo, @class.Model.MemoGroup)
				{
					this.Class = @class;
					this.JunctionClass = @class.Model.MemoGroupMemo;
					this.RelatedClass = @class.Model.MemoGroup;
				}

				public override ModelManyToManySet<MemoGroup, MemoGroupMemo, Memo> GetRelatedObjects(Memo @object)
				{
					// Returns the memo's live MemoGroups set after rejecting a null object.
					Contract.RequiresNotNull(@object, nameof(@object));
					return @object.MemoGroups;
				}

				public override MemoGroupMemo CreateJunction(Memo @object, MemoGroup relatedObject)
				{
					// Calls JunctionCreated on the new junction before handing it back.
					MemoGroupMemo result = new MemoGroupMemo(@object, relatedObject);
					result.JunctionCreated();
					return result;
				}
			}


			public sealed class MemoTypeRelationDefinition : ManyToOneRelationDefinition<Memo, Properties, MemoType>
			{
				public MemoDefinition Class
				{
					get;
				}

				public MemoTypeDefinition RelatedClass
				{
					get;
				}
				/// <summary>
				/// Returns null, so no inverse collection of memos is kept on MemoType.
				/// </summary>
				public override IOneToManyRelationDefinition<MemoType, Memo> RelatedRelation
				{
					get { return null; }
				}

				public override ManyToOneIdPropertyDefinition<Memo, Properties> RelatedObjectIdProperty
				{
					get { return this.Class.MemoTypeIdProperty; }
				}

				internal MemoTypeRelationDefinition(MemoDefinition @class)
						: base(@class, nameof(Memo.MemoType), @class.Model.MemoType)
				{
					this.Class = @class;
					this.RelatedClass = @class.Model.MemoType;
				}

				protected override ObjectReference<MemoType> GetObjectReference(Memo propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.MemoType;
				}

				protected override ObjectReference<MemoType> SetObjectReference(Memo propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<MemoType> objectReference)
				{
					// Swaps the stored reference atomically, so a concurrent reader sees either
					// the old reference or the new one in full. The method returns the new
					// reference, not the one it replaced.
					Interlocked.Exchange(ref propertyStorage.MemoType, objectReference);
					return objectReference;
				}

				protected override MemoType GetRelatedObject(Memo propertyObject, Guid id)
				{
					// Resolves the id through the MemoType cache of the memo's own library
					// repository.
					return propertyObject.Library.Repository.GetCache<MemoType>().GetItem(id);
				}
			}
			public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<Memo, Properties, Project>
			{
				public MemoDefinition Class
				{
					get;
				}

				public ProjectDefinition RelatedClass
				{
					get;
				}
				public override IOneToManyRelationDefinition<Project, Memo> RelatedRelation
				{
					// Unlike the memo-type relation, this one has an inverse: the project's
					// MemosRelation.
					get { return this.RelatedClass.MemosRelation; }
				}

				public override ManyToOneIdPropertyDefinition<Memo, Properties> RelatedObjectIdProperty
				{
					get { return this.Class.ProjectIdProperty; }
				}

				internal ProjectRelationDefinition(MemoDefinition @class)
						: base(@class, nameof(Memo.Project), @class.Model.Project)
				{
					this.Class = @class;
					this.RelatedClass = @class.Model.Project;
				}

				protected override ObjectReference<Project> GetObjectReference(Memo propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Project;
				}

				protected override ObjectReference<Project> SetObjectReference(Memo propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
				{
					// Uses the same atomic swap as the memo-type relation.
					Interlocked.Exchange(ref propertyStorage.Project, objectReference);
					return objectReference;
				}

				protected override Project GetRelatedObject(Memo propertyObject, Guid id)
				{
					// Looks the project up by id in the library's Project cache.
					return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
				}
			}
		}
		#endregion
		#endregion
	}
}
