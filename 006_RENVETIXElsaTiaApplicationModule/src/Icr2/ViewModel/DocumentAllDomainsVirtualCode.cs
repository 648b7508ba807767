/*
 * Acts as a virtual code for one semantic domain definition, taking its color and name from that
 * domain. It selects from a continuum the aggregated codes keyed by that domain; codes that are
 * not AggregatedCode get a null key from the as cast and never match a non-null domain.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	internal sealed class DocumentAllDomainsVirtualCode : VirtualCode
	{
		public DocumentAllDomainsVirtualCode(SemanticDomainDefinition semanticDomain)
		{
			SemanticDomain = semanticDomain;
		}

		public SemanticDomainDefinition SemanticDomain { get; }
		public override Brush ColorBrush => SemanticDomain.ColorBrush;
		public override string Name => SemanticDomain.SemanticDomainName;
		public override string ToString()
		{
			return $"DocumentAllDomainsMetric:{SemanticDomain}";
		}

		protected override IEnumerable<Code> GetContinuumCodes(Continuum continuum)
		{
			return continuum.Codes.Where(cc => (cc as AggregatedCode)?.AggregationKey == SemanticDomain);
		}
	}
}
