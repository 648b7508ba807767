/*
 * Models one node placed in a network view, tying an Entity to a NetworkView with a position, an
 * extent, an ordering value and four display flags. Every public property passes a static
 * definition object to GetProperty or SetProperty. That definition reads or writes one private
 * field of the nested Properties storage. The two relations are each held as a raw Guid id plus an
 * ObjectReference, and related objects are looked up by id in the owning library's repository
 * cache. Integrity checks confirm that both ids resolve and that neither reference points to a
 * deleted object. The visitor hook walks both related objects as secondary visits.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	[InternalDoNotObfuscate]
	public class NetworkViewNode: ProjectLibraryObject
	{
		/// <summary>
		/// Reports false only when Extent equals a freshly built 0 by 0 Size, which is exactly what
		/// the constructors without an extent store. A node made with extent (120, 40) reports
		/// true.
		/// </summary>
		public bool HasExtent()
		{
			return !Extent.Equals(new Size(0, 0));
		}

		/// <summary>
		/// Passes Materialization and an empty id up the chain without assigning any property
		/// value, unlike the public constructors.
		/// </summary>
		private NetworkViewNode():this(InstantiationReason.Materialization, Guid.Empty)
		{
		}

		/// <summary>
		/// Every other constructor funnels through here, so the reason and id always reach the base
		/// together.
		/// </summary>
		private NetworkViewNode(InstantiationReason reason, Guid id): base(reason, id) {}

		/// <summary>
		/// Always gets a new Guid and the Creation reason. Entity is assigned first, so the
		/// relation is set before the layout values.
		/// </summary>
		public NetworkViewNode(Entity entity, Point position, Size extent, int order): this(InstantiationReason.Creation, Guid.NewGuid())
		{
			Contract.RequiresNotNull(entity, "entity");
			Contract.RequiresNotNull(position, "position");
			Contract.RequiresNotNull(extent, "extent");

			Entity = entity;
			Position = position;
			Extent = extent;
			Order = order;
		}
		
		/// <summary>
		/// Stores a zero extent, so HasExtent returns false for nodes built this way.
		/// </summary>
		public NetworkViewNode(Entity entity, Point position, int order): this(entity, position, new Size(0, 0), order) {}
		/// <summary>
		/// The int casts truncate toward zero, so a WPF point of (12.7, -3.9) becomes (12, -3).
		/// </summary>
		public NetworkViewNode(Entity entity, System.Windows.Point position, int order): this(entity, new Point((int) position.X, (int) position.Y), order) {}

		/// <summary>
		/// Unlike the public constructor, this skips the null checks and uses the Recreation
		/// reason. A null id gets a fresh Guid, and a given id is kept as is. The initializer
		/// assignments run after the constructor chain has finished.
		/// </summary>
		internal static NetworkViewNode Recreate(Guid? id, Entity entity, Point position, Size extent, int order)
		{
			var result = new NetworkViewNode(InstantiationReason.Recreation, id ?? Guid.NewGuid())
			{
				Entity = entity,
				Position = position,
				Extent = extent,
				Order = order
			};

			return result;
		}

		/// <summary>
		/// The pattern ?.IsDeleted != false is true when the reference is null or the target is
		/// deleted. A node whose Entity is set but whose NetworkView is still null, as straight
		/// after construction, therefore reports true.
		/// </summary>
		public override bool IsDeleted => 
			Entity?.IsDeleted != false || NetworkView?.IsDeleted != false;

		/// <summary>
		/// Runs the base checks first, then confirms that each stored id names an existing item of
		/// the given type. The nameof strings identify which id failed.
		/// </summary>
		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);

			context.CheckItemExists<NetworkView>(this, NetworkViewId, nameof(NetworkViewId));
			context.CheckItemExists<Entity>(this, EntityId, nameof(EntityId));
		}

		/// <summary>
		/// Requires a non-null Entity only when primaryRelationReachable is true. NetworkView is
		/// not null-checked here.
		/// </summary>
		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);

			if (primaryRelationReachable)
			{
				context.CheckNotNull(this, Entity, nameof(Entity));
			}
		}

		/// <summary>
		/// Checks both relations for references to deleted objects and passes the reachability flag
		/// through unchanged.
		/// </summary>
		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Entity, nameof(Entity));
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, NetworkView, nameof(NetworkView));
		}

		/// <summary>
		/// Hides the base Definition with a typed view. The cast relies on DefinitionOverride
		/// returning a NetworkViewNodeDefinition and throws if it does not.
		/// </summary>
		public new NetworkViewNodeDefinition Definition => (NetworkViewNodeDefinition) DefinitionOverride;

		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.NetworkViewNode;

		/// <summary>
		/// Supplies the nested Properties type, whose fields the definition classes below read and
		/// write directly.
		/// </summary>
		protected override PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}

		/// <summary>
		/// Holds the raw values behind every public property. The fields are private, but the
		/// nested definition classes can still reach them because nested types may access their
		/// container's private members.
		/// </summary>
		public class Properties: ProjectLibraryObject.Properties
		{
			private Size Extent;
			private int Order;
			private Point Position;
			private bool ShowComment;
			private bool ShowDensity;
			private bool ShowGroundedness;
			private bool ShowPreview;

			/// <summary>
			/// Each relation is stored twice: the Guid id and an ObjectReference that the relation
			/// definition reads and replaces.
			/// </summary>
			private Guid EntityId;
			private ObjectReference<Entity> Entity;
			private Guid NetworkViewId;
			private ObjectReference<NetworkView> NetworkView;

			/// <summary>
			/// These static fields are captured from AtlasModelDefinition.Current once, at type
			/// initialization. Later changes to Current do not reach them.
			/// </summary>
			internal static readonly ExtentPropertyDefinition ExtentProperty = AtlasModelDefinition.Current.NetworkViewNode.ExtentProperty;
			internal static readonly OrderPropertyDefinition OrderProperty = AtlasModelDefinition.Current.NetworkViewNode.OrderProperty;
			internal static readonly PositionPropertyDefinition PositionProperty = AtlasModelDefinition.Current.NetworkViewNode.PositionProperty;
			internal static readonly ShowCommentPropertyDefinition ShowCommentProperty = AtlasModelDefinition.Current.NetworkViewNode.ShowCommentProperty;
			internal static readonly ShowDensityPropertyDefinition ShowDensityProperty = AtlasModelDefinition.Current.NetworkViewNode.ShowDensityProperty;
			internal static readonly ShowGroundednessPropertyDefinition ShowGroundednessProperty = AtlasModelDefinition.Current.NetworkViewNode.ShowGroundednessProperty;
			internal static readonly ShowPreviewPropertyDefinition ShowPreviewProperty = AtlasModelDefinition.Current.NetworkViewNode.ShowPreviewProperty;

			internal static readonly EntityIdPropertyDefinition EntityIdProperty = AtlasModelDefinition.Current.NetworkViewNode.EntityIdProperty;
			internal static readonly EntityRelationDefinition EntityProperty = AtlasModelDefinition.Current.NetworkViewNode.EntityRelation;
			internal static readonly NetworkViewIdPropertyDefinition NetworkViewIdProperty = AtlasModelDefinition.Current.NetworkViewNode.NetworkViewIdProperty;
			internal static readonly NetworkViewRelationDefinition NetworkViewProperty = AtlasModelDefinition.Current.NetworkViewNode.NetworkViewRelation;

			/// <summary>
			/// The id half of the Entity relation. EntityRelationDefinition points back to this
			/// through RelatedObjectIdProperty.
			/// </summary>
			public sealed class EntityIdPropertyDefinition : ManyToOneIdPropertyDefinition<NetworkViewNode, Properties>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal EntityIdPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(EntityId))
				{
					Class = @class;
				}

				/// <summary>
				/// A plain field read. The object and transaction arguments are not used here.
				/// </summary>
				protected override Guid GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.EntityId;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				{
					propertyStorage.EntityId = value;
				}
			}

			/// <summary>
			/// The value definitions from here on all follow one pattern: remember the typed class,
			/// then read or write one storage field. The transaction argument goes unused.
			/// </summary>
			public sealed class ExtentPropertyDefinition : PropertyDefinition<NetworkViewNode, Properties, Size>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal ExtentPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(Extent))
				{
					Class = @class;
				}

				protected override Size GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Extent;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, Size value)
				{
					propertyStorage.Extent = value;
				}
			}

			/// <summary>
			/// The id half of the NetworkView relation, returned by
			/// NetworkViewRelationDefinition.RelatedObjectIdProperty.
			/// </summary>
			public sealed class NetworkViewIdPropertyDefinition : ManyToOneIdPropertyDefinition<NetworkViewNode, Properties>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal NetworkViewIdPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(NetworkViewId))
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.NetworkViewId;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				{
					propertyStorage.NetworkViewId = value;
				}
			}

			/// <summary>
			/// Order is a plain int with no range check here, and any value is stored as given.
			/// </summary>
			public sealed class OrderPropertyDefinition : PropertyDefinition<NetworkViewNode, Properties, int>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal OrderPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(Order))
				{
					Class = @class;
				}

				protected override int GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Order;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, int value)
				{
					propertyStorage.Order = value;
				}
			}

			/// <summary>
			/// Point is stored as given. The WPF constructor has already truncated it to integers.
			/// </summary>
			public sealed class PositionPropertyDefinition : PropertyDefinition<NetworkViewNode, Properties, Point>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal PositionPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(Position))
				{
					Class = @class;
				}

				protected override Point GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Position;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, Point value)
				{
					propertyStorage.Position = value;
				}
			}

			/// <summary>
			/// This flag and the three that follow use the same bool pattern. They default to false
			/// because nothing in the constructors sets them.
			/// </summary>
			public sealed class ShowCommentPropertyDefinition : PropertyDefinition<NetworkViewNode, Properties, bool>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal ShowCommentPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(ShowComment))
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.ShowComment;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, bool value)
				{
					propertyStorage.ShowComment = value;
				}
			}

			public sealed class ShowDensityPropertyDefinition : PropertyDefinition<NetworkViewNode, Properties, bool>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal ShowDensityPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(ShowDensity))
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.ShowDensity;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, bool value)
				{
					propertyStorage.ShowDensity = value;
				}
			}

			public sealed class ShowGroundednessPropertyDefinition : PropertyDefinition<NetworkViewNode, Properties, bool>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal ShowGroundednessPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(ShowGroundedness))
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.ShowGroundedness;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, bool value)
				{
					propertyStorage.ShowGroundedness = value;
				}
			}

			public sealed class ShowPreviewPropertyDefinition : PropertyDefinition<NetworkViewNode, Properties, bool>
			{
				public new NetworkViewNodeDefinition Class { get; }

				internal ShowPreviewPropertyDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(ShowPreview))
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.ShowPreview;
				}

				protected override void SetPropertyValue(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, bool value)
				{
					propertyStorage.ShowPreview = value;
				}
			}

			/// <summary>
			/// The many-to-one side of the link to Entity. RelatedRelation names the matching
			/// one-to-many relation on EntityDefinition, and RelatedObjectIdProperty ties it to
			/// EntityIdProperty.
			/// </summary>
			public sealed class EntityRelationDefinition : ManyToOneRelationDefinition<NetworkViewNode, Properties, Entity>
			{
				public new NetworkViewNodeDefinition Class { get; }
				/// <summary>
				/// Shadows the base RelatedClass with the typed EntityDefinition, which
				/// RelatedRelation needs in order to reach NetworkViewNodesRelation.
				/// </summary>
				public new EntityDefinition RelatedClass { get; }

				public override IOneToManyRelationDefinition<Entity, NetworkViewNode> RelatedRelation => RelatedClass.NetworkViewNodesRelation;

				public override ManyToOneIdPropertyDefinition<NetworkViewNode, Properties> RelatedObjectIdProperty => Class.EntityIdProperty;

				/// <summary>
				/// Passes the relation name and the target class to the base, and keeps typed
				/// copies for the overrides below.
				/// </summary>
				internal EntityRelationDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(Entity), @class.Model.Entity)
				{
					Class = @class;
					RelatedClass = @class.Model.Entity;
				}

				/// <summary>
				/// Returns the stored ObjectReference as is, with no lookup by id.
				/// </summary>
				protected override ObjectReference<Entity> GetObjectReference(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Entity;
				}

				/// <summary>
				/// Interlocked.Exchange replaces the field atomically, so a concurrent reader sees
				/// either the old reference or the new one, never a torn value. The new reference
				/// is returned, not the previous one.
				/// </summary>
				protected override ObjectReference<Entity> SetObjectReference(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Entity> objectReference)
				{
					Interlocked.Exchange(ref propertyStorage.Entity, objectReference);
					return objectReference;
				}

				/// <summary>
				/// Resolves an id through the node's own library repository cache for Entity.
				/// </summary>
				protected override Entity GetRelatedObject(NetworkViewNode propertyObject, Guid id)
				{
					return propertyObject.Library.Repository.GetCache<Entity>().GetItem(id);
				}
			}

			/// <summary>
			/// The same structure as the Entity relation, with NodesRelation on
			/// NetworkViewDefinition as the inverse side.
			/// </summary>
			public sealed class NetworkViewRelationDefinition : ManyToOneRelationDefinition<NetworkViewNode, Properties, NetworkView>
			{
        
				public new NetworkViewNodeDefinition Class { get; }
				public new NetworkViewDefinition RelatedClass { get; }

				public override IOneToManyRelationDefinition<NetworkView, NetworkViewNode> RelatedRelation => RelatedClass.NodesRelation;

				public override ManyToOneIdPropertyDefinition<NetworkViewNode, Properties> RelatedObjectIdProperty => Class.NetworkViewIdProperty;

				internal NetworkViewRelationDefinition(NetworkViewNodeDefinition @class)
					: base(@class, nameof(NetworkView), @class.Model.NetworkView)
				{
					Class = @class;
					RelatedClass = @class.Model.NetworkView;
				}

				protected override ObjectReference<NetworkView> GetObjectReference(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.NetworkView;
				}

				/// <summary>
				/// Uses the same atomic swap as the Entity relation and likewise returns the
				/// reference that was just stored.
				/// </summary>
				protected override ObjectReference<NetworkView> SetObjectReference(NetworkViewNode propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<NetworkView> objectReference)
				{
					Interlocked.Exchange(ref propertyStorage.NetworkView, objectReference);
					return objectReference;
				}

				/// <summary>
				/// Looks in the NetworkView cache of the same library that owns this node.
				/// </summary>
				protected override NetworkView GetRelatedObject(NetworkViewNode propertyObject, Guid id)
				{
					return propertyObject.Library.Repository.GetCache<NetworkView>().GetItem(id);
				}
			}

		}

		/// <summary>
		/// Hidden from editor browsing and has a private setter, so outside code changes the
		/// relation through Entity instead.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid EntityId
		{
			get => GetProperty<NetworkViewNode, Guid>(Properties.EntityIdProperty);
			private set => SetProperty<NetworkViewNode, Guid>(Properties.EntityIdProperty, value);
		}

		/// <summary>
		/// NotMapped excludes this object-valued property from data mapping. EntityId carries the
		/// relation's identity.
		/// </summary>
		[NotMapped]
		public Entity Entity
		{
			// Reads through the relation definition rather than from a field on this class.
			get => GetProperty<NetworkViewNode, Entity>(Properties.EntityProperty);
			set => SetProperty<NetworkViewNode, Entity>(Properties.EntityProperty, value);
		}

		public Size Extent
		{
			get => GetProperty<NetworkViewNode, Size>(Properties.ExtentProperty);
			set => SetProperty<NetworkViewNode, Size>(Properties.ExtentProperty, value);
		}

		/// <summary>
		/// Like EntityId, this id is readable from outside but can be set only from within the
		/// class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid NetworkViewId
		{
			get => GetProperty<NetworkViewNode, Guid>(Properties.NetworkViewIdProperty);
			private set => SetProperty<NetworkViewNode, Guid>(Properties.NetworkViewIdProperty, value);
		}

		/// <summary>
		/// No constructor sets NetworkView, so a node gets its view only through this setter or by
		/// other means.
		/// </summary>
		[NotMapped]
		public NetworkView NetworkView
		{
			get => GetProperty<NetworkViewNode, NetworkView>(Properties.NetworkViewProperty);
			set => SetProperty<NetworkViewNode, NetworkView>(Properties.NetworkViewProperty, value);
		}

		/// <summary>
		/// Order is read and written through OrderProperty, the same definition object captured in
		/// the Properties statics.
		/// </summary>
		public int Order
		{
			get => GetProperty<NetworkViewNode, int>(Properties.OrderProperty);
			set => SetProperty<NetworkViewNode, int>(Properties.OrderProperty, value);
		}

		public Point Position
		{
			get => GetProperty<NetworkViewNode, Point>(Properties.PositionProperty);
			set => SetProperty<NetworkViewNode, Point>(Properties.PositionProperty, value);
		}

		public bool ShowComment
		{
			get => GetProperty<NetworkViewNode, bool>(Properties.ShowCommentProperty);
			set => SetProperty<NetworkViewNode, bool>(Properties.ShowCommentProperty, value);
		}

		public bool ShowDensity
		{
			get => GetProperty<NetworkViewNode, bool>(Properties.ShowDensityProperty);
			set => SetProperty<NetworkViewNode, bool>(Properties.ShowDensityProperty, value);
		}

		public bool ShowGroundedness
		{
			get => GetProperty<NetworkViewNode, bool>(Properties.ShowGroundednessProperty);
			set => SetProperty<NetworkViewNode, bool>(Properties.ShowGroundednessProperty, value);
		}

		public bool ShowPreview
		{
			get => GetProperty<NetworkViewNode, bool>(Properties.ShowPreviewProperty);
			set => SetProperty<NetworkViewNode, bool>(Properties.ShowPreviewProperty, value);
		}

		/// <summary>
		/// Runs the base visit first, then visits Entity and NetworkView, passing this node as the
		/// referrer.
		/// </summary>
		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);

			visitor.VisitSecondary(Entity, this);
			visitor.VisitSecondary(NetworkView, this);
		}
	}
}
