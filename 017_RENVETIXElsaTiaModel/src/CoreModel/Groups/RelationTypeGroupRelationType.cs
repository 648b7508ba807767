/*
 * Models a link between one RelationType and one RelationTypeGroup, holding each side both as a
 * Guid id and as an object reference. The entity's properties read and write through static
 * definitions taken from AtlasModelDefinition.Current. Those definitions in turn read and write
 * the private fields of the nested Properties storage. The relation definitions turn an id into an
 * object through the library repository's cache for the related type. The three integrity checks
 * each run the base check first, then test stored ids, non-null references and references to
 * deleted objects in turn.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Threading;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;


namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
   [InternalDoNotObfuscate]
   public class RelationTypeGroupRelationType : JunctionEntity
   {
      /// <summary>
      /// A missing side counts as deleted because of the "?? true" fallbacks, so a link with a null
      /// RelationType reports true even if its group is live.
      /// </summary>
      public override bool IsReferredEntityDeleted
         => (RelationType?.IsDeleted ?? true) || (RelationTypeGroup?.IsDeleted ?? true);

      internal override void CheckDataIntegrity(IntegrityCheckContext context)
      {
         base.CheckDataIntegrity(context);
         // Data integrity works on the stored ids, so it can flag a link whose related row is
         // absent before any object reference has been resolved.
         context.CheckItemExists<RelationTypeGroup>(this, RelationTypeGroupId, nameof(RelationTypeGroupId));
         context.CheckItemExists<RelationType>(this, RelationTypeId, nameof(RelationType));
      }

      internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
      {
         base.CheckModelIntegrity(context, primaryRelationReachable);
         // Model integrity needs both references to be present, so a link that only carries ids
         // fails here.
         context.CheckNotNull(this, RelationTypeGroup, nameof(RelationTypeGroup));
         context.CheckNotNull(this, RelationType, nameof(RelationType));
      }

      internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
      {
         base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

         // primaryRelationReachable is passed through unchanged, so the context decides how a
         // reference to a deleted side is judged.
         context.CheckReferenceToDeletedObject(this, primaryRelationReachable, RelationType, nameof(RelationType));
         context.CheckReferenceToDeletedObject(this, primaryRelationReachable, RelationTypeGroup, nameof(RelationTypeGroup));
      }

      /// <summary>
      /// Gives a typed view of DefinitionOverride; the cast holds because the override returns the
      /// RelationTypeGroupRelationType member of the current model definition.
      /// </summary>
      public RelationTypeGroupRelationTypeDefinition Definition => (RelationTypeGroupRelationTypeDefinition) DefinitionOverride;

      private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.RelationTypeGroupRelationType;

      /// <summary>
      /// Supplies the nested Properties type, whose private fields the definitions below read and
      /// write for this entity.
      /// </summary>
      protected override PropertyObject.Properties CreatePropertyStorage()
      {
         return new Properties();
      }

      /// <summary>
      /// The raw id is hidden from editor completion, and its private setter keeps writes inside
      /// this class and its definitions.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      public Guid RelationTypeId 
      {
         get => GetProperty(Properties.RelationTypeIdProperty);
         private set => SetProperty(Properties.RelationTypeIdProperty, value);
      }

      /// <summary>
      /// NotMapped leaves the object reference out of schema mapping, and RelationTypeProperty can
      /// resolve it from RelationTypeId through the repository cache.
      /// </summary>
      [NotMapped]
      public RelationType RelationType
      {
         get => GetProperty(Properties.RelationTypeProperty);
         private set => SetProperty(Properties.RelationTypeProperty, value);
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      public Guid RelationTypeGroupId 
      {
         get => GetProperty(Properties.RelationTypeGroupIdProperty);
         private set => SetProperty(Properties.RelationTypeGroupIdProperty, value);
      }

      [NotMapped]
      public RelationTypeGroup RelationTypeGroup
      {
         get => GetProperty(Properties.RelationTypeGroupProperty);
         private set => SetProperty(Properties.RelationTypeGroupProperty, value);
      }

      /// <summary>
      /// Used for materialization, so it passes an empty Guid rather than generating a new
      /// identity.
      /// </summary>
      private RelationTypeGroupRelationType() : base(InstantiationReason.Materialization, Guid.Empty)
      {
      }

      /// <summary>
      /// Creation path: a fresh Guid is generated and both arguments must be non-null before either
      /// reference is assigned, so a failed check leaves no half-set link.
      /// </summary>
      internal RelationTypeGroupRelationType(RelationType relationType, RelationTypeGroup relationTypeGroup) : base(InstantiationReason.Creation, Guid.NewGuid())
      {
         Contract.RequiresNotNull(relationType, nameof(relationType));
         Contract.RequiresNotNull(relationTypeGroup, nameof(relationTypeGroup));

         RelationType = relationType;
         RelationTypeGroup = relationTypeGroup;
      }

      /// <summary>
      /// Same as the other creating constructor with the parameters swapped, so either side may be
      /// passed first; here the group reference is assigned before the relation type.
      /// </summary>
      internal RelationTypeGroupRelationType(RelationTypeGroup relationTypeGroup, RelationType relationType) : base(InstantiationReason.Creation, Guid.NewGuid())
      {
         Contract.RequiresNotNull(relationTypeGroup, nameof(relationTypeGroup));
         Contract.RequiresNotNull(relationType, nameof(relationType));

         RelationTypeGroup = relationTypeGroup;
         RelationType = relationType;
      }

      /// <summary>
      /// After the base visit, both related objects are visited as secondary with this link passed
      /// as the referrer, relation type first and then group.
      /// </summary>
      internal override void AcceptSecondary(ProjectVisitorHelper visitor)
      {
         base.AcceptSecondary(visitor);
         visitor.VisitSecondary(RelationType, this);
         visitor.VisitSecondary(RelationTypeGroup, this);
      }

      /// <summary>
      /// Per-instance storage; the fields are private but reachable from the nested definition
      /// classes, which are the only code shown touching them.
      /// </summary>
      public class Properties : JunctionEntity.Properties
      {
         public Properties() { }

         private Guid RelationTypeId;

         /// <summary>
         /// Holds an ObjectReference rather than the object itself; it is swapped as a whole by
         /// SetObjectReference.
         /// </summary>
         private ObjectReference<RelationType> RelationType;

         private Guid RelationTypeGroupId;

         private ObjectReference<RelationTypeGroup> RelationTypeGroup;

         /// <summary>
         /// These static fields are captured from AtlasModelDefinition.Current when Properties is
         /// first initialized, so the model that is current at that moment supplies the definitions
         /// for every later instance.
         /// </summary>
         internal static readonly RelationTypeIdPropertyDefinition RelationTypeIdProperty = AtlasModelDefinition.Current.RelationTypeGroupRelationType.RelationTypeIdProperty;

         internal static readonly RelationTypeRelationDefinition RelationTypeProperty = AtlasModelDefinition.Current.RelationTypeGroupRelationType.RelationTypeRelation;

         internal static readonly RelationTypeGroupIdPropertyDefinition RelationTypeGroupIdProperty = AtlasModelDefinition.Current.RelationTypeGroupRelationType.RelationTypeGroupIdProperty;

         internal static readonly RelationTypeGroupRelationDefinition RelationTypeGroupProperty = AtlasModelDefinition.Current.RelationTypeGroupRelationType.RelationTypeGroupRelation;

         /// <summary>
         /// Maps the "RelationTypeGroupId" property to the RelationTypeGroupId storage field; the
         /// transaction argument is not used for the read or the write.
         /// </summary>
         public sealed class RelationTypeGroupIdPropertyDefinition : ManyToOneIdPropertyDefinition<RelationTypeGroupRelationType, Properties>
         {
            public RelationTypeGroupRelationTypeDefinition Class { get; }

            internal RelationTypeGroupIdPropertyDefinition(RelationTypeGroupRelationTypeDefinition @class)
               : base(@class, @"RelationTypeGroupId")
            {
               Class = @class;
            }

            protected override Guid GetPropertyValue(RelationTypeGroupRelationType propertyObject, Properties propertyStorage, Transaction transaction)
            {
               return propertyStorage.RelationTypeGroupId;
            }

            protected override void SetPropertyValue(RelationTypeGroupRelationType propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
            {
               propertyStorage.RelationTypeGroupId = value;
            }
         }
         /// <summary>
         /// Maps the "RelationTypeId" property to the RelationTypeId storage field, ignoring the
         /// transaction just like the group id definition.
         /// </summary>
         public sealed class RelationTypeIdPropertyDefinition : ManyToOneIdPropertyDefinition<RelationTypeGroupRelationType, Properties>
         {
            public RelationTypeGroupRelationTypeDefinition Class { get; }

            internal RelationTypeIdPropertyDefinition(RelationTypeGroupRelationTypeDefinition @class)
               : base(@class, @"RelationTypeId")
            {
               Class = @class;
            }

            protected override Guid GetPropertyValue(RelationTypeGroupRelationType propertyObject, Properties propertyStorage, Transaction transaction)
            {
               return propertyStorage.RelationTypeId;
            }

            protected override void SetPropertyValue(RelationTypeGroupRelationType propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
            {
               propertyStorage.RelationTypeId = value;
            }
         }
         /// <summary>
         /// Many-to-one relation from the link to its RelationType, named "RelationType" and
         /// targeting the model's RelationType class.
         /// </summary>
         public sealed class RelationTypeRelationDefinition : ManyToOneRelationDefinition<RelationTypeGroupRelationType, Properties, RelationType>
         {
            public RelationTypeGroupRelationTypeDefinition Class { get; }

            public RelationTypeDefinition RelatedClass { get; }

            /// <summary>
            /// Returns null, so no inverse one-to-many relation is declared on RelationType for
            /// these links.
            /// </summary>
            public override IOneToManyRelationDefinition<RelationType, RelationTypeGroupRelationType> RelatedRelation => null;

            /// <summary>
            /// Ties this relation to the id property that holds the related object's key.
            /// </summary>
            public override ManyToOneIdPropertyDefinition<RelationTypeGroupRelationType, Properties> RelatedObjectIdProperty
               => Class.RelationTypeIdProperty;

            internal RelationTypeRelationDefinition(RelationTypeGroupRelationTypeDefinition @class)
               : base(@class
                      , @"RelationType"
                      , @class.Model.RelationType
                     )
            {
               Class = @class;
               RelatedClass = @class.Model.RelationType;
            }

            protected override ObjectReference<RelationType> GetObjectReference(RelationTypeGroupRelationType propertyObject, Properties propertyStorage, Transaction transaction)
            {
               return propertyStorage.RelationType;
            }

            protected override ObjectReference<RelationType> SetObjectReference(RelationTypeGroupRelationType propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<RelationType> objectReference)
            {
               // Interlocked.Exchange replaces the whole reference atomically, so a concurrent
               // reader sees either the old or the new reference. The method returns the reference
               // passed in, not the previous one that Exchange yields.
               Interlocked.Exchange(ref propertyStorage.RelationType, objectReference);
               return objectReference;
            }

            protected override RelationType GetRelatedObject(RelationTypeGroupRelationType propertyObject, Guid id)
            {
               // Resolves an id through the RelationType cache of the owning library's repository;
               // what an unknown id yields depends on that cache.
               return propertyObject.Library.Repository.GetCache<RelationType>().GetItem(id);
            }
         }
         /// <summary>
         /// Mirror of RelationTypeRelationDefinition for the group side, named "RelationTypeGroup"
         /// and linked to RelationTypeGroupIdProperty.
         /// </summary>
         public sealed class RelationTypeGroupRelationDefinition : ManyToOneRelationDefinition<RelationTypeGroupRelationType, Properties, RelationTypeGroup>
         {
            public RelationTypeGroupRelationTypeDefinition Class { get; }

            public RelationTypeGroupDefinition RelatedClass { get; }

            /// <summary>
            /// Null here as well, so RelationTypeGroup declares no inverse collection of links
            /// through this definition.
            /// </summary>
            public override IOneToManyRelationDefinition<RelationTypeGroup, RelationTypeGroupRelationType> RelatedRelation => null;

            public override ManyToOneIdPropertyDefinition<RelationTypeGroupRelationType, Properties> RelatedObjectIdProperty
               => Class.RelationTypeGroupIdProperty;

            internal RelationTypeGroupRelationDefinition(RelationTypeGroupRelationTypeDefinition @class)
               : base(@class
                      , @"RelationTypeGroup"
                      , @class.Model.RelationTypeGroup
                     )
            {
               Class = @class;
               RelatedClass = @class.Model.RelationTypeGroup;
            }

            protected override ObjectReference<RelationTypeGroup> GetObjectReference(RelationTypeGroupRelationType propertyObject, Properties propertyStorage, Transaction transaction)
            {
               return propertyStorage.RelationTypeGroup;
            }

            protected override ObjectReference<RelationTypeGroup> SetObjectReference(RelationTypeGroupRelationType propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<RelationTypeGroup> objectReference)
            {
               // Same atomic swap as the relation type side, again returning the new reference.
               Interlocked.Exchange(ref propertyStorage.RelationTypeGroup, objectReference);
               return objectReference;
            }

            protected override RelationTypeGroup GetRelatedObject(RelationTypeGroupRelationType propertyObject, Guid id)
            {
               // Looks the group up in the RelationTypeGroup cache of the same repository.
               return propertyObject.Library.Repository.GetCache<RelationTypeGroup>().GetItem(id);
            }
         }
      }
   }
}
