/*
 * Models the junction entity joining a network view group to a network view. The constructor adds
 * two id property definitions and wraps RelationsInitializer. The wrapped initializer, when
 * invoked later, first runs the previous chain and then creates the NetworkView and
 * NetworkViewGroup relation definitions, adding them to OwnRelations.
 * FinalizeRelationsInitialization adds another wrapper that points the same two properties at the
 * base class definition's relations.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Groups.NetworkViewGroupNetworkView.Properties;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class NetworkViewGroupNetworkViewDefinition : JunctionEntityDefinition
{
    public AtlasModelDefinition                        Model    => base.Model;
    public JunctionEntityDefinition                    BaseClass{ get; }
    public NetworkViewGroupIdPropertyDefinition        NetworkViewGroupIdProperty { get; }
    public NetworkViewIdPropertyDefinition             NetworkViewIdProperty { get; }
    /// <summary>
    /// Assigned only inside the relations initializer, either to a newly created definition or to
    /// the base class's value.
    /// </summary>
    public NetworkViewRelationDefinition               NetworkViewRelation { get; private set; } = null!;
    public NetworkViewGroupRelationDefinition          NetworkViewGroupRelation { get; private set; } = null!;

    public override void FinalizeRelationsInitialization()
    {
        var baseClass = (NetworkViewGroupNetworkViewDefinition)BaseClass;
        
        var baseRelationsInitializer = RelationsInitializer;

        RelationsInitializer = () =>
        {
            // Earlier steps run first, so these assignments replace whatever an earlier step set.
            // When the constructor's step is already in the chain, the relations it created remain
            // in OwnRelations, while these properties end up pointing at the base class's
            // instances.
            baseRelationsInitializer();
            NetworkViewRelation = baseClass.NetworkViewRelation;
    		NetworkViewGroupRelation = baseClass.NetworkViewGroupRelation;
        };
    }
    
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(NetworkViewRelation = new NetworkViewRelationDefinition(this));
            relations.Add(NetworkViewGroupRelation = new NetworkViewGroupRelationDefinition(this));
        };
    }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.NetworkViewGroupNetworkView"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public NetworkViewGroupNetworkViewDefinition(AtlasModelDefinition model)
        : base(model, model.JunctionEntity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.NetworkViewGroupNetworkView))
    {
        BaseClass = model.JunctionEntity;
        OwnProperties.Add(NetworkViewGroupIdProperty = new(this));
        OwnProperties.Add(NetworkViewIdProperty = new(this));
        FinalizeRelationInitialization(OwnRelations);
    }
}
