/*
 * Models the link between one Tag and one TagGroup as its own entity, keeping both the stable IDs
 * and the resolved object references in the nested Properties storage. Public accessors go through
 * GetProperty and SetProperty with static definitions taken from AtlasModelDefinition.Current, and
 * those definitions read and write the private fields of the storage object that
 * CreatePropertyStorage supplies. Integrity checks run at three levels: raw IDs must resolve,
 * references must be non-null, and neither end may point at a deleted object. Visitors reach both
 * ends as secondary objects.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
    [InternalDoNotObfuscate]
    public class TagGroupTag : JunctionEntity
    {
        #region Relations

        /// <summary>
        /// Lets other model code re-point the link, because the Tag property setter is private.
        /// </summary>
        internal void SetTag(Tag tag)
        {
            Tag = tag;
        }

        internal void SetTagGroup(TagGroup group)
        {
            TagGroup = group;
        }

        /// <summary>
        /// Reports true when either end is missing or deleted, so the link counts as broken if only
        /// one side is gone. The casts to object force a plain reference comparison that skips any
        /// == operator the types define, and the null test comes before IsDeleted so a missing end
        /// never throws.
        /// </summary>
        public override bool IsReferredEntityDeleted
        {
            get { return (object)Tag == null || Tag.IsDeleted || (object)TagGroup == null || TagGroup.IsDeleted; }
        }

        /// <summary>
        /// Works at the level of stored IDs: each Guid must name an existing item of the matching
        /// type in the context, and the string names the failing property in the report.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);

            context.CheckItemExists<TagGroup>(this, TagGroupId, "TagGroupId");
            context.CheckItemExists<Tag>(this, TagId, "TagId");
        }

        /// <summary>
        /// Checks the resolved references rather than the IDs, so a link whose IDs are set but
        /// whose objects never resolved is caught here.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);

            context.CheckNotNull(this, TagGroup, "TagGroup");
            context.CheckNotNull(this, Tag, "Tag");
        }

        /// <summary>
        /// The primaryRelationReachable flag is passed through unchanged to both checks, so the
        /// context decides how strict to be about each deleted end.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Tag, "Tag");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, TagGroup, "TagGroup");
        }

        #endregion Relations

        #region Definition

        /// <summary>
        /// Gets the definition of the class. This allows reflection-like
        /// access to relations and properties of this object.
        /// </summary>
        public TagGroupTagDefinition Definition => (TagGroupTagDefinition)DefinitionOverride;

        /// <summary>
        /// Resolved from the current model definition on every access, so Definition always
        /// reflects whatever model is current at call time.
        /// </summary>
        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.TagGroupTag;

        #endregion Definition

        /// <summary>
        /// Supplies the nested Properties type, so the storage the base class holds has the TagId,
        /// Tag, TagGroupId and TagGroup fields that the definitions below cast to and access.
        /// </summary>
        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        #region Attributes

        /// <summary>
        /// Gets the stable ID of the referenced object in the Tag relation. Not intended for use by customers - use attribute or method indirect via .Tag instead. 
        /// Marking it as EditorBrowsable Never ensures we don't break existing scripts.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid TagId { get => GetProperty(Properties.TagIdProperty); private set => SetProperty(Properties.TagIdProperty, value); }

        #endregion Attributes

        #region Semantic relations

        /// <summary>
        /// NotMapped keeps the object reference out of the persisted mapping; TagId is the stored
        /// form of this relation.
        /// </summary>
        [NotMapped]
        public Tag Tag { get => GetProperty(Properties.TagProperty); private set => SetProperty(Properties.TagProperty, value); }

        /// <summary>
        /// Gets the stable ID of the referenced object in the TagGroup relation. Not intended for use by customers - use attribute or method indirect via .TagGroup instead. 
        /// Marking it as EditorBrowsable Never ensures we don't break existing scripts.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid TagGroupId { get => GetProperty(Properties.TagGroupIdProperty); private set => SetProperty(Properties.TagGroupIdProperty, value); }

        /// <summary>
        /// Like Tag, this is resolved through TagGroupRelationDefinition, which is paired with
        /// TagGroupIdProperty as its ID property.
        /// </summary>
        [NotMapped]
        public TagGroup TagGroup { get => GetProperty(Properties.TagGroupProperty); private set => SetProperty(Properties.TagGroupProperty, value); }

        #endregion Semantic relations

        #region Constructors and Initializers

        /// <summary>
        /// This constructor is used by the framework - you should never call it.
        /// </summary>
        private TagGroupTag()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary>
        /// Creation gets a fresh Guid, unlike the materialization constructor, which starts from
        /// Guid.Empty and expects the framework to fill the state in. Both arguments are validated
        /// before either relation is set, so a null argument leaves neither end assigned.
        /// </summary>
        internal TagGroupTag(Tag tag, TagGroup tagGroup)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Common.Contract.RequiresNotNull(tag, "tag");
            Common.Contract.RequiresNotNull(tagGroup, "tagGroup");

            Tag = tag;
            TagGroup = tagGroup;
        }

        /// <summary>
        /// Same result as the other constructor with the parameters swapped; only the order of the
        /// checks and assignments follows the parameter order.
        /// </summary>
        internal TagGroupTag(TagGroup tagGroup, Tag tag)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Common.Contract.RequiresNotNull(tagGroup, "tagGroup");
            Common.Contract.RequiresNotNull(tag, "tag");

            TagGroup = tagGroup;
            Tag = tag;
        }

        #endregion Constructors and Initializers

        #region Visitor

        /// <summary>
        /// The base types are visited first, then Tag and then TagGroup, each with this link passed
        /// as the referrer.
        /// </summary>
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);

            visitor.VisitSecondary(Tag, this);
            visitor.VisitSecondary(TagGroup, this);
        }

        #endregion Visitor

        #region Properties

        /// <summary>
        /// Holds one instance's raw state; the nested definition classes are the only code that
        /// touches the private fields.
        /// </summary>
        public class Properties : JunctionEntity.Properties
        {
            /// <summary>
            /// These static fields are read from AtlasModelDefinition.Current when the Properties
            /// type is initialized, so a model definition must be current before any TagGroupTag
            /// property is first used.
            /// </summary>
            internal static readonly TagIdPropertyDefinition TagIdProperty = AtlasModelDefinition.Current.TagGroupTag.TagIdProperty;

            internal static readonly TagRelationDefinition TagProperty = AtlasModelDefinition.Current.TagGroupTag.TagRelation;

            internal static readonly TagGroupIdPropertyDefinition TagGroupIdProperty = AtlasModelDefinition.Current.TagGroupTag.TagGroupIdProperty;

            internal static readonly TagGroupRelationDefinition TagGroupProperty = AtlasModelDefinition.Current.TagGroupTag.TagGroupRelation;

            /// <summary>
            /// The IDs and references are stored separately, so an ID can be present while its
            /// reference is still unresolved.
            /// </summary>
            private Guid TagId;
            private ObjectReference<Tag> Tag;
            private Guid TagGroupId;
            private ObjectReference<TagGroup> TagGroup;

            /// <summary>
            /// Maps the TagGroupId property name to the storage field. The object and transaction
            /// parameters are not used, so get and set act directly on the given storage.
            /// </summary>
            public sealed class TagGroupIdPropertyDefinition : ManyToOneIdPropertyDefinition<TagGroupTag, Properties>
            {
                public TagGroupTagDefinition Class { get; }

                internal TagGroupIdPropertyDefinition(TagGroupTagDefinition @class)
                    : base(@class, "TagGroupId")
                {
                    Class = @class;
                }

                /// <summary>
                /// A Guid field that was never set reads as Guid.Empty.
                /// </summary>
                protected override Guid GetPropertyValue(TagGroupTag propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TagGroupId;
                }

                protected override void SetPropertyValue(TagGroupTag propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.TagGroupId = value;
                }
            }

            /// <summary>
            /// Same pattern as TagGroupIdPropertyDefinition, bound to the TagId field.
            /// </summary>
            public sealed class TagIdPropertyDefinition : ManyToOneIdPropertyDefinition<TagGroupTag, Properties>
            {
                public TagGroupTagDefinition Class { get; }

                internal TagIdPropertyDefinition(TagGroupTagDefinition @class)
                    : base(@class, "TagId")
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(TagGroupTag propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TagId;
                }

                protected override void SetPropertyValue(TagGroupTag propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.TagId = value;
                }
            }

            /// <summary>
            /// Describes the many-to-one link to Tag. It resolves a stored ID to a Tag object and
            /// ties the relation to TagIdProperty through RelatedObjectIdProperty.
            /// </summary>
            public sealed class TagRelationDefinition : ManyToOneRelationDefinition<TagGroupTag, Properties, Tag>
            {
                public TagGroupTagDefinition Class { get; }
                public TagDefinition RelatedClass { get; }

                /// <summary>
                /// Returns null, so this definition names no one-to-many relation on Tag pointing
                /// back at the link.
                /// </summary>
                public override IOneToManyRelationDefinition<Tag, TagGroupTag> RelatedRelation
                {
                    get { return null; }
                }

                /// <summary>
                /// Pairs the relation with the ID property that stores its key, so the base class
                /// knows which Guid to read when resolving Tag.
                /// </summary>
                public override ManyToOneIdPropertyDefinition<TagGroupTag, Properties> RelatedObjectIdProperty
                {
                    get { return Class.TagIdProperty; }
                }

                internal TagRelationDefinition(TagGroupTagDefinition @class)
                    : base(@class, "Tag", @class.Model.Tag)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Tag;
                }

                protected override ObjectReference<Tag> GetObjectReference(TagGroupTag propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Tag;
                }

                /// <summary>
                /// Swaps the reference atomically so concurrent readers see either the old or the
                /// new reference in full. The previous value that Exchange returns is ignored, and
                /// the new reference is handed back to the caller.
                /// </summary>
                protected override ObjectReference<Tag> SetObjectReference(TagGroupTag propertyObject,
                                                                           Properties propertyStorage,
                                                                           Transaction transaction,
                                                                           ObjectReference<Tag> objectReference)
                {
                    System.Threading.Interlocked.Exchange(ref propertyStorage.Tag, objectReference);
                    return objectReference;
                }

                /// <summary>
                /// Looks the Guid up in the Tag cache of the owning object's library repository, so
                /// resolution only searches the library this link belongs to.
                /// </summary>
                protected override Tag GetRelatedObject(TagGroupTag propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Tag>().GetItem(id);
                }
            }

            /// <summary>
            /// Mirrors TagRelationDefinition for the TagGroup end, with TagGroupIdProperty as its
            /// key.
            /// </summary>
            public sealed class TagGroupRelationDefinition : ManyToOneRelationDefinition<TagGroupTag, Properties, TagGroup>
            {
                public TagGroupTagDefinition Class { get; }
                public TagGroupDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<TagGroup, TagGroupTag> RelatedRelation
                {
                    get { return null; }
                }

                public override ManyToOneIdPropertyDefinition<TagGroupTag, Properties> RelatedObjectIdProperty
                {
                    get { return Class.TagGroupIdProperty; }
                }

                internal TagGroupRelationDefinition(TagGroupTagDefinition @class)
                    : base(@class, "TagGroup", @class.Model.TagGroup)
                {
                    Class = @class;
                    RelatedClass = @class.Model.TagGroup;
                }

                protected override ObjectReference<TagGroup> GetObjectReference(TagGroupTag propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TagGroup;
                }

                protected override ObjectReference<TagGroup> SetObjectReference(TagGroupTag propertyObject,
                                                                                Properties propertyStorage,
                                                                                Transaction transaction,
                                                                                ObjectReference<TagGroup> objectReference)
                {
                    // Atomic replacement as in the Tag relation; only the new reference is
                    // returned.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.TagGroup, objectReference);
                    return objectReference;
                }

                protected override TagGroup GetRelatedObject(TagGroupTag propertyObject, Guid id)
                {
                    // Resolution goes through the TagGroup cache of the link's own library
                    // repository.
                    return propertyObject.Library.Repository.GetCache<TagGroup>().GetItem(id);
                }
            }
        }

        #endregion Properties
    }
}
