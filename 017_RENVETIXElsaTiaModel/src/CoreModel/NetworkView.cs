namespace RENVETIX.ElsaTia.Model.CoreModel;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading;

using Common;
using Common.NetworkEditor;

using Core;

using CoreFramework.Definitions;
using CoreFramework.Model;
using static CoreFramework.PropertyObject;
using CoreFramework.Transactions;

using IntegrityCheck;

using Internals;
using Model;
using Definitions;
using Groups;

using Query;

using Visiting;
using RENVETIX.ElsaTia.Core.Common;

/// <summary>
/// A NetworkView is containing the definition of a network.
/// This results in a NetworkDocument.
/// </summary>
[InternalDoNotObfuscate]
public partial class NetworkView : Entity
{
	/// <summary>
	/// Gets or sets a value indicating whether this instance is dirty.
	/// </summary>
	/// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
	[NotMapped] 
	public bool IsDirty
	{
		get => GetProperty(Properties.IsDirtyProperty);
		private set => SetProperty(Properties.IsDirtyProperty, value);
	}

	/// <summary>
	///     Is this an adhoc network.
	/// </summary>
	[NotMapped]
	public bool IsAdHocNetwork => AdHocProject != null;

	/// <summary>
	///     Gets or sets the last layout applied.
	/// </summary>
	public LayoutType LastUsedLayout
	{
		get => GetProperty(Properties.LastUsedLayoutProperty);
		set => SetProperty(Properties.LastUsedLayoutProperty, value);
	}

	/// <summary>
	///     Gets or sets the routing mode.
	/// </summary>
	public RouteType Routing
	{
		get => GetProperty(Properties.RoutingProperty);
		set => SetProperty(Properties.RoutingProperty, value);
	}

	/// <summary>
	/// The identifier of the related project, in case this is an adhoc-network.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public Guid AdHocProjectId
	{
		get => GetProperty(Properties.AdHocProjectIdProperty);
		private set => SetProperty(Properties.AdHocProjectIdProperty, value);
	}

	/// <summary>
	/// The related ad hoc project, in case this is an adhoc-network.
	/// </summary>
	[NotMapped]
	public Project AdHocProject
	{
		get => GetProperty(Properties.AdHocProjectProperty);
		set => SetProperty(Properties.AdHocProjectProperty, value);
	}

	/// <summary>
	///     Gets or sets the identifier for the related project.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public Guid ProjectId
	{
		get => GetProperty(Properties.ProjectIdProperty);
		private set => SetProperty(Properties.ProjectIdProperty, value);
	}

	/// <summary>
	///     Gets or sets the related project.
	/// </summary>
	[NotMapped]
	public Project Project
	{
		get => GetProperty(Properties.ProjectProperty);
		set => SetProperty(Properties.ProjectProperty, value);
	}

	/// <summary>
	/// Gets the orderd nodes.
	/// </summary>
	public IReadOnlyList<NetworkViewNode> OrderdNodes => (from n in Nodes orderby n.Order select n).ToList();

	/// <inheritdoc />
	public override EntityType EntityType => EntityType.NetworkView;

	private readonly CachedCollection<Memo> _IncomingMemos;
	/// <inheritdoc cref="LinkDefinitions.LinkedByMemos"/>
	public IReadOnlyModelSet<Memo> IncomingMemos => _IncomingMemos;

	internal override bool CanBeGrouped() => true;

	/// <inheritdoc />
	public override IEnumerable<Group> Groups() => 
		this.Project?.NetworkViewGroups.Where(g => g.AllEntries.Contains(this)) ?? Enumerable.Empty<NetworkViewGroup>();

	/// <summary>
	///     Initializes a new instance of the <see cref="NetworkView" /> class.
	/// </summary>
	/// <param name="reason">The reason.</param>
	/// <param name="id">The unique identification of the new network.</param>
	/// <param name="name">The name for the newly created network.</param>
	/// <param name="author">The writer of the network values.</param>
	/// <param name="owner">The initial owner of the network.</param>
	private NetworkView(InstantiationReason reason, Guid id, string name, User author, User owner)
		: base(reason, id, name, author, owner)
	{
		// The cache is created in the shared constructor so both materialized and newly created
		// networks have it before any load.
		_IncomingMemos = new CachedCollection<Memo>(this);
	}

