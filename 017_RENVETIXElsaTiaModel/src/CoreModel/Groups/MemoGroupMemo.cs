/*
 * Models a junction entity that links one Memo to one MemoGroup, holding each side both as a Guid
 * id and as an object reference. The public properties send every read and write through
 * GetProperty and SetProperty, using static definitions from the nested Properties class. Those
 * definitions read and write private fields of the per-instance storage that CreatePropertyStorage
 * supplies, and they resolve a referenced object from its id through the library repository's
 * cache. Integrity checks cover existing ids, non-null references and references to deleted
 * objects, and secondary visiting passes both linked objects on to the visitor.
 */
#nullable enable
#pragma warning disable CS1591
namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
    using System;
    using System.Threading;
    using RENVETIX.ElsaTia.CoreFramework;
    using RENVETIX.ElsaTia.CoreFramework.Definitions;
    using RENVETIX.ElsaTia.CoreFramework.Model;
    using RENVETIX.ElsaTia.CoreFramework.Transactions;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Core.Common;
    using RENVETIX.ElsaTia.Model.Definitions;
    using RENVETIX.ElsaTia.Model.IntegrityCheck;
    using RENVETIX.ElsaTia.Model.Internals;
    using RENVETIX.ElsaTia.Model.Services;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations.Schema;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.Visiting;

    [InternalDoNotObfuscate]
    public class MemoGroupMemo : RENVETIX.ElsaTia.Model.Internals.JunctionEntity
    {
        /// <summary>
        /// Internal way to replace the linked Memo, since the Memo setter is private; it still goes
        /// through SetProperty and the relation definition.
        /// </summary>
        internal void SetMemo(Memo memo)
        {
            Memo = memo;
        }

        /// <summary>
        /// Internal way to replace the linked MemoGroup; it goes through the same SetProperty path
        /// as the constructors.
        /// </summary>
        internal void SetMemoGroup(MemoGroup group)
        {
            MemoGroup = group;
        }

        /// <summary>
        /// True when either side is missing or deleted; the null test comes first on each side, so
        /// IsDeleted is never read on a null reference.
        /// </summary>
        public override bool IsReferredEntityDeleted
        {
            get { return Memo == null || Memo.IsDeleted || MemoGroup == null || MemoGroup.IsDeleted; }
        }

        /// <summary>
        /// After the base checks, verifies that both stored ids point at items the context can
        /// find, reporting each under its property name.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
    
            context.CheckItemExists<MemoGroup>(this, MemoGroupId, "MemoGroupId");
            context.CheckItemExists<Memo>(this, MemoId, "MemoId");
        }

        /// <summary>
        /// Checks that both object references are set, unlike CheckDataIntegrity, which only looks
        /// at the ids.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
    
            context.CheckNotNull(this, MemoGroup, "MemoGroup");
            context.CheckNotNull(this, Memo, "Memo");
        }

        /// <summary>
        /// Reports a link that still points at a deleted Memo or MemoGroup, passing on whether the
        /// primary relation is reachable.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
    
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Memo, "Memo");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, MemoGroup, "MemoGroup");
        }
    
        /// <summary>
        /// Hides the base Definition with the typed one; the cast expects the model's MemoGroupMemo
        /// entry to be a MemoGroupMemoDefinition.
        /// </summary>
        public new MemoGroupMemoDefinition Definition
        {
            get { return (global::RENVETIX.ElsaTia.Model.Definitions.MemoGroupMemoDefinition)DefinitionOverride; }
        }

        private protected override ClassDefinition DefinitionOverride
        {
            // Every instance shares the class definition from the current model definition.
            get { return AtlasModelDefinition.Current.MemoGroupMemo; }
        }

        /// <summary>
        /// Storage must be this nested Properties type, because the property definitions below cast
        /// to it and read its private fields.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        #region MemoId

        /// <summary>
        /// The raw id stays hidden from editors and is written only inside this class; callers
        /// normally use the Memo reference.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid MemoId
        {
            get { return GetProperty<MemoGroupMemo, Guid>(Properties.MemoIdProperty); }
            private set { SetProperty<MemoGroupMemo, Guid>(Properties.MemoIdProperty, value); }
        }

        /// <summary>
        /// Excluded from the Entity Framework mapping; the reference is kept in property storage,
        /// and only the id is a mapped value.
        /// </summary>
        [NotMapped]
        public Memo Memo
        {
            get { return GetProperty<MemoGroupMemo, Memo>(Properties.MemoProperty); }
            private set { SetProperty<MemoGroupMemo, Memo>(Properties.MemoProperty, value); }
        }

        #endregion

        #region MemoGroupId

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid MemoGroupId
        {
            get { return GetProperty<MemoGroupMemo, Guid>(Properties.MemoGroupIdProperty); }
            private set { SetProperty<MemoGroupMemo, Guid>(Properties.MemoGroupIdProperty, value); }
        }

        [NotMapped]
        public MemoGroup MemoGroup
        {
            get { return GetProperty<MemoGroupMemo, MemoGroup>(Properties.MemoGroupProperty); }
            private set { SetProperty<MemoGroupMemo, MemoGroup>(Properties.MemoGroupProperty, value); }
        }

        #endregion
        
        /// <summary>
        ///  This constructor is for EntityFramework only.
        /// </summary>
        private MemoGroupMemo() : base(InstantiationReason.Materialization, Guid.Empty) { }
    
        /// <summary>
        /// Builds a new link with a fresh id; both arguments must be non-null, and Memo is assigned
        /// before MemoGroup.
        /// </summary>
        internal MemoGroupMemo(Memo memo, MemoGroup memoGroup)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Contract.RequiresNotNull(memo, "memo");
            Contract.RequiresNotNull(memoGroup, "memoGroup");
    
            Memo = memo;
            MemoGroup = memoGroup;
        }
    
        /// <summary>
        /// Same as the other creating constructor with the arguments swapped; here MemoGroup is
        /// assigned first, then Memo.
        /// </summary>
        internal MemoGroupMemo(MemoGroup memoGroup, Memo memo)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Contract.RequiresNotNull(memoGroup, "memoGroup");
            Contract.RequiresNotNull(memo, "memo");
    
            MemoGroup = memoGroup;
            Memo = memo;
        }
        
        /// <summary>
        /// Runs the base visit, then reports the Memo and then the MemoGroup as secondary visits
        /// reached through this link.
        /// </summary>
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
    
            visitor.VisitSecondary(Memo, this);
            visitor.VisitSecondary(MemoGroup, this);
        }
 
        /// <summary>
        /// Per-instance value store; its static fields name the shared property and relation
        /// definitions taken from the current model.
        /// </summary>
        public class Properties : JunctionEntity.Properties
        {
            #region MemoId

            /// <summary>
            /// Assigned once when the type initializes, so the current model definition must be
            /// available by then.
            /// </summary>
            internal static readonly MemoIdPropertyDefinition MemoIdProperty = AtlasModelDefinition.Current.MemoGroupMemo.MemoIdProperty;
            #region MemoIdGeneratedCode

            public sealed class MemoIdPropertyDefinition : ManyToOneIdPropertyDefinition<MemoGroupMemo, MemoGroupMemo.Properties>
            {
                public MemoGroupMemoDefinition Class { get; }

                internal MemoIdPropertyDefinition(MemoGroupMemoDefinition @class)

                    : base(@class, "MemoId")
                {
                    Class = @class;
                }

                /// <summary>
                /// Reads the field straight from storage; the transaction argument is not used.
                /// </summary>
                protected override Guid GetPropertyValue(MemoGroupMemo propertyObject, MemoGroupMemo.Properties propertyStorage, Transaction transaction)
                {        
                    return propertyStorage.MemoId;
                }
    
                protected override void SetPropertyValue(MemoGroupMemo propertyObject, MemoGroupMemo.Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.MemoId = value;
                }
            }

            #endregion
            /// <summary>
            /// Backing id for the Memo side, read and written only by MemoIdPropertyDefinition.
            /// </summary>
            private Guid MemoId;

            internal static readonly MemoRelationDefinition MemoProperty = AtlasModelDefinition.Current.MemoGroupMemo.MemoRelation;
            #region MemoGeneratedCode

            public sealed class MemoRelationDefinition : ManyToOneRelationDefinition<MemoGroupMemo, MemoGroupMemo.Properties, Memo>
            {
                public MemoGroupMemoDefinition Class { get; }

                public MemoDefinition RelatedClass { get; }

                /// <summary>
                /// Returns null, so no one-to-many relation back from Memo is supplied with this
                /// relation.
                /// </summary>
                public override IOneToManyRelationDefinition<Memo, MemoGroupMemo> RelatedRelation => null;

                /// <summary>
                /// Ties the relation to the MemoId property, so the reference and its id are
                /// described as one pair.
                /// </summary>
                public override ManyToOneIdPropertyDefinition<MemoGroupMemo, Properties> RelatedObjectIdProperty => Class.MemoIdProperty;

                /// <summary>
                /// Registers the relation under the name "Memo" with the model's Memo class as its
                /// target.
                /// </summary>
                internal MemoRelationDefinition(MemoGroupMemoDefinition @class)
                    : base(@class, "Memo", @class.Model.Memo)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Memo;
                }

                protected override ObjectReference<Memo> GetObjectReference(MemoGroupMemo propertyObject, MemoGroupMemo.Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Memo;
                }
    
                /// <summary>
                /// Swaps in the new reference atomically, discards the old one and returns the
                /// value that was stored.
                /// </summary>
                protected override ObjectReference<Memo> SetObjectReference(MemoGroupMemo propertyObject, MemoGroupMemo.Properties propertyStorage, Transaction transaction, ObjectReference<Memo> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.Memo, objectReference);
                    return objectReference;
                }

                /// <summary>
                /// Looks the Memo up by id in the repository's Memo cache of the link's library;
                /// what a missing id yields depends on GetItem.
                /// </summary>
                protected override Memo GetRelatedObject(MemoGroupMemo propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Memo>().GetItem(id);
                }
            }

            #endregion
            /// <summary>
            /// Backing reference for the Memo side, replaced through Interlocked.Exchange in
            /// SetObjectReference.
            /// </summary>
            private ObjectReference<Memo> Memo;

            #endregion

            #region MemoGroupId

            /// <summary>
            /// Same pattern as MemoIdProperty, taken from the current model when the type
            /// initializes.
            /// </summary>
            internal static readonly MemoGroupIdPropertyDefinition MemoGroupIdProperty = AtlasModelDefinition.Current.MemoGroupMemo.MemoGroupIdProperty;
            #region MemoGroupIdGeneratedCode

            public sealed class MemoGroupIdPropertyDefinition : ManyToOneIdPropertyDefinition<MemoGroupMemo, MemoGroupMemo.Properties>
            {
                public MemoGroupMemoDefinition Class { get; }

                internal MemoGroupIdPropertyDefinition(MemoGroupMemoDefinition @class)

                    : base(@class, "MemoGroupId")
                {
                    Class = @class;
                }

                /// <summary>
                /// Returns the stored id without consulting the transaction.
                /// </summary>
                protected override Guid GetPropertyValue(MemoGroupMemo propertyObject, MemoGroupMemo.Properties propertyStorage, Transaction transaction)
                {        
                    return propertyStorage.MemoGroupId;
                }
    
                protected override void SetPropertyValue(MemoGroupMemo propertyObject, MemoGroupMemo.Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.MemoGroupId = value;
                }
            }

            #endregion
            /// <summary>
            /// Backing id for the MemoGroup side.
            /// </summary>
            private Guid MemoGroupId;

            internal static readonly MemoGroupRelationDefinition MemoGroupProperty = AtlasModelDefinition.Current.MemoGroupMemo.MemoGroupRelation;
            #region MemoGroupGeneratedCode

            public sealed class MemoGroupRelationDefinition : ManyToOneRelationDefinition<MemoGroupMemo, MemoGroupMemo.Properties, MemoGroup>
            {
                public MemoGroupMemoDefinition Class { get; }

                public MemoGroupDefinition RelatedClass { get; }

                /// <summary>
                /// Null here as well, so no one-to-many relation back from MemoGroup is supplied.
                /// </summary>
                public override IOneToManyRelationDefinition<MemoGroup, MemoGroupMemo> RelatedRelation => null;

                /// <summary>
                /// Pairs this relation with MemoGroupIdProperty.
                /// </summary>
                public override ManyToOneIdPropertyDefinition<MemoGroupMemo, Properties> RelatedObjectIdProperty => Class.MemoGroupIdProperty;

                internal MemoGroupRelationDefinition(MemoGroupMemoDefinition @class)
                    : base(@class, "MemoGroup", @class.Model.MemoGroup)
                {
                    Class = @class;
                    RelatedClass = @class.Model.MemoGroup;
                }

                protected override ObjectReference<MemoGroup> GetObjectReference(MemoGroupMemo propertyObject, MemoGroupMemo.Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.MemoGroup;
                }
    
                /// <summary>
                /// Atomic replacement of the stored reference, as on the Memo side.
                /// </summary>
                protected override ObjectReference<MemoGroup> SetObjectReference(MemoGroupMemo propertyObject, MemoGroupMemo.Properties propertyStorage, Transaction transaction, ObjectReference<MemoGroup> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.MemoGroup, objectReference);
                    return objectReference;
                }

                /// <summary>
                /// Resolves the MemoGroup by id from the repository cache of the link's library.
                /// </summary>
                protected override MemoGroup GetRelatedObject(MemoGroupMemo propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<MemoGroup>().GetItem(id);
                }
            }

            #endregion
            /// <summary>
            /// Backing reference for the MemoGroup side.
            /// </summary>
            private ObjectReference<MemoGroup> MemoGroup;
            #endregion
        }
    }
}
