/*
 * Acts as a virtual code with no color or name that selects the aggregated codes keyed by any
 * semantic domain definition except the excluded one. With domains A, B and C and B excluded,
 * codes keyed by A or C are kept, and keys that are not domain definitions are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	internal sealed class SemanticDomainIdentificationOtherDomainsVirtualCode : VirtualCode
	{
		public SemanticDomainIdentificationOtherDomainsVirtualCode(SemanticDomainDefinition excludedSemanticDomain)
		{
			ExcludedSemanticDomain = excludedSemanticDomain;
		}

		public SemanticDomainDefinition ExcludedSemanticDomain { get; }
		public override Brush ColorBrush => null;
		public override string Name => (string)UiString.Null;

		protected override IEnumerable<Code> GetContinuumCodes(Continuum continuum)
		{
			return continuum.Codes
			.OfType<AggregatedCode>()
			.Where(cc =>
				cc.AggregationKey is SemanticDomainDefinition
				&& cc.AggregationKey != ExcludedSemanticDomain);
		}
	}
}
