/*
 * Analyzer options: a work client whose cancellation CheckAbort turns into an AbortException, and
 * whether adjacent codings are merged.
 */
using RENVETIX.ElsaTia.Common.Async;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.CodeAnalysis
{
    public class CodingsAnalyzerParameters
	{
		public IWorkClient WorkClient { get; set; }
		public bool MergeAdjacentCodings { get; set; }

		internal void CheckAbort()
		{
			if (this.WorkClient?.IsCanceled ?? false)
			{
				throw new AbortException();
			}
		}

		/// <summary>
		/// Default leaves WorkClient null, so CheckAbort never throws for it.
		/// </summary>
		internal static readonly CodingsAnalyzerParameters Default = new();
	}
}
