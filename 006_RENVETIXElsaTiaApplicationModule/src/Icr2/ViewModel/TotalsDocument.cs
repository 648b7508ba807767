/*
 * Combines all documents of the analysis into one totals document whose continuum lays their
 * continua end to end in document order. The combined continuum is rebuilt on construction and
 * whenever documents are added or removed, then passed through the main model's code aggregation.
 * Positions and selections are translated between this combined range and the single documents by
 * summing unit counts of the documents before a given one. Export writes it as an extra document
 * using its own metric coefficients.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	using ExportMainModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2.ExportMainModel;
	using ExportDocumentModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2.ExportDocumentModel;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
    using RENVETIX.ElsaTia.BusinessFramework.Analysis;
    using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.QuotationLocation;

    using Range = RENVETIX.ElsaTia.Common.Range;

    public sealed class TotalsDocument : DocumentBase, IEventListener
    {
        public override bool IsTotal => true;

        public TotalsDocument(Main mainModel) : base(mainModel)
        {
            RecalculateTotalsContinuum();
        }

        /// <summary>
        /// The result is the concatenation of each document's matching quotations, queried with the
        /// same predicate.
        /// </summary>
        internal override IEnumerable<Quotation> GetQuotations(Func<Quotation, Tag, User, bool> predicate)
        {
            return MainModel.Documents.SelectMany(doc => doc.GetQuotations(predicate));
        }

        internal override void Accept(IModelVisitor visitor)
        {
            // Visits itself before the base class walks its contents.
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

        /// <summary>
        /// Runs in the constructor and after each document change, so the totals continuum always
        /// reflects the current document list.
        /// </summary>
        internal void RecalculateTotalsContinuum()
        {
            var continua = MainModel.Documents.Select(doc => doc.Continuum);
            var aggregatedContinuum = AggregatedContinuum.FromContinua(continua);

            aggregatedContinuum = MainModel.AggregateContinuumCodes(aggregatedContinuum, null);

            SetContinuum(aggregatedContinuum);
        }

        /// <summary>
        /// Positions are relative (0 to 1) over the whole combined continuum. Each child continuum
        /// gets a slice proportional to its unit count, and the position is rescaled into that
        /// document. Example: with 30 and 70 units, position 0.5 skips the slice 0 to 0.3 and falls
        /// in 0.3 to 1.0, giving (0.5 − 0.3) / 0.7 ≈ 0.286 in the second document.
        /// </summary>
        public override IEnumerable<Quotation> GetQuotationsAtPosition(double relativePosition, IEnumerable<Quotation> quotations = null)
        {
            if (!relativePosition.IsBetween(0, 1))
            {
                return Array.Empty<Quotation>();
            }

            var continuum = Continuum as AggregatedContinuum;
            if (continuum == null || continuum.UnitCount < 1)
            {
                return Array.Empty<Quotation>();
            }

            double newMin = 0;
            foreach (var continuumChild in continuum.Continua)
            {
                // Empty children are skipped so they take no slice and cannot catch a position.
                if (continuumChild.UnitCount == 0)
                {
                    continue;
                }

                var newMax = (double)(continuumChild.UnitCount) / continuum.UnitCount + newMin;
                if (relativePosition.IsBetween(newMin, newMax))
                {
                    // The document is found by reference equality of its continuum with the child.
                    var subDoc = MainModel.Documents.FirstOrDefault(doc => doc.Continuum == continuumChild);
                                    if (subDoc != null)
                    {
                        return subDoc.GetQuotationsAtPosition((relativePosition - newMin) / (newMax - newMin), quotations);
                    }

                    return Array.Empty<Quotation>();
                }
                newMin = newMax;
            }

            return Array.Empty<Quotation>();
        }

        /// <summary>
        /// Translates a selection in one document into the totals range by adding the unit counts
        /// of all documents before it. Example: after documents of 30 and 70 units, a local range
        /// starting at 5 with length 10 becomes start 105, length 10.
        /// </summary>
        void IEventListener.OnSelectedQuotation(Quotation quotation, Location location, RENVETIX.ElsaTia.Model.CoreModel.Document document)
        {
            if (quotation == null || location == null || document == null)
            {
                this.SelectedQuotationRange = null;
                return;
            }

            int currentStart = 0;
            foreach (var doc in MainModel.Documents.OfType<Document>())
            {
                if (doc.WrappedDocument == document)
                {
                    var totalsRange = doc.AnalysisProvider.GetUnitRange(location);
                    if (totalsRange != null)
                    {
                        this.SelectedQuotationRange = Range.StartLength(totalsRange.Value.Start + currentStart, totalsRange.Value.Length);
                    }
                    else
                    {
                        this.SelectedQuotationRange = null;
                    }
                    return;
                }
                // This running offset matches the combined continuum only while both follow the
                // same document order.
                currentStart += doc.Continuum.UnitCount;
            }

            this.SelectedQuotationRange = null;
        }

        internal void Export(ExportMainModel mainModel)
        {
            // Unlike semantic domain export, the totals export carries the document's own
            // relevance and diversifying coefficients, and each semantic domain adds itself to the
            // exported document.
            double diversifyingMetricCoefficient = this.DiversifyingMetric.Coefficient;
            double relevanceMetricCoefficient = this.RelevanceMetric.Coefficient;

            var docModel = new ExportDocumentModel(UiStrings.Global__All_Documents.UiString(), relevanceMetricCoefficient, diversifyingMetricCoefficient, true);

            foreach (var sd in this.SemanticDomains)
            {
                sd.Export(docModel);
            }
            mainModel.AddDocument(docModel);
        }
    }
}
