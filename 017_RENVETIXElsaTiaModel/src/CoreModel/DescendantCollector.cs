/*
 * Gathers the entities below a root by mutual recursion with IEntityTree.CollectDescendants, which
 * calls back into CollectEntityAndDescendants per child; the root is marked visited but never
 * collected.
 */
namespace RENVETIX.ElsaTia.Model.CoreModel
{
    using System.Collections.Generic;

    public class DescendantCollector
    {
        private readonly HashSet<Entity> Visited = [];
        private readonly HashSet<Entity> Collected = [];

        public IReadOnlySet<Entity> GetDescendants(Entity entity)
        {
            Visited.Add(entity);
            (entity as IEntityTree)?.CollectDescendants(this);
            return this.Collected;
        }

        /// <summary>
        /// Adds this Entity to Collected and collects its children. This should be
        /// called from <see name="IEntityTree.CollectDescendants"/>
        /// </summary>
        public void CollectEntityAndDescendants(Entity entity)
        {
            if (entity is null)
            {
                return;
            }

            if (this.Visited.Contains(entity))
            {
                return;
            }

            this.Visited.Add(entity);
            this.Collected.Add(entity);
            (entity as IEntityTree)?.CollectDescendants(this);
            // Removing it after its subtree limits the cycle guard to the current path, so an
            // entity reached twice is walked twice but stored once.
            this.Visited.Remove(entity);
        }
    }
}
