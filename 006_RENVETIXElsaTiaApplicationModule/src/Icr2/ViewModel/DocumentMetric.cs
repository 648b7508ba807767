/*
 * Base for metrics that cover a whole document rather than one semantic domain: quotations come
 * from the entire document, and bringing the metric into view selects the document.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    public abstract class DocumentMetric : Metric
    {
        public DocumentMetric(DocumentBase document) : base(document)
        {
        }

        internal override IEnumerable<Quotation> GetQuotations(Func<Quotation, Tag, User, bool> predicate)
        {
            return Document.GetQuotations(predicate);
        }

        public override void OnBringIntoView()
        {
            // The document is selected before the base expands it and queues the BringIntoView
            // event.
            Document.MainModel.SelectItem(Document);
            base.OnBringIntoView();
        }

        public override string ToString()
        {
            return $"{GetType().Name} for all semantic domains in document {Document}: {DiagnosticText}";
        }
    }
}
