/*
 * Identification metric of a semantic domain. When the continuum holds an aggregated code keyed by
 * this domain's definition, it yields two virtual codes for that definition, one for the domain
 * and one for the other domains; otherwise it yields none.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    public sealed class SemanticDomainIdentificationMetric : SemanticDomainMetric
    {
        public SemanticDomainIdentificationMetric(SemanticDomain semanticDomain) : base(semanticDomain)
        {
        }

        internal override IEnumerable<VirtualCode> GetVirtualCodesOverride()
        {
            if (Document.Continuum.Codes.Any(cc =>
                                                 (cc as AggregatedCode)?.AggregationKey ==
                                                 SemanticDomain.Definition))
            {
                // Both codes are yielded together or not at all, so the result always holds either
                // two entries or none.
                yield return new SemanticDomainIdentificationVirtualCode(SemanticDomain.Definition);
                yield return new SemanticDomainIdentificationOtherDomainsVirtualCode(SemanticDomain.Definition);
            }
        }

        internal override void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            base.Accept(visitor);
        }

        /// <summary>
        /// Unlike the base default, non-overlapping codings are not shown on a single line.
        /// </summary>
        public override bool ShowNonOverlappingCodingsOnSingleLine => false;
    }
}
