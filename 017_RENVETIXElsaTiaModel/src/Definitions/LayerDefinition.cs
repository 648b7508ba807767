using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Layer.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions
{
    // Layer
    public class LayerDefinition : EntityDefinition
    {
        #region Properties

        /// <summary>
        /// The cast throws InvalidCastException if the base model is not an AtlasModelDefinition.
        /// </summary>
        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        public EntityDefinition BaseClass { get; }

        // Properties of this entity class
        public NumberPropertyDefinition NumberProperty { get; }
        public SourceIdPropertyDefinition SourceIdProperty { get; }

        // Relations of this entity class
        public QuotationsRelationDefinition QuotationsRelation { get; private set; }

        /// <summary>
        /// Only this class can assign the relations, through their private setters, so they may be
        /// null before that happens.
        /// </summary>
        public SourceRelationDefinition SourceRelation { get; private set; }

        #endregion

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Layer"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public LayerDefinition(AtlasModelDefinition model)
            : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Layer))
        {
            BaseClass = model.Entity;
            OwnProperties.Add(NumberProperty = new(this));
            OwnProperties.Add(SourceIdProperty = new(this));

            var baseRelationsInitializer = RelationsInitializer;
            var relations = OwnRelations;
            RelationsInitializer = () =>
            {
                baseRelationsInitializer();
                relations.Add(QuotationsRelation = new(this));
                relations.Add(SourceRelation = new(this));
            };
        }
    }
}
