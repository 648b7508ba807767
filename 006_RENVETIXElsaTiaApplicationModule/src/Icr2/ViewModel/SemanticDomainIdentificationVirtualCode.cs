/*
 * Acts as a virtual code for one semantic domain, using the domain's color, a fixed localized name
 * and a filter that keeps the aggregated codes keyed by that domain. The filter matches
 * DocumentAllDomainsVirtualCode's, so the two differ only in the displayed name and the ToString
 * text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	internal sealed class SemanticDomainIdentificationVirtualCode : VirtualCode
	{
		public SemanticDomainIdentificationVirtualCode(SemanticDomainDefinition semanticDomain)
		{
			SemanticDomain = semanticDomain;
		}

		public SemanticDomainDefinition SemanticDomain { get; }
		public override Brush ColorBrush => SemanticDomain.ColorBrush;
		public override string Name => (string)UiStrings.VirtualCode_DocumentRelevanceVirtualCode_DocumentAllDomainsVirtualCode_SemanticDomainIdentificationVirtualCode__Identifying_Semantic_Domain.UiString();
		public override string ToString()
		{
			return $"SemanticDomainIdentificationMetric:{SemanticDomain}";
		}

		protected override IEnumerable<Code> GetContinuumCodes(Continuum continuum)
		{
			return continuum.Codes.Where(cc => (cc as AggregatedCode)?.AggregationKey == SemanticDomain);
		}
	}
}
