/*
 * Codes quotations that already exist. The given quotations become the linkable items that the
 * base coding action links to, and the quotation-creation step does nothing.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
   /// <summary>
   /// This class will create quotations and codings.
   /// </summary>
   public sealed class CreateQuotationCodingAction : CreateCodingAction
   {
      /// <summary>
      /// The caller's list is stored by reference, not copied, so later changes to it are seen by
      /// this action.
      /// </summary>
      private List<Quotation> Quotations;

      public CreateQuotationCodingAction(ProjectSession session, List<Quotation> quotations, IReadOnlyList<string> tagNames, bool useHierarchicalCodeNames)
         : base(session, tagNames, useHierarchicalCodeNames)
      {
         this.Quotations = quotations;
      }

      public CreateQuotationCodingAction(ProjectSession session, List<Quotation> quotations, IReadOnlyList<Entity> entities)
         : base(session, entities)
      {
         this.Quotations = quotations;
      }

      protected override IEnumerable<LinkableItem> GetQuotationItems()
      {
         return Quotations.Select(LinkableItem.FromEntity);
      }

      protected override IReadOnlyList<bool?> CreateQuotations(WorkUnit workUnit)
      {
         // Returns one false per quotation, in the same order as GetQuotationItems; for example,
         // three quotations give {false, false, false}, which marks none of them as newly created.
         return 0.To(Quotations.Count).Select(_ => (bool?)false).ToArray(); //this is the "no-op" action, expecting that quotations have been created earlier
      }
   }
}
