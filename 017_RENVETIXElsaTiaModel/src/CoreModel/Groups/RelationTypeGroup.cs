/*
 * Groups relation types either through an explicit many-to-many set of junction objects or through
 * a query term, and exposes the effective members as one lazily built, cached query collection.
 * The term lives in two forms: the persisted PackedTerm, and TermCache, which the Term getter
 * unpacks on first read. PackedTermChanging and FlushCache drop the unpacked term and invalidate
 * the member collection. When HasQuery reports a query, the collection takes its members from
 * QueryProcessor; otherwise it takes ExplicitEntries, and its change tracking watches both the
 * term and the explicit-entry set. The nested Properties class holds the project id and project
 * reference, and its definitions read and write those fields for the property framework.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Query;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using System.Threading;
using TermComponent = RENVETIX.ElsaTia.Model.Query.TermComponent<RENVETIX.ElsaTia.Model.CoreModel.RelationType>;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups;

[InternalDoNotObfuscate]
public partial class RelationTypeGroup : Group, IEntityGroup<RelationType>, IEntityGroup, IQueryContext<RelationType>, IQueryHolder<RelationType>
{
	/// <summary>
	/// Unpacked form of PackedTerm; null means it was never unpacked or was flushed, so the Term
	/// getter rebuilds it on demand.
	/// </summary>
	private TermComponent TermCache = null;
	/// <summary>
	/// Built on the first read of AllQueryElements and then kept; FlushCache and neighbor changes
	/// invalidate it instead of discarding it, so the same instance stays in use.
	/// </summary>
	private QueryCollection<RelationType> ItemsCache;

	public override EntityType EntryType
	{
		get
		{
			return EntityType.RelationType;
		}
	}

	public IEnumerable<RelationType> AllEntries
	{
		get
		{
			return ((IQueryContext<RelationType>) this).AllQueryElements;
		}
	}

	public TermComponent Term
	{
		get
		{
			// Unpacks only when a packed term exists and nothing is cached; with no packed term
			// the getter returns whatever TermCache holds.
			if (PackedTerm != null && TermCache == null)
			{
				return TermCache = PackedTerm.GetTerm<RelationType>();
			}

			return TermCache;
		}

		set
		{
			// A null value clears only PackedTerm; this setter does not reset TermCache.
			if(value == null)
				PackedTerm = null;
			else
			{
				// PackedTerm is assigned before TermCache, so any flush that the PackedTerm change
				// triggers runs first, and the new value is cached afterwards rather than being
				// wiped.
				PackedTerm = new PackedTerm(value);

				if (TermCache == null)
					TermCache = value;
			}
		}
	}
	/// <summary>
	/// Materialization constructor: it passes an empty Guid and a null name, author and owner.
	/// </summary>
	private RelationTypeGroup()
	: base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
	{
	}

	public RelationTypeGroup(string name, User author, User owner)
	: this(name, null, author, owner)
	{
	}

	/// <summary>
	/// Gets a fresh Guid. SetTerm packs and caches a non-null term, while a null term leaves
	/// PackedTerm null.
	/// </summary>
	public RelationTypeGroup(string name, TermComponent term, User author, User owner)
	: base(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
	{
		SetTerm(term);
	}

	/// <summary>
	/// Rebuilds a group of explicit entries with a known id (a new one when null); the author is
	/// not restored.
	/// </summary>
	private RelationTypeGroup(Guid? id, string name, User owner)
	    : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner)
	{
	    SetTerm(null);
	}

	/// <summary>
	/// Gives code in the assembly access to the private rebuild constructor.
	/// </summary>
	internal static RelationTypeGroup Recreate(Guid? id, string name, User owner)
	{
		return new RelationTypeGroup(id, name, owner);
	}

	/// <summary>
	/// Runs the base handling first, then drops the unpacked term and marks the member list stale
	/// whenever the packed term is about to change.
	/// </summary>
	protected override void PackedTermChanging(Transaction transaction)
	{
		base.PackedTermChanging(transaction);
		FlushCache();
	}

	protected override void FlushCache()
	{
		TermCache = null;
		ItemsCache?.Invalidate();

		// Raised even if TermCache was already null, so listeners re-read Term, which then unpacks
		// the current packed term.
		RaisePropertyChanged(nameof(Term));
	}

	public TermComponent GetTerm()
	{
		return Term;
	}

	public void SetTerm(TermComponent term)
	{
		Term = term;
	}

	IEnumerable<RelationType> IEntityGroup<RelationType>.ExplicitEntries
	{
		get
		{
			return ExplicitEntries;
		}
	}

	IEnumerable<RelationType> IEntityGroup<RelationType>.AllEntries
	{
		get
		{
			return AllEntries;
		}
	}

	public override IEnumerable<Entity> AllEntities
	{
		get
		{
			return AllEntries;
		}
	}

	/// <summary>
	/// AllEntries, AllEntities and CollectNeighbors all read through here and share this one cached
	/// collection.
	/// </summary>
	QueryCollection<RelationType> IQueryContext<RelationType>.AllQueryElements
	{
		get
		{
			if(ItemsCache == null)
			{
				ItemsCache = CreateQueryCollection();
			}

			return ItemsCache;
		}
	}

	/// <summary>
	/// Registers what makes the member list stale: the term's own dependencies when a query exists,
	/// and always any change to this group's ExplicitEntries set, matched by reference.
	/// </summary>
	void IQueryContext<RelationType>.TrackChanges(ChangeTracker tracker)
	{
		if (HasQuery())
		{
			GetTerm().TrackChanges(tracker);
		}

		tracker.AddChangedProjectLibraryCollectionTest(collection => collection == this.ExplicitEntries);
	}

	/// <summary>
	/// The first delegate yields the current members, and the second routes change tracking through
	/// TrackChanges.
	/// </summary>
	private QueryCollection<RelationType> CreateQueryCollection()
	{
		return new QueryCollection<RelationType>(
			() =>
			{
				// With no query, the members are exactly the explicit entries; with a query, the
				// term alone decides and explicit entries are not added.
				if (!HasQuery())
				{
					return this.ExplicitEntries;
				}
				else
				{
					return EvaluateQuery();
				}
			},
			tracker =>
			{
				((IQueryContext<RelationType>) this).TrackChanges(tracker);
			},
			null);
	}

	/// <summary>
	/// Evaluates the current term on every call and does not go through ItemsCache.
	/// </summary>
	public IEnumerable<RelationType> EvaluateQuery()
	{
		return QueryProcessor<RelationType>.EvaluateTerm(GetTerm());
	}

	/// <summary>
	/// Only explicit entries count here, whereas CollectNeighbors adds the full member set, which
	/// may come from a query.
	/// </summary>
	public override IEnumerable<Entity> GetNeighbors()
	{
		return ExplicitEntries;
	}

	public override IEnumerable<Entity> GetExplicitEntries()
	{
		return ExplicitEntries;
	}

	protected override void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
	{
		base.CollectNeighbors(neighbors, exclude);

		// Example: exclude = { RelationType } skips the members and leaves only the neighbors that
		// the base class collected.
		if (!exclude.Contains(EntityType.RelationType))
		{
			neighbors.UnionWith(((IQueryContext<RelationType>) this).AllQueryElements);
		}
	}

	protected override void OnNeighborshipModification()
	{
		// A neighborship change can alter the explicit entries or the query's inputs, so the
		// cached members are marked stale.
		ItemsCache?.Invalidate();
	}

	#region Class hierarchy

	#region ProjectLibrary

	public override bool IsDeleted
	{
		get
		{
			// An empty ProjectId counts as deleted.
			return ProjectId == Guid.Empty;
		}
	}

	#endregion ProjectLibrary

	#region DataIntegrity

	internal override void CheckDataIntegrity(IntegrityCheckContext context)
	{
		base.CheckDataIntegrity(context);
		// Reports a problem when ProjectId names no existing Project.
		context.CheckItemExists<Project>(this, ProjectId, nameof(ProjectId));
	}

	#endregion DataIntegrity

	#region ModelIntegrity

	internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
	{
		base.CheckModelIntegrity(context, primaryRelationReachable);
	}

	internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
	{
		base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
		// Flags a reference from this group to a deleted Project, passing primaryRelationReachable
		// through.
		context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.Project, nameof(Project));
	}

	#endregion ModelIntegrity	
	#endregion Class hierarchy

	#region ClassDefinition

	/// <summary>
	/// Hides the base Definition with the typed one; the cast holds because DefinitionOverride
	/// returns the RelationTypeGroup definition.
	/// </summary>
	public new RelationTypeGroupDefinition Definition
	{
		get
		{
			return (RelationTypeGroupDefinition) DefinitionOverride;
		}
	}

	private protected override ClassDefinition DefinitionOverride
	{
		get
		{
			// Read from the current model definition each time.
			return AtlasModelDefinition.Current.RelationTypeGroup;
		}
	}

	#endregion ClassDefinition

	#region PropertyObject

	/// <summary>
	/// Supplies this class's storage, so the project id and reference fields below exist on each
	/// instance.
	/// </summary>
	protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
	{
		return new Properties();
	}

	public class Properties : Group.Properties
	{
		/// <summary>
		/// These fields are resolved from AtlasModelDefinition.Current when Properties is first
		/// initialized, so that definition must already be set up by then.
		/// </summary>
		internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.RelationTypeGroup.ProjectIdProperty;
		internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.RelationTypeGroup.ProjectRelation;

		public Properties()
		{
		}

		/// <summary>
		/// Backing value for ProjectId, reached only through ProjectIdPropertyDefinition.
		/// </summary>
		private Guid ProjectId;

		public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<RelationTypeGroup, Properties>
		{
			public RelationTypeGroupDefinition Class
			{
				get;
			}

			internal ProjectIdPropertyDefinition(RelationTypeGroupDefinition @class)
			: base(@class, "ProjectId")
			{
				Class = @class;
			}

			protected override Guid GetPropertyValue(RelationTypeGroup propertyObject, Properties propertyStorage, Transaction transaction)
			{
				return propertyStorage.ProjectId;
			}

			protected override void SetPropertyValue(RelationTypeGroup propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
			{
				propertyStorage.ProjectId = value;
			}
		}

		/// <summary>
		/// Backing reference for Project; ProjectRelationDefinition replaces it as a whole.
		/// </summary>
		private ObjectReference<Project> Project;

		public sealed class ExplicitEntriesRelationDefinition : ManyToManyRelationDefinition<RelationTypeGroup, RelationTypeGroupRelationType, RelationType>
		{
			public RelationTypeGroupDefinition Class
			{
				get;
			}

			public RelationTypeGroupRelationTypeDefinition JunctionClass
			{
				get;
			}

			public RelationTypeDefinition RelatedClass
			{
				get;
			}

			public override IManyToOneRelationDefinition<RelationTypeGroupRelationType, RelationTypeGroup> JunctionToLocalRelation
			{
				get
				{
					return JunctionClass.RelationTypeGroupRelation;
				}
			}

			public override IManyToOneRelationDefinition<RelationTypeGroupRelationType, RelationType> JunctionToRelatedRelation
			{
				get
				{
					return JunctionClass.RelationTypeRelation;
				}
			}

			/// <summary>
			/// RelationType declares no inverse collection, so no related relation is given.
			/// </summary>
			public override IManyToManyRelationDefinition<RelationType, RelationTypeGroupRelationType, RelationTypeGroup> RelatedRelation
			{
				get
				{
					return null;
				}
			}

			internal ExplicitEntriesRelationDefinition(RelationTypeGroupDefinition @class)
			: base(@class, "ExplicitEntries", @class.Model.RelationTypeGroupRelationType, @class.Model.RelationType)
			{
				Class = @class;
				JunctionClass = @class.Model.RelationTypeGroupRelationType;
				RelatedClass = @class.Model.RelationType;
			}

			public override ModelManyToManySet<RelationType, RelationTypeGroupRelationType, RelationTypeGroup> GetRelatedObjects(RelationTypeGroup @object)
			{
				Contract.RequiresNotNull(@object, nameof(@object));
				return @object.ExplicitEntries;
			}

			public override RelationTypeGroupRelationType CreateJunction(RelationTypeGroup @object, RelationType relatedObject)
			{
				// The junction is created and JunctionCreated is called before the many-to-many
				// machinery receives it.
				var junction = new RelationTypeGroupRelationType(@object, relatedObject);
				junction.JunctionCreated();
				return junction;
			}
		}

		public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<RelationTypeGroup, Properties, Project>
		{
			public RelationTypeGroupDefinition Class
			{
				get;
			}

			public ProjectDefinition RelatedClass
			{
				get;
			}

			public override IOneToManyRelationDefinition<Project, RelationTypeGroup> RelatedRelation
			{
				get
				{
					return RelatedClass.RelationTypeGroupsRelation;
				}
			}

			/// <summary>
			/// Links the relation to the id property, so the reference and ProjectId describe the
			/// same project.
			/// </summary>
			public override ManyToOneIdPropertyDefinition<RelationTypeGroup, Properties> RelatedObjectIdProperty
			{
				get
				{
					return Class.ProjectIdProperty;
				}
			}

			internal ProjectRelationDefinition(RelationTypeGroupDefinition @class)
			: base(@class, "Project", @class.Model.Project)
			{
				Class = @class;
				RelatedClass = @class.Model.Project;
			}

			protected override ObjectReference<Project> GetObjectReference(RelationTypeGroup propertyObject, Properties propertyStorage, Transaction transaction)
			{
				return propertyStorage.Project;
			}

			protected override ObjectReference<Project> SetObjectReference(RelationTypeGroup propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
			{
				// Interlocked.Exchange swaps the stored reference with a full memory fence, and
				// the given reference is returned as the new stored value.
				Interlocked.Exchange(ref propertyStorage.Project, objectReference);
				return objectReference;
			}

			protected override Project GetRelatedObject(RelationTypeGroup propertyObject, Guid id)
			{
				// Resolves a project id through the Project cache of the library's repository.
				return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
			}
		}
	}

	[NotMapped]
	public override Project Project
	{
		get
		{
			return GetProperty(Properties.ProjectProperty);
		}
		set
		{
			SetProperty(Properties.ProjectProperty, value);
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public Guid ProjectId
	{
		get
		{
			return GetProperty(Properties.ProjectIdProperty);
		}
		// Private setter: only this class writes the id directly.
		private set
		{
			SetProperty(Properties.ProjectIdProperty, value);
		}
	}

	[NotMapped]
	public ProjectLibraryObjectManyToManySet<RelationType, RelationTypeGroupRelationType, RelationTypeGroup> ExplicitEntries
	{
		get; private set;
	}

	protected override void InitializeCollectionProperties()
	{
		base.InitializeCollectionProperties();
		// Created after the base initialization and bound to the definition's
		// ExplicitEntriesRelation; before this runs, ExplicitEntries is null.
		ExplicitEntries = new(this, Definition.ExplicitEntriesRelation);
	}

	#endregion PropertyObject

	#region Visiting

	internal override void AcceptPrimary(ProjectVisitorHelper visitor)
	{
		base.AcceptPrimary(visitor);
		// Each element is cast to the junction type, so primary visiting reaches the junction
		// objects and not the related RelationType objects.
		foreach(RelationTypeGroupRelationType relatedObject in ((INavigableCollection) ExplicitEntries).GetReferences(null))
		{
			visitor.VisitPrimary(relatedObject, this);
		}
	}

	internal override void AcceptSecondary(ProjectVisitorHelper visitor)
	{
		base.AcceptSecondary(visitor);
		
		// The owning project is visited as a secondary reference, after the base class's secondary
		// visits.
		visitor.VisitSecondary(Project, this);		
	}

	#endregion Visiting
}
