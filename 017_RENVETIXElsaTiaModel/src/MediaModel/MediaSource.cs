/*
 * MediaSource is a persisted library object that ties a Medium to a MediaContentHandle, which
 * describes where its content comes from. The public constructor builds a new handle of location
 * type Linked from a content identifier and a location string. As in the other model classes, each
 * relation is stored as a Guid id plus an ObjectReference in the nested Properties storage and is
 * resolved through the library repository's caches. The handle is visited as a primary child and
 * the medium as a secondary reference. The Medium relation has an inverse, the medium's Sources
 * relation; the handle relation has none.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

// ReSharper disable once CheckNamespace

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    [InternalDoNotObfuscate]
    public class MediaSource : ProjectLibraryObject
    {
        /// <summary>
        /// After the base checks, the context flags the handle or the medium if either refers to a
        /// deleted object.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            context.CheckReferenceToDeletedObject(
                this, primaryRelationReachable,
                Handle, nameof(Handle));

            context.CheckReferenceToDeletedObject(
                this, primaryRelationReachable,
                Medium, nameof(Medium));
        }

#pragma warning disable 693
        // ReSharper disable once UnusedMember.Local
        private MediaSource() : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary>
        /// Always creates a new handle instead of sharing one: for example, an identifier and the
        /// location "clips/a.mov" give a Linked handle whose ContentLocation is that string, owned
        /// by this source.
        /// </summary>
        public MediaSource(Medium medium, ContentIdentifier sourceContentIdentifier, string sourceContentLocation): base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Handle = new MediaContentHandle(MediaContentLocationType.Linked, sourceContentIdentifier) {ContentLocation = sourceContentLocation};
            Medium = medium;
        }

        /// <summary>
        /// Reuses a handle the caller supplies instead of building a Linked one; being private, it
        /// can be called only from inside this class.
        /// </summary>
        private MediaSource(MediaContentHandle handle, Medium targetMedium) : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Handle = handle;
            Medium = targetMedium;
        }

        /// <summary>
        /// Checks that the stored ids name an existing MediaContentHandle and an existing Medium.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);

            context.CheckItemExists<MediaContentHandle>(this, HandleId, nameof(HandleId));
            context.CheckItemExists<Medium>(this, MediumId, nameof(MediumId));
        }

        /// <summary>
        /// Unlike MediaLink, the model check here also requires both relations to be non-null.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);

            context.CheckNotNull(this, Handle, nameof(Handle));
            context.CheckNotNull(this, Medium, nameof(Medium));
        }
#pragma warning restore 693

        /// <summary>
        /// The cast holds because the override below returns the MediaSource entry of the current
        /// model definition.
        /// </summary>
        public Definitions.MediaSourceDefinition Definition => (Definitions.MediaSourceDefinition) DefinitionOverride;

        private protected override ClassDefinition DefinitionOverride => Definitions.AtlasModelDefinition.Current.MediaSource;

        /// <summary>
        /// Gives each instance the nested storage that holds the handle and medium ids and
        /// references.
        /// </summary>
        protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        #region Properties and Relations

        /// <summary>
        /// The private setter leaves the Handle relation as the only public way to change which
        /// handle this source uses.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid HandleId
        {
            get => GetProperty<MediaSource, Guid>(Properties.HandleIdProperty);
            private set => SetProperty<MediaSource, Guid>(Properties.HandleIdProperty, value);
        }


        /// <summary>
        /// Not mapped for persistence; HandleId is the stored value and this property resolves the
        /// handle object.
        /// </summary>
        [NotMapped]
        public MediaContentHandle Handle
        {
            get => GetProperty<MediaSource, MediaContentHandle>(Properties.HandleProperty);
            set => SetProperty<MediaSource, MediaContentHandle>(Properties.HandleProperty, value);
        }

        /// <summary>
        /// Also privately settable, so outside code changes it through the Medium relation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid MediumId
        {
            get => GetProperty<MediaSource, Guid>(Properties.MediumIdProperty);
            private set => SetProperty<MediaSource, Guid>(Properties.MediumIdProperty, value);
        }


        [NotMapped]
        public Medium Medium
        {
            get => GetProperty<MediaSource, Medium>(Properties.MediumProperty);
            set => SetProperty<MediaSource, Medium>(Properties.MediumProperty, value);
        }
        #endregion

        /// <summary>
        /// The handle is visited as a primary child of this source, so traversals treat it as part
        /// of this object.
        /// </summary>
        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);
            visitor.VisitPrimary(Handle, this);
        }

        /// <summary>
        /// The medium is visited only as a secondary reference, because this source points at it
        /// but does not own it.
        /// </summary>
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
            visitor.VisitSecondary(Medium, this);
        }

        #region Property Storage

        /// <summary>
        /// Adds the handle and medium fields to the base storage, each end as a Guid id plus an
        /// object reference.
        /// </summary>
        public new class Properties : ProjectLibraryObject.Properties
        {
            /// <summary>
            /// Taken from AtlasModelDefinition.Current at type initialization, so the model
            /// definition must exist before this storage type is first used.
            /// </summary>
            internal static readonly Properties.HandleIdPropertyDefinition HandleIdProperty = Definitions.AtlasModelDefinition.Current.MediaSource.HandleIdProperty;
            internal static readonly Properties.HandleRelationDefinition HandleProperty = Definitions.AtlasModelDefinition.Current.MediaSource.HandleRelation;
            internal static readonly Properties.MediumIdPropertyDefinition MediumIdProperty = Definitions.AtlasModelDefinition.Current.MediaSource.MediumIdProperty;
            internal static readonly Properties.MediumRelationDefinition MediumProperty = Definitions.AtlasModelDefinition.Current.MediaSource.MediumRelation;
            private Guid HandleId;
            private ObjectReference<MediaContentHandle> Handle;
            private Guid MediumId;
            private ObjectReference<Medium> Medium;
            /// <summary>
            /// Reads and writes only the HandleId field of the storage passed in.
            /// </summary>
            public sealed class HandleIdPropertyDefinition : ManyToOneIdPropertyDefinition<MediaSource, Properties>
            {
                public new Definitions.MediaSourceDefinition Class { get; }

                internal HandleIdPropertyDefinition(Definitions.MediaSourceDefinition vClass)
                    : base(vClass, "HandleId")
                {
                    Class = vClass;
                }

                protected override Guid GetPropertyValue(MediaSource propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.HandleId;
                }

                protected override void SetPropertyValue(MediaSource propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.HandleId = value;
                }
            }

            /// <summary>
            /// Reads and writes only the MediumId field of the storage passed in.
            /// </summary>
            public sealed class MediumIdPropertyDefinition : ManyToOneIdPropertyDefinition<MediaSource, Properties>
            {
                public new Definitions.MediaSourceDefinition Class { get; }

                internal MediumIdPropertyDefinition(Definitions.MediaSourceDefinition vClass)
                    : base(vClass, "MediumId")
                {
                    Class = vClass;
                }

                protected override Guid GetPropertyValue(MediaSource propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.MediumId;
                }

                protected override void SetPropertyValue(MediaSource propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.MediumId = value;
                }
            }

            /// <summary>
            /// Many-to-one relation from a source to its content handle, backed by HandleId.
            /// </summary>
            public sealed class HandleRelationDefinition : ManyToOneRelationDefinition<MediaSource, Properties, MediaContentHandle>
            {
                public new Definitions.MediaSourceDefinition Class { get; }

                public new Definitions.MediaContentHandleDefinition RelatedClass { get; }

                /// <summary>
                /// Returns null, so a handle exposes no collection of the sources that use it.
                /// </summary>
                public override IOneToManyRelationDefinition<MediaContentHandle, MediaSource> RelatedRelation => null;

                public override ManyToOneIdPropertyDefinition<MediaSource, Properties> RelatedObjectIdProperty => Class.HandleIdProperty;

                internal HandleRelationDefinition(Definitions.MediaSourceDefinition vClass)
                    : base(vClass, "Handle", vClass.Model.MediaContentHandle)
                {
                    Class = vClass;
                    RelatedClass = vClass.Model.MediaContentHandle;
                }

                protected override ObjectReference<MediaContentHandle> GetObjectReference(MediaSource propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Handle;
                }

                protected override ObjectReference<MediaContentHandle> SetObjectReference(MediaSource propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<MediaContentHandle> objectReference)
                {
                    // Swaps the stored reference atomically and returns the reference that was
                    // passed in.
                    Interlocked.Exchange(ref propertyStorage.Handle, objectReference);

                    return objectReference;
                }

                /// <summary>
                /// Looks the handle up by id in the MediaContentHandle cache of this object's
                /// library repository.
                /// </summary>
                protected override MediaContentHandle GetRelatedObject(MediaSource propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<MediaContentHandle>().GetItem(id);
                }
            }

            /// <summary>
            /// Many-to-one relation from a source to its medium, backed by MediumId.
            /// </summary>
            public sealed class MediumRelationDefinition : ManyToOneRelationDefinition<MediaSource, Properties, Medium>
            {
                public new Definitions.MediaSourceDefinition Class { get; }

                public new Definitions.MediumDefinition RelatedClass { get; }

                /// <summary>
                /// Pairs this relation with the medium's Sources relation, so this end of the link
                /// has a matching collection on Medium.
                /// </summary>
                public override IOneToManyRelationDefinition<Medium, MediaSource> RelatedRelation => RelatedClass.SourcesRelation;

                public override ManyToOneIdPropertyDefinition<MediaSource, Properties> RelatedObjectIdProperty => Class.MediumIdProperty;

                internal MediumRelationDefinition(Definitions.MediaSourceDefinition vClass)
                    : base(vClass, "Medium", vClass.Model.Medium)
                {
                    Class = vClass;
                    RelatedClass = vClass.Model.Medium;
                }

                protected override ObjectReference<Medium> GetObjectReference(MediaSource propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Medium;
                }

                protected override ObjectReference<Medium> SetObjectReference(MediaSource propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Medium> objectReference)
                {
                    // Same atomic swap as the handle relation; the reference that was passed in is
                    // returned.
                    Interlocked.Exchange(ref propertyStorage.Medium, objectReference);

                    return objectReference;
                }

                /// <summary>
                /// Resolves the medium id through the Medium cache of the owning library's
                /// repository.
                /// </summary>
                protected override Medium GetRelatedObject(MediaSource propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Medium>().GetItem(id);
                }
            }
        }
        #endregion
    }
}
