using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.NetworkView.Properties;


namespace RENVETIX.ElsaTia.Model.Definitions
{
// Network View element.
// A network view depicts relations among all kinds of Network View elements.
// On the one hand, network views serve to visualize and illustrate (intermediate) analytical results.
// On the other hand, they help to think about the data by his-/herself in detail and comprehensively.
// They function as structuring and status display instance after every single coding step.
public class NetworkViewDefinition : EntityDefinition
{
    /// <summary>
    /// Same object as base.Model, exposed under the Atlas model type so callers need no cast.
    /// </summary>
    public new AtlasModelDefinition Model => base.Model;
    public EntityDefinition BaseClass { get; }
    /// <summary>
    /// Separate from ProjectIdProperty, so a network view carries two project ids, each backing its
    /// own relation.
    /// </summary>
    public AdHocProjectIdPropertyDefinition AdHocProjectIdProperty { get; }
    public IsDirtyPropertyDefinition IsDirtyProperty { get; }
    public LastUsedLayoutPropertyDefinition LastUsedLayoutProperty { get; }
    public ProjectIdPropertyDefinition ProjectIdProperty { get; }
    public RoutingPropertyDefinition RoutingProperty { get; }
    /// <summary>
    /// Relations have private setters so they can be assigned after construction rather than only
    /// in the constructor.
    /// </summary>
    public AdHocProjectRelationDefinition AdHocProjectRelation { get; private set; }
    public NetworkViewGroupsRelationDefinition NetworkViewGroupsRelation { get; private set; }
    public NodesRelationDefinition NodesRelation { get; private set; }
    public ProjectRelationDefinition ProjectRelation { get; private set; }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.NetworkView"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public NetworkViewDefinition(AtlasModelDefinition model)
        : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.NetworkView))
    {
        BaseClass = model.Entity;
        OwnProperties.Add(AdHocProjectIdProperty = new(this));
        OwnProperties.Add(IsDirtyProperty = new(this));
        OwnProperties.Add(LastUsedLayoutProperty = new(this));
        OwnProperties.Add(ProjectIdProperty = new(this));
        OwnProperties.Add(RoutingProperty = new(this));

        var baseRelationsInitializer = RelationsInitializer;
        var relations = OwnRelations;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(AdHocProjectRelation = new(this));
            relations.Add(NetworkViewGroupsRelation = new(this));
            relations.Add(NodesRelation = new(this));
            relations.Add(ProjectRelation = new(this));
        };
    }
}
}
