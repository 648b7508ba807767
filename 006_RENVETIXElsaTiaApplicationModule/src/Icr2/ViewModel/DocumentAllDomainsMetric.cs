/*
 * Document-level metric whose virtual codes are the semantic domain definitions that actually
 * occur in the document's continuum. A visitor sees the metric itself before its coder codings.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    public sealed class DocumentAllDomainsMetric : DocumentMetric
    {
        public DocumentAllDomainsMetric(DocumentBase document) : base(document)
        {
        }

        internal override IEnumerable<VirtualCode> GetVirtualCodesOverride()
        {
            // Results follow the order of the main model's definitions, and a definition with no
            // aggregated code keyed to it in the continuum is skipped. For example, definitions
            // D1, D2 and D3 with keys only for D1 and D3 yield D1, D3.
            foreach (SemanticDomainDefinition semanticDomain in Document.MainModel.SemanticDomainDefinitions)
            {
                if (Document.Continuum.Codes.Any(cc =>
                                                     (cc as AggregatedCode)?.AggregationKey == semanticDomain))
                {
                    yield return new DocumentAllDomainsVirtualCode(semanticDomain);
                }
            }
        }

        internal override void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            base.Accept(visitor);
        }
    }
}
