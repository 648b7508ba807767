/*
 * Carries a location merge mode, a target quotation and its source quotations as read-only values
 * set once in the constructor.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
	public class MergeQuotationsParameters
	{
		public LocationMergeMode MergeStrategy { get; }
		public Quotation TargetQuotation { get; }
		public IEnumerable<Quotation> SourceQuotations { get; }
		public MergeQuotationsParameters(LocationMergeMode strategy, Quotation target, IEnumerable<Quotation> source)
		{
			MergeStrategy = strategy;
			TargetQuotation = target;
			SourceQuotations = source;
		}
	}
}
