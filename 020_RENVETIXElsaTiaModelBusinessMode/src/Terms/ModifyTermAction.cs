/*
 * Holds the shared state and helpers of the term-editing actions: the entity whose query is
 * edited, the selected term, an optional snapshot of library objects and the project as universe.
 * Subclasses validate with DetectPotentialRecursion, create atomic arguments with
 * CreateArgument(s), change the tree, and finish by passing the new root to UpdateEntity. Every
 * such action requires a transaction.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public abstract class ModifyTermAction<T> : ProjectBusinessAction<bool, NoExecuteParameters> where T : ProjectLibraryObject
    {
        public Entity Entity { get; }

        public TermComponent<T> Term { get; }

        public IReadOnlyList<ProjectLibraryObject> Items { get; }

        protected ProjectLibraryObject Universe { get; }

        public ModifyTermAction(ProjectSession session, Entity entity, TermComponent<T> term) : this(session, entity, term, null)
        {
        }

        public ModifyTermAction(ProjectSession session, Entity entity, TermComponent<T> term, IEnumerable<ProjectLibraryObject> items) : base(session)
        {
            Universe = session.Project;
            Entity = entity;
            Term = term;
            // Items is copied into a list once, so later reads see a fixed set; null stays null,
            // which subclasses test for.
            Items = items != null ? items.ToList() : null;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected void UpdateEntity(TermComponent<T> rootTerm)
        {
            // Entities that are not query holders, or hold no query, are left unchanged without
            // any error.
            if (!(Entity is IQueryHolder<T> qh) || !qh.HasQuery())
                return;

            qh.SetTerm(rootTerm);

            Entity.RecordModification(CurrentUser);
        }

        protected bool DetectPotentialRecursion()
        {
            if (Items == null)
                return false;

            // Three checks run cheapest first: the entity itself among Items, then an item whose
            // own query names the entity, then RecursionDetector over all items that are entities.
            if (Items.Contains(Entity))
                return true;

            // search arguments which contain the Entity in their arguments
            if (Items
                    .OfType<IQueryHolder<T>>()
                    .Where(qh => qh.HasQuery())
                    .Select(qh => qh.GetTerm())
                    .Any(t => t.AllArguments().Contains(Entity)))
            {
                return true;
            }

            return RecursionDetector.WillCreateRecursiveTree(Entity, Items.OfType<Entity>().ToList());
        }

        protected AtomicTerm<T> CreateArgument(ProjectLibraryObject libraryObject)
        {
            return AtomicTerm<T>.NewElementsTerm(libraryObject);
        }

        protected IEnumerable<AtomicTerm<T>> CreateArguments(
            IEnumerable<ProjectLibraryObject> items)
        {
            // Select is deferred, so atomic terms are created when the caller enumerates the
            // result, and anew on each enumeration.
            return items.Select(i => CreateArgument(i));
        }
    }
}
