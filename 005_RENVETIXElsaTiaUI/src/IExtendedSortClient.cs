/*
 * Supplies sort path strings and two untyped Delegate arrays for sort expressions and comparisons.
 */
using System;

namespace RENVETIX.ElsaTia.UI
{
	public interface IExtendedSortClient
	{
		string[] SortPaths { get; }
		Delegate[] SortExpressions { get; }
		Delegate[] SortComparisons { get; }
	}
}
