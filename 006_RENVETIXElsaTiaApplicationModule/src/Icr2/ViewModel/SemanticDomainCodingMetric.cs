/*
 * Coding metric of a semantic domain: it yields one virtual code per definition code whose tag
 * appears as a tag code in the document's continuum, and it disallows duplicate codings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    public sealed class SemanticDomainCodingMetric : SemanticDomainMetric
    {
        public SemanticDomainCodingMetric(SemanticDomain semanticDomain) : base(semanticDomain)
        {
        }

        public override bool AllowDuplicateCodings => false;

        internal override IEnumerable<VirtualCode> GetVirtualCodesOverride()
        {
            // Results follow the order of Definition.Codes. With codes A, B and C and tag codes
            // only for A and C in the continuum, the result is A, C; a code whose tag never occurs
            // yields nothing.
            foreach (CodeDefinition code in SemanticDomain.Definition.Codes)
            {
                if (Document.Continuum.Codes.Any(cc =>
                                                     (cc as TagCode)?.Tag == code.WrappedTag))
                {
                    yield return new SemanticDomainCodingVirtualCode(code);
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
