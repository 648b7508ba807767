/*
 * Document that aggregates every document of the main model. Its continuum is built from all
 * documents' continua, on construction and whenever documents are added or removed. Positions and
 * selected quotations are mapped between the combined continuum and single documents by laying the
 * documents end to end. Export writes it as an all-documents entry.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using ExportMainModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportMainModel;
using ExportDocumentModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportDocumentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using System;
using System.Collections.Generic;
using System.Linq;
using QuotationLocation = RENVETIX.ElsaTia.Model.QuotationLocation.Location;
using ModelQuotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using Range = RENVETIX.ElsaTia.Common.Range;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
   public sealed class TotalsDocument : DocumentWithContinuum, IEventListener
   {
      public override bool IsTotal { get { return true; } }

      #region Constructor
      public TotalsDocument(Main mainModel)
         : base(mainModel)
      {
         RecalculateTotalsContinuum();
      }
      #endregion Constructor

      #region Quotations
      internal override IEnumerable<ModelQuotation> GetQuotations(Func<ModelQuotation, Model.CoreModel.Link, Model.CoreModel.Entity, bool> predicate)
      {
         // Concatenates each document's matching quotations in MainModel.Documents order.
         return MainModel.Documents.SelectMany(doc => doc.GetQuotations(predicate));
      }
      #endregion

      #region Traverse
      internal override void Accept(IModelVisitor visitor)
      {
         visitor.Visit(this);
         base.Accept(visitor);
      }

      void IEventListener.OnDocumentsAdded(IReadOnlyList<Document> documents)
      {
         RecalculateTotalsContinuum();
      }

      void IEventListener.OnDocumentRemoved(Document document)
      {
         RecalculateTotalsContinuum();
      }
      #endregion

      #region Totals
      internal void RecalculateTotalsContinuum(bool fullUpdate = false)
      {
         // Replaces the continuum outright. With fullUpdate, codings of every code under this
         // document are also recalculated.
         Continuum = AggregatedContinuum.FromContinua(MainModel.Documents.Select(doc => doc.Continuum));

         if (fullUpdate)
         {
            foreach (Code code in SemanticDomains.SelectMany(semDom => semDom.Codes))
            {
               code.CalculateCodings();
            }
         }
      }
      #endregion Totals

      public override IEnumerable<ModelQuotation> GetQuotationsAtPosition(double relativePosition, IEnumerable<ModelQuotation> quotations = null)
      {
         // Positions are relative to the whole combined continuum, so anything outside 0 to 1
         // yields no quotations.
         if (!relativePosition.IsBetween(0, 1))
            return System.Array.Empty<ModelQuotation>();

         // Also guards the division below against a zero total unit count.
         if (!(Continuum is AggregatedContinuum aggregatedContinuum) || aggregatedContinuum.UnitCount < 1)
            return System.Array.Empty<ModelQuotation>();

         double docStart = 0;
         foreach (Continuum continuum in aggregatedContinuum.Continua)
         {
            // Empty continua take no share of the range and are skipped.
            if (continuum.UnitCount == 0)
               continue;

            // With continua of 20 and 60 units (80 total), the first spans 0 to 0.25 and the
            // second 0.25 to 1. Position 0.5 falls in the second, and its local position is (0.5 -
            // 0.25) / 0.75 ≈ 0.333.
            double docEnd = (double)continuum.UnitCount / aggregatedContinuum.UnitCount + docStart;

            if (relativePosition.IsBetween(docStart, docEnd))
            {
               // The document is found by matching its continuum against the aggregated one.
               Document document = MainModel.Documents.FirstOrDefault(doc => doc.Continuum == continuum);
               if (document != null)
               {
                  // A null quotations argument stays null and is passed on as such.
                  IEnumerable<ModelQuotation> docQuotations = quotations?.Where(q => q.Document == document.WrappedDocument);
                  return document.GetQuotationsAtPosition((relativePosition - docStart) / (docEnd - docStart), docQuotations);
               }

               return System.Array.Empty<ModelQuotation>();
            }

            docStart = docEnd;
         }

         return System.Array.Empty<ModelQuotation>();
      }

      void IEventListener.OnSelectedQuotation(ModelQuotation quotation, QuotationLocation location, Model.CoreModel.Document document)
      {
         // Any missing argument clears the selection.
         if (quotation == null || location == null || document == null)
         {
            SelectedQuotationRange = null;
            return;
         }

         // Offset is the total unit count of the documents before the match. For documents of 10
         // and 30 units, a range starting at 5 in the second becomes 15.
         int offset = 0;
         foreach (Document doc in MainModel.Documents.OfType<Document>())
         {
            if (doc.WrappedDocument == document)
            {
               Range? docRange = doc.AnalysisProvider.GetUnitRange(location);
               if (docRange != null)
                  SelectedQuotationRange = Range.StartLength(docRange.Value.Start + offset, docRange.Value.Length);
               else
                  SelectedQuotationRange = null;

               return;
            }

            offset += doc.Continuum.UnitCount;
         }

         // The quotation's document is not among the view model documents, so nothing is selected.
         SelectedQuotationRange = null;
      }

      internal void Export(ExportMainModel mainModel)
      {
         // Labelled with the all-documents UI string and carrying this document's coefficient.
         ExportDocumentModel exportDocument = new (UiStrings.Global__All_Documents.UiString(), this.Coefficient, true);

         foreach (SemanticDomain semanticDomain in SemanticDomains)
         {
            semanticDomain.Export(exportDocument);
         }
         mainModel.AddDocument(exportDocument);
      }
   }
}
