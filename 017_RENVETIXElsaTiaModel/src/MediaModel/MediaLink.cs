/*
 * MediaLink is a persisted library object that connects a source Medium to a target Medium. Each
 * end is held twice in a nested Properties storage: as a Guid id and as an ObjectReference to the
 * loaded object. Property definitions read and write the id fields, while relation definitions
 * store the references and resolve an id through the library repository's Medium cache. Integrity
 * checks make sure both ids name existing media and flag references to deleted media. Visiting
 * treats both media as secondary, so the link refers to them without owning them.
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
    public class MediaLink : ProjectLibraryObject
    {
        /// <summary>
        /// After the base checks, each end is reported to the context if it points at a deleted
        /// object; the property name is passed so that any report can say which end it concerns.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            context.CheckReferenceToDeletedObject(
                this, primaryRelationReachable,
                Source, nameof(Source));

            context.CheckReferenceToDeletedObject(
                this, primaryRelationReachable,
                Target, nameof(Target));
        }

#pragma warning disable 693
        // ReSharper disable once UnusedMember.Local
        private MediaLink() : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary>
        /// Takes a fresh Guid as identity and sets both ends through the relation setters, so the
        /// related objects are stored through the property definitions rather than written to the
        /// fields directly.
        /// </summary>
        public MediaLink(Medium source, Medium target) : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Source = source;
            Target = target;
        }

        /// <summary>
        /// Checks the raw ids rather than the relations, so a link is judged by its stored ids even
        /// when the related objects have not been resolved.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);

            context.CheckItemExists<Medium>(this, SourceId, nameof(SourceId));
            context.CheckItemExists<Medium>(this, TargetId, nameof(TargetId));
        }

        /// <summary>
        /// Adds no checks of its own beyond the base class, unlike the deleted-object and data
        /// checks above.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }
#pragma warning restore 693

        /// <summary>
        /// Exposes the class definition as its concrete type; the cast holds because the override
        /// below returns the MediaLink entry of the current model definition.
        /// </summary>
        public Definitions.MediaLinkDefinition Definition => (Definitions.MediaLinkDefinition) DefinitionOverride;

        private protected override ClassDefinition DefinitionOverride => Definitions.AtlasModelDefinition.Current.MediaLink;

        /// <summary>
        /// Every MediaLink gets its own storage object that holds the four fields read and written
        /// by the definitions nested in Properties.
        /// </summary>
        protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        #region Properties and Relations

        /// <summary>
        /// The setter is private, so outside code can change this link's source only through the
        /// Source relation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid SourceId
        {
            get => GetProperty<MediaLink, Guid>(Properties.SourceIdProperty);
            private set => SetProperty<MediaLink, Guid>(Properties.SourceIdProperty, value);
        }


        /// <summary>
        /// Marked NotMapped because persistence uses SourceId; this property resolves the Medium
        /// object.
        /// </summary>
        [NotMapped]
        public Medium Source
        {
            get => GetProperty<MediaLink, Medium>(Properties.SourceProperty);
            set => SetProperty<MediaLink, Medium>(Properties.SourceProperty, value);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid TargetId
        {
            get => GetProperty<MediaLink, Guid>(Properties.TargetIdProperty);
            private set => SetProperty<MediaLink, Guid>(Properties.TargetIdProperty, value);
        }


        [NotMapped]
        public Medium Target
        {
            get => GetProperty<MediaLink, Medium>(Properties.TargetProperty);
            set => SetProperty<MediaLink, Medium>(Properties.TargetProperty, value);
        }
        #endregion

        /// <summary>
        /// Both ends are visited as secondary references from this link, and the base visit runs
        /// first.
        /// </summary>
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
            visitor.VisitSecondary(Source, this);
            visitor.VisitSecondary(Target, this);
        }

        #region Property Storage

        /// <summary>
        /// Hides the base storage type with one that adds the id and reference fields for both
        /// ends.
        /// </summary>
        public new class Properties : ProjectLibraryObject.Properties
        {
            /// <summary>
            /// These static fields are copied from AtlasModelDefinition.Current when the type is
            /// first initialized, so that model definition must already exist by then.
            /// </summary>
            internal static readonly Properties.SourceIdPropertyDefinition SourceIdProperty = Definitions.AtlasModelDefinition.Current.MediaLink.SourceIdProperty;
            internal static readonly Properties.SourceRelationDefinition SourceProperty = Definitions.AtlasModelDefinition.Current.MediaLink.SourceRelation;
            internal static readonly Properties.TargetIdPropertyDefinition TargetIdProperty = Definitions.AtlasModelDefinition.Current.MediaLink.TargetIdProperty;
            internal static readonly Properties.TargetRelationDefinition TargetProperty = Definitions.AtlasModelDefinition.Current.MediaLink.TargetRelation;
            /// <summary>
            /// Each end keeps an id next to its reference; the id definitions below read the Guid
            /// fields, and the relation definitions read the reference fields.
            /// </summary>
            private Guid SourceId;
            private ObjectReference<Medium> Source;
            private Guid TargetId;
            private ObjectReference<Medium> Target;
            /// <summary>
            /// Reads and writes only the SourceId field of the given storage; the object and
            /// transaction arguments are not used here.
            /// </summary>
            public sealed class SourceIdPropertyDefinition : ManyToOneIdPropertyDefinition<MediaLink, Properties>
            {
                public new Definitions.MediaLinkDefinition Class { get; }

                internal SourceIdPropertyDefinition(Definitions.MediaLinkDefinition vClass)
                    : base(vClass, "SourceId")
                {
                    Class = vClass;
                }

                protected override Guid GetPropertyValue(MediaLink propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.SourceId;
                }

                protected override void SetPropertyValue(MediaLink propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.SourceId = value;
                }
            }

            public sealed class TargetIdPropertyDefinition : ManyToOneIdPropertyDefinition<MediaLink, Properties>
            {
                public new Definitions.MediaLinkDefinition Class { get; }

                internal TargetIdPropertyDefinition(Definitions.MediaLinkDefinition vClass)
                    : base(vClass, "TargetId")
                {
                    Class = vClass;
                }

                protected override Guid GetPropertyValue(MediaLink propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TargetId;
                }

                protected override void SetPropertyValue(MediaLink propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.TargetId = value;
                }
            }

            /// <summary>
            /// Describes the many-to-one relation from a link to its source Medium and ties it to
            /// the SourceId property.
            /// </summary>
            public sealed class SourceRelationDefinition : ManyToOneRelationDefinition<MediaLink, Properties, Medium>
            {
                public new Definitions.MediaLinkDefinition Class { get; }

                public new Definitions.MediumDefinition RelatedClass { get; }

                /// <summary>
                /// Returns null, so Medium has no inverse collection for the links that start at
                /// it.
                /// </summary>
                public override IOneToManyRelationDefinition<Medium, MediaLink> RelatedRelation => null;

                /// <summary>
                /// Names the id property that backs this relation.
                /// </summary>
                public override ManyToOneIdPropertyDefinition<MediaLink, Properties> RelatedObjectIdProperty => Class.SourceIdProperty;

                internal SourceRelationDefinition(Definitions.MediaLinkDefinition vClass)
                    : base(vClass, "Source", vClass.Model.Medium)
                {
                    Class = vClass;
                    RelatedClass = vClass.Model.Medium;
                }

                protected override ObjectReference<Medium> GetObjectReference(MediaLink propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Source;
                }

                protected override ObjectReference<Medium> SetObjectReference(MediaLink propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Medium> objectReference)
                {
                    // Replaces the stored reference atomically; the method returns the new
                    // reference, not the previous value that Exchange gives back.
                    Interlocked.Exchange(ref propertyStorage.Source, objectReference);

                    return objectReference;
                }

                /// <summary>
                /// Resolves an id through the Medium cache of this link's library repository, so
                /// the link must belong to a library for the lookup to work.
                /// </summary>
                protected override Medium GetRelatedObject(MediaLink propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Medium>().GetItem(id);
                }
            }

            /// <summary>
            /// Mirrors the source relation for the Target end: it has no inverse relation, stores
            /// TargetId and resolves the id through the same Medium cache.
            /// </summary>
            public sealed class TargetRelationDefinition : ManyToOneRelationDefinition<MediaLink, Properties, Medium>
            {
                public new Definitions.MediaLinkDefinition Class { get; }

                public new Definitions.MediumDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<Medium, MediaLink> RelatedRelation => null;

                public override ManyToOneIdPropertyDefinition<MediaLink, Properties> RelatedObjectIdProperty => Class.TargetIdProperty;

                internal TargetRelationDefinition(Definitions.MediaLinkDefinition vClass)
                    : base(vClass, "Target", vClass.Model.Medium)
                {
                    Class = vClass;
                    RelatedClass = vClass.Model.Medium;
                }

                protected override ObjectReference<Medium> GetObjectReference(MediaLink propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Target;
                }

                protected override ObjectReference<Medium> SetObjectReference(MediaLink propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Medium> objectReference)
                {
                    // Same atomic swap as for Source; the reference that was passed in is
                    // returned.
                    Interlocked.Exchange(ref propertyStorage.Target, objectReference);

                    return objectReference;
                }

                protected override Medium GetRelatedObject(MediaLink propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Medium>().GetItem(id);
                }
            }
        }
        #endregion
    }
}
