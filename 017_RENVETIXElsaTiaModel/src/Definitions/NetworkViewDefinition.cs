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
}
}
