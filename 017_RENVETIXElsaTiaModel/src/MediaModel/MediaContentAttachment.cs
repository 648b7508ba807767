/*
 * Models a library object that gives a category and name to a MediaContentHandle and is attached
 * to a Medium. Its public properties hold no fields of their own: each getter and setter passes a
 * static definition from the nested Properties class to the base GetProperty or SetProperty, and
 * that definition reads or writes the private fields of the storage object made by
 * CreatePropertyStorage. The Handle and Medium relations are each backed by a Guid id property and
 * an ObjectReference, and a referenced object is looked up by id through the library repository's
 * cache. The integrity checks run at three levels: the ids must resolve, the references must be
 * non-null, and Medium must not point to a deleted object. Visitor traversal reaches Handle as a
 * primary relation and Medium as a secondary one.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary> The Media Content Attachment. </summary>
    [InternalDoNotObfuscate]
    public class MediaContentAttachment
        : ProjectLibraryObject
    {
        #region Model Integrity And Consistency 

        /// <inheritdoc />
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, Boolean primaryRelationReachable)
        {
            // The base call runs first, so the inherited deleted-state checks come before the
            // relation check of this class.
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            // Only Medium is checked for pointing at a deleted object, and the reachability flag
            // from the caller is passed on unchanged; Handle gets no such check in this method.
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Medium, "Medium");
        }

        #endregion

        /// <summary> Required by EF. </summary>
        private MediaContentAttachment()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary> Creates a new instance. </summary>
        /// <param name="category">  The category. </param>
        /// <param name="name">      The name. </param>
        /// <param name="handle"> The handle. </param>
        public MediaContentAttachment(
            MediaContentAttachmentCategoy category, String name, MediaContentHandle handle) :
            base(InstantiationReason.Creation, Guid.NewGuid())
        {
            // Each assignment goes through SetProperty into the Properties storage. Medium is not
            // set by either constructor, so a new attachment fails the Medium not-null model check
            // until a Medium is assigned.
            Category = category;
            Name = name;
            Handle = handle;
        }

        /// <summary> Creates a new instance of the MediaContentAttachment class. </summary>
        /// <param name="descriptor"> The descriptor. </param>
        /// <param name="handle">     The handle. </param>
        public MediaContentAttachment(
            MediaAttachmentDescriptor descriptor,
            MediaContentHandle handle)
        : this(descriptor.Category, descriptor.Name, handle)
        {
        }

        /// <summary> Gets the attachment descriptor. </summary>
        /// <returns> The attachment type. </returns>
        public MediaAttachmentDescriptor GetDescriptor()
        {
            
            // The descriptor holds only Category and Name, not Handle or Medium. Passing it to the
            // descriptor constructor with another handle therefore makes an attachment of the same
            // type, as HasSameTypeAs judges it.
            return new MediaAttachmentDescriptor(Category, Name);
        }

        /// <summary> Creates a clone of this instance. </summary>
        /// <returns> A clone of this instance. </returns>
        public MediaContentAttachment Clone()
        {
            // The clone gets a new Guid but refers to the same Handle object as this instance.
            // Medium is not carried over.
            return Clone(Handle);
        }
        
        /// <summary> Clone. </summary>
        /// <param name="desiredAttachmenthandle"> The desired attachmenthandle. </param>
        /// <returns> The MediaContentAttachment. </returns>
        public MediaContentAttachment Clone(MediaContentHandle desiredAttachmenthandle)
        {
            // This goes through the creation constructor, so the copy gets a fresh Guid and an
            // unset Medium; only Category and Name are copied.
            return new MediaContentAttachment(Category, Name, desiredAttachmenthandle);
        }

        /// <summary> Has the same type as. </summary>
        /// <param name="otherAttachment">   The other attachment. </param>
        /// <returns> True if same type, false if not. </returns>
        public Boolean HasSameTypeAs(MediaContentAttachment otherAttachment)
        {
            // Only Category and Name are compared, and string == compares by value, so two
            // attachments with different handles or media still count as the same type. A null
            // argument throws NullReferenceException.
            return Category == otherAttachment.Category && Name == otherAttachment.Name;
        }
        
        /// <inheritdoc />
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            // The base call runs first, so the inherited data checks come before the id checks of
            // this class.
            base.CheckDataIntegrity(context);

            // Data-level checks work on the stored Guid ids rather than on the resolved objects:
            // each id must name an existing item of the given type.
            context.CheckItemExists<MediaContentHandle>(this, this.HandleId, "HandleId");
            context.CheckItemExists<Medium>(this, this.MediumId, "MediumId");
        }

        /// <inheritdoc />
        internal override void CheckModelIntegrity(IntegrityCheckContext context, Boolean primaryRelationReachable)
        {
            // The base call runs first, so the inherited model checks come before the reference
            // checks below.
            base.CheckModelIntegrity(context, primaryRelationReachable);

            // Model-level checks require both resolved references to be non-null. An attachment
            // made by the constructors alone fails the Medium check.
            context.CheckNotNull(this, Handle, "Handle");
            context.CheckNotNull(this, Medium, "Medium");
        }

        /// <summary> Gets the Definition. </summary>
        public new MediaContentAttachmentDefinition Definition => (MediaContentAttachmentDefinition)this.DefinitionOverride;
        
        /// <summary>
        /// The class definition comes from AtlasModelDefinition.Current. The public Definition
        /// property casts this value to MediaContentAttachmentDefinition, so it must stay that
        /// type.
        /// </summary>
        private protected override RENVETIX.ElsaTia.CoreFramework.Definitions.ClassDefinition DefinitionOverride =>
            RENVETIX.ElsaTia.Model.Definitions.AtlasModelDefinition.Current.MediaContentAttachment;

        /// <summary>
        /// The storage must be this class's own Properties subtype, because every property
        /// definition below reads and writes its private fields.
        /// </summary>
        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        /// <summary> Gets or sets the Category of media content attachment. </summary>
        /// <value> Category of the media content attachment. </value>
        public MediaContentAttachmentCategoy Category
        {
            // The static CategoryProperty definition is the key; its Get and SetPropertyValue
            // methods reach the private Category field of the storage.
            get => base.GetProperty(Properties.CategoryProperty);
            set => base.SetProperty(Properties.CategoryProperty, value);
        }

        /// <summary> Gets or sets the name of the media content attachment. </summary>
        /// <value> The name. </value>
        public string Name
        {
            // The static NameProperty definition reads and writes the private Name field of the
            // storage.
            get => base.GetProperty(Properties.NameProperty);
            set => base.SetProperty(Properties.NameProperty, value);
        }

        /// <summary> Gets or sets the HandleId. </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid HandleId
        {
            // The private setter means only this class assigns the id directly, and
            // EditorBrowsable Never hides the property from editor completion. HandleRelation
            // names HandleIdProperty as the id property behind the Handle relation.
            get => base.GetProperty(Properties.HandleIdProperty);
            private set => base.SetProperty(Properties.HandleIdProperty, value);
        }

        /// <summary> Gets or sets the Handle. </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public MediaContentHandle Handle
        {
            // NotMapped keeps EF from mapping this object reference; the relation's id is held in
            // HandleId.
            get => base.GetProperty(Properties.HandleProperty);
            set => base.SetProperty(Properties.HandleProperty, value);
        }

        /// <summary> Gets or sets the MediumId. </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid MediumId
        {
            // The private setter means only this class assigns the id directly; MediumRelation
            // names MediumIdProperty as the id property behind the Medium relation.
            get => base.GetProperty(Properties.MediumIdProperty);
            private set => base.SetProperty(Properties.MediumIdProperty, value);
        }

        /// <summary> Gets or sets the Medium. </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Medium Medium
        {
            // NotMapped keeps EF from mapping this reference; the relation's id is held in
            // MediumId.
            get => base.GetProperty(Properties.MediumProperty);
            set => base.SetProperty(Properties.MediumProperty, value);
        }
        
        /// <inheritdoc />
        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            // The base traversal runs before this class adds its own primary relation.
            base.AcceptPrimary(visitor);

            // Handle is passed to the visitor as a primary relation of this attachment, with this
            // instance as the source.
            visitor.VisitPrimary(Handle, this);
        }

        /// <inheritdoc />
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            // The base traversal runs before this class adds its own secondary relation.
            base.AcceptSecondary(visitor);

            // Medium is visited only as a secondary relation, unlike Handle, which is visited as
            // primary.
            visitor.VisitSecondary(Medium, this);
        }

        /// <summary> The Media Content Attachment Properties. </summary>
        public new class Properties
            : ProjectLibraryObject.Properties
        {
            /// <summary>
            /// These private fields are the real storage of each instance. Only the nested
            /// definition classes touch them, and nested types may access private members of the
            /// type that encloses them.
            /// </summary>
            private MediaContentAttachmentCategoy Category;

            private string Name;

            private Guid HandleId;

            /// <summary>
            /// The relation is held as an ObjectReference next to its Guid id field, not as a
            /// direct object field.
            /// </summary>
            private RENVETIX.ElsaTia.CoreFramework.Model.ObjectReference<MediaContentHandle> Handle;

            private Guid MediumId;

            private RENVETIX.ElsaTia.CoreFramework.Model.ObjectReference<Medium> Medium;

            /// <summary> Instantiates a new instance of the MediaContentAttachment.Properties class. </summary>
            public Properties()
            {
            }
            
            /// <summary>
            /// These static fields are read from AtlasModelDefinition.Current once, when the type
            /// is initialized, and every instance shares them as property keys.
            /// </summary>
            internal static readonly CategoryPropertyDefinition CategoryProperty = Definitions.AtlasModelDefinition.Current.MediaContentAttachment.CategoryProperty;

            internal static readonly NamePropertyDefinition NameProperty = Definitions.AtlasModelDefinition.Current.MediaContentAttachment.NameProperty;

            internal static readonly HandleIdPropertyDefinition HandleIdProperty = Definitions.AtlasModelDefinition.Current.MediaContentAttachment.HandleIdProperty;
            
            /// <summary>
            /// The Handle property key is the relation definition itself, so Handle and HandleId
            /// are separate entries in the definition.
            /// </summary>
            internal static readonly HandleRelationDefinition HandleProperty = Definitions.AtlasModelDefinition.Current.MediaContentAttachment.HandleRelation;
            
            internal static readonly MediumIdPropertyDefinition MediumIdProperty = Definitions.AtlasModelDefinition.Current.MediaContentAttachment.MediumIdProperty;
            
            internal static readonly MediumRelationDefinition MediumProperty = Definitions.AtlasModelDefinition.Current.MediaContentAttachment.MediumRelation;

            /// <summary> The Media Content Attachment Category Property Definitions. </summary>
            public sealed class CategoryPropertyDefinition
                : RENVETIX.ElsaTia.CoreFramework.Definitions.PropertyDefinition<MediaContentAttachment, MediaContentAttachment.Properties, MediaContentAttachmentCategoy>
            {
                /// <summary> Gets the Definition. </summary>
                public MediaContentAttachmentDefinition Class { get; }

                /// <summary>
                /// The base class gets the property name as a string; the typed definition is also
                /// kept in Class.
                /// </summary>
                internal CategoryPropertyDefinition(MediaContentAttachmentDefinition @class) : base(@class, "Category")
                {
                    this.Class = @class;
                }

                /// <inheritdoc/>
                protected override MediaContentAttachmentCategoy GetPropertyValue(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
                {
                    // The value is read straight from storage; the object and transaction
                    // arguments are not used here.
                    return propertyStorage.Category;
                }

                /// <inheritdoc/>
                protected override void SetPropertyValue(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, MediaContentAttachmentCategoy value)
                {
                    // The value is written straight to storage, and the object and transaction
                    // arguments are not used.
                    propertyStorage.Category = value;
                }
            }
            
            /// <summary> The Media Content Attachment Handle Id Property Definitions. </summary>
            public sealed class HandleIdPropertyDefinition
                : RENVETIX.ElsaTia.CoreFramework.Definitions.ManyToOneIdPropertyDefinition<MediaContentAttachment, MediaContentAttachment.Properties>
            {
                /// <summary> Gets the Definition. </summary>
                public MediaContentAttachmentDefinition Class { get; }

                /// <summary>
                /// HandleId is registered under the name "HandleId" as a many-to-one id property.
                /// </summary>
                internal HandleIdPropertyDefinition(MediaContentAttachmentDefinition @class) : base(@class, "HandleId")
                {
                    this.Class = @class;
                }

                /// <inheritdoc/>
                protected override Guid GetPropertyValue(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
                {
                    // Returns the stored Guid as is; it stays Guid.Empty until a value is set.
                    return propertyStorage.HandleId;
                }

                /// <inheritdoc/>
                protected override void SetPropertyValue(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value)
                {
                    // The id is written straight to the storage field with no lookup or check of
                    // the related object.
                    propertyStorage.HandleId = value;
                }
            }
            
            /// <summary> The Media Content Attachment Medium Property Definitions. </summary>
            public sealed class MediumIdPropertyDefinition
                : RENVETIX.ElsaTia.CoreFramework.Definitions.ManyToOneIdPropertyDefinition<MediaContentAttachment, MediaContentAttachment.Properties>
            {
                /// <summary> Gets the Definition. </summary>
                public MediaContentAttachmentDefinition Class { get; }

                /// <summary>
                /// MediumId is registered under the name "MediumId" as a many-to-one id property.
                /// </summary>
                internal MediumIdPropertyDefinition(MediaContentAttachmentDefinition @class) : base(@class, "MediumId")
                {
                    this.Class = @class;
                }

                /// <inheritdoc/>
                protected override Guid GetPropertyValue(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
                {
                    // Returns the stored Guid as is; it stays Guid.Empty until a value is set.
                    return propertyStorage.MediumId;
                }

                /// <inheritdoc/>
                protected override void SetPropertyValue(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value)
                {
                    // The id is written straight to storage with no check that a Medium with it
                    // exists.
                    propertyStorage.MediumId = value;
                }
            }

            /// <summary> The Media Content Attachment Name Property Definitions. </summary>
            public sealed class NamePropertyDefinition
                : RENVETIX.ElsaTia.CoreFramework.Definitions.PropertyDefinition<MediaContentAttachment, MediaContentAttachment.Properties, string>
            {
                /// <summary> Gets the Definition. </summary>
                public MediaContentAttachmentDefinition Class { get; }

                /// <summary>
                /// Name is registered under the name "Name" as a plain string property.
                /// </summary>
                internal NamePropertyDefinition(MediaContentAttachmentDefinition @class) : base(@class, "Name")
                {
                    this.Class = @class;
                }

                /// <inheritdoc/>
                protected override string GetPropertyValue(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
                {
                    // Returns the stored name, which may be null.
                    return propertyStorage.Name;
                }

                /// <inheritdoc/>
                protected override void SetPropertyValue(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, string value)
                {
                    // The name is written with no validation; HasSameTypeAs later compares it by
                    // value.
                    propertyStorage.Name = value;
                }
            }

            /// <summary> The Media Content Attachment Handle Relation Definition. </summary>
            public sealed class HandleRelationDefinition
                : RENVETIX.ElsaTia.CoreFramework.Definitions.ManyToOneRelationDefinition<MediaContentAttachment, MediaContentAttachment.Properties, MediaContentHandle>
            {
                /// <summary> Gets the Defintion. </summary>
                public MediaContentAttachmentDefinition Class { get; }

                /// <summary> Gets the related Class. </summary>
                public MediaContentHandleDefinition RelatedClass { get; }

                /// <inheritdoc />
                public override RENVETIX.ElsaTia.CoreFramework.Definitions.IOneToManyRelationDefinition<MediaContentHandle, MediaContentAttachment> RelatedRelation => null;

                /// <inheritdoc />
                public override RENVETIX.ElsaTia.CoreFramework.Definitions.ManyToOneIdPropertyDefinition<MediaContentAttachment,MediaContentAttachment.Properties> RelatedObjectIdProperty => this.Class.HandleIdProperty;
                
                /// <summary>
                /// RelatedRelation is null for this relation, so MediaContentHandle has no inverse
                /// collection of attachments. Medium's relation does name one.
                /// </summary>
                internal HandleRelationDefinition(MediaContentAttachmentDefinition @class)
                    : base(@class, "Handle", @class.Model.MediaContentHandle)
                {
                    this.Class = @class;
                    // The related class is read from the same model as the one passed to the base
                    // constructor.
                    this.RelatedClass = @class.Model.MediaContentHandle;
                }

                /// <inheritdoc/>
                protected override RENVETIX.ElsaTia.CoreFramework.Model.ObjectReference<MediaContentHandle> GetObjectReference(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    // The reference is returned straight from storage; the relation's id property
                    // is HandleIdProperty.
                    return propertyStorage.Handle;
                }

                /// <inheritdoc/>
                protected override RENVETIX.ElsaTia.CoreFramework.Model.ObjectReference<MediaContentHandle> SetObjectReference(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, RENVETIX.ElsaTia.CoreFramework.Model.ObjectReference<MediaContentHandle> objectReference)
                {
                    // Interlocked.Exchange swaps the stored reference atomically. The previous
                    // reference it returns is discarded, and the new one is returned.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.Handle, objectReference);

                    return objectReference;
                }

                /// <inheritdoc/>
                protected override MediaContentHandle GetRelatedObject(MediaContentAttachment propertyObject, Guid id)
                {
                    // Resolves an id to a handle through the repository cache of the library this
                    // attachment belongs to.
                    return propertyObject.Library.Repository.GetCache<MediaContentHandle>().GetItem(id);
                }
            }
            
            /// <summary> The Media Content Attachment Medium Relation Definition. </summary>
            public sealed class MediumRelationDefinition
                : RENVETIX.ElsaTia.CoreFramework.Definitions.ManyToOneRelationDefinition<MediaContentAttachment, MediaContentAttachment.Properties, Medium>
            {
                /// <summary> Gets the Defintion. </summary>
                public MediaContentAttachmentDefinition Class { get; }

                /// <summary> Gets the related Class. </summary>
                public MediumDefinition RelatedClass { get; }

                /// <inheritdoc />
                public override RENVETIX.ElsaTia.CoreFramework.Definitions.IOneToManyRelationDefinition<Medium, MediaContentAttachment> RelatedRelation => RelatedClass.AttachmentsRelation;
                
                /// <inheritdoc />
                public override RENVETIX.ElsaTia.CoreFramework.Definitions.ManyToOneIdPropertyDefinition<MediaContentAttachment,MediaContentAttachment.Properties> RelatedObjectIdProperty => this.Class.MediumIdProperty;
                
                /// <summary>
                /// Unlike the Handle relation, this one names Medium's AttachmentsRelation as its
                /// inverse one-to-many relation.
                /// </summary>
                internal MediumRelationDefinition(MediaContentAttachmentDefinition @class)
                    : base(@class, "Medium", @class.Model.Medium)
                {
                    this.Class = @class;
                    // The related class comes from the same model that was passed to the base
                    // constructor.
                    this.RelatedClass = @class.Model.Medium;
                }

                /// <inheritdoc/>
                protected override RENVETIX.ElsaTia.CoreFramework.Model.ObjectReference<Medium> GetObjectReference(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    // The reference is returned straight from storage; the relation's id property
                    // is MediumIdProperty.
                    return propertyStorage.Medium;
                }

                /// <inheritdoc/>
                protected override RENVETIX.ElsaTia.CoreFramework.Model.ObjectReference<Medium> SetObjectReference(MediaContentAttachment propertyObject, MediaContentAttachment.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, RENVETIX.ElsaTia.CoreFramework.Model.ObjectReference<Medium> objectReference)
                {
                    // The stored reference is swapped atomically. The old reference returned by
                    // Exchange is dropped, and the caller gets back the reference it passed in.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.Medium, objectReference);

                    return objectReference;
                }

                /// <inheritdoc/>
                protected override Medium GetRelatedObject(MediaContentAttachment propertyObject, Guid id)
                {
                    // Resolves a Medium by id from the repository cache of this attachment's
                    // library, as the Handle relation does for handles.
                    return propertyObject.Library.Repository.GetCache<Medium>().GetItem(id);
                }
            }
        }
    }
}
