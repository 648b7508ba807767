/*
 * A segment with an End position, its categories and a categorized flag.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff
{
	public interface ISegment<TCategory>
	{
		int End { get; }
		IEnumerable<TCategory> Categories { get; }
		bool IsCategorized { get; }
	}
}
