/*
 * Input contracts for alpha calculations. IData supplies the observers, a category comparer, each
 * observer's segments and a code's semantic domain. IIntersection gives an end position, an
 * irrelevance flag and categories per observer.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff
{
	public interface IData<TCategory>
	{
		IReadOnlyList<IObserver> Observers { get; }

		IEqualityComparer<TCategory> Comparer { get; }

		IEnumerable<ISegment<TCategory>> GetSegments(IObserver observer);

		/// <summary>Return the semantic domain for the code.</summary>
		TCategory GetSemanticDomain(TCategory code);
	}

	public interface IIntersection<TCategory>
	{
		bool IsIrrelevant { get; }

		int End { get; }

		IEnumerable<TCategory> GetCategories(IObserver observer);
	}
}
