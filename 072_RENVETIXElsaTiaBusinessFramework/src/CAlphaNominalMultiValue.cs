/*
 * Computes a nominal c-alpha agreement coefficient for data where each observer gives a set of
 * categories per unit. The constructor maps every observer's category sets to dense indices
 * through a CategorySetMapping. IterateAndPair then walks the units across all observers and adds
 * each ordered pair of distinct observers' set indices into a coincidence matrix, weighted
 * 1/(m-1). CalculateCAlpha and the per-category CalculateKCAlpha variants read that matrix. They
 * also read set cardinalities and intersections from the same mapping, so matrix rows and mapping
 * indices must refer to the same sets.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Numerics;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public static class CAlphaNominalMultiValue
	{
		/// <summary>
		/// Factory that lets the category type be inferred from the data argument.
		/// </summary>
		public static CAlphaNominalMultiValue<TCategory> FromData<TCategory>(IMultiValueData<TCategory> data)
		{
			return new CAlphaNominalMultiValue<TCategory>(data);
		}
	}

	public class CAlphaNominalMultiValue<TCategory>
	{
		/// <summary>
		/// Gives each distinct category set an index; these indices are the rows and columns of
		/// ObservedCoincidences.
		/// </summary>
		private readonly CategorySetMapping<TCategory> SetIndexMap;
		private readonly FullMatrix ObservedCoincidences;

		public CAlphaNominalMultiValue(IMultiValueData<TCategory> data)
		{
			Contract.RequiresNotNull(data, nameof(data));
			Contract.RequiresNotNull(data.Observers, nameof(data.Observers));

			if (data.Observers.Count < 2)
			{
				throw new ArgumentException("Must have at least two observers in the data set".NlsNeutral());
			}

			// With MapOnDemmand the empty set gets an index only if some observation is empty,
			// which CalculateKCAlphaEmptySet depends on.
			CategorySetMapping<TCategory> setIndexMap = new CategorySetMapping<TCategory>(data, EmptySet.MapOnDemmand);
			this.SetIndexMap = setIndexMap;
			// One row per observer and one entry per unit, in the order GetObservations returns
			// them; a null observation becomes -1. Rows may differ in length.
			int[][] sets = data.Observers
				.Select(observer => data.GetObservations(observer)
					.Select(set => setIndexMap.MapCategorySet(set))
					.ToArray())
				.ToArray();
			// Sized after every set has been mapped, so each index that can appear in sets fits.
			FullMatrix observedCoincidences = new FullMatrix(setIndexMap.Count);
			// For a unit coded by m observers, each ordered pair adds 1/(m-1). With m = 3 that is
			// 6 pairs of 0.5, so each unit adds exactly m = 3 to the matrix total.
			IterateAndPair(sets, (u, mu) => 1.0 / (mu - 1), (u, mu, reciprocal, i, j, ciu, kju) => observedCoincidences.AggregateAdd(ciu, kju, reciprocal));
			// Comes after the last AggregateAdd, so the RowSums and ColumnSums read later cover
			// every pair.
			observedCoincidences.CalculateTotals();
			this.ObservedCoincidences = observedCoincidences;
		}

		private delegate TResult UnitDelegate<out TResult>(int u, int mu);

		private delegate void UnitPairDelegate<in TIntermediateResult>(int u, int mu, TIntermediateResult x, int i, int j, int ciu, int kju);

		/// <summary>
		/// Walks unit positions u = 0, 1, ... in lockstep over all observer rows. A unit is skipped
		/// unless at least two observers have a non-negative set index there, and the walk stops
		/// once At yields -2 for every row. forEachUnit may be null, in which case default is
		/// passed on.
		/// </summary>
		private static void IterateAndPair<TIntermediateResult>(int[][] sets, UnitDelegate<TIntermediateResult> forEachUnit, UnitPairDelegate<TIntermediateResult> forEachPair)
		{
			for (int u = -1; ; )
			{
				++u;
				bool allEnd = true;
				int count = 0;
				for (int i = 0; i < sets.Length; ++i)
				{
					// -2 is the fallback given to At here; a -1 entry (null observation) keeps the
					// walk going but is not counted.
					int category = sets[i].At(u, -2);
					if (category != -2)
					{
						allEnd = false;
					}
					if (category >= 0)
					{
						++count;
					}
				}
				if (allEnd)
				{
					break;
				}
				if (count < 2)
				{
					continue;
				}
				TIntermediateResult intermediate = forEachUnit == null ? default : forEachUnit(u, count);
				for (int i = 0; i < sets.Length; ++i)
				{
					// Here the fallback is -1, so fallback positions and null observations are
					// both skipped.
					int category = sets[i].At(u, -1);
					if (category == -1) { continue; }
					for (int j = 0; j < sets.Length; ++j)
					{
						if (i == j) { continue; }
						int count2 = sets[j].At(u, -1);
						if (count2 == -1) { continue; }
						// count2 holds observer j's set index for unit u and is passed as kju.
						forEachPair(u, count, intermediate, i, j, category, count2);
                    }
				}
			}
		}

		/// <summary>
		/// Sums over all set pairs (c0, c1) with the metric |c0||c1| - |c0∩c1|². For singletons,
		/// {a},{a} gives 1 - 1 = 0 and {a},{b} gives 1. Cardinality is at least 1 and two empty
		/// sets intersect in one, so the empty set behaves like its own singleton. Returns NaN when
		/// a denominator is zero.
		/// </summary>
		public double CalculateCAlpha()
		{
			double observedDisagreements = 0;
			double expectedDisagreements = 0;
			double pq = 0; //The sum part of 15.19 the problematic sum part in 15.20 | Nominal metric
			double qmq = 0;
			for (int c0 = 0; c0 < this.ObservedCoincidences.Dimension; ++c0)
			{
				double rowSum = this.ObservedCoincidences.RowSums[c0];
				var cardC0 = this.SetIndexMap.Cardinality(c0);
				for (int c1 = 0; c1 < this.ObservedCoincidences.Dimension; ++c1)
				{
					var cardC1 = this.SetIndexMap.Cardinality(c1);
					var intersectionCardinality = this.SetIndexMap.IntersectionCardinality(c0, c1);
					var metricFactor = cardC0 * cardC1 - intersectionCardinality * intersectionCardinality;
					var observedCoincidence = this.ObservedCoincidences.Get(c0, c1);
					observedDisagreements += observedCoincidence * metricFactor;
					expectedDisagreements += cardC1 * cardC0 * observedCoincidence;
					pq += rowSum * this.ObservedCoincidences.ColumnSums[c1] * metricFactor;
				}
				qmq += rowSum * cardC0;
			}
			// qmq held n, the cardinality-weighted total; this turns it into n(n - 1).
			qmq *= qmq - 1.0;
			if (expectedDisagreements == 0 || qmq == 0)
			{
				return double.NaN;
			}
			double observed = observedDisagreements / expectedDisagreements;
			double expected = pq / qmq;
			if (expected == 0)
			{
				return double.NaN;
			}
			return 1.0 - observed / expected;
		}

		/// <summary>
		/// Restricts agreement to the sets that contain category. SetsContainingCategory yields
		/// ascending indices, which the Array.BinarySearch calls in the private overload require.
		/// </summary>
		public double CalculateKCAlpha(TCategory category)
		{
			int[] sets = this.SetIndexMap.SetsContainingCategory(category).ToArray();
			return this.CalculateKCAlpha(sets);
		}

		public double CalculateKCAlphaEmptySet()
		{
			// First throws InvalidOperationException when no set index is empty.
			int emptySetIndex = MathExtensions.To(0, this.SetIndexMap.Count).First(c => this.SetIndexMap.IsEmptySet(c));
			return this.CalculateKCAlpha(new int[] { emptySetIndex });
		}

		/// <summary>
		/// Calculates the Jaccard difference Do of table 15.5
		/// </summary>
		private double CalculateKCAlpha(int[] sets)
		{
			double observedDisagreements = 0;
			double expectedDisagreements = 0;
			double pq = 0, qmq = 0;
			double totalCardinality = 0;
			foreach (var category in sets)
			{
				var cardC = this.SetIndexMap.Cardinality(category);
				double rowSumC = this.ObservedCoincidences.RowSums[category];
				for (int u = 0; u < this.ObservedCoincidences.Dimension; ++u)
				{
					int cardU = this.SetIndexMap.Cardinality(u);
					double rowSumU = this.ObservedCoincidences.RowSums[u];
					int factor = cardU;
					// Sets inside the selected group are discounted by the chosen set's size,
					// floored at zero. Choosing {a} against u = {a,b} in the group gives 2 - 1 =
					// 1; a u outside the group keeps its full cardinality.
					if (category == u || Array.BinarySearch(sets, u) >= 0)
					{
						factor = Math.Max(factor - cardC, 0);
					}
					pq += factor * rowSumC * rowSumU;
					double observedCoincidences = this.ObservedCoincidences.Get(category, u);
					if (observedCoincidences != 0)
					{
						observedDisagreements += cardU * observedCoincidences;
						factor = cardU;
						if (category == u || Array.BinarySearch(sets, u) >= 0)
						{
							factor = Math.Max(factor - cardC, 0);
						}
						expectedDisagreements += factor * observedCoincidences;
					}
				}
				qmq += this.ObservedCoincidences.RowSums[category];
			}
			for (int c = 0; c < this.ObservedCoincidences.Dimension; ++c)
			{
				double rowSum = this.ObservedCoincidences.RowSums[c];
				int card = this.SetIndexMap.Cardinality(c);
				totalCardinality += rowSum * card;
			}
			// qmq becomes the selected rows' total times (N - 1), where N is the
			// cardinality-weighted total over all sets.
			qmq *= totalCardinality - 1.0;

			if (observedDisagreements == 0 || qmq == 0)
			{
				return double.NaN;
			}
			double observed = expectedDisagreements / observedDisagreements;
			double expected = pq / qmq;
			if (expected == 0)
			{
				return double.NaN;
			}
			return 1.0 - observed / expected;
		}
	}
}
