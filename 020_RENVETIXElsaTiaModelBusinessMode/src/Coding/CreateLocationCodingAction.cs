using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
   /// <summary>
   /// This class will create quotations and codings.
   /// </summary>
   public sealed class CreateLocationCodingAction : CreateCodingAction
   {
      /// <summary>
      /// Null is allowed; then no existing quotation is looked up and a new one is always
      /// requested.
      /// </summary>
      private Layer Layer;
      private readonly ILocationPromise LocationPromise;
      private readonly ITextIteratorPromise TextIteratorPromise;
      private CreateQuotationAction CreateQuotationAction;
      private readonly QuotationPromiseLinkableItem TargetItem = new QuotationPromiseLinkableItem();

      public CreateLocationCodingAction(ProjectSession session, Layer layer, ILocationPromise locationPromise, ITextIteratorPromise textIteratorPromise, IReadOnlyList<string> tagNames, bool useHierarchicalCodeNames)
         : base(session, tagNames, useHierarchicalCodeNames)
      {
         Contract.RequiresNotNull(locationPromise, nameof(locationPromise));

         this.Layer = layer;
         LocationPromise = locationPromise;
         // A null iterator is replaced by the null iterator object, so later code never sees null
         // here.
         TextIteratorPromise = textIteratorPromise ?? BusinessModel.Quotations.TextIteratorPromise.NullIterator;
      }

      public CreateLocationCodingAction(ProjectSession session, Layer layer, ILocationPromise locationPromise, ITextIteratorPromise textIteratorPromise, IReadOnlyList<Entity> entities)
         : base(session, entities)
      {
         Contract.RequiresNotNull(locationPromise, nameof(locationPromise));

         this.Layer = layer;
         LocationPromise = locationPromise;
         TextIteratorPromise = textIteratorPromise ?? BusinessModel.Quotations.TextIteratorPromise.NullIterator;
      }

      protected override void InternalCheckRules()
      {
         // Check whether a matching quotation exists
         TargetItem.ResolvedQuotation = GetExistingQuotation();

         if (TargetItem.ResolvedQuotation == null)
         {
            // The quotation action is created only when no quotation matches, and its errors and
            // warnings become part of this action's validation.
            CreateQuotationAction = new CreateQuotationAction(Session, Layer, LocationPromise, TextIteratorPromise);
            ValidationErrors.AddRange(CreateQuotationAction.GetValidationErrors());
            ValidationWarnings.AddRange(CreateQuotationAction.GetValidationWarnings());
         }
         else
         {
            // Cleared so a new check with a now-existing quotation does not create a second one.
            CreateQuotationAction = null;
         }

         base.InternalCheckRules();
      }

      protected override IEnumerable<LinkableItem> GetQuotationItems()
      {
         // In InternalCheckRules it was determined whether a new quotation must be created or
         // an existing one is used.
         // In order to represent this in processing the codings, we create here here a linkable item
         // that is a *promise* for either an existing quotation (if the value is already set) or
         // (if the value is null) a quotation that will be created same-same when needed (see CreateQuotations()).

         return new[] { TargetItem };
      }

      protected override IReadOnlyList<bool?> CreateQuotations(WorkUnit workUnit)
      {
         if (CreateQuotationAction == null)
         {
            // False means the existing quotation was used and nothing was created.
            return new bool?[] { false };
         }

         TargetItem.ResolvedQuotation = CreateQuotationAction.Execute(workUnit);

         if (TargetItem.ResolvedQuotation == null)
         {
            // Null signals that creating the quotation returned nothing, as opposed to true for a
            // newly created one.
            return new bool?[] { null };
         }

         return new bool?[] { true };
      }

      /// <summary>
      /// Gets the quotation of the layer that matches the location, or null.
      /// </summary>
      private Quotation GetExistingQuotation()
      {
         if (Layer == null)
         {
            return null;
         }

         // Returns the first quotation whose location equals the promised one; later matches are
         // ignored.
         foreach (var quotation in Layer.Quotations)
         {
            if (LocationPromise.EqualsLocation(quotation.Location))
            {
               return quotation;
            }
         }

         return null;
      }

      /// <summary>
      /// Represents a quotation that is either existing or will be created in the process.
      /// </summary>
      private class QuotationPromiseLinkableItem : LinkableItem
      {
         public Quotation ResolvedQuotation { get; set; }

         public QuotationPromiseLinkableItem()
            : base(new TypeBasedLinkKindKey(typeof(Quotation)), null) // No key since this is just a placeholder.
         {
         }

         public override string DisplayName => ResolvedQuotation?.FullDisplayName ?? (string)UiStrings.Global__New_Quotation.UiString();


         public override Entity GetExistingEntity()
         {
            return ResolvedQuotation;
         }

         /// <summary>
         /// Never creates anything itself; the quotation is set by CreateQuotations before links
         /// need it.
         /// </summary>
         public override Entity GetOrCreateEntity()
         {
            return ResolvedQuotation;
         }

         public override Type GetEntityType()
         {
            return typeof(Quotation);
         }

         public override EffectiveType? TagEffectiveType => null;
      }
   }
}
