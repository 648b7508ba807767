/*
 * Describes the junction entity linking a tag group to a tag. Building the definition adds the
 * TagGroupId and TagId property definitions and wraps RelationsInitializer. The wrapped
 * initializer, once invoked, runs the prior chain and then adds new Tag and TagGroup relation
 * definitions to OwnRelations. FinalizeRelationsInitialization wraps it again so that both
 * relation properties take the base class definition's values.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Groups.TagGroupTag.Properties;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class TagGroupTagDefinition : JunctionEntityDefinition
{
    public AtlasModelDefinition                        Model    => base.Model;
    public JunctionEntityDefinition                    BaseClass{ get; }
    public TagGroupIdPropertyDefinition                TagGroupIdProperty { get; }
    public TagIdPropertyDefinition                     TagIdProperty { get; }
    /// <summary>
    /// Remains null until RelationsInitializer is run, so code reading it right after construction
    /// sees null.
    /// </summary>
    public TagRelationDefinition                       TagRelation { get; private set; } = null!;
    public TagGroupRelationDefinition                  TagGroupRelation { get; private set; } = null!;

    public override void FinalizeRelationsInitialization()
    {
        var baseClass = (TagGroupTagDefinition)BaseClass;
        
        var baseRelationsInitializer = RelationsInitializer;

        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            TagRelation = baseClass.TagRelation;
    		TagGroupRelation = baseClass.TagGroupRelation;
        };
    }
    
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(TagRelation = new TagRelationDefinition(this));
            relations.Add(TagGroupRelation = new TagGroupRelationDefinition(this));
        };
    }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.TagGroupTag"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public TagGroupTagDefinition(AtlasModelDefinition model)
        : base(model, model.JunctionEntity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.TagGroupTag))
    {
        BaseClass = model.JunctionEntity;
        // Each property definition is stored in its get-only property and added to OwnProperties
        // in a single expression, so both hold the same instance.
        OwnProperties.Add(TagGroupIdProperty = new(this));
        OwnProperties.Add(TagIdProperty = new(this));
        FinalizeRelationInitialization(OwnRelations);
    }
}
