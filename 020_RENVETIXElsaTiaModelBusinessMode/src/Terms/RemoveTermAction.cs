/*
 * Removes a term from its query expression and stores the resulting root through UpdateEntity. An
 * inverted term is removed together with its parent. A NOT term is replaced by its operand. An
 * operator term with exactly one non-empty child is replaced by that child. Any other term is
 * removed from its parent. If nothing is left, the expression becomes an empty term.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class RemoveTermAction<T> : ModifyTermAction<T> where T : ProjectLibraryObject
    {
        public RemoveTermAction(ProjectSession session, Entity entity, TermComponent<T> term)
            : base(session, entity, term)
        {
        }
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            if (Term.IsIverted())
            {
                RemoveInvertedTerm(Term);
                return true;
            }
            if (Term.Operator.Type == QueryTermType.ComplementOperator)
            {
                var term = (Term<T>)Term;
                var parent = (Term<T>)Term.Parent;
                // The operand is the first child that is not a Variable containing Universe; for
                // NOT A this picks A.
                var operand = term.Children.FirstOrDefault(c => c.Type != QueryTermType.Variable || !c.Contains(Universe));
                // Without a parent, the NOT term was the root, so the operand is detached and
                // becomes the new root.
                if (parent == null)
                {
                    if (operand != null)
                    {
                        operand.Parent = null;
                    }
                    UpdateEntity(operand);
                }
                else
                {
                    // With a parent, the NOT term is swapped in place for its operand and the
                    // whole tree is stored again from its root.
                    parent.ExchangeTerm(term, operand);
                    UpdateEntity(parent.GetRoot());
                }
                return true;
            }
            Term<T> parent2 = (Term<T>)Term.Parent;
            TermComponent<T> singleChild = null;
            // Only operator terms can collapse; Empty children are ignored when counting, so A &
            // <empty> counts one child, A.
            if (Term.Type == QueryTermType.OperatorTerm)
            {
                TermComponent<T>[] children = ((Term<T>)Term).Children.Where(c => c.Type != QueryTermType.Empty).ToArray();
                if (children.Length == 1)
                {
                    singleChild = children.First();
                }
            }
            // Under a parent, a one-child term is replaced by that child (X | (A & <empty>)
            // becomes X | A), and any other term is dropped from the parent.
            if (parent2 != null)
            {
                if (singleChild != null)
                {
                    parent2.ExchangeTerm(Term, singleChild);
                }
                else
                {
                    parent2.RemoveChild(Term);
                }
                UpdateEntity(parent2.GetRoot());
            }
            else if (singleChild != null)
            {
                singleChild.Parent = null;
                UpdateEntity(singleChild);
            }
            else
            {
                UpdateEntity(new EmptyTerm<T>());
            }
            return true;
        }
        /// <summary>
        /// Removes the term's parent, not only the term itself. If that parent is the root, the
        /// whole expression becomes empty.
        /// </summary>
        private void RemoveInvertedTerm(TermComponent<T> term)
        {
            var grandParent = (Term<T>)Term.Parent.Parent;
            if (grandParent == null)
            {
                UpdateEntity(new EmptyTerm<T>());
            }
            else
            {
                grandParent.RemoveChild(Term.Parent);
                UpdateEntity(grandParent.GetRoot());
            }
        }
    }
}
