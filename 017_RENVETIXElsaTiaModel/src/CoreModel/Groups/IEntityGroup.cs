/*
 * A group of entities, possibly defined by a query, that can test membership and list all its
 * entities.
 */
using System.Collections.Generic;
namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
    public interface IEntityGroup
    {
        bool HasQuery { get; }
        bool Contains(Entity entity);

        IEnumerable<Entity> AllEntities { get; }
    }

    /// <summary>
    /// Covariant in T, so a group of a derived entity type can be used as a group of its base type.
    /// </summary>
    public interface IEntityGroup<out T> : IEntityGroup
    {
        IEnumerable<T> ExplicitEntries { get; }
        IEnumerable<T> AllEntries { get; }
    }
}
