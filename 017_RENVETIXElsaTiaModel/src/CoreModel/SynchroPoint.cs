/*
 * SynchroPoint pairs a text location with a multimedia location, and can also point to a
 * transcript extension. Each of these three links is kept twice in the nested Properties storage:
 * once as a raw Guid and once as an ObjectReference. Public properties read and write through
 * GetProperty and SetProperty, using static definition objects taken from
 * AtlasModelDefinition.Current.SynchroPoint. The relation definitions turn a stored id into an
 * object through the library repository cache. Isolate drops all three links, and AcceptPrimary
 * forwards a visitor to both locations after the base class has been visited.
 */
using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Visiting;
using System.ComponentModel.DataAnnotations.Schema;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public class SynchroPoint : ProjectLibraryObject
    {
        /// <summary>
        /// Gets the index in the multimedia file, where the synchro point starts.
        /// </summary>
        /// <remarks>This is a simple convenience property.</remarks>
        [NotMapped]
        public int MultimediaStart
        {
            // Falls back to 0 when no multimedia location is attached, so a point whose interval
            // starts at index 0 reads the same as one with no multimedia side. For example,
            // FirstIndex 120 gives 120, and a null location gives 0.
            get { return MultimediaLocation?.Interval.FirstIndex ?? 0; }
        }

        /// <summary>
        /// Only the two locations are checked; the transcript extension may be null on a valid
        /// point. A point from GetPlaceholder, or one after Isolate, is never valid.
        /// </summary>
        [NotMapped]
        public bool IsValid => TextLocation != null && MultimediaLocation != null;

        #region Constructors

        /// <summary>
        /// Builds the instance with InstantiationReason.Materialization and Guid.Empty rather than
        /// a fresh id; only the creation path through the internal constructor below generates a
        /// new Guid.
        /// </summary>
        private SynchroPoint() : this(InstantiationReason.Materialization, Guid.Empty) { }

        private SynchroPoint(InstantiationReason reason, Guid id) : base(reason, id) { }

        /// <summary>
        /// Every call draws a new Guid, so two points created here never share an id.
        /// </summary>
        internal SynchroPoint(InstantiationReason reason) : this(reason, Guid.NewGuid()) { }

        /// <summary>
        /// Both arguments go through the internal setters and so through SetProperty; either may be
        /// null, which is what GetPlaceholder relies on for the text side.
        /// </summary>
        public SynchroPoint(TextLocation textLocation, MultimediaLocation multimediaLocation) : this(InstantiationReason.Creation)
        {
            TextLocation = textLocation;
            MultimediaLocation = multimediaLocation;
        }

        /// <summary>
        /// Lets code inside the assembly attach or replace the text side after construction, for
        /// instance on a placeholder, which then passes IsValid once its multimedia location is
        /// also set.
        /// </summary>
        internal void SetTextLocation(TextLocation textLocation)
        {
            TextLocation = textLocation;
        }

        /// <summary>
        /// The result has a multimedia location but no text location, so IsValid is false until
        /// SetTextLocation supplies one.
        /// </summary>
        public static SynchroPoint GetPlaceholder(MultimediaLocation multimediaLocation)
        {
            return new SynchroPoint(null, multimediaLocation);
        }

        /// <summary>
        /// Clears all three object links through their setters; the point's own id is left
        /// unchanged, and IsValid is false afterwards.
        /// </summary>
        public void Isolate()
        {
            TextLocation = null;
            MultimediaLocation = null;
            TranscriptExtension = null;
        }

        #endregion

        #region Definition

        /// <summary>
        /// The cast succeeds because DefinitionOverride always returns
        /// AtlasModelDefinition.Current.SynchroPoint, which holds the SynchroPoint-specific id and
        /// relation definitions used below.
        /// </summary>
        public SynchroPointDefinition Definition => (SynchroPointDefinition)DefinitionOverride;

        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.SynchroPoint;

        #endregion

        #region Properties

        /// <summary>
        /// Supplies the nested Properties type so that the six link fields exist; the definition
        /// classes are typed against this storage and read and write those fields directly.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        #region Persistent

        /// <summary>
        /// The Guid form of the multimedia link. MultimediaLocationIdProperty returns the storage
        /// field as is, without any repository lookup.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid MultimediaLocationId
        {
            get { return GetProperty(Properties.MultimediaLocationIdProperty); }
            private set { SetProperty(Properties.MultimediaLocationIdProperty, value); }
        }

        /// <summary>
        /// Resolved through MultimediaLocationRelation, which reads the stored ObjectReference and,
        /// where it needs the object for an id, fetches it from the repository cache of
        /// MultimediaLocation.
        /// </summary>
        [NotMapped]
        public MultimediaLocation MultimediaLocation
        {
            get { return GetProperty(Properties.MultimediaLocationProperty); }
            internal set { SetProperty(Properties.MultimediaLocationProperty, value); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid TextLocationId
        {
            get { return GetProperty(Properties.TextLocationIdProperty); }
            private set { SetProperty(Properties.TextLocationIdProperty, value); }
        }

        [NotMapped]
        public TextLocation TextLocation
        {
            get { return GetProperty(Properties.TextLocationProperty); }
            internal set { SetProperty(Properties.TextLocationProperty, value); }
        }

        // Id of transcript
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid TranscriptExtensionId
        {
            get { return GetProperty(Properties.TranscriptExtensionIdProperty); }
            private set { SetProperty(Properties.TranscriptExtensionIdProperty, value); }
        }

        /// <summary>
        /// Unlike the two location properties, this setter is public, so code outside the assembly
        /// can attach or detach a transcript extension.
        /// </summary>
        [NotMapped]
        public TranscriptExtension TranscriptExtension
        {
            get { return GetProperty(Properties.TranscriptExtensionProperty); }
            set { SetProperty(Properties.TranscriptExtensionProperty, value); }
        }

        #endregion

        /// <summary>
        /// Storage for the three links, plus the definition classes that reach into it. Being
        /// nested, those classes can touch the private fields below directly.
        /// </summary>
        public class Properties : ProjectLibraryObject.Properties
        {
            /// <summary>
            /// Reads and writes only the Guid field; the point and transaction arguments play no
            /// part in the value returned or stored.
            /// </summary>
            public sealed class MultimediaLocationIdPropertyDefinition : ManyToOneIdPropertyDefinition<SynchroPoint, Properties>
            {
                public SynchroPointDefinition Class { get; }

                internal MultimediaLocationIdPropertyDefinition(SynchroPointDefinition @class) : base(@class, "MultimediaLocationId")
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.MultimediaLocationId;
                }

                protected override void SetPropertyValue(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.MultimediaLocationId = value;
                }
            }

            public sealed class TextLocationIdPropertyDefinition : ManyToOneIdPropertyDefinition<SynchroPoint, Properties>
            {
                public SynchroPointDefinition Class { get; }

                internal TextLocationIdPropertyDefinition(SynchroPointDefinition @class) : base(@class, "TextLocationId")
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TextLocationId;
                }

                protected override void SetPropertyValue(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.TextLocationId = value;
                }
            }

            public sealed class TranscriptExtensionIdPropertyDefinition : ManyToOneIdPropertyDefinition<SynchroPoint, Properties>
            {
                public SynchroPointDefinition Class { get; }

                internal TranscriptExtensionIdPropertyDefinition(SynchroPointDefinition @class) : base(@class, "TranscriptExtensionId")
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TranscriptExtensionId;
                }

                protected override void SetPropertyValue(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.TranscriptExtensionId = value;
                }
            }

            /// <summary>
            /// Each link has an id field and a reference field. The id definitions touch only the
            /// Guid fields, and the relation definitions touch only the ObjectReference fields.
            /// </summary>
            private Guid MultimediaLocationId;
            private ObjectReference<MultimediaLocation> MultimediaLocation;
            private Guid TextLocationId;
            private ObjectReference<TextLocation> TextLocation;
            private Guid TranscriptExtensionId;
            private ObjectReference<TranscriptExtension> TranscriptExtension;

            public sealed class MultimediaLocationRelationDefinition :
                ManyToOneRelationDefinition<SynchroPoint, Properties, MultimediaLocation>
            {
                public SynchroPointDefinition Class { get; }

                public MultimediaLocationDefinition RelatedClass { get; }

                /// <summary>
                /// No inverse one-to-many relation is declared from MultimediaLocation back to
                /// synchro points, so this link is one-sided. The transcript link below is the only
                /// one that returns an inverse.
                /// </summary>
                public override IOneToManyRelationDefinition<MultimediaLocation, SynchroPoint> RelatedRelation => null;

                /// <summary>
                /// Ties this relation to its Guid twin, so the relation and
                /// MultimediaLocationIdProperty describe the same link.
                /// </summary>
                public override ManyToOneIdPropertyDefinition<SynchroPoint, Properties> RelatedObjectIdProperty => Class.MultimediaLocationIdProperty;

                internal MultimediaLocationRelationDefinition(SynchroPointDefinition @class) : base(@class, "MultimediaLocation", @class.Model.MultimediaLocation)
                {
                    Class = @class;
                    RelatedClass = @class.Model.MultimediaLocation;
                }

                protected override ObjectReference<MultimediaLocation> GetObjectReference(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.MultimediaLocation;
                }

                protected override ObjectReference<MultimediaLocation> SetObjectReference(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<MultimediaLocation> objectReference)
                {
                    // Interlocked.Exchange swaps the reference atomically with a full fence, so a
                    // reader on another thread in GetObjectReference sees either the old or the
                    // new reference. The method returns the reference passed in, not the previous
                    // one that Exchange yields.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.MultimediaLocation, objectReference);
                    return objectReference;
                }

                protected override MultimediaLocation GetRelatedObject(SynchroPoint propertyObject, Guid id)
                {
                    // Looks the id up in the library repository's MultimediaLocation cache, so the
                    // point must belong to a library whose repository holds that cache.
                    return propertyObject.Library.Repository.GetCache<MultimediaLocation>().GetItem(id);
                }
            }

            public sealed class TextLocationRelationDefinition :
                ManyToOneRelationDefinition<SynchroPoint, Properties, TextLocation>
            {
                public SynchroPointDefinition Class { get; }

                public TextLocationDefinition RelatedClass { get; }

                /// <summary>
                /// Like the multimedia link, the text link has no inverse relation on TextLocation.
                /// </summary>
                public override IOneToManyRelationDefinition<TextLocation, SynchroPoint> RelatedRelation => null;

                public override ManyToOneIdPropertyDefinition<SynchroPoint, Properties> RelatedObjectIdProperty => Class.TextLocationIdProperty;

                internal TextLocationRelationDefinition(SynchroPointDefinition @class) : base(@class, "TextLocation", @class.Model.TextLocation)
                {
                    Class = @class;
                    RelatedClass = @class.Model.TextLocation;
                }

                protected override ObjectReference<TextLocation> GetObjectReference(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TextLocation;
                }

                protected override ObjectReference<TextLocation> SetObjectReference(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<TextLocation> objectReference)
                {
                    System.Threading.Interlocked.Exchange(ref propertyStorage.TextLocation, objectReference);
                    return objectReference;
                }

                protected override TextLocation GetRelatedObject(SynchroPoint propertyObject, Guid id)
                {
                    // Same lookup pattern as the multimedia relation, here against the
                    // TextLocation cache.
                    return propertyObject.Library.Repository.GetCache<TextLocation>().GetItem(id);
                }
            }

            public sealed class TranscriptExtensionRelationDefinition :
                ManyToOneRelationDefinition<SynchroPoint, Properties, TranscriptExtension>
            {
                public SynchroPointDefinition Class { get; }

                public TranscriptExtensionDefinition RelatedClass { get; }

                /// <summary>
                /// Returns SynchroPointsRelation from the transcript extension's definition, making
                /// this the one two-sided link: the extension's collection of synchro points is the
                /// inverse of this reference.
                /// </summary>
                public override IOneToManyRelationDefinition<TranscriptExtension, SynchroPoint> RelatedRelation => RelatedClass.SynchroPointsRelation;

                public override ManyToOneIdPropertyDefinition<SynchroPoint, Properties> RelatedObjectIdProperty => Class.TranscriptExtensionIdProperty;

                internal TranscriptExtensionRelationDefinition(SynchroPointDefinition @class) : base(@class, "TranscriptExtension", @class.Model.TranscriptExtension)
                {
                    Class = @class;
                    RelatedClass = @class.Model.TranscriptExtension;
                }

                protected override ObjectReference<TranscriptExtension> GetObjectReference(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TranscriptExtension;
                }

                protected override ObjectReference<TranscriptExtension> SetObjectReference(SynchroPoint propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<TranscriptExtension> objectReference)
                {
                    // Same atomic swap as the other two relations; the returned value is the new
                    // reference.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.TranscriptExtension, objectReference);
                    return objectReference;
                }

                protected override TranscriptExtension GetRelatedObject(SynchroPoint propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<TranscriptExtension>().GetItem(id);
                }
            }

            /// <summary>
            /// These static fields are filled when Properties is first used, by copying definitions
            /// from AtlasModelDefinition.Current.SynchroPoint. Current must already be set at that
            /// moment, and the fields keep those definitions afterwards.
            /// </summary>
            internal static readonly MultimediaLocationIdPropertyDefinition MultimediaLocationIdProperty = AtlasModelDefinition.Current.SynchroPoint.MultimediaLocationIdProperty;
            internal static readonly MultimediaLocationRelationDefinition MultimediaLocationProperty = AtlasModelDefinition.Current.SynchroPoint.MultimediaLocationRelation;

            internal static readonly TextLocationIdPropertyDefinition TextLocationIdProperty = AtlasModelDefinition.Current.SynchroPoint.TextLocationIdProperty;
            internal static readonly TextLocationRelationDefinition TextLocationProperty = AtlasModelDefinition.Current.SynchroPoint.TextLocationRelation;

            internal static readonly TranscriptExtensionIdPropertyDefinition TranscriptExtensionIdProperty = AtlasModelDefinition.Current.SynchroPoint.TranscriptExtensionIdProperty;
            internal static readonly TranscriptExtensionRelationDefinition TranscriptExtensionProperty = AtlasModelDefinition.Current.SynchroPoint.TranscriptExtensionRelation;
        }

        #endregion

        /// <summary>
        /// Visits the base first, then the multimedia location, then the text location; the
        /// transcript extension is not visited. Locations are handed over even when null, as on a
        /// placeholder or an isolated point.
        /// </summary>
        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);

            visitor.VisitPrimary(MultimediaLocation, this);
            visitor.VisitPrimary(TextLocation, this);
        }
    }
}
