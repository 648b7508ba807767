/*
 * Base class for analyzers that record, per observer and per code, the unit ranges an observer
 * coded, with observers and codes each looked up through a dictionary. Subclasses call
 * AcceptCoding once for each coding and NormalizeCodingRanges to process every collected range
 * set. Both methods call CheckAbort, so a canceled work client surfaces as an AbortException.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.CodeAnalysis
{
	public abstract class CodingsAnalyzer<TObserver, TCode>
		where TObserver : class
		where TCode : class
	{
		protected readonly CodingsAnalyzerParameters ds;
		protected readonly int UnitCount;
		protected readonly Dictionary<TCode, Code> Codes = new();
		protected readonly Dictionary<TObserver, Observer> Observers = new();

		public CodingsAnalyzer(CodingsAnalyzerParameters parameters, int unitCount)
		{
			if (unitCount <= 0) throw new ArgumentOutOfRangeException(nameof(UnitCount));
			this.UnitCount = unitCount;
			// A null parameters argument falls back to the shared Default, which has no WorkClient
			// and MergeAdjacentCodings off.
			this.ds = parameters ?? CodingsAnalyzerParameters.Default;
		}

		protected void AcceptCoding(Observer observer, Code code, Range unitRange)
		{
			Contract.RequiresNotNull(observer, nameof(observer));
			Contract.RequiresNotNull(code, nameof(code));

			this.ds.CheckAbort();

			// i is the last valid unit index. With UnitCount 10, i is 9: Clamp gets bounds 0..9
			// for the start and start..9 for the end, so the end bound never lies below the start.
			int i = this.UnitCount - 1;
			int start = unitRange.Start.Clamp(0, i);
			int end = unitRange.End.Clamp(start, i);

			observer
				.Codings
				.GetOrAddValue(code, na => new Codings())
				.AcceptCoding(Range.StartEnd(start, end));
		}

		protected void NormalizeCodingRanges()
		{
			foreach (Observer observer in this.Observers.Values)
			{
				foreach (Codings codings in observer.Codings.Values)
				{
					// The abort check runs once per codings set, so cancellation is noticed
					// between sets.
					this.ds.CheckAbort();

					codings.NormalizeCodingRanges(this.ds.MergeAdjacentCodings);
				}
			}
		}
	}
}
