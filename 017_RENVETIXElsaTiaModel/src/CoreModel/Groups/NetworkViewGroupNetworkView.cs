/*
 * Defines a junction entity that links one NetworkView to one NetworkViewGroup. Each end is stored
 * twice in a nested Properties storage object: as a Guid id and as an object reference. Every read
 * and write goes through static property and relation definitions taken from
 * AtlasModelDefinition.Current. The creation constructors assign both ends after null checks and
 * give the link a new Guid. Integrity checks work at three levels: the stored ids must resolve,
 * the references must be non-null, and the referenced objects must not be deleted. Visiting passes
 * both ends to the visitor as secondary objects.
 */
using System;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
    [InternalDoNotObfuscate]
    public partial class NetworkViewGroupNetworkView : JunctionEntity
    {
        /// <summary>
        /// Internal entry point for changing the NetworkView end. It goes through the private
        /// setter, so the value is written via SetProperty and the relation definition rather than
        /// straight into a field.
        /// </summary>
        internal void SetNetworkView(NetworkView view)
        {
            NetworkView = view;
        }


        /// <summary>
        /// Same as SetNetworkView, for the NetworkViewGroup end.
        /// </summary>
        internal void SetNetworkViewGroup(NetworkViewGroup group)
        {
            NetworkViewGroup = group;
        }


        /// <summary>
        /// A link counts as dangling if either end is missing or deleted. The null test comes
        /// before IsDeleted on each side, so the short-circuiting || never dereferences a null end.
        /// </summary>
        public override bool IsReferredEntityDeleted
        {
            get
            {
                return
                    NetworkView == null || NetworkView.IsDeleted ||
                    NetworkViewGroup == null || NetworkViewGroup.IsDeleted;
            }
        }


        /// <summary>
        /// Data-level check. After the base checks, it confirms that each stored Guid id refers to
        /// an existing item of the matching type; the string names the property in any report.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheck.IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);

            context.CheckItemExists<NetworkView>(this, NetworkViewId, "NetworkViewId");

            context.CheckItemExists<NetworkViewGroup>(this, NetworkViewGroupId, "NetworkViewGroupId");

        }


        /// <summary>
        /// Model-level check that both object references are set. primaryRelationReachable is only
        /// passed on to the base class here.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheck.IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);

            context.CheckNotNull(this, NetworkViewGroup, "NetworkViewGroup");

            context.CheckNotNull(this, NetworkView, "NetworkView");
        }


        /// <summary>
        /// Reports a reference to a deleted NetworkView or NetworkViewGroup, passing
        /// primaryRelationReachable so the context can take reachability into account.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheck.IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, NetworkView, "NetworkView");

            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, NetworkViewGroup, "NetworkViewGroup");
        }

    }

    [InternalDoNotObfuscate]
    public partial class NetworkViewGroupNetworkView
    {
        /// <summary>
        /// Typed view of DefinitionOverride. The cast succeeds because the override below returns
        /// the NetworkViewGroupNetworkView class definition.
        /// </summary>
        public Definitions.NetworkViewGroupNetworkViewDefinition Definition
        {
            get
            {
                return (Definitions.NetworkViewGroupNetworkViewDefinition)DefinitionOverride;
            }
        }


        /// <summary>
        /// Resolves the class definition from the current model definition on every access; nothing
        /// is cached in the instance.
        /// </summary>
        private protected override CoreFramework.Definitions.ClassDefinition DefinitionOverride
        {
            get
            {
                return Definitions.AtlasModelDefinition.Current.NetworkViewGroupNetworkView;
            }
        }


        /// <summary>
        /// Provides the nested Properties object that holds the backing fields read and written by
        /// the definitions below.
        /// </summary>
        protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }


        /// <summary>
        /// Stored key of the NetworkView end. It is hidden from editor browsing, and its private
        /// setter means only this class changes it directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid NetworkViewId
        {
            get
            {
                return GetProperty<NetworkViewGroupNetworkView, Guid>(Properties.NetworkViewIdProperty);
            }
            private set
            {
                SetProperty<NetworkViewGroupNetworkView, Guid>(Properties.NetworkViewIdProperty, value);
            }
        }


        /// <summary>
        /// NotMapped keeps the object reference out of data-annotation schema mapping;
        /// NetworkViewId is the mapped value.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public NetworkView NetworkView
        {
            get
            {
                return GetProperty<NetworkViewGroupNetworkView, NetworkView>(Properties.NetworkViewProperty);
            }
            private set
            {
                SetProperty<NetworkViewGroupNetworkView, NetworkView>(Properties.NetworkViewProperty, value);
            }
        }


        /// <summary>
        /// Stored key of the NetworkViewGroup end, handled the same way as NetworkViewId.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid NetworkViewGroupId
        {
            get
            {
                return GetProperty<NetworkViewGroupNetworkView, Guid>(Properties.NetworkViewGroupIdProperty);
            }
            private set
            {
                SetProperty<NetworkViewGroupNetworkView, Guid>(Properties.NetworkViewGroupIdProperty, value);
            }
        }


        /// <summary>
        /// Object reference for the group end, also excluded from mapping.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public NetworkViewGroup NetworkViewGroup
        {
            get
            {
                return GetProperty<NetworkViewGroupNetworkView, NetworkViewGroup>(Properties.NetworkViewGroupProperty);
            }
            private set
            {
                SetProperty<NetworkViewGroupNetworkView, NetworkViewGroup>(Properties.NetworkViewGroupProperty, value);
            }
        }
    }

    public partial class NetworkViewGroupNetworkView
    {
        #region Constructors


        /// <summary>
        /// Materialization path: the base receives Guid.Empty instead of a fresh id, and neither
        /// end is assigned here.
        /// </summary>
        private NetworkViewGroupNetworkView()
          : base(Model.Core.InstantiationReason.Materialization, Guid.Empty) { }


        /// <summary>
        /// Creation path taking the view first. Both arguments are checked before any assignment,
        /// so a null end throws before the link is half-built.
        /// </summary>
        internal NetworkViewGroupNetworkView(NetworkView networkView, NetworkViewGroup networkViewGroup)
          : base(Model.Core.InstantiationReason.Creation, Guid.NewGuid())
        {
            Common.Contract.RequiresNotNull(networkView, nameof(networkView));
            Common.Contract.RequiresNotNull(networkViewGroup, nameof(networkViewGroup));

            NetworkView = networkView;
            NetworkViewGroup = networkViewGroup;
        }


        /// <summary>
        /// Mirror overload with the group first, so either side can construct the link. It differs
        /// from the other only in the order of checks and assignments.
        /// </summary>
        internal NetworkViewGroupNetworkView(NetworkViewGroup networkViewGroup, NetworkView networkView)
          : base(Model.Core.InstantiationReason.Creation, Guid.NewGuid())
        {
            Common.Contract.RequiresNotNull(networkViewGroup, nameof(networkViewGroup));
            Common.Contract.RequiresNotNull(networkView, nameof(networkView));

            NetworkViewGroup = networkViewGroup;
            NetworkView = networkView;
        }
        #endregion
    }

    public partial class NetworkViewGroupNetworkView
    {
        #region Internal & protected methods


        /// <summary>
        /// After the base visit, it visits NetworkView and then NetworkViewGroup as secondary
        /// objects, passing this link as the referrer.
        /// </summary>
        internal override void AcceptSecondary(Visiting.ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);

            visitor.VisitSecondary(NetworkView, this);

            visitor.VisitSecondary(NetworkViewGroup, this);
        }
        #endregion
    }

    public partial class NetworkViewGroupNetworkView
    {
        /// <summary>
        /// Backing storage for one link instance. The definition classes are nested inside it,
        /// which lets them reach the private fields.
        /// </summary>
        public class Properties : JunctionEntity.Properties
        {
            public Properties()
            {
            }


            /// <summary>
            /// Raw Guid value read and written by NetworkViewIdPropertyDefinition.
            /// </summary>
            private System.Guid NetworkViewId;


            /// <summary>
            /// Object reference for the view end; it is swapped atomically in
            /// NetworkViewRelationDefinition.SetObjectReference.
            /// </summary>
            private CoreFramework.Model.ObjectReference<NetworkView> NetworkView;


            private System.Guid NetworkViewGroupId;


            private CoreFramework.Model.ObjectReference<NetworkViewGroup> NetworkViewGroup;


            /// <summary>
            /// These static definitions are read from AtlasModelDefinition.Current when Properties
            /// is first initialized, so the current model definition must already be available at
            /// that point.
            /// </summary>
            internal static readonly NetworkViewIdPropertyDefinition NetworkViewIdProperty =
              Definitions.AtlasModelDefinition.Current.NetworkViewGroupNetworkView.NetworkViewIdProperty;
            internal static readonly NetworkViewRelationDefinition NetworkViewProperty =
              Definitions.AtlasModelDefinition.Current.NetworkViewGroupNetworkView.NetworkViewRelation;


            internal static readonly NetworkViewGroupIdPropertyDefinition NetworkViewGroupIdProperty =
              Definitions.AtlasModelDefinition.Current.NetworkViewGroupNetworkView.NetworkViewGroupIdProperty;
            internal static readonly NetworkViewGroupRelationDefinition NetworkViewGroupProperty =
              Definitions.AtlasModelDefinition.Current.NetworkViewGroupNetworkView.NetworkViewGroupRelation;


            /// <summary>
            /// Id property for the group end. Get and set touch only the Guid field; the object and
            /// transaction parameters are not used.
            /// </summary>
            public sealed class NetworkViewGroupIdPropertyDefinition : CoreFramework.Definitions.ManyToOneIdPropertyDefinition<NetworkViewGroupNetworkView, Properties>
            {
                internal NetworkViewGroupIdPropertyDefinition(Definitions.NetworkViewGroupNetworkViewDefinition @class)
                    : base(@class, "NetworkViewGroupId")
                {
                    Class = @class;
                }

                public Definitions.NetworkViewGroupNetworkViewDefinition Class { get; }


                protected override System.Guid GetPropertyValue(NetworkViewGroupNetworkView propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.NetworkViewGroupId;
                }


                protected override void SetPropertyValue(NetworkViewGroupNetworkView propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, Guid value)
                {
                    propertyStorage.NetworkViewGroupId = value;
                }
            }


            /// <summary>
            /// Id property for the view end, with the same direct field access as the group id
            /// definition.
            /// </summary>
            public sealed class NetworkViewIdPropertyDefinition : CoreFramework.Definitions.ManyToOneIdPropertyDefinition<NetworkViewGroupNetworkView, Properties>
            {
                internal NetworkViewIdPropertyDefinition(Definitions.NetworkViewGroupNetworkViewDefinition @class)
                    : base(@class, "NetworkViewId")
                {
                    Class = @class;
                }

                public Definitions.NetworkViewGroupNetworkViewDefinition Class { get; }


                protected override System.Guid GetPropertyValue(NetworkViewGroupNetworkView propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.NetworkViewId;
                }


                protected override void SetPropertyValue(NetworkViewGroupNetworkView propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, Guid value)
                {
                    propertyStorage.NetworkViewId = value;
                }
            }


            /// <summary>
            /// Many-to-one relation from the link to NetworkView. The base receives the owning
            /// class, the relation name and the related class definition, and the constructor keeps
            /// typed copies of the two definitions.
            /// </summary>
            public sealed class NetworkViewRelationDefinition : CoreFramework.Definitions.ManyToOneRelationDefinition<NetworkViewGroupNetworkView, Properties, NetworkView>
            {
                internal NetworkViewRelationDefinition(Definitions.NetworkViewGroupNetworkViewDefinition @class)
                    : base(@class, "NetworkView", @class.Model.NetworkView)
                {
                    Class = @class;
                    RelatedClass = @class.Model.NetworkView;
                }

                public Definitions.NetworkViewGroupNetworkViewDefinition Class { get; }


                public Definitions.NetworkViewDefinition RelatedClass { get; }


                /// <summary>
                /// Returns default, which is null for this interface type, so no inverse
                /// one-to-many relation is supplied from this side.
                /// </summary>
                public override CoreFramework.Definitions.IOneToManyRelationDefinition<NetworkView, NetworkViewGroupNetworkView> RelatedRelation => default;


                /// <summary>
                /// Pairs this relation with the NetworkViewId property, which holds the key of the
                /// related object.
                /// </summary>
                public override CoreFramework.Definitions.ManyToOneIdPropertyDefinition<NetworkViewGroupNetworkView, NetworkViewGroupNetworkView.Properties> RelatedObjectIdProperty => Class.NetworkViewIdProperty;


                protected override CoreFramework.Model.ObjectReference<NetworkView> GetObjectReference(NetworkViewGroupNetworkView propertyObject, NetworkViewGroupNetworkView.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.NetworkView;
                }


                /// <summary>
                /// Interlocked.Exchange replaces the stored reference atomically. Its return value,
                /// the previous reference, is discarded, and the new reference is returned instead.
                /// </summary>
                protected override CoreFramework.Model.ObjectReference<NetworkView> SetObjectReference(NetworkViewGroupNetworkView propertyObject, NetworkViewGroupNetworkView.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, CoreFramework.Model.ObjectReference<NetworkView> objectReference)
                {
                    System.Threading.Interlocked.Exchange(ref propertyStorage.NetworkView, objectReference);
                    return objectReference;
                }


                /// <summary>
                /// Looks up the related view by id in the NetworkView cache of the repository
                /// belonging to this link's library.
                /// </summary>
                protected override NetworkView GetRelatedObject(NetworkViewGroupNetworkView propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<NetworkView>().GetItem(id);
                }
            }


            /// <summary>
            /// Group-side counterpart of NetworkViewRelationDefinition, using the NetworkViewGroup
            /// field, id property and cache.
            /// </summary>
            public sealed class NetworkViewGroupRelationDefinition : CoreFramework.Definitions.ManyToOneRelationDefinition<NetworkViewGroupNetworkView, Properties, NetworkViewGroup>
            {
                internal NetworkViewGroupRelationDefinition(Definitions.NetworkViewGroupNetworkViewDefinition @class)
                    : base(@class, "NetworkViewGroup", @class.Model.NetworkViewGroup)
                {
                    Class = @class;
                    RelatedClass = @class.Model.NetworkViewGroup;
                }

                public Definitions.NetworkViewGroupNetworkViewDefinition Class { get; }


                public Definitions.NetworkViewGroupDefinition RelatedClass { get; }


                /// <summary>
                /// Null here as well, so the group side supplies no inverse relation either.
                /// </summary>
                public override CoreFramework.Definitions.IOneToManyRelationDefinition<NetworkViewGroup, NetworkViewGroupNetworkView> RelatedRelation => default;


                public override CoreFramework.Definitions.ManyToOneIdPropertyDefinition<NetworkViewGroupNetworkView, NetworkViewGroupNetworkView.Properties> RelatedObjectIdProperty => Class.NetworkViewGroupIdProperty;


                protected override CoreFramework.Model.ObjectReference<NetworkViewGroup> GetObjectReference(NetworkViewGroupNetworkView propertyObject, NetworkViewGroupNetworkView.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.NetworkViewGroup;
                }


                /// <summary>
                /// Atomic swap of the group reference; as on the view side, the new reference is
                /// returned.
                /// </summary>
                protected override CoreFramework.Model.ObjectReference<NetworkViewGroup> SetObjectReference(NetworkViewGroupNetworkView propertyObject, NetworkViewGroupNetworkView.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, CoreFramework.Model.ObjectReference<NetworkViewGroup> objectReference)
                {
                    System.Threading.Interlocked.Exchange(ref propertyStorage.NetworkViewGroup, objectReference);
                    return objectReference;
                }


                /// <summary>
                /// Resolves the group by id through the library repository's NetworkViewGroup
                /// cache.
                /// </summary>
                protected override NetworkViewGroup GetRelatedObject(NetworkViewGroupNetworkView propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<NetworkViewGroup>().GetItem(id);
                }
            }
        }
    }

}