	/// <inheritdoc />
	protected internal override void LoadCachedCollections()
	{
		base.LoadCachedCollections();

		// Incoming memos are loaded after the base collections and filled from a fresh query, so
		// later link changes go through LinkedFromMemo and RemovedLinkFromMemo.
		_IncomingMemos.LoadContents(this.GetIncomingMemos(null));
	}

	/// <summary>
	///     Requireds by ADO.NET to materialize a new net view.
	/// </summary>
	/// <remarks>
	///     Specify MergeOption.OverwriteChanges or MergeOption.PreserveChanges when querying for NetworkViews.
	///     This is needed to ensure that the correct properties are filled in when materializing NetworkViews.
	/// </remarks>
	private NetworkView() : this(InstantiationReason.Materialization, Guid.Empty, null, null, null) { }

	/// <summary>
	///     Rebuilds a network from stored values with a known id (a new one when null); the author is
	///     not restored.
	/// </summary>
	private NetworkView(Guid? id, string name, User owner)
		: this(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner) { }

	/// <summary>
	///     Initializes a new instance of the <see cref="NetworkView" /> class.
	/// </summary>
	/// <param name="name">The name for the newly created network.</param>
	/// <param name="author">The user responsible for the initial value of <see cref="Writer" />.</param>
	/// <param name="owner">The user responsible for the initial value of <see cref="Owner" />.</param>
	/// <param name="routing">The routing mode.</param>
	public NetworkView(string name, User author, User owner,
		RouteType routing = RouteType.Default)
		: this(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
	{
		// Routing is set after the base constructor so the property storage already exists.
		Routing = routing;
	}

	/// <summary>
	/// Recreates the specified identifier.
	/// Note: Should only be called from Definition.
	/// </summary>
	/// <param name="id">The identifier.</param>
	/// <param name="name">The name.</param>
	/// <param name="owner">The owner.</param>
	/// <returns>NetworkView.</returns>
	public static NetworkView Recreate(Guid? id, string name, User owner)
	{
		return new NetworkView(id, name, owner);
	}

	/// <summary>
	///     Returns the entities which are included in this view.
	/// </summary>
	/// <returns></returns>
	public IEnumerable<Entity> Entities()
	{
		// Yields one entity per node; an entity placed on several nodes appears that many times.
		return Nodes.Select(n => n.Entity);
	}

	/// <inheritdoc />
	public override NeighborhoodOption SupportedCollectNeighborsOptions =>
		NeighborhoodOption.Memos
			| NeighborhoodOption.Common
			| NeighborhoodOption.Groups
			| NeighborhoodOption.Members;

	/// <inheritdoc />
	protected override IEnumerable<Entity> CollectMembers() => Entities();

	/// <inheritdoc />
	public override IEnumerable<Entity> GetNeighbors() => Entities();

	/// <inheritdoc />
	protected override void CollectNeighbors(ISet<Entity> neighbors,
		EntityType[] exclude)
	{
		base.CollectNeighbors(neighbors, exclude);

		// Adds the entities shown on the nodes, not the nodes, and drops any whose type is
		// excluded.
		neighbors.UnionWith(Nodes.Where(each => exclude.Contains(each.Entity.EntityType) == false)
			.Select(each => each.Entity));

		// Groups are looked up through Project, so this step is skipped for networks without a
		// regular project.
		if (exclude.Contains(EntityType.Group) == false && Project != null)
		{
			// The null-conditional comparison treats a group with no query elements as not
			// containing this network instead of throwing.
			IEnumerable<NetworkViewGroup> containingGroups =
				Project.NetworkViewGroups.Where(g => ((IQueryContext<NetworkView>)g).AllQueryElements?.Contains(this) == true);

			neighbors.UnionWith(containingGroups);
		}
	}

	/// <summary>
	/// Marks this network as dirty.
	/// </summary>
	public void BeDirty()
	{
		// The setter is private, so BeDirty and ResetDirty are the only ways to change the flag
		// from outside and the only places that notify listeners.
		IsDirty = true;
		RaisePropertyChanged(nameof(IsDirty));
	}

	/// <summary>
	/// Resets a network's 'dirty' state.
	/// </summary>
	public void ResetDirty()
	{
		// Raises the change notification only on a real transition, so repeated resets stay
		// silent; BeDirty raises it every time.
		if (IsDirty)
		{
			IsDirty = false;
			RaisePropertyChanged(nameof(IsDirty));
		}
	}

	/// <inheritdoc />
	public override bool IsDeleted => ProjectId == Guid.Empty && AdHocProjectId == Guid.Empty;

	/// <inheritdoc />
	internal override void CheckDataIntegrity(IntegrityCheckContext context)
	{
		base.CheckDataIntegrity(context);

		// Both ids are checked even though a network normally belongs to just one of them, so the
		// check must pass for the Guid.Empty side.
		context.CheckItemExists<Project>(this, ProjectId, "ProjectId");
		context.CheckItemExists<Project>(this, AdHocProjectId, "AdHocProjectId");
	}

	/// <inheritdoc />
	internal override void CheckModelIntegrity(IntegrityCheckContext context,
		bool primaryRelationReachable)
	{
		base.CheckModelIntegrity(context, primaryRelationReachable);

		// Further model checks only apply to networks reachable from their primary relation, so
		// unreachable ones skip the container, name and folder checks.
		if (primaryRelationReachable == false)
			return;

		// An ad-hoc network has no Project, so the container falls back to AdHocProject; the check
		// fails only when neither is set.
		var container = Project ?? AdHocProject;
		context.CheckNotNull(this, container, "Project or AdHoc-project".NlsNeutral());

		context.CheckNotEmpty(this, Name, "Name");
		// Only networks in a regular project must sit in a folder; ad-hoc networks are exempt.
		if (IsAdHocNetwork == false)
			context.CheckNotNull(this, Folder, "Folder");
	}

	/// <summary>
	/// Keeps the cached incoming-memo set in step when a memo adds or removes a link to this
	/// network.
	/// </summary>
	internal void LinkedFromMemo( Memo source ) => _IncomingMemos.Add( source );
	internal void RemovedLinkFromMemo( Memo source ) => _IncomingMemos.Remove( source );

	#region Definition

	/// <inheritdoc />
	public NetworkViewDefinition Definition => (NetworkViewDefinition)DefinitionOverride;
	/// <inheritdoc />
	private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.NetworkView;

	/// <inheritdoc />
	protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage() => new Properties();
	
	/// <summary>
	/// Definition for the properties of instances of <see cref="NetworkView"/>.
	/// </summary>
	public new class Properties : Entity.Properties
	{
		internal static readonly IsDirtyPropertyDefinition IsDirtyProperty = AtlasModelDefinition.Current.NetworkView.IsDirtyProperty;
		private bool IsDirty;

		internal static readonly LastUsedLayoutPropertyDefinition LastUsedLayoutProperty = AtlasModelDefinition.Current.NetworkView.LastUsedLayoutProperty;
		private LayoutType LastUsedLayout;

		internal static readonly RoutingPropertyDefinition RoutingProperty = AtlasModelDefinition.Current.NetworkView.RoutingProperty;
		private RouteType Routing;

		internal static readonly AdHocProjectIdPropertyDefinition AdHocProjectIdProperty = AtlasModelDefinition.Current.NetworkView.AdHocProjectIdProperty;
		private Guid AdHocProjectId;
		/// <summary>
		/// The definition of the AdHocProjectId Property.
		/// The ad hoc project identifier of this network. The field can be set to null.
		/// </summary>
		public sealed class AdHocProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<NetworkView, Properties>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }
			internal AdHocProjectIdPropertyDefinition(NetworkViewDefinition @class) : base(@class, nameof(AdHocProjectId)) { Class = @class; }

			/// <inheritdoc />
			protected override Guid GetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction)
				=> propertyStorage.AdHocProjectId;
			/// <inheritdoc />
			protected override void SetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				 => propertyStorage.AdHocProjectId = value;
		}

		/// <summary>
		/// The definition of the IsDirty Property.
		/// </summary>
		public sealed class IsDirtyPropertyDefinition : PropertyDefinition<NetworkView, Properties, bool>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }
			internal IsDirtyPropertyDefinition(NetworkViewDefinition @class) : base(@class, nameof(IsDirty)) { Class = @class; }

			/// <inheritdoc />
			protected override bool GetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction)
				=> propertyStorage.IsDirty;
			/// <inheritdoc />
			protected override void SetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction, bool value)
				 => propertyStorage.IsDirty = value;
		}

		/// <summary>
		/// The definition of the LastUsedLayout Property.
		/// </summary>
		public sealed class LastUsedLayoutPropertyDefinition : PropertyDefinition<NetworkView, Properties, LayoutType>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }
			internal LastUsedLayoutPropertyDefinition(NetworkViewDefinition @class) : base(@class, nameof(LastUsedLayout)) { Class = @class; }

			/// <inheritdoc />
			protected override LayoutType GetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction)
				=> propertyStorage.LastUsedLayout;
			/// <inheritdoc />
			protected override void SetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction, LayoutType value)
				 => propertyStorage.LastUsedLayout = value;
		}

		/// <summary>
		/// The definition of the Routing Property.
		/// </summary>
		public sealed class RoutingPropertyDefinition : PropertyDefinition<NetworkView, Properties, RouteType>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }
			internal RoutingPropertyDefinition(NetworkViewDefinition @class) : base(@class, nameof(Routing)) { Class = @class; }

			/// <inheritdoc />
			protected override RouteType GetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction)
				=> propertyStorage.Routing;
			/// <inheritdoc />
			protected override void SetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction, RouteType value)
				 => propertyStorage.Routing = value;
		}

		internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.NetworkView.ProjectIdProperty;
		private Guid ProjectId;
		/// <summary>
		/// The definition of the ProjectId Property.
		/// The identifier of the project that contains this network view.
		/// </summary>
		public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<NetworkView, Properties>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }
			internal ProjectIdPropertyDefinition(NetworkViewDefinition @class) : base(@class, nameof(ProjectId)) { Class = @class; }

			/// <inheritdoc />
			protected override Guid GetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction)
				=> propertyStorage.ProjectId;
			/// <inheritdoc />
			protected override void SetPropertyValue(NetworkView propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				 => propertyStorage.ProjectId = value;
		}

		internal static readonly AdHocProjectRelationDefinition AdHocProjectProperty = AtlasModelDefinition.Current.NetworkView.AdHocProjectRelation;
		private ObjectReference<Project> AdHocProject;
		/// <summary>
		/// The definition for the ManyToOneReference AdHocProject.
		/// The optional reference to the ad hoc project associated with this network view.
		/// </summary>
		public sealed class AdHocProjectRelationDefinition : ManyToOneRelationDefinition<NetworkView, Properties, Project>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }

			/// <inheritdoc />
			public ProjectDefinition RelatedClass { get; }
			/// <inheritdoc />
			public override IOneToManyRelationDefinition<Project, NetworkView> RelatedRelation => RelatedClass.AdHocNetworkViewsRelation;
			/// <inheritdoc />
			public override ManyToOneIdPropertyDefinition<NetworkView, Properties> RelatedObjectIdProperty => Class.AdHocProjectIdProperty;
			internal AdHocProjectRelationDefinition(NetworkViewDefinition @class) : base(@class, "AdHocProject", @class.Model.Project)
			{
				Class = @class;
				RelatedClass = @class.Model.Project;
			}

			/// <inheritdoc />
			protected override ObjectReference<Project> GetObjectReference(NetworkView propertyObject, Properties propertyStorage, Transaction transaction)
				=> propertyStorage.AdHocProject;
			/// <inheritdoc />
			protected override ObjectReference<Project> SetObjectReference(NetworkView propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
			{
				// Swaps the reference atomically so concurrent readers see either the old or the
				// new reference, never a torn value.
				Interlocked.Exchange(ref propertyStorage.AdHocProject, objectReference);
				return objectReference;
			}
			/// <inheritdoc />
			protected override Project GetRelatedObject(NetworkView propertyObject, Guid id) => propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
		}

		internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.NetworkView.ProjectRelation;
		private ObjectReference<Project> Project;
		/// <summary>
		/// The definition for the ManyToOneReference Project.
		/// The project associated with this network view.
		/// This relation can only be set when the ProjectId-property is set as well.
		/// </summary>
		public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<NetworkView, Properties, Project>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }
			
			/// <inheritdoc />
			public ProjectDefinition RelatedClass { get; }
			/// <inheritdoc />
			public override IOneToManyRelationDefinition<Project, NetworkView> RelatedRelation => RelatedClass.NetworkViewsRelation;
			/// <inheritdoc />
			public override ManyToOneIdPropertyDefinition<NetworkView, Properties> RelatedObjectIdProperty => Class.ProjectIdProperty;
			internal ProjectRelationDefinition(NetworkViewDefinition @class) : base(@class, "Project", @class.Model.Project)
			{
				Class = @class;
				RelatedClass = @class.Model.Project;
			}

			/// <inheritdoc />
			protected override ObjectReference<Project> GetObjectReference(NetworkView propertyObject, Properties propertyStorage, Transaction transaction)
				=> propertyStorage.Project;
			/// <inheritdoc />
			protected override ObjectReference<Project> SetObjectReference(NetworkView propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
			{
				// Same atomic swap as for the ad-hoc project reference.
				Interlocked.Exchange(ref propertyStorage.Project, objectReference);
				return objectReference;
			}
			/// <inheritdoc />
			protected override Project GetRelatedObject(NetworkView propertyObject, Guid id) => propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
		}

		/// <summary>
		/// The definition for the <see cref="Nodes"/>-relation.
		/// The Network view nodes. The node order determines the order on the network.
		/// </summary>
		public sealed class NodesRelationDefinition : OneToManyRelationDefinition<NetworkView, NetworkViewNode>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }
			/// <inheritdoc />
			public NetworkViewNodeDefinition RelatedClass { get; }
			/// <inheritdoc />
			public override IManyToOneRelationDefinition<NetworkViewNode, NetworkView> RelatedRelation => RelatedClass.NetworkViewRelation;

			internal NodesRelationDefinition(NetworkViewDefinition @class) : base(@class, "Nodes", @class.Model.NetworkViewNode)
			{
				Class = @class;
				RelatedClass = @class.Model.NetworkViewNode;
			}

			/// <inheritdoc />
			public override ModelOneToManySet<NetworkViewNode, NetworkView> GetRelatedObjects(NetworkView @object)
			{
				// Throws on a null network before its node set is read.
				Contract.RequiresNotNull(@object, nameof(@object));
				return @object._Nodes;
			}
		}

		/// <summary>
		/// The definition of the <see cref="NetworkViewGroups"/>-relation.
		/// The groups that contain this network view.
		/// </summary>
		public sealed class NetworkViewGroupsRelationDefinition : ManyToManyRelationDefinition<NetworkView, NetworkViewGroupNetworkView, NetworkViewGroup>
		{
			/// <inheritdoc />
			public NetworkViewDefinition Class { get; }
			/// <inheritdoc />
			public NetworkViewGroupNetworkViewDefinition JunctionClass { get; }
			/// <inheritdoc />
			public NetworkViewGroupDefinition RelatedClass { get; }
			/// <inheritdoc />
			public override IManyToOneRelationDefinition<NetworkViewGroupNetworkView, NetworkView> JunctionToLocalRelation => JunctionClass.NetworkViewRelation;
			/// <inheritdoc />
			public override IManyToOneRelationDefinition<NetworkViewGroupNetworkView, NetworkViewGroup> JunctionToRelatedRelation => JunctionClass.NetworkViewGroupRelation;
			/// <inheritdoc />
			public override IManyToManyRelationDefinition<NetworkViewGroup, NetworkViewGroupNetworkView, NetworkView> RelatedRelation => RelatedClass.ExplicitEntriesRelation;
			internal NetworkViewGroupsRelationDefinition (NetworkViewDefinition @class) : base(@class, "NetworkViewGroups", @class.Model.NetworkViewGroupNetworkView, @class.Model.NetworkViewGroup)
			{
				Class = @class;
				JunctionClass = @class.Model.NetworkViewGroupNetworkView;
				RelatedClass = @class.Model.NetworkViewGroup;
			}

			/// <inheritdoc />
			public override ModelManyToManySet<NetworkViewGroup, NetworkViewGroupNetworkView, NetworkView> GetRelatedObjects(NetworkView @object)
			{
				Contract.RequiresNotNull(@object, nameof(@object));
				return @object.NetworkViewGroups;
			}
			/// <inheritdoc />
			public override NetworkViewGroupNetworkView CreateJunction(NetworkView @object, NetworkViewGroup relatedObject)
			{
				// The junction must be told it was created before it is handed back to the
				// many-to-many set.
				var junction = new NetworkViewGroupNetworkView(@object, relatedObject);
				junction.JunctionCreated();
				return junction;
			}
		}
	}

	#endregion

	#region Relations

	[NotMapped]
	private ProjectLibraryObjectRelationshipSet<NetworkViewNode, NetworkView> _Nodes;
	/// <summary>
	/// Gets or sets a collection of NetworkViewNodes.
	/// </summary>
	/// <value>A collection of NetworkViewNodes.</value>
	[NotMapped] public ProjectLibraryObjectRelationshipSet<NetworkViewNode, NetworkView> Nodes => _Nodes;

	/// <summary>
	/// Gets or sets a collection of NetworkViewGroupNetworkViews.
	/// </summary>
	/// <value>A collection of NetworkViewGroupNetworkViews.</value>
	[NotMapped] public ProjectLibraryObjectManyToManySet<NetworkViewGroup, NetworkViewGroupNetworkView, NetworkView> NetworkViewGroups { get; private set; }

	/// <summary>
	/// Initializes the collection properties.
	/// </summary>
	protected override void InitializeCollectionProperties()
	{
		base.InitializeCollectionProperties();
		
		// Both relation sets depend on Definition, so they are created here after the base
		// collections rather than in a field initializer.
		_Nodes = new ProjectLibraryObjectRelationshipSet<NetworkViewNode, NetworkView>(this, Definition.NodesRelation);
		NetworkViewGroups = new ProjectLibraryObjectManyToManySet<NetworkViewGroup, NetworkViewGroupNetworkView, NetworkView>(this, Definition.NetworkViewGroupsRelation);
	}

	#endregion

	#region VisitorInterface

	/// <inheritdoc />
	internal override void AcceptPrimary(ProjectVisitorHelper visitor)
	{
		base.AcceptPrimary(visitor);

		// Visits the ad-hoc project first, then group junctions, then nodes, then the regular
		// project; either project may be null depending on the kind of network.
		visitor.VisitPrimary(AdHocProject, this);
		// Walks the junction objects rather than the groups themselves, so each membership record
		// is visited as a primary child of this network.
		foreach ( NetworkViewGroupNetworkView networkViewGroupNetworkView in ((INavigableCollection)NetworkViewGroups).GetReferences( null ) )
			visitor.VisitPrimary( networkViewGroupNetworkView, this );

		foreach (var networkViewNode in Nodes)
			visitor.VisitPrimary(networkViewNode, this);

		visitor.VisitPrimary(Project, this);
	}

	#endregion
}
