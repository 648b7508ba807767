/*
 * Models a group of network views whose members come either from an explicit many-to-many set or
 * from a query term that is evaluated on demand. The term is held in two forms: a serialized
 * PackedTerm that is persisted, and a materialized TermCache that is unpacked lazily the first
 * time it is needed. AllQueryElements lazily builds a QueryCollection. Its producer returns the
 * explicit entries when HasQuery is false and the query result otherwise, and its tracking
 * callback registers the change tests that tell the collection when to refresh. FlushCache and
 * neighborship changes invalidate that collection. The nested Properties class stores the project
 * id and project reference, and its definition classes read and write those fields for the
 * property system.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.CoreFramework.Model;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
	/// <summary>
	/// Represents a group of NetworkViews which can be observed, manipulated and calculated as a whole.
	/// </summary>
	/// <remarks>
	/// <b>Content</b>
	/// <br/>A NetworkViewGroup can either behave static or dynamic. Static behavior means that the element within the 
	/// group are explicitly included (like in a folder). Dynamic behavior means that the group is the result of a
	/// query-evaluation. In this case, you can call <see cref="SetTerm"/> to specifiy the query.
	/// <br/><br/>
	/// <b>Query language</b>
	/// <br/>See <see cref="NetworkView"/>.
	/// </remarks>
	/// <seealso cref="NetworkView"/>
	[InternalDoNotObfuscate]
	public partial class NetworkViewGroup : Group, IEntityGroup<NetworkView>, IEntityGroup, IRecursiveQueryContext<NetworkView>, IQueryContext<NetworkView>, IQueryHolder<NetworkView>
	{
		/// <summary>
		/// Tells shared group code that this group holds network views.
		/// </summary>
		public override EntityType EntryType { get { return EntityType.NetworkView; } }

		#region Query

		/// <summary>
		/// Hides the base member and goes through the cached QueryCollection, so enumerating it
		/// either evaluates the query or yields the explicit entries.
		/// </summary>
		public new IEnumerable<NetworkView> AllEntries => ((IQueryContext<NetworkView>) this).AllQueryElements;

		/// <summary>
		/// The getter unpacks PackedTerm into TermCache on first access, the same lazy path as
		/// GetTerm; later reads reuse the cached term until FlushCache clears it.
		/// </summary>
		public Query.TermComponent<NetworkView> Term
		{
			get
			{
				if (PackedTerm != null && TermCache == null)
				{
					return TermCache = PackedTerm.GetTerm<NetworkView>();
				}
				return TermCache;
			}
			set
			{
				if (value == null)
				{
					PackedTerm = null;
				}
				else
				{
					// A new PackedTerm is built from the given term, so assigning a term also
					// changes what gets persisted.
					PackedTerm = new PackedTerm(value);
					//we already have the term, so we can skip the deserialization
					TermCache = value;
				}
			}
		}

		/// <summary>
		/// Materialized form of PackedTerm; null means either there is no term or it has not been
		/// unpacked yet.
		/// </summary>
		private Query.TermComponent<NetworkView> TermCache;
		/// <summary>
		/// Created on first access to AllQueryElements; afterwards it is invalidated rather than
		/// replaced.
		/// </summary>
		private QueryCollection<NetworkView> ItemsCache;

		#endregion

		#region Lifetime

		/// <exclude/>
		private NetworkViewGroup() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null) { }

		/// <summary>
		/// Creates a empty NetworkViewGroup with the specified name.
		/// </summary>
		public NetworkViewGroup(String name, User author, User owner)
			: this(name, null, author, owner) { }

		/// <summary>
		/// Creates a NetworkViewGroup with the specified query and the assigned name.
		/// </summary>
		public NetworkViewGroup(String name, TermComponent<NetworkView> term, User author, User owner)
			: base(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
		{
			// A null term leaves the group static, so its members are only its explicit entries.
			SetTerm(term);
		}

		/// <summary>
		/// Rebuilds a group of explicit entries with a known id (a new one when null); the author is
		/// not restored.
		/// </summary>
		private NetworkViewGroup(Guid? id, string name, User owner)
		    : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner)
		{
		    // Clearing both term forms makes the recreated group static; SetPackedTerm can attach
		    // a stored query afterwards.
		    SetTerm(null);
		}

		/// <summary>
		/// Gives internal restore code access to the private constructor; a null id produces a
		/// fresh Guid.
		/// </summary>
		internal static NetworkViewGroup Recreate(Guid? id, String name, User owner)
		{
			return new NetworkViewGroup(id, name, owner);
		}

		/// <summary>
		/// Drops the materialized term so the next read unpacks PackedTerm again, marks the result
		/// collection stale, and raises a change for Term so listeners re-read it.
		/// </summary>
		protected override void FlushCache()
		{
			TermCache = null;
			ItemsCache?.Invalidate();
			RaisePropertyChanged(nameof(Term));
		}

		#endregion

		#region Query

		/// <summary>
		/// Returns null when there is no PackedTerm and nothing is cached.
		/// </summary>
		public TermComponent<NetworkView> GetTerm()
		{
			if (PackedTerm != null && TermCache == null)
			{
				TermCache = PackedTerm.GetTerm<NetworkView>();
			}
			return TermCache;
		}

		/// <summary>
		/// Restores a stored term. It keeps the stored id or makes a new one, materializes the
		/// bytes directly, and resolves references against the library before caching the result.
		/// The cast throws if the bytes do not describe a network view term.
		/// </summary>
		internal override void SetPackedTerm(Guid? id, byte[] data, ProjectLibrary library)
		{
			PackedTerm = Query.PackedTerm.Recreate(id ?? Guid.NewGuid(), data);
			var term = (TermComponent<NetworkView>)QueryTermMaterializer.Materialize(data);
			term.ResolveReferences(library);
			TermCache = term;
		}

		/// <summary>
		/// Keeps PackedTerm and TermCache in step; passing null turns the group static.
		/// </summary>
		public void SetTerm(TermComponent<NetworkView> term)
		{
			if (term == null)
			{
				PackedTerm = null;
			}
			else
			{
				PackedTerm = new PackedTerm(term);
			}
			TermCache = term;
		}

		IEnumerable<NetworkView> IEntityGroup<NetworkView>.ExplicitEntries => ExplicitEntries;
		
		IEnumerable<NetworkView> IEntityGroup<NetworkView>.AllEntries => AllEntries;
		
		/// <summary>
		/// Exposes the same sequence as AllEntries, typed as Entity for base group code.
		/// </summary>
		public override IEnumerable<Entity> AllEntities => AllEntries;
		
		[NotMapped]
		public QueryCollection<NetworkView> AllQueryElements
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

		/// <summary>
		/// With a query, the term registers its own change tests. Without one, the registered test
		/// matches changes to this group's ExplicitEntries collection instance, compared by
		/// reference.
		/// </summary>
		void IQueryContext<NetworkView>.TrackChanges(ChangeTracker tracker)
		{
			if (HasQuery())
			{
				//normal property access, if query changes (link) access
				GetTerm().TrackChanges(tracker);
			}
			else
			{
				//did we bind or unbind a *memberof over this group
				tracker.AddChangedProjectLibraryCollectionTest(collection => collection == this.ExplicitEntries);
			}
		}

		/// <summary>
		/// The producer decides on every evaluation whether to use explicit entries or the query,
		/// so switching a group between static and dynamic takes effect once the collection is
		/// invalidated.
		/// </summary>
		private QueryCollection<NetworkView> CreateQueryCollection()
		{
			return new QueryCollection<NetworkView>(
				() =>
				{
					if (!HasQuery())
					{
						IEnumerable<NetworkView> result = ExplicitEntries;
						return result;
					}
					else
					{
						return EvaluateQuery();
					}
				}, 
				(tracker) =>
				{
					((IQueryContext<NetworkView>)this).TrackChanges((ChangeTracker) tracker);
				},
				null);
		}

		public IEnumerable<NetworkView> EvaluateQuery()
		{
			return QueryProcessor<NetworkView>.EvaluateTerm(GetTerm());
		}

		/// <summary>
		/// The visited set of group ids is handed to the query processor so that groups referring
		/// back to each other can be detected. The result is copied into a new HashSet, so
		/// duplicates collapse and the caller owns the set.
		/// </summary>
		public ISet<NetworkView> GetElementsWithRecursionCheck(HashSet<Guid> visited)
		{
			HashSet<NetworkView> result = new HashSet<NetworkView>();
			result.UnionWith(
				HasQuery() 
					? QueryProcessor<NetworkView>.EvaluateTerm(Term, visited)
					: ExplicitEntries
				);
			return result;
		}

		//this is used to check if the query of this view group needs to refreshed
		public void TrackChanges(ChangeTracker tracker, HashSet<ProjectLibraryObject> visited)
		{
			// Stops endless recursion between groups that reference each other. For example, if
			// A's term names B and B's names A: A marks itself and walks into B, B marks itself
			// and walks into A, and A returns here.
			if (visited.Contains(this))
			{
				return;
			}
			visited.Add(this);

			if (HasQuery())
			{
				//normal property access, if query changes (link) access
				foreach (var tagGroup in Term.AllArguments())
				{
					// Only term arguments that are themselves recursive query contexts are walked;
					// other arguments add no tests here.
					if (tagGroup is IRecursiveQueryContext<NetworkView> recursiveTagGroup)
					{
						recursiveTagGroup.TrackChanges(tracker, visited);
					}
				}

				//Track changes in the PackedTerm (cheap)
				tracker.AddChangedProjectLibraryObjectTest<NetworkViewGroup>((tag, resource) =>
				{
					// The test reports a change when the object's PackedTermId property changed,
					// which happens whenever a new PackedTerm is assigned.
					return resource.HasPropertyChanged(Group.Properties.PackedTermIdProperty);	
				});
			}
			else
			{
				//did we bind or unbind a memberships over this group
				tracker.AddChangedProjectLibraryCollectionTest(collection => collection == this.ExplicitEntries);
			}
			visited.Add(this);
		}

		#endregion

		#region Neighborship

		/// <summary>
		/// Returns only the explicit entries, whereas CollectNeighbors below also adds query
		/// results.
		/// </summary>
		public override IEnumerable<Entity> GetNeighbors() => ExplicitEntries;

		public override IEnumerable<Entity> GetExplicitEntries() => ExplicitEntries;

		/// <summary>
		/// The base neighbors are collected first. Unless network views are excluded, the full
		/// query result is then unioned in, so a view that is both explicit and matched appears
		/// once.
		/// </summary>
		protected override void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
		{
			base.CollectNeighbors(neighbors, exclude);
			if (!exclude.Contains(EntityType.NetworkView))
			{
				neighbors.UnionWith(((IQueryContext<NetworkView>)this).AllQueryElements);
			}
		}

		/// <summary>
		/// A membership change makes the cached result stale, so the next enumeration recomputes
		/// it.
		/// </summary>
		protected override void OnNeighborshipModification()
		{
			ItemsCache?.Invalidate();
		}

		#endregion

		#region MAIN AREA: Operations
		/// <summary>
		/// A group counts as deleted once its project id is empty, that is, once it no longer
		/// belongs to a project.
		/// </summary>
		public override Boolean IsDeleted => ProjectId == Guid.Empty;
		#endregion

		#region Integrity

		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
			// Data integrity additionally requires the referenced project id to exist.
			context.CheckItemExists<Project>(this, ProjectId, nameof(ProjectId));
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, Boolean primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, Boolean primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
			// Reports a reference from this group to a project that has been deleted.
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.Project, nameof(this.Project));
		}

		#endregion

		#region Definition

		/// <summary>
		/// The cast holds because DefinitionOverride returns the model's NetworkViewGroup
		/// definition.
		/// </summary>
		public new NetworkViewGroupDefinition Definition => (NetworkViewGroupDefinition) DefinitionOverride;

		private protected override ClassDefinition DefinitionOverride =>
			AtlasModelDefinition.Current.NetworkViewGroup;

		#endregion

		#region Properties

		/// <summary>
		/// Per-object storage created by CreatePropertyStorage, one instance per group; the nested
		/// definition classes are the only code shown touching its private fields.
		/// </summary>
		public class Properties : Group.Properties
        {
			public Properties() : base() { }

            /// <summary>
            /// Captured from the current model definition when the type is initialized.
            /// </summary>
            internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.NetworkViewGroup.ProjectIdProperty;
			public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<NetworkViewGroup, Properties>
			{
				public NetworkViewGroupDefinition Class { get; }
				
				internal ProjectIdPropertyDefinition(NetworkViewGroupDefinition @class) : base((ClassDefinition) @class, nameof(ProjectId))
				{
					Class = @class;
				}
				
				protected override Guid GetPropertyValue(NetworkViewGroup propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.ProjectId;
				}
				
				protected override void SetPropertyValue(NetworkViewGroup propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, Guid value)
				{
					propertyStorage.ProjectId = value;
				}
			}
			private Guid ProjectId;

			/// <summary>
			/// Describes the many-to-many link through the NetworkViewGroupNetworkView junction and
			/// connects it to the matching relation on the NetworkView side.
			/// </summary>
			public sealed class ExplicitEntriesRelationDefinition : ManyToManyRelationDefinition<NetworkViewGroup, NetworkViewGroupNetworkView, NetworkView>
			{
            	public NetworkViewGroupDefinition Class { get; }

				public NetworkViewGroupNetworkViewDefinition JunctionClass { get; }

				public NetworkViewDefinition RelatedClass { get; }

				internal ExplicitEntriesRelationDefinition(NetworkViewGroupDefinition @class) : base((ClassDefinition) @class, nameof(ExplicitEntries), @class.Model.NetworkViewGroupNetworkView, @class.Model.NetworkView)
				{
					Class = @class;
					JunctionClass = @class.Model.NetworkViewGroupNetworkView;
					RelatedClass = @class.Model.NetworkView;
				}
				
				public override IManyToOneRelationDefinition<NetworkViewGroupNetworkView, NetworkViewGroup> JunctionToLocalRelation => JunctionClass.NetworkViewGroupRelation;
				
				public override IManyToOneRelationDefinition<NetworkViewGroupNetworkView, NetworkView> JunctionToRelatedRelation => JunctionClass.NetworkViewRelation;
				
				public override IManyToManyRelationDefinition<NetworkView, NetworkViewGroupNetworkView, NetworkViewGroup> RelatedRelation => RelatedClass.NetworkViewGroupsRelation;
				
				public override ModelManyToManySet<NetworkView, NetworkViewGroupNetworkView, NetworkViewGroup> GetRelatedObjects(NetworkViewGroup @object)
				{
					// A null group is rejected by the contract check before the set is read.
					Contract.RequiresNotNull(@object, nameof(@object));
					return @object.ExplicitEntries;
				}

				public override NetworkViewGroupNetworkView CreateJunction(NetworkViewGroup @object, NetworkView relatedObject)
				{
					// The junction is built from both ends and then notified through
					// JunctionCreated before it is returned.
					var junction = new NetworkViewGroupNetworkView(@object, relatedObject);
					junction.JunctionCreated();
					return junction;
				}
			}
			internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.NetworkViewGroup.ProjectRelation;
			public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<NetworkViewGroup, Properties, Project>
			{
				public NetworkViewGroupDefinition Class { get; }

				public ProjectDefinition RelatedClass { get; }

				internal ProjectRelationDefinition(NetworkViewGroupDefinition @class) : base((ClassDefinition) @class, nameof(Project), @class.Model.Project)
				{
					Class = @class;
					RelatedClass = @class.Model.Project;
				}
				
				public override IOneToManyRelationDefinition<Project, NetworkViewGroup> RelatedRelation => RelatedClass.NetworkViewGroupsRelation;
				
				protected override ObjectReference<Project> GetObjectReference(NetworkViewGroup propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.Project;
				}
				
				protected override ObjectReference<Project> SetObjectReference(NetworkViewGroup propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, ObjectReference<Project> objectReference)
				{
					// Interlocked.Exchange swaps the reference atomically, so concurrent readers
					// see either the old reference or the new one.
					Interlocked.Exchange(ref propertyStorage.Project, objectReference);
					return objectReference;
				}
				
				public override ManyToOneIdPropertyDefinition<NetworkViewGroup, Properties> RelatedObjectIdProperty => Class.ProjectIdProperty;
				
				/// <summary>
				/// Resolves a project id through the library repository's project cache.
				/// </summary>
				protected override Project GetRelatedObject(NetworkViewGroup propertyObject, Guid id)
				{
					return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
				}
			}
			private ObjectReference<Project> Project;
		}

		protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage() => new Properties();
        
		#region IPropertyObject
		
        /// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid ProjectId { get => GetProperty<NetworkViewGroup, Guid>(Properties.ProjectIdProperty); private set => SetProperty<NetworkViewGroup, Guid>(Properties.ProjectIdProperty, value); }

		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public override Project Project { get => GetProperty<NetworkViewGroup, Project>(Properties.ProjectProperty); set => SetProperty<NetworkViewGroup, Project>(Properties.ProjectProperty, value); }

		#endregion

		#region Collection properties

        /// <summary>
		/// A set of NetworkViews which are explicitly contained in this NetworkViewGroup. It can be manipulated to add and remove NetworkViews from this NetworkViewGroup.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public ProjectLibraryObjectManyToManySet<NetworkView, NetworkViewGroupNetworkView, NetworkViewGroup> ExplicitEntries { get; private set; }

		/// <summary>
		/// The base collections are set up first, then ExplicitEntries is bound to this group and
		/// its relation definition.
		/// </summary>
		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();
			ExplicitEntries = new ProjectLibraryObjectManyToManySet<NetworkView, NetworkViewGroupNetworkView, NetworkViewGroup>(this, Definition.ExplicitEntriesRelation);
		}

		#endregion
		
		#endregion
		
		#region Accept

		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);
			// The junction objects, not the network views, are visited as primary children; they
			// are fetched with a null transaction.
			foreach (NetworkViewGroupNetworkView explicitEntry in ((INavigableCollection) ExplicitEntries).GetReferences((CoreFramework.Transactions.Transaction) null))
			{
				visitor.VisitPrimary(explicitEntry, this);
			}
		}

		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			// The project is visited as a secondary reference of this group.
			visitor.VisitSecondary(this.Project, this);
		}
		
		#endregion
	}
}
