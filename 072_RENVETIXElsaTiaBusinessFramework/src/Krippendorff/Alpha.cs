using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff
{
	/// <summary>
	/// Krippendorff's alpha for unitized continua: the observers' segments are paired wherever they
	/// overlap, each pair adding the length of its overlap to the coincidence of their category sets
	/// (with m observers each pair weighs 1/(m-1), so every observer's unit counts once).
	/// <para>
	/// alpha = 1 - Do / De, with the observed disagreement Do = Σ o(c,k)·δ(c,k) / Σ o(c,k)·|c|·|k| and
	/// the expected disagreement De = Σ n(c)·n(k)·δ(c,k) / ((Σ n(c)·|c|)² - Σ l²·|c|), where o(c,k) are
	/// the observed coincidences, n(c) their row totals, l the length of each observer's segment
	/// (a segment cannot pair with itself) and δ(c,k) = |c|·|k| - |c∩k|² the distance of two sets
	/// (for single categories and the empty set: 0 if equal, else 1).
	/// </para>
	/// </summary>
	public class Alpha
	{
		/// <summary>
		/// The observed coincidences o(c,k).
		/// </summary>
		public IMatrix ObservedCoincidences { get; }

		/// <summary>
		/// The coincidences expected by chance, e(c,k) = n·(n(c)·n(k) - [c=k]·Σ l²) / (n² - Σ l²).
		/// </summary>
		public IMatrix ExpectedCoincidences { get; }

		/// <summary>
		/// The observed disagreement Do.
		/// </summary>
		public double ObservedDisagreement { get; }

		/// <summary>
		/// The expected disagreement De.
		/// </summary>
		public double ExpectedDisagreement { get; }

		/// <summary>
		/// <c>true</c> if alpha is not defined for the data: nothing was paired or the data shows no
		/// variation, so no disagreement can be expected.
		/// </summary>
		public bool AreUndefined => double.IsNaN(ObservedDisagreement) || double.IsNaN(ExpectedDisagreement) || ExpectedDisagreement == 0;

		/// <summary>
		/// The value of alpha, <see cref="double.NaN"/> if it is undefined.
		/// </summary>
		public double Value => AreUndefined ? double.NaN : 1.0 - ObservedDisagreement / ExpectedDisagreement;

		internal Alpha(Matrix observedCoincidences, Matrix expectedCoincidences, double observedDisagreement, double expectedDisagreement)
		{
			ObservedCoincidences = observedCoincidences;
			ExpectedCoincidences = expectedCoincidences;
			ObservedDisagreement = observedDisagreement;
			ExpectedDisagreement = expectedDisagreement;
		}

		/// <summary>
		/// The value of alpha.
		/// </summary>
		public static implicit operator double(Alpha alpha) => alpha?.Value ?? double.NaN;

		/// <inheritdoc/>
		public override string ToString() => string.Format("1 - {0} / {1} = {2}".NlsNeutral(), ObservedDisagreement, ExpectedDisagreement, Value);

		/// <summary>
		/// Binary alpha (|uα): the agreement on which matter is relevant, coded matter against uncoded
		/// matter. Index 0 of the matrices is the uncoded matter, index 1 the coded matter.
		/// </summary>
		public static Alpha CalculateBinary<TCategory>(IData<TCategory> data)
		{
			var alphaData = new MultivalueAplhaData<TCategory>(data, false);
			return Calculate(alphaData, new ObservedDisagreementsBinaryMatrix(), segment => segment.CategorySet.IsEmptySet ? 0 : 1, c => 1, (c, k) => c == k ? 1 : 0, false);
		}

		/// <summary>
		/// Alpha over the semantic domains (Su): each segment's categories are replaced by their
		/// semantic domains and the sets of domains are compared, uncoded matter (the empty set, index 0)
		/// included.
		/// </summary>
		public static Alpha<TCategory> CalculateSu<TCategory>(IData<TCategory> data)
		{
			var alphaData = new MultivalueAplhaData<TCategory>(data, true);
			var mapping = alphaData.CategorySetMapping;
			var sets = GetCategorySets(alphaData);
			var alpha = Calculate(alphaData, new Matrix(mapping.Count), segment => segment.CategorySet.Index, mapping.Cardinality, mapping.IntersectionCardinality, false);
			return new Alpha<TCategory>(alpha, sets);
		}

		/// <summary>
		/// Alpha for identifying one semantic domain ((s)u): matter whose semantic domains include
		/// <paramref name="semanticDomain"/> (index 0) against all other matter (index 1).
		/// </summary>
		public static Alpha<TCategory> CalculateSsu<TCategory>(IData<TCategory> data, TCategory semanticDomain)
		{
			var alphaData = new MultivalueAplhaData<TCategory>(data, true);
			var alpha = Calculate(alphaData, new ObservedDisagreementsOneCategoryBinaryMatrix(), segment => segment.CategorySet.ContainingCategory(semanticDomain) ? 0 : 1, c => 1, (c, k) => c == k ? 1 : 0, false);
			var mapping = alphaData.CategorySetMapping;
			return new Alpha<TCategory>(alpha, new[] { mapping.GetCategorySet(new[] { semanticDomain }), mapping.GetCategorySet(Array.Empty<TCategory>()) });
		}

		/// <summary>
		/// Alpha for the coding within one semantic domain (csu): only the categories of
		/// <paramref name="semanticDomain"/> are kept, and only matter that the paired observers both
		/// coded with them is compared.
		/// </summary>
		public static Alpha<TCategory> CalculateCsu<TCategory>(IData<TCategory> data, TCategory semanticDomain)
		{
			Contract.RequiresNotNull(data, nameof(data));
			var comparer = data.Comparer ?? EqualityComparer<TCategory>.Default;
			return CalculateCu(data, category => comparer.Equals(data.GetSemanticDomain(category), semanticDomain));
		}

		/// <summary>
		/// Alpha for the coding of the relevant matter (cuα): only matter that the paired observers both
		/// coded is compared, with the categories that <paramref name="discriminator"/> accepts (all if
		/// it is <c>null</c>).
		/// </summary>
		internal static Alpha<TCategory> CalculateCu<TCategory>(IData<TCategory> data, Func<TCategory, bool> discriminator)
		{
			var alphaData = new MultivalueAplhaData<TCategory>(data, false, discriminator);
			var mapping = alphaData.CategorySetMapping;
			var sets = GetCategorySets(alphaData);
			var alpha = Calculate(alphaData, new Matrix(mapping.Count), segment => segment.CategorySet.Index, mapping.Cardinality, mapping.IntersectionCardinality, true);
			return new Alpha<TCategory>(alpha, sets);
		}

		/// <summary>
		/// The category sets by their index; index 0 is the empty set.
		/// </summary>
		private static CategorySet<TCategory>[] GetCategorySets<TCategory>(AlphaData<TCategory> data)
		{
			var sets = new CategorySet<TCategory>[data.CategorySetMapping.Count];
			sets[0] = data.CategorySetMapping.GetCategorySet(Array.Empty<TCategory>());
			data.IterateSegments((segment, length) => sets[segment.CategorySet.Index] = segment.CategorySet);
			return sets;
		}

		/// <summary>
		/// Counts the coincidences and computes alpha.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="observed">The empty matrix of the observed coincidences.</param>
		/// <param name="indexOf">Gives the matrix index of a segment.</param>
		/// <param name="cardinality">Gives the size of the set of an index, 1 for the empty set.</param>
		/// <param name="commonCardinality">Gives the size of the intersection of two sets, 1 for two empty sets.</param>
		/// <param name="relevantOnly">If <c>true</c>, index 0 (the empty set) is left out and each segment counts
		/// only as far as the other observers coded the same matter.</param>
		private static Alpha Calculate<TCategory>(AlphaData<TCategory> data, Matrix observed, Func<AlphaData<TCategory>.Segment, int> indexOf,
			Func<int, int> cardinality, Func<int, int, int> commonCardinality, bool relevantOnly)
		{
			var pairWeight = 1.0 / (data.ObserverCount - 1);
			// The length of each segment that takes part, by observer and index.
			var lengths = new Dictionary<AlphaData<TCategory>.Segment, double>();
			data.IntersectSegments((sig, sjh, length) =>
			{
				int c = indexOf(sig), k = indexOf(sjh);
				if (relevantOnly && (c == 0 || k == 0))
					return;
				observed.Add(c, k, length * pairWeight);
				lengths[sig] = lengths.GetValueOrDefault(sig) + length * pairWeight;
			});
			observed.CalculateTotals();

			int dimension = observed.Dimension;
			// Σ l² for the segments of each index.
			var squares = new double[dimension];
			foreach (var entry in lengths)
			{
				var length = relevantOnly ? entry.Value : entry.Key.Length;
				squares[indexOf(entry.Key)] += length * length;
			}

			double doNumerator = 0, doDenominator = 0, deNumerator = 0, total = 0, squaresTotal = 0;
			for (int c = 0; c < dimension; c++)
			{
				total += observed.RowSums[c] * cardinality(c);
				squaresTotal += squares[c] * cardinality(c);
				for (int k = 0; k < dimension; k++)
				{
					var common = commonCardinality(c, k);
					var delta = cardinality(c) * cardinality(k) - common * common;
					doNumerator += observed[c, k] * delta;
					doDenominator += observed[c, k] * cardinality(c) * cardinality(k);
					deNumerator += observed.RowSums[c] * observed.ColumnSums[k] * delta;
				}
			}
			var deDenominator = total * total - squaresTotal;

			var expected = new Matrix(dimension);
			double n = observed.Sum, nSquaresTotal = squares.Sum();
			if (n * n - nSquaresTotal > 0)
			{
				expected.Process((c, k, value) => n * (observed.RowSums[c] * observed.ColumnSums[k] - (c == k ? squares[c] : 0)) / (n * n - nSquaresTotal));
			}
			expected.CalculateTotals();

			return new Alpha(observed, expected,
				doDenominator == 0 ? double.NaN : doNumerator / doDenominator,
				deDenominator == 0 ? double.NaN : deNumerator / deDenominator);
		}
	}

	/// <summary>
	/// Krippendorff's alpha of categories; see <see cref="Alpha"/>.
	/// </summary>
	public sealed class Alpha<TCategory> : Alpha
	{
		/// <summary>
		/// The category sets, in the order of the matrices' indices.
		/// </summary>
		public IReadOnlyList<CategorySet<TCategory>> CategorySets { get; }

		internal Alpha(Alpha alpha, IReadOnlyList<CategorySet<TCategory>> categorySets)
			: base((Matrix)alpha.ObservedCoincidences, (Matrix)alpha.ExpectedCoincidences, alpha.ObservedDisagreement, alpha.ExpectedDisagreement)
		{
			CategorySets = categorySets;
		}
	}
}
