/*
 * Tells whether placing sources under a target would make a tree contain itself: that is the case
 * when any source that is an entity tree already has the target as a descendant.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class RecursionDetector
    {
        private readonly Entity Target;
        private readonly IReadOnlyList<Entity> Sources;
        public static bool WillCreateRecursiveTree(Entity target, IReadOnlyList<Entity> sources)
        {
            // A null target, null sources or an empty list mean nothing can recurse, so the result
            // is false.
            if (target == null
                || sources == null
                || !sources.Any())
            {
                return false;
            }
            return new RecursionDetector(target, sources).DetectRecursion();
        }
        public RecursionDetector(Entity target, IReadOnlyList<Entity> sources)
        {
            Target = target;
            Sources = sources;
        }
        public bool DetectRecursion()
        {
            if (Target == null || Sources == null)
            {
                return false;
            }
            // Sources that are not IEntityTree are skipped and can never cause a true result.
            return Sources.OfType<IEntityTree>().Any(tree => tree.HasDescendant(Target));
        }
    }
}
