/*
 * Stores one link between a Document and a DocumentGroup as a junction entity that holds both raw
 * ids and both resolved object references. Each public property reads and writes through
 * GetProperty/SetProperty, which dispatch to the static definitions in the nested Properties
 * class. Those definitions are the only code that touches the private storage fields, and the
 * relation definitions turn a stored id into an object through the library repository cache.
 * Integrity checks run at three levels: stored ids, resolved references and references to deleted
 * objects. The visitor treats both ends as secondary, since the link refers to them but does not
 * own them.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
    [InternalDoNotObfuscate]
    public class DocumentGroupDocument : JunctionEntity
    {

        /// <summary>
        /// Assigns through the private Document setter, so the value still goes through SetProperty
        /// and the relation definition instead of writing the storage field directly.
        /// </summary>
        internal void SetDocument(Document document)
        {
            Document = document;
        }

        /// <summary>
        /// Same path as SetDocument, for the group end of the link.
        /// </summary>
        internal void SetDocumentGroup(DocumentGroup group)
        {
            DocumentGroup = group;
        }
    
        
        /// <summary>
        /// The null checks come before each IsDeleted access, so a missing end does not throw and
        /// simply counts as deleted. For example, a live group with a deleted document yields true,
        /// and so does a link whose DocumentGroup is null.
        /// </summary>
        public override bool IsReferredEntityDeleted =>
            Document == null || Document.IsDeleted || DocumentGroup == null || DocumentGroup.IsDeleted;
    
        /// <summary>
        /// Works on the stored ids alone, so it can flag an id with no matching DocumentGroup or
        /// Document even when the object references were never resolved.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            context.CheckItemExists<DocumentGroup>(this, DocumentGroupId, nameof(DocumentGroupId));
            context.CheckItemExists<Document>(this, DocumentId, nameof(DocumentId));
        }
        
        /// <summary>
        /// Works on the resolved objects, so a link whose ids are set but whose references are null
        /// is reported here rather than in the data check.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            context.CheckNotNull(this, DocumentGroup, nameof(DocumentGroup));
            context.CheckNotNull(this, Document, nameof(Document));
        }

        /// <summary>
        /// Passes primaryRelationReachable through for each end, letting the context judge whether
        /// a reference to a deleted Document or DocumentGroup matters for this link.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Document, nameof(Document));
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, DocumentGroup, nameof(DocumentGroup));
        }
        
        /// <summary>
        /// The cast holds because DefinitionOverride always returns the DocumentGroupDocument class
        /// definition from the current model.
        /// </summary>
        public new DocumentGroupDocumentDefinition Definition => (DocumentGroupDocumentDefinition) DefinitionOverride;
    
        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.DocumentGroupDocument;
        
        /// <summary>
        /// Supplies storage for the four fields declared in Properties below.
        /// GetProperty/SetProperty hand this storage to the property definitions.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        /// <summary>
        /// Raw id of the linked document. It is hidden from editor completion, and its setter is
        /// private, so callers normally work with the Document object instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid DocumentId
        {
            get => GetProperty<DocumentGroupDocument, Guid>(Properties.DocumentIdProperty);
            private set => SetProperty<DocumentGroupDocument, Guid>(Properties.DocumentIdProperty, value);
        }

        /// <summary>
        /// Marked NotMapped because only DocumentId is a stored value; this object is resolved from
        /// that id by DocumentRelationDefinition.
        /// </summary>
        [NotMapped]
        public Document Document
        {
            get => GetProperty<DocumentGroupDocument, Document>(Properties.DocumentProperty);
            private set => SetProperty<DocumentGroupDocument, Document>(Properties.DocumentProperty, value);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid DocumentGroupId
        {
            get => GetProperty<DocumentGroupDocument, Guid>(Properties.DocumentGroupIdProperty);
            private set => SetProperty<DocumentGroupDocument, Guid>(Properties.DocumentGroupIdProperty, value);
        }

        [NotMapped]
        public DocumentGroup DocumentGroup
        {
            get => GetProperty<DocumentGroupDocument, DocumentGroup>(Properties.DocumentGroupProperty);
            private set => SetProperty<DocumentGroupDocument, DocumentGroup>(Properties.DocumentGroupProperty, value);
        }
    
        /// <summary>
        /// Per-instance storage plus the static definitions bound to it. The static fields read
        /// AtlasModelDefinition.Current when this type is initialized, so the current model
        /// definition must already exist by then.
        /// </summary>
        public new class Properties : JunctionEntity.Properties
        {
            /// <summary>
            /// Each definition is taken from the model's DocumentGroupDocument class definition
            /// rather than built here, so every instance shares one definition per property.
            /// </summary>
            internal static readonly DocumentIdPropertyDefinition DocumentIdProperty = AtlasModelDefinition.Current.DocumentGroupDocument.DocumentIdProperty;
            
            private Guid DocumentId;

            internal static readonly DocumentRelationDefinition DocumentProperty = AtlasModelDefinition.Current.DocumentGroupDocument.DocumentRelation;
            
            private ObjectReference<Document> Document;

            internal static readonly DocumentGroupIdPropertyDefinition DocumentGroupIdProperty = AtlasModelDefinition.Current.DocumentGroupDocument.DocumentGroupIdProperty;
            
            private Guid DocumentGroupId;

            internal static readonly DocumentGroupRelationDefinition DocumentGroupProperty = AtlasModelDefinition.Current.DocumentGroupDocument.DocumentGroupRelation;
            
            private ObjectReference<DocumentGroup> DocumentGroup;

            /// <summary>
            /// Reads and writes the Guid field directly; the object and the transaction arguments
            /// are not used.
            /// </summary>
            public sealed class DocumentGroupIdPropertyDefinition : ManyToOneIdPropertyDefinition<DocumentGroupDocument, Properties>
            {
                public DocumentGroupDocumentDefinition Class { get; }
                
                internal DocumentGroupIdPropertyDefinition(DocumentGroupDocumentDefinition @class) : base(@class, nameof(DocumentGroupId))
                {
                    Class = @class;
                }
            
                protected override Guid GetPropertyValue(DocumentGroupDocument propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.DocumentGroupId;
                }
        
                protected override void SetPropertyValue(DocumentGroupDocument propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.DocumentGroupId = value;
                }
            }
            
            public sealed class DocumentIdPropertyDefinition : ManyToOneIdPropertyDefinition<DocumentGroupDocument, Properties>
            {
                public DocumentGroupDocumentDefinition Class { get; }
                
                internal DocumentIdPropertyDefinition(DocumentGroupDocumentDefinition @class) : base(@class, nameof(DocumentId))
                {
                    Class = @class;
                }
            
                protected override Guid GetPropertyValue(DocumentGroupDocument propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.DocumentId;
                }
        
                protected override void SetPropertyValue(DocumentGroupDocument propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.DocumentId = value;
                }
            }
            
            /// <summary>
            /// Binds the Document object reference to its storage field and to DocumentIdProperty,
            /// which holds its id.
            /// </summary>
            public sealed class DocumentRelationDefinition : ManyToOneRelationDefinition<DocumentGroupDocument, Properties, Document>
            {
                
                public DocumentGroupDocumentDefinition Class { get; }
                public DocumentDefinition RelatedClass { get; }
                /// <summary>
                /// Returning null declares no inverse one-to-many relation on Document through this
                /// definition.
                /// </summary>
                public override IOneToManyRelationDefinition<Document, DocumentGroupDocument> RelatedRelation => null;
                /// <summary>
                /// Pairs the relation with the id property that stores its key.
                /// </summary>
                public override ManyToOneIdPropertyDefinition<DocumentGroupDocument, Properties> RelatedObjectIdProperty => Class.DocumentIdProperty;
    
                internal DocumentRelationDefinition(DocumentGroupDocumentDefinition @class) : base(@class, nameof(Document), @class.Model.Document)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Document;
                }
    
                protected override ObjectReference<Document> GetObjectReference(DocumentGroupDocument propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Document;
                }
    
                protected override ObjectReference<Document> SetObjectReference(DocumentGroupDocument propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Document> objectReference)
                {
                    // Interlocked.Exchange replaces the reference atomically, so a concurrent
                    // reader sees either the old or the new reference. The method returns the
                    // reference it stored.
                    Interlocked.Exchange(ref propertyStorage.Document, objectReference);
                    return objectReference;
                }
                
                protected override Document GetRelatedObject(DocumentGroupDocument propertyObject, Guid id)
                {
                    // Resolves the id through the Document cache of the owning object's library
                    // repository, so propertyObject.Library must be set before a lookup.
                    return propertyObject.Library.Repository.GetCache<Document>().GetItem(id);
                }
    
            }
            
            public sealed class DocumentGroupRelationDefinition : ManyToOneRelationDefinition<DocumentGroupDocument, Properties, DocumentGroup>
            {
                
                public DocumentGroupDocumentDefinition Class { get; }
                public DocumentGroupDefinition RelatedClass { get; }
                /// <summary>
                /// As with the document relation, no inverse one-to-many relation on DocumentGroup
                /// is declared here.
                /// </summary>
                public override IOneToManyRelationDefinition<DocumentGroup, DocumentGroupDocument> RelatedRelation => null;
                public override ManyToOneIdPropertyDefinition<DocumentGroupDocument, Properties> RelatedObjectIdProperty => Class.DocumentGroupIdProperty;
    
                internal DocumentGroupRelationDefinition(DocumentGroupDocumentDefinition @class) : base(@class, nameof(DocumentGroup), @class.Model.DocumentGroup)
                {
                    Class = @class;
                    RelatedClass = @class.Model.DocumentGroup;
                }
    
                protected override ObjectReference<DocumentGroup> GetObjectReference(DocumentGroupDocument propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.DocumentGroup;
                }
    
                protected override ObjectReference<DocumentGroup> SetObjectReference(DocumentGroupDocument propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<DocumentGroup> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.DocumentGroup, objectReference);
                    return objectReference;
                }
                
                protected override DocumentGroup GetRelatedObject(DocumentGroupDocument propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<DocumentGroup>().GetItem(id);
                }
    
            }
        }

        /// <summary>
        /// Used for materialization rather than creation. The instance starts with Guid.Empty and
        /// has no document or group assigned.
        /// </summary>
        private DocumentGroupDocument() : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary>
        /// Each created link gets a fresh Guid. Both arguments go through RequiresNotNull before
        /// either reference is assigned.
        /// </summary>
        internal DocumentGroupDocument(Document document, DocumentGroup documentGroup)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            document.RequiresNotNull(nameof (document));
            documentGroup.RequiresNotNull(nameof (documentGroup));
            Document = document;
            DocumentGroup = documentGroup;
        }

        /// <summary>
        /// Same as the other constructor with the arguments in the opposite order. Both end in the
        /// same state.
        /// </summary>
        internal DocumentGroupDocument(DocumentGroup documentGroup, Document document)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            documentGroup.RequiresNotNull(nameof (documentGroup));
            document.RequiresNotNull(nameof (document));
            DocumentGroup = documentGroup;
            Document = document;
        }

        /// <summary>
        /// Visits both ends as secondary after the base visit, so the visitor reaches the document
        /// and the group through this link without treating them as owned by it.
        /// </summary>
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
            visitor.VisitSecondary(Document, this);
            visitor.VisitSecondary(DocumentGroup, this);
        }
    }
}
