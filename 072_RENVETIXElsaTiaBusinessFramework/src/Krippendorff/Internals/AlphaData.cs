using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	/// <summary>
	/// The data of an alpha calculation prepared for counting: each observer's segments in order,
	/// each with the set of categories that it carries (the empty set for matter that the observer
	/// left uncoded), mapped to matrix indices by <see cref="CategorySetMapping"/>, where the empty
	/// set has index 0.
	/// </summary>
	internal abstract class AlphaData<TCategory>
	{
		/// <summary>
		/// A segment of one observer: the units from <see cref="Start"/> to before <see cref="End"/>.
		/// </summary>
		internal sealed class Segment
		{
			/// <summary>The index of the observer.</summary>
			public int Observer { get; }

			/// <summary>The index of the segment within the observer's segments.</summary>
			public int Index { get; }

			/// <summary>The first unit.</summary>
			public int Start { get; }

			/// <summary>The exclusive end.</summary>
			public int End { get; }

			/// <summary>The number of units.</summary>
			public int Length => End - Start;

			/// <summary>The set of categories; the empty set where the segment is not coded.</summary>
			public CategorySet<TCategory> CategorySet { get; }

			public Segment(int observer, int index, int start, int end, CategorySet<TCategory> categorySet)
			{
				Observer = observer;
				Index = index;
				Start = start;
				End = end;
				CategorySet = categorySet;
			}

			/// <inheritdoc/>
			public override string ToString() => string.Format("{0}..{1} [{2}] = {3}".NlsNeutral(), Start, End - 1, Length, CategorySet.IsEmptySet ? "ø".NlsNeutral() : CategorySet.Index.ToString());
		}

		private readonly Segment[][] Segments;

		/// <summary>
		/// Maps category sets to matrix indices.
		/// </summary>
		public CategorySetMapping<TCategory> CategorySetMapping { get; }

		/// <summary>
		/// The number of observers (m).
		/// </summary>
		public int ObserverCount => Segments.Length;

		/// <summary>
		/// The length of the continuum (L), the furthest end of any observer's segments.
		/// </summary>
		public int Length { get; }

		/// <summary>
		/// Reads the data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="aggregateSemanticDomains">If <c>true</c>, each category is replaced by its semantic domain.</param>
		/// <param name="discriminator">If not <c>null</c>, only the categories that it accepts are kept.</param>
		protected AlphaData(IData<TCategory> data, bool aggregateSemanticDomains, Func<TCategory, bool> discriminator = null)
		{
			Contract.RequiresNotNull(data, nameof(data));
			Contract.RequiresNotNull(data.Observers, nameof(data.Observers));
			// Coincidences pair values of different observers, so one observer gives no pairs.
			if (data.Observers.Count < 2)
				throw new ArgumentException("Must have at least two observers in the data set".NlsNeutral());

			CategorySetMapping = new CategorySetMapping<TCategory>(data, EmptySet.AlwaysMap);
			Func<TCategory, TCategory> categoryAggregator = aggregateSemanticDomains ? data.GetSemanticDomain : category => category;

			Segments = new Segment[data.Observers.Count][];
			for (int i = 0; i < Segments.Length; i++)
			{
				var segments = (data.GetSegments(data.Observers[i]) ?? Array.Empty<ISegment<TCategory>>()).OrderBy(segment => segment.End).ToArray();
				var start = 0;
				Segments[i] = new Segment[segments.Length];
				for (int g = 0; g < segments.Length; g++)
				{
					Segments[i][g] = new Segment(i, g, start, segments[g].End, GetCategorySet(segments[g], discriminator, categoryAggregator));
					start = segments[g].End;
				}
				Length = Math.Max(Length, start);
			}
		}

		/// <summary>
		/// Gets the set of categories of a segment.
		/// </summary>
		protected abstract CategorySet<TCategory> GetCategorySet(ISegment<TCategory> segment, Func<TCategory, bool> discriminator, Func<TCategory, TCategory> categoryAggregator);

		/// <summary>
		/// Calls an action for each segment of each observer.
		/// </summary>
		public void IterateSegments(IterateSegmentsAction<TCategory> action)
		{
			foreach (var segment in Segments.SelectMany(segments => segments))
				action(segment, segment.Length);
		}

		/// <summary>
		/// Sums a function over each segment of each observer.
		/// </summary>
		public double IterateSegments(IterateSegmentsFunction<TCategory> function)
		{
			var sum = 0.0;
			IterateSegments((segment, length) => { sum += function(segment, length); });
			return sum;
		}

		/// <summary>
		/// Calls an action for each ordered pair of different observers.
		/// </summary>
		public void PairObservers(PairObserversAction action)
		{
			for (int i = 0; i < Segments.Length; i++)
				for (int j = 0; j < Segments.Length; j++)
					if (i != j)
						action(i, j);
		}

		/// <summary>
		/// Sums a function over each ordered pair of different observers.
		/// </summary>
		public double PairObservers(PairObserversFunction function)
		{
			var sum = 0.0;
			PairObservers((i, j) => { sum += function(i, j); });
			return sum;
		}

		/// <summary>
		/// Calls an action for each pair of overlapping segments of two observers, with the length of
		/// their overlap.
		/// </summary>
		public void IntersectSegments(int i, int j, IntersectSegmentsAction<TCategory> action)
		{
			Segment[] segmentsI = Segments[i], segmentsJ = Segments[j];
			// Both lists are sorted and each tiles the continuum, so one pass over both finds all
			// overlaps.
			for (int g = 0, h = 0; g < segmentsI.Length && h < segmentsJ.Length;)
			{
				Segment sig = segmentsI[g], sjh = segmentsJ[h];
				var length = Math.Min(sig.End, sjh.End) - Math.Max(sig.Start, sjh.Start);
				if (length > 0)
					action(sig, sjh, length);
				if (sig.End <= sjh.End)
					g++;
				else
					h++;
			}
		}

		/// <summary>
		/// Calls an action for each pair of overlapping segments of each ordered pair of different
		/// observers.
		/// </summary>
		public void IntersectSegments(IntersectSegmentsAction<TCategory> action)
		{
			PairObservers((i, j) => IntersectSegments(i, j, action));
		}

		/// <summary>
		/// Sums a function over each pair of overlapping segments of each ordered pair of different
		/// observers.
		/// </summary>
		public double IntersectSegments(IntersectSegmentsFunction<TCategory> function)
		{
			var sum = 0.0;
			IntersectSegments((sig, sjh, length) => { sum += function(sig, sjh, length); });
			return sum;
		}
	}
}
