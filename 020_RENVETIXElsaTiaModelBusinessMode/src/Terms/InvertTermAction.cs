/*
 * Toggles negation of a term within a query tree. When Term.IsIverted() holds, its parent is taken
 * as the complement node and removed. Term then moves into that node's place or becomes the root.
 * Otherwise Term is wrapped in a new complement node, which replaces it in its parent or becomes
 * the root. Either way the resulting root is written to the entity.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class InvertTermAction<T> : ModifyTermAction<T> where T : ProjectLibraryObject
    {
        public InvertTermAction(ProjectSession session, Entity entity, TermComponent<T> term)
            : base(session, entity, term)
        {
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            if (Term.IsIverted())
            {
                TermComponent<T> not = Term.Parent;
                TermComponent<T> parent = not.Parent;
                if (parent == null)
                {
                    Term.Parent = null;
                    UpdateEntity(Term);
                }
                else
                {
                    Term<T> p = (Term<T>)parent;
                    p.ExchangeTerm(not, Term);
                    UpdateEntity(p.GetRoot());
                }
            }
            else
            {
                if (Term.Parent == null)
                {
                    TermComponent<T> newTerm = CreateComplementTerm(Term);
                    UpdateEntity(newTerm);
                }
                else
                {
                    Term<T> parent = (Term<T>)Term.Parent;
                    Term<T> not = CreateComplementTerm(Term);
                    parent.ExchangeTerm(Term, not);
                    UpdateEntity(parent.GetRoot());
                }
            }
            return true;
        }

        /// <summary>
        /// A complement node is a ComplementOperator term whose first argument is an atomic term
        /// over Universe, the session's project, and whose second is the original term.
        /// </summary>
        private Term<T> CreateComplementTerm(TermComponent<T> term)
        {
            return new Term<T>(new ComplementOperator<T>(), CreateUniversTerm(), term);
        }

        private AtomicTerm<T> CreateUniversTerm()
        {
            return AtomicTerm<T>.NewElementsTerm(Universe);
        }
    }
}
