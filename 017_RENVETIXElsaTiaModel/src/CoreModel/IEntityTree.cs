/*
 * Exposes an entity's descendants as a set, a membership test and an optional collector walk.
 */
using System.Collections.Generic;
namespace RENVETIX.ElsaTia.Model.CoreModel;

public interface IEntityTree
{
    public IReadOnlySet<Entity> GetDescendants();

    public bool HasDescendant(Entity entity);

    /// <summary>
    /// The default body does nothing, so an implementer that doesn't override it adds no
    /// descendants to the collector.
    /// </summary>
    public void CollectDescendants(DescendantCollector collector) { }
}
