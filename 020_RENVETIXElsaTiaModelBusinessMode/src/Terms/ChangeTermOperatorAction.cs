/*
 * Switches the operator of an existing term node to a new TOperator instance while keeping its
 * children. The rule check builds a throwaway TOperator only to read its Type. Choosing the
 * current type only warns, and a switch away from And or Or is an error unless the table allows
 * it. Execution stores the new operator and writes the whole tree root back to the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class ChangeTermOperatorAction<T, TOperator> : ModifyTermAction<T>
        where T : ProjectLibraryObject where TOperator : Operator<T>, new()
    {
        /// <summary>
        /// Allowed targets per source type: And may become Not or Or, and Or may become Not or And;
        /// source types absent from the table are not restricted.
        /// </summary>
        private static Dictionary<QueryTermType, QueryTermType[]> OperatorChangeMap = new Dictionary<QueryTermType, QueryTermType[]>
        {
            {QueryTermType.And, new[] { QueryTermType.Not, QueryTermType.Or }},
            {QueryTermType.Or, new[] { QueryTermType.Not, QueryTermType.And }},
        };

        public ChangeTermOperatorAction(ProjectSession session, Entity entity, TermComponent<T> term)
            : base(session, entity, term)
        {
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            if (Term == null)
                return;

            var op = (Operator<T>)Activator.CreateInstance<TOperator>();
            if (Term.Operator.Type == op.Type)
            {
                ValidationWarnings.Add(new SameTermOperatorTypeWarning());
            }

            if (ChangeTermOperatorAction<T, TOperator>.OperatorChangeMap.TryGetValue(Term.Operator.Type, out var types))
            {
                if (!types.Contains(op.Type))
                {
                    ValidationErrors.Add(new TermOperatorIncompatibleError());
                }
            }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            Term.Operator = (OperatorBase<T>)Activator.CreateInstance<TOperator>();
            UpdateEntity(Term.GetRoot());
            return true;
        }
    }
}
