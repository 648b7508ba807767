/*
 * Acts as a virtual code with no color and a localized name. It selects from a continuum the
 * aggregated codes whose key is DocumentRelevanceMetric.AggregateKey, and codes of other types
 * drop out through the as cast.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	internal sealed class DocumentRelevanceVirtualCode : VirtualCode
	{
		public override Brush ColorBrush => null;
		public override string Name => (string)UiStrings.Global__Coded_Matter.UiString();
		public override string ToString()
		{
			return "DocumentRelevanceMetric";
		}

		protected override IEnumerable<Code> GetContinuumCodes(Continuum continuum)
		{
			return continuum.Codes.Where(cc => (cc as AggregatedCode)?.AggregationKey == DocumentRelevanceMetric.AggregateKey);
		}
	}
}
