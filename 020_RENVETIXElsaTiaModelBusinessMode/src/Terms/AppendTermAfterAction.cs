/*
 * Appends new atomic arguments beside a selected term in a query tree, or fills an empty root
 * query with a single item. Rule checking runs the base rules first, then a recursion check
 * through DetectPotentialRecursion. The append rules run only if nothing has failed yet.
 * InternalExecute builds atomic terms from Items and inserts them into the parent at Term's
 * position. It then removes duplicate arguments and stores the new root on the entity.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class AppendTermAfterAction<T> : ModifyTermAction<T> where T : ProjectLibraryObject
    {
        public AppendTermAfterAction(ProjectSession session, Entity entity, TermComponent<T> term, IEnumerable<ProjectLibraryObject> items)
            : base(session, entity, term, items)
        {
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            if (DetectPotentialRecursion())
                ValidationErrors.Add(new TermRecursionError());

            if (ValidationErrors.Count == 0)
                CheckAppendRules();
        }

        private void CheckAppendRules()
        {
            var parent = Term.Parent as Term<T>;
            int numNot = 0;
            // Only Atom, Term and EmptyTerm get the root and arity checks here; any other term
            // type goes straight on to the duplicate check.
            switch (Term.Type)
            {
                case QueryTermType.Atom:
                case QueryTermType.Term:
                    // A non-empty term without a parent is the root, and nothing can be placed
                    // beside it.
                    if (parent == null)
                        ValidationErrors.Add(new AppendToRootError());
                    else
                    {
                        // Empty placeholders are not counted against the parent's arity. Example:
                        // arity 2, children A and an empty slot, one item: 2 - 1 + 1 = 2 is allowed.
                        numNot = parent.Children.Count(t => t.Type == QueryTermType.EmptyTerm);
                        if (parent.Operator.HasStrictArity && parent.Children.Count - numNot + Items.Count > parent.Operator.Arity)
                            ValidationErrors.Add(new AppendArityError());
                    }
                    break;

                case QueryTermType.EmptyTerm:
                    if (parent == null)
                    {
                        // An empty root accepts exactly one item, which replaces the whole query
                        // in InternalExecute.
                        if (Items.Count != 1)
                            ValidationErrors.Add(new AppendToRootError());
                    }
                    else
                    {
                        // Same arity rule as above, applied beside an empty slot. Example: arity
                        // 2, children an empty slot and A, two items: 2 - 1 + 2 = 3 exceeds 2 and
                        // is rejected.
                        numNot = parent.Children.Count(t => t.Type == QueryTermType.EmptyTerm);
                        if (parent.Operator.HasStrictArity && parent.Children.Count - numNot + Items.Count > parent.Operator.Arity)
                            ValidationErrors.Add(new AppendArityError());
                    }

                    break;
            }

            if (parent != null && ValidationErrors.Count == 0)
            {
                // DistinctArguments works on a copy, so Items itself stays unchanged; if the copy
                // ends up empty, the append would add nothing and is reported as a duplicate
                // error.
                var items = new List<ProjectLibraryObject>(Items);
                parent.DistinctArguments(items);
                if (!items.Any())
                    ValidationErrors.Add(new DuplicateArgumentError());
            }
        }

        /// <summary>
        /// Returns true when the tree was updated or when every item was filtered out. Returns
        /// false when Term has no parent outside the empty-root case, or when Items is null.
        /// </summary>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // An empty root with items is replaced by a single atomic term for the first item.
            if (Term.Type == QueryTermType.EmptyTerm && Term.Parent == null && Items != null && Items.Any())
            {
                UpdateEntity(CreateArgument(Items[0]));
                return true;
            }

            if (Term.Parent == null || Items == null)
                return false;

            var parentterm = Term.Parent as Term<T>;
            var items = new List<ProjectLibraryObject>(Items);
            parentterm.DistinctArguments(items);
            if (items.Any())
            {
                parentterm.AppendChildren(CreateArguments(items), Term);
                parentterm.DistinctArguments();
                UpdateEntity(parentterm.GetRoot());
            }
            return true;
        }
    }
}
