/*
 * Defines the comment entity, which is attached to one Medium through a many-to-one relation.
 * Instances come from the creating constructors or Recreate, each of which sets Medium through the
 * relation definition, while the private parameterless constructor serves event sourcing. The
 * nested Properties class holds the medium id and reference, and its static definitions, taken
 * from AtlasModelDefinition.Current, are what GetProperty and SetProperty use. The medium is the
 * comment's primary relation for visitors and is required by the model integrity check.
 */
namespace RENVETIX.ElsaTia.Model.CoreModel
{
    using System;
    using System.Threading;
    using RENVETIX.ElsaTia.CoreFramework.Definitions;
    using RENVETIX.ElsaTia.CoreFramework.Model;
    using RENVETIX.ElsaTia.CoreFramework.Transactions;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Core.Common;
    using RENVETIX.ElsaTia.Model.Definitions;
    using RENVETIX.ElsaTia.Model.IntegrityCheck;
    using RENVETIX.ElsaTia.Model.Visiting;

    /// <summary>
    /// Represents a comment in the project tree
    /// </summary>
    /// <![CDATA[
    /// \startuml Documents/Comment.svg
    /// skinparam stereotypeCBackgroundColor #A9DCDF
    /// 
    /// class Entity 
    ///
    /// class Comment <<C,A9DCDF>>
    ///
    /// class Medium
    ///
    /// Entity <|-- Comment
    ///
    /// Comment -> Medium : references >
    /// \enduml
    /// ]]>
    [InternalDoNotObfuscate]
    public partial class Comment : Entity
    {
        public override EntityType EntityType => EntityType.Comment;

        /// <summary>
        /// The constructor for instantiation by event sourcing execution
        /// </summary>
        private Comment() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
        {
        }

        /// <summary>
        /// Creates a new comment with a fresh Guid and no name; Medium is assigned after the base
        /// constructor has run, through the relation's setter.
        /// </summary>
        internal Comment(
            Medium medium,
            User owner,
            User author) : base(InstantiationReason.Creation, Guid.NewGuid(), null, author, owner)
        {
            this.Medium = medium;
        }

        public Comment(
            Medium medium,
            User owner,
            User author,
            ProjectSession projectSession) : this(medium, owner, author)
        {
        }

        /// <summary>
        /// Keeps the given id (a new one when null) and is attached to its medium immediately.
        /// </summary>
        private Comment(InstantiationReason reason, Guid? id, Medium medium, User owner)
            : base(reason, id ?? Guid.NewGuid(), null, null, owner)
        {
            this.Medium = medium;
        }

        /// <summary>
        /// Uses reason Creation even when an id is given, and passes no author; a null id yields a
        /// new Guid.
        /// </summary>
        internal static Comment Recreate(Guid? id, Medium medium, User owner)
            => new(InstantiationReason.Creation, id, medium, owner);

        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            // Data check: MediumId must name an existing Medium item.
            context.CheckItemExists<Medium>(this, this.MediumId, nameof(this.MediumId));
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            // Model check: the resolved Medium must not be null, so a comment without a medium
            // fails this check.
            context.CheckNotNull(this, this.Medium, nameof(this.Medium));
        }

        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
        }

        public CommentDefinition Definition => (CommentDefinition)this.DefinitionOverride;
        private protected override ClassDefinition DefinitionOverride
        {
            // Read from the model definition current at each access, not cached on the instance.
            get { return AtlasModelDefinition.Current.Comment; }
        }

        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid MediumId
        {
            get { return this.GetProperty(Properties.MediumIdProperty); }
            private set { this.SetProperty(Properties.MediumIdProperty, value); }
        }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Medium Medium
        {
            get { return this.GetProperty(Properties.MediumProperty); }
            // The internal setter means code outside this assembly cannot reassign a comment's
            // medium.
            internal set { this.SetProperty(Properties.MediumProperty, value); }
        }

        public new class Properties :
            Entity.Properties
        {
            private Guid MediumId;
            /// <summary>
            /// Storage for the relation: the id and the object reference the relation definitions
            /// below read and swap.
            /// </summary>
            private ObjectReference<Medium> Medium;

            public Properties()
            {
            }

            public sealed class MediumIdPropertyDefinition :
                ManyToOneIdPropertyDefinition<Comment, Properties>
            {
                /// <summary>
                /// Back-reference to the class metadata this id property belongs to;
                /// MediumRelationDefinition reads MediumIdProperty from it.
                /// </summary>
                public CommentDefinition Class { get; }
                internal MediumIdPropertyDefinition(CommentDefinition @class)
                    : base(@class, nameof(MediumId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(Comment propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.MediumId;
                }

                protected override void SetPropertyValue(Comment propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.MediumId = value;
                }
            }

            public sealed class MediumRelationDefinition :
                ManyToOneRelationDefinition<Comment, Properties, Medium>
            {
                public CommentDefinition Class { get; }
                public MediumDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<Medium, Comment> RelatedRelation
                {
                    // Returns null: no one-to-many counterpart on Medium is named for this
                    // relation.
                    get { return null; }
                }
                public override ManyToOneIdPropertyDefinition<Comment, Properties> RelatedObjectIdProperty
                {
                    // Pairs the relation with MediumIdProperty, the id it is stored under.
                    get { return this.Class.MediumIdProperty; }
                }

                internal MediumRelationDefinition(CommentDefinition @class)
                : base(@class, nameof(Medium), @class.Model.Medium)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Medium;
                }

                protected override ObjectReference<Medium> GetObjectReference(Comment propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Medium;
                }

                protected override ObjectReference<Medium> SetObjectReference(Comment propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Medium> objectReference)
                {
                    // Atomic swap of the stored reference; the reference passed in is returned,
                    // not the previous one.
                    Interlocked.Exchange(ref propertyStorage.Medium, objectReference);
                    return objectReference;
                }

                protected override Medium GetRelatedObject(Comment propertyObject, Guid id)
                {
                    // Resolves a medium id through the Medium cache of this comment's library
                    // repository.
                    return propertyObject.Library.Repository.GetCache<Medium>().GetItem(id);
                }
            }

            /// <summary>
            /// Initialized from AtlasModelDefinition.Current when Properties is initialized, which
            /// therefore needs a current model definition.
            /// </summary>
            internal static readonly MediumIdPropertyDefinition MediumIdProperty = AtlasModelDefinition.Current.Comment.MediumIdProperty;
            internal static readonly MediumRelationDefinition MediumProperty = AtlasModelDefinition.Current.Comment.MediumRelation;
        }

        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);
            // Reports the medium as this comment's primary relation, after the base class's
            // primary visits.
            visitor.VisitPrimary(this.Medium, this);
        }

        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
        }
    }
}
