/*
 * Describes the Link entity within an AtlasModelDefinition. The constructor adds four property
 * definitions at once and replaces RelationsInitializer with a closure that first runs the
 * inherited initializer, then adds four relation definitions in order. The relation properties
 * stay null until whoever owns the model invokes that initializer.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Link.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions
{
    public class LinkDefinition : EntityDefinition
    {
        #region Properties

        /// <summary>
        /// Hides the inherited Model and casts it, so callers reach AtlasModelDefinition members
        /// without casting themselves.
        /// </summary>
        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        public EntityDefinition BaseClass { get; }

        // Properties of this entity class
        public ProjectIdPropertyDefinition ProjectIdProperty { get; }

        public RelationTypeIdPropertyDefinition RelationTypeIdProperty { get; }

        public SourceIdPropertyDefinition SourceIdProperty { get; }

        public TargetIdPropertyDefinition TargetIdProperty { get; }

        // Relations of this entity class
        public ProjectRelationDefinition ProjectRelation { get; private set; }

        public RelationTypeRelationDefinition RelationTypeRelation { get; private set; }

        public SourceRelationDefinition SourceRelation { get; private set; }

        public TargetRelationDefinition TargetRelation { get; private set; }

        #endregion

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Link"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public LinkDefinition(AtlasModelDefinition model)
            : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Link))
        {
            BaseClass = model.Entity;
            OwnProperties.Add(ProjectIdProperty = new(this));
            OwnProperties.Add(RelationTypeIdProperty = new(this));
            OwnProperties.Add(SourceIdProperty = new(this));
            OwnProperties.Add(TargetIdProperty = new(this));

            // Captured before reassignment so the closure calls the inherited initializer; reading
            // RelationsInitializer inside the closure would call the closure itself and recurse
            // without end.
            var baseRelationsInitializer = RelationsInitializer;
            var relations = OwnRelations;
            // Invoking this more than once would add each relation again and replace the four
            // relation properties.
            RelationsInitializer = () =>
            {
                baseRelationsInitializer();
                relations.Add(ProjectRelation = new(this));
                relations.Add(RelationTypeRelation = new(this));
                relations.Add(SourceRelation = new(this));
                relations.Add(TargetRelation = new(this));
            };
        }
    }
}
