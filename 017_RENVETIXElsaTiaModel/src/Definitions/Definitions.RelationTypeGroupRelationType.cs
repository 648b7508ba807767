/*
 * Defines the junction entity that places a relation type in a relation type group. Construction
 * adds the RelationTypeGroupId and RelationTypeId property definitions. It then layers a step onto
 * RelationsInitializer that later creates the RelationType and RelationTypeGroup relation
 * definitions and adds them to OwnRelations. The FinalizeRelationsInitialization override layers a
 * further step that reuses the base class definition's two relations. Each layer calls the earlier
 * ones before doing its own work.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Groups.RelationTypeGroupRelationType.Properties;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class RelationTypeGroupRelationTypeDefinition : JunctionEntityDefinition
{
    public AtlasModelDefinition                        Model    => base.Model;
    /// <summary>
    /// Redeclared with the narrower JunctionEntityDefinition type. It holds the model's
    /// JunctionEntity, the same object passed to the base constructor.
    /// </summary>
    public JunctionEntityDefinition                    BaseClass{ get; }
    public RelationTypeGroupIdPropertyDefinition       RelationTypeGroupIdProperty { get; }
    public RelationTypeIdPropertyDefinition            RelationTypeIdProperty { get; }
    public RelationTypeRelationDefinition              RelationTypeRelation { get; private set; } = null!;
    public RelationTypeGroupRelationDefinition         RelationTypeGroupRelation { get; private set; } = null!;

    public override void FinalizeRelationsInitialization()
    {
        var baseClass = (RelationTypeGroupRelationTypeDefinition)BaseClass;
        
        var baseRelationsInitializer = RelationsInitializer;

        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            RelationTypeRelation = baseClass.RelationTypeRelation;
    		RelationTypeGroupRelation = baseClass.RelationTypeGroupRelation;
        };
    }
    
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(RelationTypeRelation = new RelationTypeRelationDefinition(this));
            relations.Add(RelationTypeGroupRelation = new RelationTypeGroupRelationDefinition(this));
        };
    }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.RelationTypeGroupRelationType"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public RelationTypeGroupRelationTypeDefinition(AtlasModelDefinition model)
        : base(model, model.JunctionEntity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.RelationTypeGroupRelationType))
    {
        // Order matters. The property definitions go into OwnProperties before the initializer is
        // wrapped, and the relation definitions only come into being when RelationsInitializer is
        // invoked later.
        BaseClass = model.JunctionEntity;
        OwnProperties.Add(RelationTypeGroupIdProperty = new(this));
        OwnProperties.Add(RelationTypeIdProperty = new(this));
        FinalizeRelationInitialization(OwnRelations);
    }
}
