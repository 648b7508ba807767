/*
 * Defines a junction entity that links one Document to one LocationTable. Each instance keeps a
 * Guid id and an ObjectReference for each side in its Properties storage object. The public
 * properties route every read and write through GetProperty and SetProperty, using static
 * definition objects taken from AtlasModelDefinition.Current.LocationTableDocument. The nested
 * definition classes are the only code that touches the private storage fields, and the relation
 * definitions turn an id into an object through the library's repository cache. Creation needs
 * both ends non-null, and the integrity checks and the secondary visit walk both references.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Definitions;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using System.Threading;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    [InternalDoNotObfuscate]
    public class LocationTableDocument : JunctionEntity
    {
        /// <summary>
        /// Raw key behind Document. It is hidden from editor browsing and writable only inside this
        /// class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid DocumentId
        {
            get => GetProperty(Properties.DocumentIdProperty);
            private set => SetProperty(Properties.DocumentIdProperty, value);
        }
        /// <summary>
        /// Navigation property. NotMapped keeps it out of column mapping, so DocumentId is the
        /// stored value, and its private setter is used only by the constructors.
        /// </summary>
        [NotMapped]
        public Document Document
        {
            get => GetProperty(Properties.DocumentProperty);
            private set => SetProperty(Properties.DocumentProperty, value);
        }
        /// <summary>
        /// Raw key of the linked LocationTable, hidden from editor browsing like DocumentId.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid LocationTableId
        {
            get => GetProperty(Properties.LocationTableIdProperty);
            private set => SetProperty(Properties.LocationTableIdProperty, value);
        }
        /// <summary>
        /// Navigation counterpart of LocationTableId. It is not mapped to a column and is assigned
        /// only in the constructors.
        /// </summary>
        [NotMapped]
        public LocationTable LocationTable
        {
            get => GetProperty(Properties.LocationTableProperty);
            private set => SetProperty(Properties.LocationTableProperty, value);
        }

        /// <summary>
        /// Typed view of the shared class definition. The cast holds because DefinitionOverride
        /// always returns the LocationTableDocument definition.
        /// </summary>
        public LocationTableDocumentDefinition Definition => (LocationTableDocumentDefinition)DefinitionOverride;

        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.LocationTableDocument;
        /// <summary>
        /// Supplies the per-instance storage object that the generic definitions below receive as
        /// their Properties argument.
        /// </summary>
        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        /// <summary>
        /// Holds the raw values for one instance. The static fields read
        /// AtlasModelDefinition.Current when this type is first initialized, so that model
        /// definition must already exist by then.
        /// </summary>
        public class Properties : JunctionEntity.Properties
        {
            internal static readonly DocumentIdPropertyDefinition DocumentIdProperty = AtlasModelDefinition.Current.LocationTableDocument.DocumentId;
            internal static readonly DocumentRelationDefinition DocumentProperty = AtlasModelDefinition.Current.LocationTableDocument.Document;
            internal static readonly LocationTableIdPropertyDefinition LocationTableIdProperty = AtlasModelDefinition.Current.LocationTableDocument.LocationTableId;
            internal static readonly LocationTableRelationDefinition LocationTableProperty = AtlasModelDefinition.Current.LocationTableDocument.LocationTable;

            /// <summary>
            /// These fields are private, yet the nested definition classes can read and write them
            /// because nested types may access their containing type's private members. No code
            /// outside Properties and its nested types can reach them.
            /// </summary>
            private Guid DocumentId;
            private ObjectReference<Document>? Document;
            private Guid LocationTableId;
            private ObjectReference<LocationTable>? LocationTable;

            /// <summary>
            /// Maps the DocumentId property onto the DocumentId storage field. The transaction
            /// argument is not used, so reads and writes go straight to storage.
            /// </summary>
            public sealed class DocumentIdPropertyDefinition : ManyToOneIdPropertyDefinition<LocationTableDocument, Properties>
            {
                public LocationTableDocumentDefinition Class { get; }

                internal DocumentIdPropertyDefinition(LocationTableDocumentDefinition @class)
                    : base(@class, nameof(DocumentId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(LocationTableDocument propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.DocumentId;
                }

                protected override void SetPropertyValue(LocationTableDocument propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.DocumentId = value;
                }
            }
            /// <summary>
            /// Same mapping as DocumentIdPropertyDefinition, applied to LocationTableId.
            /// </summary>
            public sealed class LocationTableIdPropertyDefinition : ManyToOneIdPropertyDefinition<LocationTableDocument, Properties>
            {
                public LocationTableDocumentDefinition Class { get; }

                internal LocationTableIdPropertyDefinition(LocationTableDocumentDefinition @class)
                    : base(@class, nameof(LocationTableId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(LocationTableDocument propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.LocationTableId;
                }

                protected override void SetPropertyValue(LocationTableDocument propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.LocationTableId = value;
                }
            }
            /// <summary>
            /// Describes the many-to-one link to Document and pairs it with the DocumentId id
            /// property.
            /// </summary>
            public sealed class DocumentRelationDefinition : ManyToOneRelationDefinition<LocationTableDocument, Properties, Document>
            {
                public LocationTableDocumentDefinition Class { get; }
                public DocumentDefinition RelatedClass { get; }

                /// <summary>
                /// Returning null means this relation declares no inverse one-to-many side on
                /// Document.
                /// </summary>
                public override IOneToManyRelationDefinition<Document, LocationTableDocument>? RelatedRelation => null;
                
                /// <summary>
                /// Names DocumentId as the property that holds the referenced object's key.
                /// </summary>
                public override ManyToOneIdPropertyDefinition<LocationTableDocument, Properties> RelatedObjectIdProperty
                {
                    get => Class.DocumentId;
                }
                
                internal DocumentRelationDefinition(LocationTableDocumentDefinition @class)
                    : base(@class, nameof(Document), @class.Model.Document)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Document;
                }

                protected override ObjectReference<Document>? GetObjectReference(LocationTableDocument propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Document;
                }
                /// <summary>
                /// Interlocked.Exchange swaps the stored reference atomically, so a concurrent
                /// reader sees either the old reference or the new one in full. The method returns
                /// the passed reference, not the previous one.
                /// </summary>
                protected override ObjectReference<Document>? SetObjectReference(LocationTableDocument propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Document>? objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.Document, objectReference);
                    return objectReference;
                }
                /// <summary>
                /// Resolves an id to a Document through the repository cache of the library that
                /// owns this link. The nullable result allows for an id the cache does not hold.
                /// </summary>
                protected override Document? GetRelatedObject(LocationTableDocument propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Document>().GetItem(id);
                }
            }
            /// <summary>
            /// Mirror of DocumentRelationDefinition for the LocationTable side, including the null
            /// inverse relation, the atomic swap and the cache lookup.
            /// </summary>
            public sealed class LocationTableRelationDefinition : ManyToOneRelationDefinition<LocationTableDocument, Properties, LocationTable>
            {
                public LocationTableDocumentDefinition Class { get; }
                public LocationTableDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<LocationTable, LocationTableDocument>? RelatedRelation => null;
                
                public override ManyToOneIdPropertyDefinition<LocationTableDocument, Properties> RelatedObjectIdProperty
                {
                    get => Class.LocationTableId;
                }
                
                internal LocationTableRelationDefinition(LocationTableDocumentDefinition @class)
                    : base(@class, nameof(LocationTable), @class.Model.LocationTable)
                {
                    Class = @class;
                    RelatedClass = @class.Model.LocationTable;
                }

                protected override ObjectReference<LocationTable>? GetObjectReference(LocationTableDocument propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.LocationTable;
                }
                protected override ObjectReference<LocationTable>? SetObjectReference(LocationTableDocument propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<LocationTable>? objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.LocationTable, objectReference);
                    return objectReference;
                }
                protected override LocationTable? GetRelatedObject(LocationTableDocument propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<LocationTable>().GetItem(id);
                }
            }
        }
        /// <summary>
        /// Used when an instance is materialized. It passes Guid.Empty as the id and sets no
        /// relations.
        /// </summary>
        private LocationTableDocument()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {}

        /// <summary>
        /// Creates a new link with a fresh Guid. Both ends are checked for null before either
        /// property is assigned, so a failed check happens before any relation is set.
        /// </summary>
        internal LocationTableDocument(Document document, LocationTable locationTable)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(locationTable, nameof(locationTable));

            Document = document;
            LocationTable = locationTable;
        }

        /// <summary>
        /// Same as the other creating constructor, with the arguments swapped. The checks and
        /// assignments follow the parameter order, so when both arguments are null the
        /// locationTable check runs first.
        /// </summary>
        internal LocationTableDocument(LocationTable locationTable, Document document)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Contract.RequiresNotNull(locationTable, nameof(locationTable));
            Contract.RequiresNotNull(document, nameof(document));

            LocationTable = locationTable;
            Document = document;
        }

        /// <summary>
        /// After the base checks, this flags references to a Document or LocationTable that has
        /// been deleted, passing primaryRelationReachable through unchanged.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Document, nameof(Document));
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, LocationTable, nameof(LocationTable));
        }

        /// <summary>
        /// Checks that both stored ids name existing items, LocationTable first. It works on the
        /// raw ids rather than the resolved references.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);

            context.CheckItemExists<LocationTable>(this, LocationTableId, nameof(LocationTableId));
            context.CheckItemExists<Document>(this, DocumentId, nameof(DocumentId));
        }

        /// <summary>
        /// Adds no checks beyond those of the base class.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        /// <summary>
        /// Visits both linked objects through VisitSecondary, passing this link as the second
        /// argument. Nothing is visited as primary here.
        /// </summary>
        internal override void AcceptSecondary(Visiting.ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);

            visitor.VisitSecondary(Document, this);
            visitor.VisitSecondary(LocationTable, this);
        }
    }
}
