using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using Transactions = RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Represents the content of a media file (the sound track of an audio file, 
    /// images of a video content, images of a video content replaced by labels or text and a text transcript).
    /// Objects of this class relate other media files belonging to the same media content
    /// to the aggregate <see cref="MediaContentHandle"/> (and thus to each other).
    /// </summary>
    [InternalDoNotObfuscate()]
    public class MediaContentChild : ProjectLibraryObject
    {
        #region CheckModelDeletedIntegrity
        /// <inheritdoc />
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
            // Only the medium is checked for a deleted target here; the handle is the primary
            // relation and is left to the base and primary-reachability handling.
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Medium, "Medium");
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs an instance of the <see cref="MediaContentChild"/> class without parameters (for ORM internal use only).
        /// </summary>
        private MediaContentChild() : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary>
        /// Constructs an instance of the <see cref="MediaContentChild"/> class.
        /// </summary>
        public MediaContentChild(MediaContentHandle handle) : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            // Only the handle is set at creation; the medium must be assigned before the model
            // integrity check, which requires it to be non-null.
            Handle = handle;
        }
        #endregion

        #region CheckDataIntegrity
        /// <inheritdoc />
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            // The identifier checks run against stored ids, so they catch a dangling id even when
            // the navigation property was never resolved.
            context.CheckItemExists<MediaContentHandle>(this, HandleId, "HandleId");
            context.CheckItemExists<Medium>(this, MediumId, "MediumId");
        }
        #endregion

        #region CheckModelIntegrity
        /// <inheritdoc />
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            // The model check works on the resolved objects and requires both links to be set; a
            // child with either link missing is invalid even if its ids are non-empty.
            context.CheckNotNull(this, Handle, "Handle");
            context.CheckNotNull(this, Medium, "Medium");
        }
        #endregion

        #region Definition
        /// <summary>
        /// Gets the class definition of the <see cref="MediaContentChild"/> class.
        /// </summary>
        public MediaContentChildDefinition Definition => (MediaContentChildDefinition)DefinitionOverride;
        #endregion

        #region DependencyProperties
        /// <inheritdoc />
        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.MediaContentChild;
        #endregion

        #region PropertyStorage
        /// <inheritdoc />
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            // Must return this class's storage type, because the property definitions below cast
            // the storage to it to reach the private fields.
            return new Properties();
        }
        #endregion

        #region Properties
        #region HandleId
        /// <summary>
        /// Gets or sets the identifier of the media content handle this child belongs to.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid HandleId
        {
            get { return GetProperty(Properties.HandleIdProperty); }
            // The setter is private; the id is meant to follow the Handle relation rather than be
            // assigned directly.
            private set { SetProperty(Properties.HandleIdProperty, value); }
        }

        /// <summary>
        /// Gets the media content handle this child belongs to.
        /// </summary>
        [NotMapped]
        public MediaContentHandle Handle
        {
            get { return GetProperty(Properties.HandleProperty); }
            set { SetProperty(Properties.HandleProperty, value); }
        }
        #endregion HandleId

        #region MediumId
        /// <summary>
        /// Gets or sets the identifier of the medium this media content child is based on.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid MediumId
        {
            get { return GetProperty(Properties.MediumIdProperty); }
            // The setter is private; the id is meant to follow the Medium relation rather than be
            // assigned directly.
            private set { SetProperty(Properties.MediumIdProperty, value); }
        }

        /// <summary>
        /// Gets the medium this media content child is based on.
        /// </summary>
        [NotMapped]
        public Medium Medium
        {
            get { return GetProperty(Properties.MediumProperty); }
            set { SetProperty(Properties.MediumProperty, value); }
        }
        #endregion MediumId
        #endregion Properties

        #region Accept
        /// <inheritdoc />
        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);

            // The handle is visited as the primary relation, so the child is reached through its
            // handle; the medium is only a secondary link.
            visitor.VisitPrimary(Handle, this);
        }

        /// <inheritdoc />
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);

            // The medium is visited as a secondary relation, which keeps the child from being
            // treated as owned by the medium during traversal.
            visitor.VisitSecondary(Medium, this);
        }
        #endregion Accept

        #region Properties class
        /// <summary>
        /// A class providing access to the property definitions of the <see cref="MediaContentChild"/> class.
        /// </summary>
        public class Properties : ProjectLibraryObject.Properties
        {
            #region Storage
            /// <summary>
            /// These fields are reached only through the nested definition classes below, which
            /// read and write them for the outer object.
            /// </summary>
            private Guid HandleId;
            private ObjectReference<MediaContentHandle> Handle;
            private Guid MediumId;
            private ObjectReference<Medium> Medium;
            #endregion Storage

            #region Property definitions
            /// <summary>
            /// These definitions are read from the current model definition when the nested class
            /// is first initialised, so that model must already exist at that point.
            /// </summary>
            internal static readonly HandleIdPropertyDefinition HandleIdProperty = AtlasModelDefinition.Current.MediaContentChild.HandleIdProperty;
            internal static readonly HandleRelationDefinition HandleProperty = AtlasModelDefinition.Current.MediaContentChild.HandleRelation;
            internal static readonly MediumIdPropertyDefinition MediumIdProperty = AtlasModelDefinition.Current.MediaContentChild.MediumIdProperty;
            internal static readonly MediumRelationDefinition MediumProperty = AtlasModelDefinition.Current.MediaContentChild.MediumRelation;
            #endregion Property definitions

            #region HandleId
            /// <summary>
            /// A class providing access to the the property definition of
            /// the <see cref="MediaContentChild.HandleId"/> property.
            /// </summary>
            public sealed class HandleIdPropertyDefinition : ManyToOneIdPropertyDefinition<MediaContentChild, Properties>
            {
                /// <summary>
                /// Gets the class defining the property identified by this property definition.
                /// </summary>
                public MediaContentChildDefinition Class { get; }

                /// <summary>
                /// Initializes a new instance of the <see cref="HandleIdPropertyDefinition"/> class.
                /// </summary>
                internal HandleIdPropertyDefinition(MediaContentChildDefinition @class) : base(@class, nameof(HandleId))
                {
                    Class = @class;
                }

                /// <inheritdoc />
                protected override Guid GetPropertyValue(MediaContentChild propertyObject, Properties propertyStorage, Transactions.Transaction transaction)
                {
                    return propertyStorage.HandleId;
                }

                /// <inheritdoc />
                protected override void SetPropertyValue(MediaContentChild propertyObject, Properties propertyStorage, Transactions.Transaction transaction, Guid value)
                {
                    propertyStorage.HandleId = value;
                }
            }
            #endregion HandleId

            #region MediumId
            /// <summary>
            /// A class providing access to the the property definition of
            /// the <see cref="MediaContentChild.MediumId"/> property.
            /// </summary>
            public sealed class MediumIdPropertyDefinition : ManyToOneIdPropertyDefinition<MediaContentChild, Properties>
            {
                /// <summary>
                /// Gets the class defining the property identified by this property definition.
                /// </summary>
                public MediaContentChildDefinition Class { get; }

                /// <summary>
                /// Initializes a new instance of the <see cref="MediumIdPropertyDefinition"/> class.
                /// </summary>
                internal MediumIdPropertyDefinition(MediaContentChildDefinition @class) : base(@class, nameof(MediumId))
                {
                    Class = @class;
                }

                /// <inheritdoc />
                protected override Guid GetPropertyValue(MediaContentChild propertyObject, Properties propertyStorage, Transactions.Transaction transaction)
                {
                    return propertyStorage.MediumId;
                }

                /// <inheritdoc />
                protected override void SetPropertyValue(MediaContentChild propertyObject, Properties propertyStorage, Transactions.Transaction transaction, Guid value)
                {
                    propertyStorage.MediumId = value;
                }
            }
            #endregion MediumId

            #region Handle
            /// <summary>
            /// A class providing access to the the property definition of
            /// the <see cref="MediaContentChild.Handle"/> property.
            /// </summary>
            public sealed class HandleRelationDefinition : ManyToOneRelationDefinition<MediaContentChild, Properties, MediaContentHandle>
            {
                /// <summary>
                /// Gets the class defining the property identified by this property definition.
                /// </summary>
                public MediaContentChildDefinition Class { get; }

                /// <summary>
                /// Gets the class of the object related to the property object.
                /// </summary>
                public MediaContentHandleDefinition RelatedClass { get; }

                /// <inheritdoc />
                public override IOneToManyRelationDefinition<MediaContentHandle, MediaContentChild> RelatedRelation => null;

                /// <inheritdoc />
                public override ManyToOneIdPropertyDefinition<MediaContentChild, Properties> RelatedObjectIdProperty => Class.HandleIdProperty;

                /// <summary>
                /// Initializes a new instance of the <see cref="HandleRelationDefinition"/> class.
                /// </summary>
                internal HandleRelationDefinition(MediaContentChildDefinition @class)
                    : base(@class, "Handle", @class.Model.MediaContentHandle)
                {
                    Class = @class;
                    RelatedClass = @class.Model.MediaContentHandle;
                }

                /// <inheritdoc />
                protected override ObjectReference<MediaContentHandle> GetObjectReference(MediaContentChild propertyObject, Properties propertyStorage, Transactions.Transaction transaction)
                {
                    return propertyStorage.Handle;
                }

                /// <inheritdoc />
                protected override ObjectReference<MediaContentHandle> SetObjectReference(
                    MediaContentChild propertyObject, Properties propertyStorage, Transactions.Transaction transaction,
                    ObjectReference<MediaContentHandle> objectReference)
                {
                    // The swap is atomic, so a concurrent reader of the storage field sees either
                    // the old or the new reference, never a torn value; the same reference is
                    // returned so the caller can keep working with exactly what was stored.
                    Interlocked.Exchange(ref propertyStorage.Handle, objectReference);
                    return objectReference;
                }

                /// <inheritdoc />
                protected override MediaContentHandle GetRelatedObject(MediaContentChild propertyObject, Guid id)
                {
                    // The related handle is resolved by id from the library's repository cache, so
                    // the owning object must belong to a library when this runs.
                    return propertyObject.Library.Repository.GetCache<MediaContentHandle>().GetItem(id);
                }
            }
            #endregion Handle

            #region Medium
            /// <summary>
            /// A class providing access to the the property definition of
            /// the <see cref="MediaContentChild.Medium"/> property.
            /// </summary>
            public sealed class MediumRelationDefinition : ManyToOneRelationDefinition<MediaContentChild, Properties, Medium>
            {
                /// <summary>
                /// Gets the class defining the property identified by this property definition.
                /// </summary>
                public MediaContentChildDefinition Class { get; }

                /// <summary>
                /// Gets the class of the object related to the property object.
                /// </summary>
                public MediumDefinition RelatedClass { get; }

                /// <inheritdoc />
                public override IOneToManyRelationDefinition<Medium, MediaContentChild> RelatedRelation => RelatedClass.ChildrenRelation;

                /// <inheritdoc />
                public override ManyToOneIdPropertyDefinition<MediaContentChild, Properties> RelatedObjectIdProperty => Class.MediumIdProperty;

                /// <summary>
                /// Initializes a new instance of the <see cref="MediumRelationDefinition"/> class.
                /// </summary>
                internal MediumRelationDefinition(MediaContentChildDefinition @class)
                    : base(@class, "Medium", @class.Model.Medium)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Medium;
                }

                /// <inheritdoc />
                protected override ObjectReference<Medium> GetObjectReference(MediaContentChild propertyObject, Properties propertyStorage, Transactions.Transaction transaction)
                {
                    return propertyStorage.Medium;
                }

                /// <inheritdoc />
                protected override ObjectReference<Medium> SetObjectReference(
                    MediaContentChild propertyObject, Properties propertyStorage, Transactions.Transaction transaction,
                    ObjectReference<Medium> objectReference)
                {
                    // The swap is atomic, so a concurrent reader of the storage field sees either
                    // the old or the new reference, never a torn value; the same reference is
                    // returned so the caller can keep working with exactly what was stored.
                    Interlocked.Exchange(ref propertyStorage.Medium, objectReference);
                    return objectReference;
                }

                /// <inheritdoc />
                protected override Medium GetRelatedObject(MediaContentChild propertyObject, Guid id)
                {
                    // The related medium is resolved by id from the library's repository cache, so
                    // the owning object must belong to a library when this runs.
                    return propertyObject.Library.Repository.GetCache<Medium>().GetItem(id);
                }
            }
            #endregion Medium
        }
        #endregion Properties class
    }
}
