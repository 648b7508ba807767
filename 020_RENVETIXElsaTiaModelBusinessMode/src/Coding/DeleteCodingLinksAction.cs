/*
 * Removes, inside a transaction, every incoming link of the project's code-quotation relation type
 * from every quotation in every layer of the given documents. The relation type is read once, at
 * construction, from the session's project. For each quotation that has such links, a
 * DeleteLinksAction deletes them in the same work unit. The document set must be non-empty and
 * must not contain nulls.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
   public class DeleteCodingLinksAction : ProjectBusinessAction<bool, NoExecuteParameters>
   {
      private Document[] _Documents;
      /// <summary>
      /// Captured in the constructor, so it is the relation type the project had when the action
      /// was built.
      /// </summary>
      private RelationType relationType;

      

      public IEnumerable<Document> Documents
      {
         get => _Documents;
         set
         {
            // A null collection, an empty one or one holding a null entry is refused here, before
            // anything is stored.
            Contract.RequiresNotNull(value, nameof(value));
            Contract.CollectionMustContainValues(value, nameof(value));
            Contract.CollectionMayNotContainNulls(value, nameof(value));

            // The array is a snapshot, so later changes to the caller's sequence do not change
            // which documents are processed.
            _Documents = value.ToArray();
            ClearValidationResults();
         }
      }

      public DeleteCodingLinksAction(ProjectSession session, IEnumerable<Document> documents)
         : base(session)
      {
         // Goes through the property, so the constructor applies the same contract checks as the
         // setter.
         Documents = documents;
         this.relationType = session.Project.CodeQuotationRelationType;
      }




      protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

      protected override void InternalCheckRules()
      {
         base.InternalCheckRules();
         CheckDocuments();
      }

      protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
      {
         foreach (var document in _Documents)
         {
            foreach (var layer in document.Layers)
            {
               foreach (var quotation in layer.Quotations)
               {
                  // The matching links are copied into a list first, so the deletion does not run
                  // while IncomingLinks is still being enumerated.
                  var links = quotation.IncomingLinks.Where(l => l.RelationType == relationType).ToList();
                  if (links.Count > 0)
                  {
                     var action = new DeleteLinksAction(Session, links);
                     // Runs in the caller's work unit, so these deletions belong to this action's
                     // transaction.
                     action.Execute(executeParameters.WorkUnit);
                  }
               }
            }
         }

         // The result does not report whether any link was found; it is true whenever the loop
         // completes.
         return true;
      }

      /// <summary>
      /// Checks the documents for validity (empty).
      /// </summary>
      protected void CheckDocuments()
      {
         // An empty array is recorded as a validation error, so the rule check fails instead of
         // the action silently doing nothing.
         if (_Documents.Length == 0)
         {
            ValidationErrors.Add(new DocumentCollectionIsEmptyError());
         }
      }
   }
}
