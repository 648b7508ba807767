/*
 * Replaces a term with a new TOperator term whose first argument is the original term and whose
 * further arguments are atomic terms built from Items. For example, term X with items B and C
 * becomes a TOperator term over X, B and C, which then runs DistinctArguments. The new term takes
 * X's place in its parent, or becomes the entity's root when X had no parent. Rule checking adds
 * only a recursion check on Items to the base rules.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class ExchangeTermAction<T, TOperator> : ModifyTermAction<T>
        where T : ProjectLibraryObject where TOperator : Operator<T>, new()
    {
        public ExchangeTermAction(ProjectSession session, Entity entity, TermComponent<T> term)
            : base(session, entity, term)
        {
        }

        public ExchangeTermAction(ProjectSession session, Entity entity, TermComponent<T> term, IEnumerable<ProjectLibraryObject> items)
            : base(session, entity, term, items)
        {
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            if (DetectPotentialRecursion())
                ValidationErrors.Add(new TermRecursionError());
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Term is listed first so it leads the new arguments; with Items null the new term
            // wraps Term alone.
            List<TermComponent<T>> arguments = new List<TermComponent<T>> { Term };
            if (Items != null)
            {
                arguments.AddRange(CreateArguments(Items));
            }

            if (Term.Parent != null)
            {
                Term<T> parent = Term.Parent as Term<T>;
                Term<T> newTerm = new Term<T>((Operator<T>)Activator.CreateInstance<TOperator>(), arguments);
                newTerm.DistinctArguments();
                parent.ExchangeTerm(Term, newTerm);
                UpdateEntity(parent.GetRoot());
            }
            else
            {
                Term<T> newTerm = new Term<T>((Operator<T>)Activator.CreateInstance<TOperator>(), arguments);
                newTerm.DistinctArguments();
                UpdateEntity(newTerm);
            }
            return true;
        }
    }
}
