/*
 * Atomic operator that turns one project library object into the query elements of its query
 * contexts. Evaluate takes the argument, plus any entities returned by GetRelatedEntities, and
 * keeps those that implement IQueryContext<T>. It then unions their elements into one set.
 * Recursive contexts are read through GetElementsWithRecursionCheck with the processor's
 * VisitedTermIds; other contexts are read through AllQueryElements.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;
    using Model.Core;
    using Model.CoreModel;

    public class ElementsOperator<T> : AtomicOperator<T>
        where T : ProjectLibraryObject
    {
        public ElementsOperator()
        {
        }

        internal ElementsOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.ElementsOperator; }
        }

        /// <summary>
        /// Extension hook for subclasses to add entities whose contexts also contribute elements;
        /// here it adds none.
        /// </summary>
        protected virtual IEnumerable<Entity> GetRelatedEntities(Entity entity)
        {
            return new HashSet<Entity>();
        }

        #region evaluation

        public override ISet<T> Evaluate(IEnumerable<ProjectLibraryObject> arguments, QueryProcessor<T> processor)
        {
            CheckArgumentsArity(arguments);

            // The arity check guarantees exactly one argument, so First is safe.
            var projectLibraryObject = arguments.First();
            var projectLibraryObjectSets = new HashSet<ProjectLibraryObject> { projectLibraryObject };
            var entity = projectLibraryObject as Entity;
            if (entity != null)
            {
                projectLibraryObjectSets.Add(entity);
                projectLibraryObjectSets.UnionWith(GetRelatedEntities(entity));
            }

            // The set keeps each context once, even if it is reached through more than one object.
            var queryContexts = new HashSet<IQueryContext<T>>();
            foreach (var plo in projectLibraryObjectSets)
            {
                if (plo is IQueryContext<T>)
                {
                    var qc = plo as IQueryContext<T>;
                    queryContexts.Add(qc);
                }
            }

            var result = new HashSet<T>();
            foreach (var qc in queryContexts)
            {
                // Recursive contexts get the processor's visited term ids so that nested queries
                // can be checked for recursion; plain contexts return all their elements directly.
                var recursiveQueryContext = qc as IRecursiveQueryContext<T>;
                if (recursiveQueryContext != null)
                {
                    result.UnionWith(recursiveQueryContext.GetElementsWithRecursionCheck(processor.VisitedTermIds));
                }
                else
                {
                    result.UnionWith(qc.AllQueryElements);
                }
            }
            
            // The result is empty when no collected object is a query context.
            return result;
        }

        #endregion
    }
}
