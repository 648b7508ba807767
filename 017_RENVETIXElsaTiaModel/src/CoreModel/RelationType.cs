using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
  [InternalDoNotObfuscate]
  public class RelationType : Entity
  {
    #region Implementation of public properties (api)

    /// <summary>
    /// Returns all entries of this relation with this relation type explicitly.
    /// </summary>
    /// <value>
    /// The explicit entries.
    /// </value>
    [NotMapped]
    public IEnumerable<Link> ExplicitEntries => Project.Links.Where(l => l.RelationType == this);

    public override EntityType EntityType => EntityType.RelationType;

    #endregion

    #region Instantiation

    /// <summary>
    /// This constructor is only used for materializing objects from the repository, therefore the properties are left uninitialized.
    /// </summary>
    private RelationType() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
    {
    }

    private RelationType(string name, User author, User owner)
      : base(
        InstantiationReason.Creation,
        Guid.NewGuid(),
        name,
        author,
        owner)
    {
    }

    /// <param name="legacyId">For internal use only.</param>
    public RelationType(string legacyId, string name, bool symmetric, RelationCategory category,
                        User author,
                        User owner)
      : this(name, author, owner)
    {
      LegacyId = legacyId;
      IsSymmetric = symmetric;
      Category = category;
    }

    /// <param name="legacyId">For internal use only.</param>
    public RelationType(string legacyId, string name, bool symmetric, RelationTypeDashStyle lineStyle, RelationCategory category,
                        User author, User owner)
      : this(legacyId, name, symmetric, category, author, owner)
    {
      LineStyle = lineStyle;
    }

#if !SILVERLIGHT

    public RelationType(string name, bool symmetric, RelationTypeDashStyle lineStyle, RelationCategory category,
                        User creator)
      : this(string.Empty, name, symmetric, lineStyle, category, creator, creator)
    {
    }

#endif

#if !SILVERLIGHT

    /// <summary>
    /// For internal use only.
    /// </summary>
    public RelationType(string name, bool symmetric, RelationCategory category,
                        User creator, RelationTypeDashStyle lineStyle)
      : this(string.Empty, name, symmetric, lineStyle, category, creator, creator)
    {
    }

#endif

    internal RelationType(string name, bool symmetric, RelationTypeDashStyle lineStyle,
                          RelationCategory category,
                          User author, User owner, Guid id, DateTime timestamp)
      : this(null, name, symmetric, lineStyle, category, null, owner, id)
    {
      RecordCreation(author, timestamp);
    }

    private RelationType(string legacyId, string name, bool symmetric, RelationTypeDashStyle lineStyle,
                         RelationCategory category,
                         User author, User owner, Guid id)
      : base(
        InstantiationReason.Creation,
        id, name, author, owner)
    {
      LegacyId = legacyId;
      IsSymmetric = symmetric;
      Category = category;
      LineStyle = lineStyle;
    }

    /// <param name="legacyId">Used for importing, is not set if null.</param>
    public static RelationType Recreate(Guid? guid, string name, string legacyId, bool symmetric, RelationTypeDashStyle lineStyle,
                                        RelationCategory category, User owner)
    {
      return new RelationType(legacyId, name, symmetric, lineStyle, category,
                              null, owner, guid ?? Guid.NewGuid());
    }

    public static RelationType Recreate(Guid guid, string name, bool symmetric, RelationTypeDashStyle lineStyle,
                                        RelationCategory category, User owner)
    {
      return new RelationType(string.Empty, name, symmetric, lineStyle, category,
                              null, owner, guid);
    }

    internal static RelationType CreateDefault(Guid id, string name, string legacyId, bool symmetric,
                                               RelationTypeDashStyle lineStyle, RelationCategory category,
                                               User author, User owner, DateTime timestamp)
    {
      RelationType relationType = new RelationType(legacyId, name, symmetric, lineStyle, category,
                                                   null, owner, id);
      relationType.RecordCreation(author, timestamp);

      return relationType;
    }

    #endregion
    #region Internal methods

    internal void TakeAttributesFrom(RelationType relationType)
    {
      IsSymmetric = relationType.IsSymmetric;
      Category = relationType.Category;
      LineStyle = relationType.LineStyle;
    }

    internal override void CheckDataIntegrity(IntegrityCheckContext context)
    {
      base.CheckDataIntegrity(context);

      context.CheckItemExists<Project>(this, ProjectId, "ProjectId");
    }

    internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
      base.CheckModelIntegrity(context, primaryRelationReachable);

      context.CheckNotNull(this, Project, "Project");
      context.CheckRelationTypeNames(Project.RelationTypes.Where(rt => rt.Category == RelationCategory.CodeCodeRelation),
                                     RelationCategory.CodeCodeRelation);
      context.CheckRelationTypeNames(Project.RelationTypes.Where(rt => rt.Category == RelationCategory.QuotationQuotationRelation),
                                     RelationCategory.QuotationQuotationRelation);
    }

    internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
      base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

      context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Project, "Project");
    }

    #endregion

    #region Property Objects - Entity-specific content (do not modify this section)

    public RENVETIX.ElsaTia.Model.Definitions.RelationTypeDefinition Definition
    {
      get {return (RENVETIX.ElsaTia.Model.Definitions.RelationTypeDefinition)DefinitionOverride; }
    }

    private protected override RENVETIX.ElsaTia.CoreFramework.Definitions.ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.RelationType;

    protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage() {
      return new Properties();
    }

    public RelationCategory Category
    {
      get { return GetProperty<RelationType, RelationCategory>(Properties.CategoryProperty); }
      set { SetProperty(Properties.CategoryProperty, value); }
    }

    public bool IsSymmetric
    {
      get { return GetProperty<RelationType, bool>(Properties.IsSymmetricProperty); }
      set { SetProperty(Properties.IsSymmetricProperty, value); }
    }

    /// <summary>
    /// Whether links of this type chain (A to B and B to C give A to C), as the semantic operators
    /// (up, down, siblings) follow them. The model stores no flag of its own for it: the directed,
    /// not symmetric, types are the transitive ones.
    /// </summary>
    public bool IsTransitive => !IsSymmetric;

    public string? LegacyId
    {
      get { return GetProperty<RelationType, string>(Properties.LegacyIdProperty); }
      set { SetProperty(Properties.LegacyIdProperty, value); }
    }

    public RelationTypeDashStyle LineStyle
    {
      get { return GetProperty<RelationType, RelationTypeDashStyle>(Properties.LineStyleProperty); }
      set { SetProperty(Properties.LineStyleProperty, value); }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Guid ProjectId
    {
      get { return GetProperty<RelationType, Guid>(Properties.ProjectIdProperty); }
      private set { SetProperty(Properties.ProjectIdProperty, value); }
    }

    [NotMapped]
    public Project Project
    {
      get { return GetProperty<RelationType, Project>(Properties.ProjectProperty); }
      set { SetProperty(Properties.ProjectProperty, value); }
    }


    internal override void AcceptSecondary(ProjectVisitorHelper visitor) {
      base.AcceptSecondary(visitor);
      visitor.VisitSecondary(Project, this);
    }

#pragma warning disable CS0109 // Member does not hide inherited member; new keyword is not required
    public new class Properties: Entity.Properties {
      // ReSharper disable InconsistentNaming

      private RelationCategory Category;
      private bool IsSymmetric;
      private string? LegacyId;
      private RelationTypeDashStyle LineStyle;
      private Guid ProjectId;
      private ObjectReference<Project>? Project;

      internal static readonly CategoryPropertyDefinition             CategoryProperty             = AtlasModelDefinition.Current.RelationType.CategoryProperty;
      internal static readonly IsSymmetricPropertyDefinition           IsSymmetricProperty           = AtlasModelDefinition.Current.RelationType.IsSymmetricProperty;
      internal static readonly LegacyIdPropertyDefinition             LegacyIdProperty             = AtlasModelDefinition.Current.RelationType.LegacyIdProperty;
      internal static readonly LineStylePropertyDefinition            LineStyleProperty            = AtlasModelDefinition.Current.RelationType.LineStyleProperty;
      internal static readonly ProjectIdPropertyDefinition            ProjectIdProperty            = AtlasModelDefinition.Current.RelationType.ProjectIdProperty;
      internal static readonly ProjectRelationDefinition              ProjectProperty              = AtlasModelDefinition.Current.RelationType.ProjectRelation;

      public sealed class CategoryPropertyDefinition : RENVETIX.ElsaTia.CoreFramework.Definitions.PropertyDefinition<RelationType, RelationType.Properties, RelationCategory> {
        public new RelationTypeDefinition Class { get; }
        internal CategoryPropertyDefinition([NotNull] RelationTypeDefinition @class) : base(@class, "Category") {
          Class = @class;
        }
        protected override RelationCategory GetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) {
          return propertyStorage.Category;
        }
        protected override void SetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, RelationCategory value) {
          propertyStorage.Category = value;
        }
      }

      public sealed class IsSymmetricPropertyDefinition : RENVETIX.ElsaTia.CoreFramework.Definitions.PropertyDefinition<RelationType, RelationType.Properties, bool> {
        public new RelationTypeDefinition Class { get; }
        internal IsSymmetricPropertyDefinition([NotNull] RelationTypeDefinition @class) : base(@class, "IsSymmetric") {
          Class = @class;
        }
        protected override bool GetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) {
          return propertyStorage.IsSymmetric;
        }
        protected override void SetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, bool value) {
          propertyStorage.IsSymmetric = value;
        }
      }

      public sealed class LegacyIdPropertyDefinition : RENVETIX.ElsaTia.CoreFramework.Definitions.PropertyDefinition<RelationType, RelationType.Properties, string?> {
        public new RelationTypeDefinition Class { get; }
        internal LegacyIdPropertyDefinition([NotNull] RelationTypeDefinition @class) : base(@class, "LegacyId") {
          Class = @class;
        }
        protected override string? GetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) {
          return propertyStorage.LegacyId;
        }
        protected override void SetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, string? value) {
          propertyStorage.LegacyId = value;
        }
      }

      public sealed class LineStylePropertyDefinition : RENVETIX.ElsaTia.CoreFramework.Definitions.PropertyDefinition<RelationType, RelationType.Properties, RelationTypeDashStyle> {
        public new RelationTypeDefinition Class { get; }
        internal LineStylePropertyDefinition([NotNull] RelationTypeDefinition @class) : base(@class, "LineStyle") {
          Class = @class;
        }
        protected override RelationTypeDashStyle GetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) {
          return propertyStorage.LineStyle;
        }
        protected override void SetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, RelationTypeDashStyle value) {
          propertyStorage.LineStyle = value;
        }
      }

      public  sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<RelationType, RelationType.Properties> {
        public new RelationTypeDefinition Class { get; }
        internal ProjectIdPropertyDefinition([NotNull] RelationTypeDefinition @class) : base(@class, "ProjectId") {
          Class = @class;
        }
        protected override Guid GetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) {
          return propertyStorage.ProjectId;
        }
        protected override void SetPropertyValue(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value) {
          propertyStorage.ProjectId = value;
        }
      }

      public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<RelationType, RelationType.Properties, Project> {
        public new RelationTypeDefinition Class { get; }
        public ProjectDefinition RelatedClass { get; }

        public override IOneToManyRelationDefinition<Project, RelationType> RelatedRelation {
          get {
            return RelatedClass.RelationTypesRelation;
          }
        }
        public override ManyToOneIdPropertyDefinition<RelationType, RelationType.Properties> RelatedObjectIdProperty {
          get {
            return Class.ProjectIdProperty;
          }
        }
        internal ProjectRelationDefinition([NotNull] RelationTypeDefinition @class) : base(@class, "Project", @class.Model.Project) {
          Class = @class;
          RelatedClass = @class.Model.Project;
        }
        protected override ObjectReference<Project>? GetObjectReference(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction) {
          return propertyStorage.Project;
        }
        protected override ObjectReference<Project>? SetObjectReference(RelationType propertyObject, RelationType.Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, ObjectReference<Project>? objectReference) {
         System.Threading.Interlocked.Exchange(ref propertyStorage.Project, objectReference);
          return objectReference;
        }
        protected override Project? GetRelatedObject(RelationType propertyObject, Guid id) {
          return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
        }
      }
    } // end of class Properties

    // end of section: Entity-Specific Content #########################################################

    #endregion
  } // End of RelationType
}
