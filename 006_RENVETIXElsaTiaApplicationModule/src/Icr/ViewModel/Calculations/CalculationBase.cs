/*
 * Walks the ICR view model as a visitor and builds one coefficient calculation per document,
 * semantic domain and code, then runs them in three phases. Visit(Main) must come first: it clears
 * the shared Calculations list and captures the coders' users. Prepare, CalculateAgreement and
 * Completed are then meant to be called in that order. Subclasses supply calculations by
 * overriding the three Get*Calculation hooks. A hook that returns null, or a node whose main model
 * hides document details (totals document excepted), is reset through ResetCalculation instead of
 * being calculated.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Collections.Generic;
using System.Linq;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
   internal abstract class CalculationBase : VisitorBase
   {
      /// <summary>
      /// Shared by the traversal and all three phases; it is emptied only in Visit(Main), and
      /// Prepare may shrink it.
      /// </summary>
      protected readonly List<CoefficientCalculation> Calculations = new ();
      /// <summary>
      /// Null until Visit(Main) runs; it then holds each coder's user with null users dropped.
      /// </summary>
      protected User[] Users { get; private set; }

      public virtual CalculationMethod CalculationMethod => CalculationMethod.Unknown;

      #region Traverse
      public override void Visit(Main main)
      {
         // Clearing first makes a repeated traversal rebuild the list instead of appending
         // duplicates.
         Calculations.Clear();
         Users = main.Coders.Select(coder => coder.User).ExceptNulls().ToArray();
         base.Visit(main);
      }

      public override void Visit(Document document)
      {
         VisitDocument(document);
         base.Visit(document);
      }

      public override void Visit(TotalsDocument document)
      {
         VisitDocument(document);
         base.Visit(document);
      }

      private void VisitDocument(DocumentWithContinuum document)
      {
         // Hidden details reset the document and add no calculation; the totals document is always
         // processed.
         if (!document.MainModel.ShowDocumentDetailsEffective && !(document is TotalsDocument))
         {
            ResetCalculation.ResetDocument(document);
            return;
         }

         // Codes and groups are collected across all of the document's domains; definitions of any
         // other kind are dropped by OfType.
         Tag[] codes = document.SemanticDomains.SelectMany(domain => domain.Codes).Select(code => code.Definition).OfType<CodeTagDefinition>().Select(def => def.WrappedTag).ToArray();
         TagGroup[] groups = document.SemanticDomains.SelectMany(domain => domain.Codes).Select(code => code.Definition).OfType<CodeTagGroupDefinition>().Select(def => def.WrappedGroup).ToArray();

         var documentCalculation = GetDocumentCalculation(document, codes, groups);

         if (documentCalculation != null)
         {
            Calculations.Add(documentCalculation);

         }
         else
         {
            ResetCalculation.ResetDocument(document);
         }
      }

      /// <summary>
      /// Hook: the base returns null, so without an override every document is reset.
      /// </summary>
      protected virtual DocumentCalculation GetDocumentCalculation(DocumentWithContinuum document, Tag[] codes, TagGroup[] groups)
      {
         return null;
      }

      public override void Visit(SemanticDomain semanticDomain)
      {
         // Unlike the document case, base.Visit is still called when details are hidden, so
         // traversal continues below the domain.
         if (!semanticDomain.Document.MainModel.ShowDocumentDetailsEffective && !(semanticDomain.Document is TotalsDocument))
         {
            ResetCalculation.ResetSemanticDomain(semanticDomain);
            base.Visit(semanticDomain);
            return;
         }

         Tag[] codes = semanticDomain.Codes.Select(code => code.Definition).OfType<CodeTagDefinition>().Select(def => def.WrappedTag).ToArray();
         TagGroup[] groups = semanticDomain.Codes.Select(code => code.Definition).OfType<CodeTagGroupDefinition>().Select(def => def.WrappedGroup).ToArray();

         SemanticDomainCalculation calculation = GetSemanticDomainCalculation(semanticDomain, codes, groups);

         if (calculation != null)
         {
            Calculations.Add(calculation);
         }
         else
         {
            ResetCalculation.ResetSemanticDomain(semanticDomain);
         }

         base.Visit(semanticDomain);
      }

      protected virtual SemanticDomainCalculation GetSemanticDomainCalculation(SemanticDomain semanticDomain, Tag[] codes, TagGroup[] groups)
      {
         return null;
      }

      public override void Visit(CodeTag code)
      {
         VisitCode(code);
         base.Visit(code);
      }

      public override void Visit(CodeTagGroup code)
      {
         VisitCode(code);
         base.Visit(code);
      }

      private void VisitCode(Code code)
      {
         if (!code.SemanticDomain.Document.MainModel.ShowDocumentDetailsEffective && !(code.SemanticDomain.Document is TotalsDocument))
         {
            ResetCalculation.ResetCode(code);
            return;
         }

         CodeCalculation codeCalculation = GetCodeCalculation(code);
         if (codeCalculation != null)
         {
            Calculations.Add(codeCalculation);
         }
         else
         {
            ResetCalculation.ResetCode(code);
         }
      }

      /// <summary>
      /// Hook: the base returns null, so without an override every code is reset.
      /// </summary>
      protected virtual CodeCalculation GetCodeCalculation(Code code)
      {
         return null;
      }

      public virtual bool Prepare()
      {
         // Iterates a copy because failed calculations are removed from the list during the loop.
         foreach (CoefficientCalculation calculation in Calculations.ToArray())
         {
            if (!calculation.Prepare())
               Calculations.Remove(calculation);
         }

         // True only if at least one calculation passed Prepare; an empty list gives false.
         return Calculations.Count > 0;
      }

      public virtual void CalculateAgreement(CalculationParameters parameters)
      {
         // A missing work client becomes a NullWorkClient, so the loop can report progress without
         // null checks.
         IWorkClient work = parameters.WorkClient ?? new NullWorkClient();

         if (work.IsCancelable)
            work.IsCancelEnabled = true;

         // The progress range is one step per calculation; for example, 4 calculations end at
         // progress 4.
         work.SetProgress(0, Calculations.Count, 0);
         work.IsProgressVisible = true;

         foreach (CoefficientCalculation calculation in Calculations)
         {
            // Cancellation is checked before each calculation, and AbortException leaves earlier
            // results in place.
            if (work.IsCanceled)
               throw new AbortException();

            work.StatusText = calculation.ProgressText;
            
            calculation.Calculate(parameters);
            work.SetProgress(work.ProgressValue + 1);
         }
      }

      public virtual void Completed()
      {
         foreach (CoefficientCalculation calculation in Calculations)
         {
            calculation.Complete();
         }
      }
      #endregion Traverse
   }
}
