/*
 * Base for metrics scoped to one semantic domain. Quotations are narrowed to that domain's codes,
 * and bringing the metric into view expands and selects the domain before the document is
 * expanded.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    public abstract class SemanticDomainMetric : Metric
    {
        /// <summary>
        /// The document is taken from the domain, so a metric always belongs to the same document
        /// as its domain.
        /// </summary>
        public SemanticDomainMetric(SemanticDomain semanticDomain) : base(semanticDomain.Document)
        {
            Contract.RequiresNotNull(semanticDomain, nameof(semanticDomain));
            SemanticDomain = semanticDomain;
        }

        public SemanticDomain SemanticDomain { get; }

        internal override IEnumerable<Quotation> GetQuotations(Func<Quotation, Tag, User, bool> predicate)
        {
            return SemanticDomain.GetQuotations(predicate);
        }

        public override void OnBringIntoView()
        {
            // Expanding a collapsed domain also triggers the main model's details refresh through
            // its IsExpanded callback. The base then expands the document and queues the event.
            SemanticDomain.IsExpanded = true;
            Document.MainModel.SelectItem(SemanticDomain);
            base.OnBringIntoView();
        }

        public override string ToString()
        {
            return
                $"{GetType().Name} for semantic domain {SemanticDomain?.Definition} in document {Document}: {DiagnosticText}";
        }
    }
}
