using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;
using System.Linq;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	/// <summary>
	/// A matrix-based continuum that exposes observer codings as a matrix.
	/// </summary>
	public sealed class IntersectedContinuum
	{
		private readonly Continuum Continuum;

		internal readonly Observer[] Observers;
		internal readonly Code[] Codes;
		internal readonly int[] RangeLengths;
		internal readonly BinaryMatrix[] ObserverCodes;

		internal IntersectedContinuum(Continuum continuum, Observer[] observers, Code[] codes, int[] rangeLengths, BinaryMatrix[] observerCodes)
		{
			Contract.RequiresNotNull(continuum, "continuum");
			Contract.RequiresNotNull(observers, "observers");
			Contract.RequiresNotNull(codes, "codes");
			Contract.RequiresNotNull(observerCodes, "observerCodes");
			Continuum = continuum;
			Observers = observers;
			Codes = codes;
			RangeLengths = rangeLengths;
			ObserverCodes = observerCodes;
			// Non-negative lengths are relevant; negative lengths mark irrelevant intersections
			// whose size is the absolute value.
			this.RelevantIntersectionCount = rangeLengths.Count(len => len >= 0);
		}

		/// <summary>
		/// The number of distinct intersections in this instance that make up
		/// the entire length of the underlying continuum.
		/// </summary>
		public int IntersectionCount => RangeLengths.Length;
		/// <summary>
		/// The number of irrelevant intersections in this instance.
		/// </summary>
		public int IrrelevantIntersectionCount => IntersectionCount - RelevantIntersectionCount;
		/// <summary>
		/// The number of relevant intersections in this instance.
		/// </summary>
		public int RelevantIntersectionCount { get; }

		/// <summary>
		/// Enumerate all intersections that make up the underlying continuum.
		/// </summary>
		public IEnumerable<Intersection> Intersections
		{
			get
			{
				int rangeStart = 0;
				for (int i = 0; i < RangeLengths.Length; i++)
				{
					yield return new Intersection(this, i, rangeStart);
					// Absolute value is used so irrelevant intersections still advance the start;
					// lengths 3, -2, 4 give starts 0, 3, 5.
					rangeStart += Math.Abs(RangeLengths[i]);
				}
			}
		}
	}
}
