/*
 * Action that swaps the first and last children of an operator term and then stores the expression
 * again from its root.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    /// <summary>
    /// Swaps the first and the last operand of a term
    /// </summary>
    public class SwapTermArgumentsAction<T> : ModifyTermAction<T> where T : ProjectLibraryObject
    {
        public SwapTermArgumentsAction(ProjectSession session, Entity entity, TermComponent<T> term)
            : base(session, entity, term, null)
        {
        }
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
        }
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The term must be an operator term with at least one child; with a single child,
            // first and last are the same term.
            Term<T> term = (Term<T>)Term;
            var children = term.Children;
            var first = children.First();
            var last = children.Last();
            term.Swap(first, last);
            // The root, not the changed term, is passed on, so the whole expression is stored
            // again.
            UpdateEntity(Term.GetRoot());
            return true;
        }
    }
}
