/*
 * Defines the Medium entity: a named item with a content type, an optional file extension, a
 * reference to its current content handle, a reference to a predecessor link, and three owned
 * collections of attachments, children and sources. Its scalar values and references are not kept
 * in fields of Medium itself but in the nested Properties storage returned by
 * CreatePropertyStorage; the nested definition classes are what read and write that storage. The
 * constructors and the Recreate, ForPrivateUseOn and Clone factories let the base constructor
 * assign id, name, author and owner, then set the type and handle. The integrity checks and the
 * visitor walk the same references and collections that the relation definitions describe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public partial class Medium : Entity
    {
        /// <summary>
        /// Adds no checks of its own, so a deleted medium is checked exactly as any other Entity
        /// would be.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context,
                                                          bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
        }

        /// <summary>
        /// True only for the AText30 type. PDF media report false here, although
        /// ContainsTextualContent is true for them.
        /// </summary>
        [NotMapped] public bool ContainsTextContent => MediaType == MediaContentType.AText30;

        [NotMapped] public bool ContainsPDFContent => MediaType == MediaContentType.PDF;

        /// <summary>
        /// Combines the two checks above: true when the type is AText30 or PDF, false for every
        /// other MediaContentType.
        /// </summary>
        [NotMapped]
        public bool ContainsTextualContent =>
                MediaType is MediaContentType.AText30 or MediaContentType.PDF;

        public override EntityType EntityType => EntityType.Medium;

        /// <summary>
        /// Looks at the resolved handle reference rather than CurrentContentHandleId, so the result
        /// depends on what the CurrentContentHandle relation returns, not on whether an id is
        /// stored.
        /// </summary>
        [NotMapped] public bool HasContent => (CurrentContentHandle != null);


        /// <summary>
        /// Materialization constructor: it passes Guid.Empty and null name, author and owner, so
        /// every value must be filled in afterwards by whatever materializes the object.
        /// </summary>
        private Medium() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
        {
        }

        /// <summary>
        /// Creation path shared by the public and internal constructors. Each call draws a fresh
        /// Guid, so two media built from the same arguments never share an id.
        /// </summary>
        private Medium(string name, User author, User owner) : base(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
        {
        }

        /// <summary>
        /// The base constructor has already run when these assignments execute, so type and handle
        /// are written into an object that already has id, name, author and owner.
        /// </summary>
        public Medium(string name, MediaContentHandle currentHandle, MediaContentType type, User author, User owner) : this(name, author, owner)
        {
            MediaType            = type;
            CurrentContentHandle = currentHandle;
        }

        /// <summary>
        /// Same as the public constructor except that the author is passed as null, so the medium
        /// is created without an author.
        /// </summary>
        internal Medium(string            name, MediaContentHandle currentHandle, MediaContentType type,
                        User owner) : this(name, null, owner)
        {
            MediaType            = type;
            CurrentContentHandle = currentHandle;
        }

        /// <summary>
        /// Rebuilds a medium with a known id (a new one when null); the author is not restored and
        /// the caller sets the content handle.
        /// </summary>
        private Medium(Guid? id, string name, MediaContentType type, User owner)
            : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner)
        {
            // Only the type is set here; the content handle is left to the object initializer at
            // each call site.
            MediaType = type;
        }


        /// <summary>
        /// The object initializer runs after the constructor body, so MediaType is stored before
        /// CurrentContentHandle. Children, attachments, sources, file extension and predecessor
        /// link are left untouched. A null desiredGuid yields a new random id.
        /// </summary>
        internal static Medium Recreate(Guid? desiredGuid, string name, MediaContentHandle desiredHandle,
                                        MediaContentType mediaContentType, User owner)
        {
            Medium result = new Medium(desiredGuid, name, mediaContentType, owner)
                            { CurrentContentHandle = desiredHandle };
            return result;
        }

        /// <summary>
        /// Builds a medium with a chosen id from an existing one. It takes the source's handle
        /// object and owner as they are, while the name, type and file extension come from the
        /// arguments. Sources and the predecessor link are not carried over, and the author stays
        /// null.
        /// </summary>
        internal static Medium Recreate(Guid mediumGuid, string name, MediaContentType mediaContentType,
                                        string fileExtension,
                                        Medium sourceMedium)
        {
            // The same MediaContentHandle instance is referenced by both source and result; no new
            // handle is made.
            Medium result = Recreate(mediumGuid, name, sourceMedium.CurrentContentHandle, mediaContentType,
                                     sourceMedium.Owner);
            // Each child is rewrapped in a new MediaContentChild that points at the same handle,
            // so the result does not take over the source's child objects.
            result.Children.AddRange(sourceMedium.Children.Select(ch => new MediaContentChild(ch.Handle)));
            // Attachments are copied through their own Clone rather than shared, so each copy
            // belongs to the new medium's set.
            result.Attachments.AddRange(sourceMedium.Attachments.Select(att => att.Clone()));
            // Set after Recreate because the shorter overload has no file-extension parameter.
            result.FileExtension = fileExtension;

            return result;
        }

        /// <summary>
        ///     Initialisiert das Objekt für eine temporäre Nutzung ohne dass diese Medium einem Atlas vorhanden ist
        /// </summary>
        /// <remarks>
        ///     Kann zum z.B. zum Speichern einer temporären Verknüpfung auf eine PagePosition dienen
        /// </remarks>
        /// <param name="mainHandle"></param>
        /// <param name="owner"></param>
        /// <param name="mediaContentType"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static Medium ForPrivateUseOn(MediaContentHandle mainHandle,
                                             MediaContentType mediaContentType,
                                             User              owner          = null, Guid? guid = null)
        {
            // Name and author are null and a null guid becomes a new random id. Because Name is
            // null, HasName returns false for every such medium.
            Medium result = new Medium(guid, null, mediaContentType, owner)
                            { CurrentContentHandle = mainHandle };
            return result;
        }

        /// <summary>
        ///     Initialisiert das Objekt für eine temporäre Nutzung ohne dass diese Medium einem Atlas vorhanden ist
        /// </summary>
        /// <remarks>
        ///     Kann zum z.B. zum Speichern einer temporären Verknüpfung auf eine PagePosition dienen
        /// </remarks>
        /// <param name="mainHandle"></param>
        /// <returns></returns>
        public static Medium ForPrivateUseOn(MediaContentHandle mainHandle)
        {
            // Uses MediaContentType.Unknown, no owner and a fresh id. Since Unknown is not
            // Geographic, CheckModelIntegrity would still require the handle to be non-null.
            return ForPrivateUseOn(mainHandle, MediaContentType.Unknown, null);
        }

        /// <summary>
        /// The copy gets a new id through the public constructor and keeps name, handle, type and
        /// owner; only the author can differ. FileExtension and Sources are not set on the copy.
        /// </summary>
        public Medium Clone(User author)
        {
            // PredecessorLink is copied as the same MediaLink reference, so the original and the
            // clone point at one predecessor.
            Medium result = new Medium(Name, CurrentContentHandle, MediaType, author, Owner)
                            { PredecessorLink = PredecessorLink };

            foreach (MediaContentChild c in Children)
            {
                // A new child wrapping the same handle is added, so both media refer to the same
                // child content through separate child objects.
                result.Children.Add(new MediaContentChild(c.Handle));
            }

            foreach (MediaContentAttachment att in Attachments)
            {
                // Each attachment is cloned, so changing an attachment on the copy leaves the
                // original's attachment unchanged.
                result.Attachments.Add(att.Clone());
            }


            return result;
        }

        public Medium Clone()
        {
            // Keeps the current author; call Clone(User) to give the copy a different one.
            return Clone(Author);
        }

        /// <summary>
        ///     Überprüft den Namen auf das gewünschte Medium
        /// </summary>
        /// <param name="requestedName"></param>
        /// <returns></returns>
        public bool HasName(string requestedName)
        {
            // A null on either side gives false instead of throwing, so two null names do not
            // count as equal. The comparison ignores case using the invariant culture, so
            // "Map.PNG" matches "map.png".
            return ((Name != null) && (requestedName != null) &&
                    (Name.Equals(requestedName, StringComparison.InvariantCultureIgnoreCase)));
        }

        public bool ExistsAttachment(MediaAttachmentDescriptor mediaAttachmentDescriptor)
        {
            // Only a null test on ExistingAttachment, so both methods agree on what counts as a
            // match.
            return (ExistingAttachment(mediaAttachmentDescriptor) != null);
        }

        public MediaContentAttachment ExistingAttachment(MediaAttachmentDescriptor mediaAttachmentDescriptor)
        {
            // Returns the first attachment whose descriptor compares equal with == to the given
            // one, or null if none does. When several match, the later ones are never returned.
            return Attachments.FirstOrDefault(att => att.GetDescriptor() == mediaAttachmentDescriptor);
        }

        /// <summary>
        /// Does nothing when orignalChild is not in the set. Otherwise the old child is removed and
        /// the new one is added with Add, not put back at the old child's place.
        /// </summary>
        internal void ReplaceChildBy(MediaContentChild orignalChild, MediaContentChild newChild)
        {
            if (!Children.Contains(orignalChild))
            { return; }
            Children.Remove(orignalChild);
            Children.Add(newChild);
        }

        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            // Both stored foreign-key ids are checked against the items known to the context, each
            // reported under its property name if missing.
            context.CheckItemExists<MediaContentHandle>(this, CurrentContentHandleId, "CurrentContentHandleId");
            context.CheckItemExists<MediaLink>(this, PredecessorLinkId, "PredecessorLinkId");
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context,
                                                   bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            // Geographic media are allowed to have no current content handle; every other type,
            // Unknown included, must have one.
            if (MediaType != MediaContentType.Geographic)
            {
                context.CheckNotNull(this, CurrentContentHandle, "CurrentContentHandle");
            }
        }


        #region Class and Properties Definition

        /// <summary>
        /// Hides the base Definition with the typed MediumDefinition. The cast holds because
        /// DefinitionOverride below always returns the Medium definition.
        /// </summary>
        public new MediumDefinition Definition
        {
            get => (MediumDefinition)DefinitionOverride;
        }

        /// <summary>
        /// Taken from the shared AtlasModelDefinition.Current on every read, so all media see the
        /// same class definition and none holds its own.
        /// </summary>
        private protected override ClassDefinition DefinitionOverride
        {
            get => AtlasModelDefinition.Current.Medium;
        }

        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            // Supplies the nested Properties type, whose private fields are the backing storage
            // that every property and relation definition below reads and writes.
            return new Properties();
        }


        #region --> FileExtension

        public string FileExtension
        {
            // Goes through the FileExtension property definition, which stores the value in the
            // Properties storage instead of in a field of Medium.
            get => GetProperty(Properties.FileExtensionProperty);
            set => SetProperty(Properties.FileExtensionProperty, value);
        }

        #endregion

        #region --> MediaType

        /// <see cref="MediaType" />
        public MediaContentType MediaType
        {
            get => GetProperty(Properties.MediaTypeProperty);
            set => SetProperty(Properties.MediaTypeProperty, value);
        }

        #endregion

        #region --> CurrentContentHandleId

        /// <summary>
        /// Foreign key of the CurrentContentHandle relation. The relation definition names this
        /// property as its RelatedObjectIdProperty, which ties the stored id to the resolved
        /// reference. Outside code cannot set it because the setter is private.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid CurrentContentHandleId
        {
            get => GetProperty(Properties.CurrentContentHandleIdProperty);
            private set => SetProperty(Properties.CurrentContentHandleIdProperty, value);
        }

        #endregion

        #region --> CurrentContentHandle

        /// <see cref="CurrentContentHandle" />
        [NotMapped]
        public MediaContentHandle CurrentContentHandle
        {
            // Not mapped itself; the stored form is the id above. A reference is resolved through
            // the repository cache via the relation definition's GetRelatedObject.
            get => GetProperty(Properties.CurrentContentHandleProperty);
            set => SetProperty(Properties.CurrentContentHandleProperty, value);
        }

        #endregion

        #region --> PredecessorLinkId

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid PredecessorLinkId
        {
            // Foreign key of the PredecessorLink relation, paired with it through
            // RelatedObjectIdProperty, like CurrentContentHandleId.
            get => GetProperty(Properties.PredecessorLinkIdProperty);
            private set => SetProperty(Properties.PredecessorLinkIdProperty, value);
        }

        #endregion

        #region --> PredecessorLink

        /// <see cref="PredecessorLink" />
        [NotMapped]
        public MediaLink PredecessorLink
        {
            // Resolved by id through the MediaLink cache of the library's repository, and held as
            // an ObjectReference in the storage.
            get => GetProperty(Properties.PredecessorLinkProperty);
            set => SetProperty(Properties.PredecessorLinkProperty, value);
        }

        #endregion

        #region --> Attachments

        /// <summary>
        /// Stays null until InitializeCollectionProperties runs; the Attachments relation
        /// definition returns this field directly, so it yields null before then.
        /// </summary>
        [NotMapped]
        private ProjectLibraryObjectRelationshipSet<MediaContentAttachment, Medium> _Attachments = null;

        [NotMapped]
        public ProjectLibraryObjectRelationshipSet<MediaContentAttachment, Medium> Attachments => _Attachments;

        #endregion

        #region --> Children

        [NotMapped]
        private ProjectLibraryObjectRelationshipSet<MediaContentChild, Medium> _Children = null;

        [NotMapped]
        public ProjectLibraryObjectRelationshipSet<MediaContentChild, Medium> Children => _Children;

        #endregion

        #region --> Sources

        [NotMapped]
        private ProjectLibraryObjectRelationshipSet<MediaSource, Medium> _Sources = null;

        [NotMapped]
        public ProjectLibraryObjectRelationshipSet<MediaSource, Medium> Sources => _Sources;

        #endregion

        /// <summary>
        /// Each set is bound to this medium and to its relation from the Medium definition; the
        /// relation definitions give their inverse, the Medium relation on the related class.
        /// </summary>
        protected override void InitializeCollectionProperties()
        {
            base.InitializeCollectionProperties();
            // The base collections are initialised first, then each set is created with this
            // medium as its owner.
            _Attachments = new ProjectLibraryObjectRelationshipSet<MediaContentAttachment, Medium>(this, 
                Definition.AttachmentsRelation);
            _Children = new ProjectLibraryObjectRelationshipSet<MediaContentChild, Medium>(this, 
                Definition.ChildrenRelation);
            _Sources = new ProjectLibraryObjectRelationshipSet<MediaSource, Medium>(this, 
                Definition.SourcesRelation);
        }

        /// <summary>
        /// Visits the owned objects in a fixed order: the base part first, then attachments,
        /// children and sources, then the current content handle and the predecessor link, each
        /// with this medium as its parent.
        /// </summary>
        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);
            foreach (MediaContentAttachment att in Attachments)
            {
                visitor.VisitPrimary(att, this);
            }

            foreach (MediaContentChild ch in Children)
            {
                visitor.VisitPrimary(ch, this);
            }

            foreach (MediaSource msrc in Sources)
            {
                visitor.VisitPrimary(msrc, this);
            }

            // The handle and link are passed as they are, so the visitor is handed null when this
            // medium has no handle or predecessor.
            visitor.VisitPrimary(CurrentContentHandle, this);
            visitor.VisitPrimary(PredecessorLink, this);
        }

        #region Properties

        /// <summary>
        ///     A definition of all properties and relations from <see cref="Medium" />
        /// </summary>
        public new class Properties : Entity.Properties
        {
            /// <see cref="MediaType" />
            internal static readonly MediaTypePropertyDefinition MediaTypeProperty =
                    AtlasModelDefinition.Current.Medium.MediaTypeProperty;

            /// <see cref="CurrentContentHandle" />
            internal static readonly CurrentContentHandleIdPropertyDefinition CurrentContentHandleIdProperty =
                    AtlasModelDefinition.Current.Medium.CurrentContentHandleIdProperty;

            /// <see cref="CurrentContentHandle" />
            internal static readonly CurrentContentHandleRelationDefinition CurrentContentHandleProperty =
                    AtlasModelDefinition.Current.Medium.CurrentContentHandleRelation;

            /// <see cref="PredecessorLink" />
            internal static readonly PredecessorLinkIdPropertyDefinition
                    PredecessorLinkIdProperty = AtlasModelDefinition.Current.Medium.PredecessorLinkIdProperty;

            /// <see cref="PredecessorLink" />
            internal static readonly
                    PredecessorLinkRelationDefinition PredecessorLinkProperty =
                            AtlasModelDefinition.Current.Medium.PredecessorLinkRelation;

            /// <summary>
            /// Instance backing fields of one medium's storage. They are private to Properties and
            /// reached only through the nested definition classes below.
            /// </summary>
            private string                                                FileExtension;
            private MediaContentType                                      MediaType;
            private Guid                                                  CurrentContentHandleId;
            /// <summary>
            /// Holds an ObjectReference rather than the handle itself; the relation definition
            /// swaps this field when the reference is set.
            /// </summary>
            private ObjectReference<MediaContentHandle>                   CurrentContentHandle;
            private Guid                                                  PredecessorLinkId;
            private ObjectReference<MediaLink>                            PredecessorLink;

            /// <summary>
            /// Static field initialisers run in the order they are written, so this one runs after
            /// the static fields above it, but all of them read from the same model definition.
            /// </summary>
            internal static readonly
                    FileExtensionPropertyDefinition FileExtensionProperty =
                            AtlasModelDefinition.Current.Medium.FileExtensionProperty;

            /// <summary>
            /// Maps CurrentContentHandleId onto its storage field. The transaction argument is not
            /// used, so reads and writes go straight to the field.
            /// </summary>
            public sealed class CurrentContentHandleIdPropertyDefinition : 
                    ManyToOneIdPropertyDefinition<Medium, Properties>
            {
                public                 MediumDefinition Class { get; }
                internal CurrentContentHandleIdPropertyDefinition(MediumDefinition @class) : base(@class,
                                                                                                  nameof(
                                                                                                          CurrentContentHandleId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(Medium            propertyObject,
                                                         Properties        propertyStorage,
                                                         Transaction transaction)
                {
                    // Returns the stored id as it is; no lookup of the handle takes place here.
                    return propertyStorage.CurrentContentHandleId;
                }

                protected override void SetPropertyValue(Medium            propertyObject,
                                                         Properties        propertyStorage,
                                                         Transaction transaction,
                                                         Guid              value)
                {
                    propertyStorage.CurrentContentHandleId = value;
                }
            }

            public sealed class FileExtensionPropertyDefinition : PropertyDefinition<Medium, Properties, string>
            {
                public                 MediumDefinition Class { get; }
                /// <summary>
                /// The property is registered under the name FileExtension taken with nameof, so it
                /// matches the storage field and the Medium property.
                /// </summary>
                internal FileExtensionPropertyDefinition(MediumDefinition @class) : base(@class, nameof(FileExtension))
                {
                    Class = @class;
                }

                protected override string GetPropertyValue(Medium            propertyObject,
                                                           Properties        propertyStorage,
                                                           Transaction transaction)
                {
                    // Returns null when no extension has been set, because the field is a string
                    // with no initial value.
                    return propertyStorage.FileExtension;
                }

                protected override void SetPropertyValue(Medium     propertyObject,
                                                         Properties propertyStorage,
                                                         Transaction transaction, string value)
                {
                    propertyStorage.FileExtension = value;
                }
            }

            /// <summary>
            /// Stores the media type in its storage field. It drives the Contains… checks and the
            /// Geographic exception in CheckModelIntegrity.
            /// </summary>
            public sealed class MediaTypePropertyDefinition : 
                    PropertyDefinition<Medium, Properties,
                            MediaContentType>
            {
                public                 MediumDefinition Class { get; }
                internal MediaTypePropertyDefinition(MediumDefinition @class) : base(@class, nameof(MediaType))
                {
                    Class = @class;
                }

                protected override MediaContentType GetPropertyValue(Medium            propertyObject,
                                                                     Properties        propertyStorage,
                                                                     Transaction transaction)
                {
                    return propertyStorage.MediaType;
                }

                protected override void SetPropertyValue(Medium            propertyObject,
                                                         Properties        propertyStorage,
                                                         Transaction transaction,
                                                         MediaContentType  value)
                {
                    propertyStorage.MediaType = value;
                }
            }

            /// <summary>
            /// Maps PredecessorLinkId onto its storage field, ignoring the transaction argument,
            /// like the content-handle id definition.
            /// </summary>
            public sealed class PredecessorLinkIdPropertyDefinition : 
                    ManyToOneIdPropertyDefinition<Medium, Properties>
            {
                public                 MediumDefinition Class { get; }
                internal PredecessorLinkIdPropertyDefinition(MediumDefinition @class) : base(@class,
                                                                                                  nameof(
                                                                                                          PredecessorLinkId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(Medium            propertyObject,
                                                         Properties        propertyStorage,
                                                         Transaction transaction)
                {
                    return propertyStorage.PredecessorLinkId;
                }

                protected override void SetPropertyValue(Medium            propertyObject,
                                                         Properties        propertyStorage,
                                                         Transaction transaction,
                                                         Guid              value)
                {
                    propertyStorage.PredecessorLinkId = value;
                }
            }

            /// <summary>
            /// One-to-many relation from a medium to its attachments. Its inverse is the
            /// MediumRelation of MediaContentAttachment, so the two sides are defined as a pair.
            /// </summary>
            public sealed class
                    AttachmentsRelationDefinition : OneToManyRelationDefinition<Medium,
                            MediaContentAttachment>
            {
                public MediumDefinition             Class        { get; }
                public MediaContentAttachmentDefinition RelatedClass { get; }

                public override IManyToOneRelationDefinition<MediaContentAttachment, Medium> RelatedRelation
                {
                    get => RelatedClass.MediumRelation;
                }

                internal AttachmentsRelationDefinition(MediumDefinition @class) : base(@class,
                                                                                            nameof(Attachments),
                                                                                            @class.Model
                                                                                                  .MediaContentAttachment)
                {
                    Class        = @class;
                    RelatedClass = @class.Model.MediaContentAttachment;
                }
                public override ModelOneToManySet<MediaContentAttachment, Medium> GetRelatedObjects(Medium @object)
                {
                    // A null argument fails the contract check before the cast.
                    Contract.RequiresNotNull(@object,
                                             nameof(@object));
                    // Returns the set created in InitializeCollectionProperties, so the relation
                    // and the Attachments property hand out the same object.
                    return ((Medium)@object)._Attachments;
                }
            }

            /// <summary>
            /// One-to-many relation from a medium to its children, paired with the MediumRelation
            /// of MediaContentChild.
            /// </summary>
            public sealed class
                    ChildrenRelationDefinition : OneToManyRelationDefinition<Medium, MediaContentChild>
            {
                public MediumDefinition            Class        { get; }
                public MediaContentChildDefinition RelatedClass { get; }

                public override IManyToOneRelationDefinition<MediaContentChild, Medium> RelatedRelation
                {
                    get => RelatedClass.MediumRelation;
                }

                internal ChildrenRelationDefinition(MediumDefinition @class) : base(@class,
                                                                                    nameof(Children),
                                                                                    @class.Model
                                                                                          .MediaContentChild)
                {
                    Class        = @class;
                    RelatedClass = @class.Model.MediaContentChild;
                }
                public override ModelOneToManySet<MediaContentChild, Medium> GetRelatedObjects(Medium @object)
                {
                    Contract.RequiresNotNull(@object,
                                             nameof(@object));
                    // Returns the same set as the Children property, or null before
                    // InitializeCollectionProperties has run.
                    return ((Medium)@object)._Children;
                }
            }

            /// <summary>
            /// Many-to-one reference to the current content handle, stored as an id plus an
            /// ObjectReference.
            /// </summary>
            public sealed class
                    CurrentContentHandleRelationDefinition : 
                            ManyToOneRelationDefinition<Medium, Properties, MediaContentHandle>
            {
                public                 MediumDefinition             Class        { get; }
                public                 MediaContentHandleDefinition RelatedClass { get; }
                public override IOneToManyRelationDefinition<MediaContentHandle, Medium> RelatedRelation
                {
                    // No inverse collection is defined, so a MediaContentHandle keeps no list of
                    // the media that point at it.
                    get => null;
                }

                public override ManyToOneIdPropertyDefinition<Medium, Properties> RelatedObjectIdProperty
                {
                    // Ties this relation to CurrentContentHandleId, the id kept in step with the
                    // reference.
                    get => Class.CurrentContentHandleIdProperty;
                }

                /// <summary>
                /// Registered under the literal name "CurrentContentHandle", which must stay equal
                /// to the Medium property's name.
                /// </summary>
                internal CurrentContentHandleRelationDefinition(MediumDefinition @class) : base(@class, "CurrentContentHandle", @class.Model.MediaContentHandle)
                {
                    Class        = @class;
                    RelatedClass = @class.Model.MediaContentHandle;
                }

                protected override ObjectReference<MediaContentHandle> GetObjectReference(Medium            propertyObject,
                                                                                          Properties        propertyStorage,
                                                                                          Transaction transaction)
                {
                    return propertyStorage.CurrentContentHandle;
                }

                protected override ObjectReference<MediaContentHandle> SetObjectReference(Medium                       propertyObject,
                                                                                          Properties                   propertyStorage,
                                                                                          Transaction            transaction,
                                                                                          ObjectReference<MediaContentHandle> objectReference)
                {
                    // Replaces the stored reference with an atomic exchange, so another thread
                    // reading the field sees either the old or the new reference, never a torn
                    // value.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.CurrentContentHandle,
                                                          objectReference);
                    // Returns the new reference that was just stored, not the previous one given
                    // back by Interlocked.Exchange.
                    return objectReference;
                }

                protected override MediaContentHandle GetRelatedObject(Medium propertyObject,
                                                                       Guid   id)
                {
                    // Looks the handle up by id in the MediaContentHandle cache of this medium's
                    // library repository.
                    return propertyObject.Library.Repository.GetCache<MediaContentHandle>().GetItem(id);
                }
            }

            /// <summary>
            /// Many-to-one reference to the predecessor MediaLink, built the same way as the
            /// content-handle relation.
            /// </summary>
            public sealed class
                    PredecessorLinkRelationDefinition : 
                            ManyToOneRelationDefinition<Medium, Properties, MediaLink>
            {
                public                 MediumDefinition       Class        { get; }
                public                 MediaLinkDefinition RelatedClass { get; }
                public override IOneToManyRelationDefinition<MediaLink, Medium> RelatedRelation
                {
                    // No inverse collection, so a MediaLink keeps no list of the media that name
                    // it as predecessor.
                    get => null;
                }

                public override ManyToOneIdPropertyDefinition<Medium, Properties> RelatedObjectIdProperty
                {
                    get => Class.PredecessorLinkIdProperty;
                }

                internal PredecessorLinkRelationDefinition(MediumDefinition @class) : base(@class, "PredecessorLink", @class.Model.MediaLink)
                {
                    Class        = @class;
                    RelatedClass = @class.Model.MediaLink;
                }

                protected override ObjectReference<MediaLink> GetObjectReference(Medium                       propertyObject,
                                                                                 Properties                   propertyStorage,
                                                                                 Transaction            transaction)
                {
                    return propertyStorage.PredecessorLink;
                }

                protected override ObjectReference<MediaLink> SetObjectReference(Medium                objectWithProperty,
                                                                                 Properties                   propertyStorage,
                                                                                 Transaction            transaction,
                                                                                 ObjectReference<MediaLink> objectReference)
                {
                    // The same atomic swap as for the content handle, returning the reference that
                    // was stored.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.PredecessorLink,
                                                          objectReference);
                    return objectReference;
                }

                protected override MediaLink GetRelatedObject(Medium propertyObject,
                                                                    Guid               id)
                {
                    // Resolves the link by id from the MediaLink cache of the medium's library
                    // repository.
                    return propertyObject.Library.Repository.GetCache<MediaLink>().GetItem(id);
                }
            }

            /// <summary>
            /// One-to-many relation from a medium to its sources, paired with the MediumRelation of
            /// MediaSource.
            /// </summary>
            public sealed class
                    SourcesRelationDefinition : OneToManyRelationDefinition<Medium, MediaSource>
            {
                public MediumDefinition       Class        { get; }
                public MediaSourceDefinition RelatedClass { get; }

                public override IManyToOneRelationDefinition<MediaSource, Medium> RelatedRelation
                {
                    get => RelatedClass.MediumRelation;
                }

                internal SourcesRelationDefinition(MediumDefinition @class) : base(@class,
                                                                                   nameof(Sources),
                                                                                   @class.Model
                                                                                         .MediaSource)
                {
                    Class        = @class;
                    RelatedClass = @class.Model.MediaSource;
                }
                public override ModelOneToManySet<MediaSource, Medium> GetRelatedObjects(Medium @object)
                {
                    Contract.RequiresNotNull(@object,
                                             nameof(@object));
                    // Returns the set behind the Sources property, which AcceptPrimary walks but
                    // the Clone and Recreate factories do not copy.
                    return ((Medium)@object)._Sources;
                }
            }
        }

        #endregion

        #endregion
    }
}
