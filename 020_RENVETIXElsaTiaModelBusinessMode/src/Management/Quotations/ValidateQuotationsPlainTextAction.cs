/*
 * Normalizes the plain text of a fixed set of quotations and reports whether any text was
 * rewritten. It runs as a project business action that requires a transaction. Assigning
 * quotations takes a snapshot of them and discards earlier validation results. Execution runs each
 * non-empty plain text through the entity name formatter and writes it back only when the result
 * differs.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Quotations
{
   /// <summary>
   /// Validates plain text of qutations
   /// </summary>
   public class ValidateQuotationsPlainTextAction: ProjectBusinessAction<bool, NoExecuteParameters>
   {
      #region Fields, Properties   
        private Quotation[] _Quotations;
        public IEnumerable<Quotation> Quotations { 
            get => _Quotations;
            set
            {
                Contract.RequiresNotNull(value, nameof(value));
                Contract.CollectionMayNotContainNulls(value, nameof(value));
                // Copying to an array fixes the set at assignment time, so later changes to the
                // caller's sequence do not affect execution.
                _Quotations = value.ToArray();
                ClearValidationResults();
            }
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        #endregion

      /// <summary>
      /// ctor
      /// </summary>
      /// <param name="projectSession"></param>
      /// <param name="quotations"></param>
      public ValidateQuotationsPlainTextAction(ProjectSession projectSession, IEnumerable<Quotation> quotations): 
         base(projectSession) {
            Quotations = quotations;
      }

       protected override void InternalCheckRules()
      {
         base.InternalCheckRules();
         // nothing to check
      }

        /// <summary>
        /// main action
        /// </summary>         
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
      {
         bool changed=false;
         foreach (Quotation q in Quotations) {
            string old = q.PlainText;
            // Null or empty text is skipped, so such quotations are never changed.
            if (!string.IsNullOrEmpty(old)) {
               string formatted= EntityNameFormatter.ReplaceAndStripCharacters(old);
               // Text is reassigned only when formatting changed it, so unchanged quotations are
               // not written and the result stays false when no text differs.
               if(!old.Equals(formatted))
               {
                  q.PlainText=formatted;
                  changed=true;
               }
            }
         }
         return changed;
      }
   }
}
