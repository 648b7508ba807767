/*
 * A document group is a named set of documents that is either a list of explicit entries or the
 * result of a stored query term. Members are read lazily through cached QueryCollections. Each
 * collection has a source delegate that picks query evaluation or the explicit entries, and a
 * tracker delegate that registers which changes affect it. The quotation view unions the
 * quotations of every member document. The term is kept both packed and as a materialized cache,
 * and FlushCache drops that cache and invalidates both collections. The rest wires the group into
 * the model: project relation, explicit-entry set, integrity checks and visitor passes.
 */
namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Linq;

	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.CoreFramework;
	using RENVETIX.ElsaTia.CoreFramework.Definitions;
	using RENVETIX.ElsaTia.CoreFramework.Model;
	using RENVETIX.ElsaTia.CoreFramework.Transactions;
	using RENVETIX.ElsaTia.Model.Core;
	using RENVETIX.ElsaTia.Core.Common;
	using RENVETIX.ElsaTia.Model.CoreModel;
	using RENVETIX.ElsaTia.Model.Data;
	using RENVETIX.ElsaTia.Model.Definitions;
	using RENVETIX.ElsaTia.Model.IntegrityCheck;
	using RENVETIX.ElsaTia.Model.Internals;
	using RENVETIX.ElsaTia.Model.MetaModel;
	using RENVETIX.ElsaTia.Model.Query;
	using RENVETIX.ElsaTia.Model.Visiting;

	[InternalDoNotObfuscate]
	public partial class DocumentGroup : Group, IEntityGroup<Document>, IEntityGroup, IRecursiveQueryContext<Document>, IQueryContext<Document>, IQueryHolder<Document>, IQueryContext<Quotation>, IEntityTree
	{
		/// <summary>
		/// Materialized term; rebuilt from PackedTerm on the first read after it has been cleared.
		/// </summary>
		private TermComponent<Document> TermCache;
		/// <summary>
		/// Created on the first read of AllQueryElements; later it is invalidated, not replaced,
		/// when the cache is flushed or neighbors change.
		/// </summary>
		private QueryCollection<Document> ItemsCache;
		/// <summary>
		/// Quotations of all member documents, created lazily by the IQueryContext&lt;Quotation&gt;
		/// view.
		/// </summary>
		private QueryCollection<Quotation> QuotationCache;

		// =====================================================================
		// IEntityGroup<Document> Implementation
		// =====================================================================

		public IEnumerable<Document> AllEntries => ((IQueryContext<Document>)this).AllQueryElements;

		public override EntityType EntryType => EntityType.Document;

		public TermComponent<Document> Term
		{
			get
			{
				// With PackedTerm set and no cached term, the term is materialized once and
				// cached; otherwise the cached value is returned as it stands.
				if (PackedTerm != null && TermCache == null)
				{
					return TermCache = PackedTerm.GetTerm<Document>();
				}

				return TermCache;
			}

			set
			{
				// A null term clears only the packed form and returns early.
				if (value == null)
				{
					PackedTerm = null;
					return;
				}

				PackedTerm = new PackedTerm(value);

				// The new term replaces any cached one, so the getter returns it at once.
				TermCache = value;
			}
		}
		#region model constructors
		// -------------------------------------------------------------------------------
		// used by repository
		private DocumentGroup() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
		{
		}

		// used by api
		public DocumentGroup(string name, User author, User owner)
			: this(name, null, author, owner)
		{
		}

		/// <summary>
		/// New groups get a fresh id; a null term is passed straight on to SetTerm.
		/// </summary>
		public DocumentGroup(string name, TermComponent<Document> term, User author, User owner)
			: base(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
		{
			this.SetTerm(term);
		}

		/// <summary>
		/// Rebuilds a group of explicit entries with a known id (a new one when null); the author is
		/// not restored.
		/// </summary>
		private DocumentGroup(Guid? id, string name, User owner)
		    : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner)
		{
		    SetTerm(null);
		}

		public static DocumentGroup Recreate(Guid? id, String name, User owner)
		{
			return new DocumentGroup(id, name, owner);
		}
		#endregion
		/// <summary>
		/// Clearing TermCache makes the next Term read unpack PackedTerm again, and both
		/// collections are invalidated. The Term change notification is raised last.
		/// </summary>
		protected override void FlushCache()
		{
			this.TermCache = null;
			this.ItemsCache?.Invalidate();
			this.QuotationCache?.Invalidate();

			this.RaisePropertyChanged("Term");
		}

		internal override void SetPackedTerm(Guid? id, byte[] data, ProjectLibrary library)
		{
			// Recreates the packed form with the stored id, or a fresh id when none is given. It
			// then materializes the same bytes and resolves the term's references against the
			// library, so the cached term is ready without a later unpack.
			this.PackedTerm = Query.PackedTerm.Recreate(id ?? Guid.NewGuid(), data);
			var term = (TermComponent<Document>)QueryTermMaterializer.Materialize(data);
			term.ResolveReferences(library);
			TermCache = term;
		}

		// =====================================================================
		// Term helpers
		// =====================================================================

		public TermComponent<Document> GetTerm()
		{
			return this.Term;
		}

		public void SetTerm(TermComponent<Document> term)
		{
			this.Term = term;
		}

		// =====================================================================
		// Neighborship
		// =====================================================================

		public override NeighborhoodOption SupportedCollectNeighborsOptions => base.SupportedCollectNeighborsOptions | NeighborhoodOption.Codes;

		/// <summary>
		/// Code neighbors are collected transitively across tags, documents and quotations.
		/// </summary>
		protected override IEnumerable<Entity> CollectCodeNeighbors()
		{
			return this.TransitiveCollectEntityNeighborsOfType(EntityType.Tag, EntityType.Document, EntityType.Quotation);
		}

		// =====================================================================
		// IQueryContext<Document> Implementation
		// =====================================================================

		[NotMapped]
		public QueryCollection<Document> AllQueryElements
		{
			get
			{
				if (ItemsCache == null)
				{
					ItemsCache = CreateQueryCollection();
				}

				return ItemsCache;
			}
		}

		private QueryCollection<Document> CreateQueryCollection()
		{
			// HasQuery is checked each time the source delegate runs, not when the collection is
			// built. A group that gains or loses a query therefore switches between query results
			// and explicit entries without a new collection.
			return new QueryCollection<Document>(
				() => this.HasQuery() ? this.EvaluateQuery() : this.ExplicitEntries,
				tracker => ((IQueryContext<Document>)this).TrackChanges(tracker));
		}

		/// <summary>
		/// With a query, tracking is delegated to the term; without one, only changes to this
		/// group's own ExplicitEntries collection, matched by reference, are registered.
		/// </summary>
		void IQueryContext<Document>.TrackChanges(ChangeTracker tracker)
		{
			if (HasQuery())
			{
				GetTerm().TrackChanges(tracker);
			}
			else
			{
				tracker.AddChangedProjectLibraryCollectionTest(collection => ReferenceEquals(collection, this.ExplicitEntries));
			}
		}

		// =====================================================================
		// IRecursiveQueryContext<Document> Implementation
		// =====================================================================

		public ISet<Document> GetElementsWithRecursionCheck(HashSet<Guid> visited)
		{
			// Returns a new set on each call, filled from the explicit entries or from the term
			// evaluated with the given visited ids.
			var result = new HashSet<Document>();

			if (!HasQuery())
			{
				result.UnionWith(ExplicitEntries);
			}
			else
			{
				result.UnionWith(QueryProcessor<Document>.EvaluateTerm(Term, visited));
			}

			return result;
		}

		/// <summary>
		/// Tracks changes with cycle detection to prevent infinite recursion
		/// in circular query relationships between groups and tag queries.
		/// </summary>
		public void TrackChanges(ChangeTracker tracker, HashSet<ProjectLibraryObject> visited)
		{
			// A group already in the set returns at once, so each group registers its tests at
			// most once per tracking pass.
			if (visited.Contains(this))
			{
				return;
			}

			visited.Add(this);

			if (HasQuery())
			{
				// Recursively track changes of sub-queries
				foreach (var arg in Term.AllArguments())
				{
					// Only term arguments that are themselves recursive query contexts, such as
					// other document groups, are followed with the same visited set.
					if (arg is IRecursiveQueryContext<Document> recursiveArg)
					{
						recursiveArg.TrackChanges(tracker, visited);
					}
				}

				// Re-evaluate when any document group's PackedTermId property changes, which covers
				// edits to nested query definitions.
				tracker.AddChangedProjectLibraryObjectTest<DocumentGroup>((tag, resource) => resource.HasPropertyChanged(DocumentGroup.Properties.PackedTermIdProperty));
			}
			else
			{
				tracker.AddChangedProjectLibraryCollectionTest(collection => ReferenceEquals(collection, this.ExplicitEntries));
			}

			visited.Add(this);
		}

		// =====================================================================
		// IEntityGroup<Document> Implementation
		// =====================================================================

		IEnumerable<Document> IEntityGroup<Document>.ExplicitEntries => this.ExplicitEntries;

		IEnumerable<Document> IEntityGroup<Document>.AllEntries => this.AllEntries;

		// =====================================================================
		// IQueryContext<Quotation> Implementation
		// =====================================================================

		public override IEnumerable<Entity> AllEntities => AllEntries;

		private ISet<Quotation> GetAllQuotations()
		{
			var result = new HashSet<Quotation>();

			// Each member document's quotations are unioned, so a quotation shared by two
			// documents appears once; a group with no members yields an empty set.
			foreach (Document document in ((IQueryContext<Document>)this).AllQueryElements)
			{
				result.UnionWith(((IQueryContext<Quotation>)document).AllQueryElements);
			}

			return result;
		}

		QueryCollection<Quotation> IQueryContext<Quotation>.AllQueryElements
		{
			get
			{
				if (QuotationCache == null)
				{
					// Built on first read; its source delegate recomputes the union each time it
					// runs.
					QuotationCache = new QueryCollection<Quotation>(
						() => this.GetAllQuotations(),
						tracker => ((IQueryContext<Quotation>)this).TrackChanges(tracker));
				}

				return QuotationCache;
			}
		}

		/// <summary>
		/// Registers the group's own membership tests as the document view does, then asks each
		/// document currently in AllQueryElements to register its quotation tests.
		/// </summary>
		void IQueryContext<Quotation>.TrackChanges(ChangeTracker tracker)
		{
			if (HasQuery())
			{
				GetTerm().TrackChanges(tracker);
			}
			else
			{
				tracker.AddChangedProjectLibraryCollectionTest(collection => ReferenceEquals(collection, this.ExplicitEntries));
			}

			foreach (Document document in ((IQueryContext<Document>)this).AllQueryElements)
			{
				((IQueryContext<Quotation>)document).TrackChanges(tracker);
			}
		}

		// =====================================================================
		// IEntityTree Implementation
		// =====================================================================

		void IEntityTree.CollectDescendants(DescendantCollector collector)
		{
			// A null collector is ignored, and null documents among the entries are skipped.
			if (collector == null)
			{
				return;
			}

			foreach (Document document in this.AllEntries)
			{
				if (document != null)
				{
					collector.CollectEntityAndDescendants(document);
				}
			}
		}

		/// <summary>
		/// Neighbors are all entries, which for a query group means the evaluated query results.
		/// </summary>
		public override IEnumerable<Entity> GetNeighbors()
		{
			return AllEntries;
		}

		public override IEnumerable<Entity> GetExplicitEntries()
		{
			return ExplicitEntries;
		}

		/// <summary>
		/// Evaluates the current term without a visited set; GetElementsWithRecursionCheck is the
		/// variant that passes one on.
		/// </summary>
		public IEnumerable<Document> EvaluateQuery()
		{
			return QueryProcessor<Document>.EvaluateTerm(Term);
		}

		// =====================================================================
		// Change Notification
		// =====================================================================

		protected override void OnNeighborshipModification()
		{
			// Invalidate the query cache when neighbors change
			ItemsCache?.Invalidate();
		}

		#region integrity checks
		// ===============================================================================
		public override Boolean IsDeleted => ProjectId == Guid.Empty;

		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);

			// Adds a check that the stored project id names an existing Project.
			context.CheckItemExists<Project>(this, this.ProjectId, "ProjectId");
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, Boolean primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, Boolean primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

			// Reports the Project reference when it points to a deleted object.
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.Project, "Project");
		}
		#endregion

		#region data model definition
		/// <summary>
		/// The typed definition is the current model's DocumentGroup definition, the same source as
		/// the static handles in Properties.
		/// </summary>
		public DocumentGroupDefinition Definition => (DocumentGroupDefinition)this.DefinitionOverride;

		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.DocumentGroup;

		/// <summary>
		/// Supplies the nested storage that the property definitions read ProjectId and Project
		/// from.
		/// </summary>
		protected override PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}

		#region Property ProjectId

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid ProjectId
		{
			// Reads and writes go through the id definition, which keeps the value in
			// Properties.ProjectId.
			get { return GetProperty(Properties.ProjectIdProperty); }
			private set { SetProperty(Properties.ProjectIdProperty, value); }
		}
		#endregion

		#region Relation Project

		[NotMapped]
		public override Project Project
		{
			// Resolved through ProjectRelationDefinition, whose GetRelatedObject looks projects up
			// by id in the repository cache.
			get { return GetProperty(Properties.ProjectProperty); }
			set { SetProperty(Properties.ProjectProperty, value); }
		}
		#endregion

		#region Relation ExplicitEntries

		[NotMapped]
		public new ProjectLibraryObjectManyToManySet<Document, DocumentGroupDocument, DocumentGroup> ExplicitEntries { get; private set; }
		#endregion
		/// <summary>
		/// ExplicitEntries is assigned after the base collections, bound to this group and the
		/// ExplicitEntries relation definition; it is null until this runs.
		/// </summary>
		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();

			// N:M relation(s)
			this.ExplicitEntries = new ProjectLibraryObjectManyToManySet<Document, DocumentGroupDocument, DocumentGroup>(this, Definition.ExplicitEntriesRelation);
		}

		/// <summary>
		/// After the base pass, each junction object reached through ExplicitEntries is visited as
		/// a primary child of this group.
		/// </summary>
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);
			
			// N:M relation(s)
			foreach (var documentGroupDocument in ((INavigableCollection)ExplicitEntries).GetReferences(null))
			{
				visitor.VisitPrimary(documentGroupDocument, this);
			}
		}

		/// <summary>
		/// After the base pass, the owning project is visited as a secondary reference from this
		/// group.
		/// </summary>
		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			
			visitor.VisitSecondary(this.Project, this);
		}
		#endregion
	}
}
