using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Groups.Group.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions
{
    /// <summary>
    /// Base for all group definitions. Each derived group class hides Model and BaseClass with
    /// narrower types, so which value a caller sees depends on the static type of the reference
    /// used.
    /// </summary>
    public class GroupDefinition : EntityDefinition
    {
        #region Properties

        /// <summary>
        /// The cast throws InvalidCastException if the base model is not an AtlasModelDefinition.
        /// The hiding member applies only when the object is reached through this type.
        /// </summary>
        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        /// <summary>
        /// This is get-only, so it can be assigned only during construction.
        /// </summary>
        public EntityDefinition BaseClass { get; }

        // Properties of this entity class
        public PackedTermIdPropertyDefinition PackedTermIdProperty { get; }

        // Relations of this entity class
        public PackedTermRelationDefinition PackedTermRelation { get; private set; }

        #endregion

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.Group"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public GroupDefinition(AtlasModelDefinition model)
            : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.Group))
        {
            BaseClass = model.Entity;
            OwnProperties.Add(PackedTermIdProperty = new(this));

            var baseRelationsInitializer = RelationsInitializer;
            var relations = OwnRelations;
            RelationsInitializer = () =>
            {
                baseRelationsInitializer();
                relations.Add(PackedTermRelation = new(this));
            };
        }

        /// <summary>
        /// For the definitions of the classes derived from <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.Group"/>.
        /// </summary>
        protected GroupDefinition(AtlasModelDefinition model, EntityDefinition baseClass, System.Type type)
            : base(model, baseClass, type)
        {
            BaseClass = baseClass;
        }
    }

    // DocumentGroup
    public class DocumentGroupDefinition : GroupDefinition
    {
        #region Properties

        /// <summary>
        /// This hides the GroupDefinition member with the same cast. Both read the same base.Model,
        /// so they always agree.
        /// </summary>
        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        /// <summary>
        /// This hides GroupDefinition.BaseClass rather than overriding it. Through a
        /// GroupDefinition reference the inherited EntityDefinition property is read, which is a
        /// separate backing value from this one.
        /// </summary>
        public new GroupDefinition BaseClass { get; }

        // Properties of this entity class
        public CoreModel.Groups.DocumentGroup.Properties.ProjectIdPropertyDefinition ProjectIdProperty { get; }

        // Relations of this entity class
        public CoreModel.Groups.DocumentGroup.Properties.ExplicitEntriesRelationDefinition ExplicitEntriesRelation { get; private set; }

        /// <summary>
        /// The relations have private setters, so only code in this class can assign them after
        /// construction. Until then they may still be null.
        /// </summary>
        public CoreModel.Groups.DocumentGroup.Properties.ProjectRelationDefinition ProjectRelation { get; private set; }

        #endregion

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public DocumentGroupDefinition(AtlasModelDefinition model)
            : base(model, model.Group, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup))
        {
            BaseClass = model.Group;
            OwnProperties.Add(ProjectIdProperty = new(this));

            var baseRelationsInitializer = RelationsInitializer;
            var relations = OwnRelations;
            RelationsInitializer = () =>
            {
                baseRelationsInitializer();
                relations.Add(ExplicitEntriesRelation = new(this));
                relations.Add(ProjectRelation = new(this));
            };
        }
    }

    // MemoGroup
    public class MemoGroupDefinition : GroupDefinition
    {
        #region Properties

        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        /// <summary>
        /// This hides the inherited BaseClass; a GroupDefinition reference reads a different value.
        /// </summary>
        public new GroupDefinition BaseClass { get; }

        // Properties of this entity class
        public CoreModel.Groups.MemoGroup.Properties.ProjectIdPropertyDefinition ProjectIdProperty { get; }

        // Relations of this entity class
        public CoreModel.Groups.MemoGroup.Properties.ExplicitEntriesRelationDefinition ExplicitEntriesRelation { get; private set; }

        public CoreModel.Groups.MemoGroup.Properties.ProjectRelationDefinition ProjectRelation { get; private set; }

        #endregion

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.MemoGroup"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public MemoGroupDefinition(AtlasModelDefinition model)
            : base(model, model.Group, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.MemoGroup))
        {
            BaseClass = model.Group;
            OwnProperties.Add(ProjectIdProperty = new(this));

            var baseRelationsInitializer = RelationsInitializer;
            var relations = OwnRelations;
            RelationsInitializer = () =>
            {
                baseRelationsInitializer();
                relations.Add(ExplicitEntriesRelation = new(this));
                relations.Add(ProjectRelation = new(this));
            };
        }
    }

    // NetworkViewGroup
    public class NetworkViewGroupDefinition : GroupDefinition
    {
        #region Properties

        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        /// <summary>
        /// This hides the inherited BaseClass; a GroupDefinition reference reads a different value.
        /// </summary>
        public new GroupDefinition BaseClass { get; }

        // Properties of this entity class
        public CoreModel.Groups.NetworkViewGroup.Properties.ProjectIdPropertyDefinition ProjectIdProperty { get; }

        // Relations of this entity class
        public CoreModel.Groups.NetworkViewGroup.Properties.ExplicitEntriesRelationDefinition ExplicitEntriesRelation { get; private set; }

        public CoreModel.Groups.NetworkViewGroup.Properties.ProjectRelationDefinition ProjectRelation { get; private set; }

        #endregion

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.NetworkViewGroup"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public NetworkViewGroupDefinition(AtlasModelDefinition model)
            : base(model, model.Group, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.NetworkViewGroup))
        {
            BaseClass = model.Group;
            OwnProperties.Add(ProjectIdProperty = new(this));

            var baseRelationsInitializer = RelationsInitializer;
            var relations = OwnRelations;
            RelationsInitializer = () =>
            {
                baseRelationsInitializer();
                relations.Add(ExplicitEntriesRelation = new(this));
                relations.Add(ProjectRelation = new(this));
            };
        }
    }

    // RelationTypeGroup
    public class RelationTypeGroupDefinition : GroupDefinition
    {
        #region Properties

        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        /// <summary>
        /// This hides the inherited BaseClass; a GroupDefinition reference reads a different value.
        /// </summary>
        public new GroupDefinition BaseClass { get; }

        // Properties of this entity class
        public CoreModel.Groups.RelationTypeGroup.Properties.ProjectIdPropertyDefinition ProjectIdProperty { get; }

        // Relations of this entity class
        public CoreModel.Groups.RelationTypeGroup.Properties.ExplicitEntriesRelationDefinition ExplicitEntriesRelation { get; private set; }

        public CoreModel.Groups.RelationTypeGroup.Properties.ProjectRelationDefinition ProjectRelation { get; private set; }

        #endregion

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.RelationTypeGroup"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public RelationTypeGroupDefinition(AtlasModelDefinition model)
            : base(model, model.Group, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.RelationTypeGroup))
        {
            BaseClass = model.Group;
            OwnProperties.Add(ProjectIdProperty = new(this));

            var baseRelationsInitializer = RelationsInitializer;
            var relations = OwnRelations;
            RelationsInitializer = () =>
            {
                baseRelationsInitializer();
                relations.Add(ExplicitEntriesRelation = new(this));
                relations.Add(ProjectRelation = new(this));
            };
        }
    }

    // TagGroup
    public class TagGroupDefinition : GroupDefinition
    {
        #region Properties

        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        /// <summary>
        /// This hides the inherited BaseClass; a GroupDefinition reference reads a different value.
        /// </summary>
        public new GroupDefinition BaseClass { get; }

        // Properties of this entity class
        public CoreModel.Groups.TagGroup.Properties.ProjectIdPropertyDefinition ProjectIdProperty { get; }

        // Relations of this entity class
        public CoreModel.Groups.TagGroup.Properties.ExplicitEntriesRelationDefinition ExplicitEntriesRelation { get; private set; }

        public CoreModel.Groups.TagGroup.Properties.ProjectRelationDefinition ProjectRelation { get; private set; }

        #endregion

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.TagGroup"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public TagGroupDefinition(AtlasModelDefinition model)
            : base(model, model.Group, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.TagGroup))
        {
            BaseClass = model.Group;
            OwnProperties.Add(ProjectIdProperty = new(this));

            var baseRelationsInitializer = RelationsInitializer;
            var relations = OwnRelations;
            RelationsInitializer = () =>
            {
                baseRelationsInitializer();
                relations.Add(ExplicitEntriesRelation = new(this));
                relations.Add(ProjectRelation = new(this));
            };
        }
    }
}
