using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals
{
	/// <summary>
	/// Cuts a continuum into segments for each observer: an observer's units are split wherever one
	/// of its codings with a selected code starts or ends. A segment that the observer did not code
	/// has a negative length.
	/// </summary>
	internal static class Segmentor
	{
		/// <summary>
		/// Creates the segmented continuum of a continuum.
		/// </summary>
		public static SegmentedContinuum FromContinuum(Continuum continuum, SegmentParameters parameters)
		{
			Contract.RequiresNotNull(continuum, nameof(continuum));
			parameters = parameters ?? SegmentParameters.Default;

			var observers = continuum.Observers.Where(observer => parameters.ObserverPredicate?.Invoke(observer) ?? true).ToArray();
			var codes = continuum.Codes.Where(code => parameters.CodePredicate?.Invoke(code) ?? true).ToArray();

			var observerCodes = new BinaryMatrix[observers.Length];
			var observerCodeLists = new Code[observers.Length][];
			var rangeLengths = new int[observers.Length][];
			for (int i = 0; i < observers.Length; i++)
			{
				parameters.CheckAbort();
				var observer = observers[i];
				// Each observer has its own list of codes: the selected codes that it applied.
				var ownCodes = codes.Where(code => observer.GetCodings(code)?.Ranges.Count > 0).ToArray();
				var bounds = UnitBounds.Create(continuum.UnitCount, new[] { observer }, ownCodes);
				observerCodeLists[i] = ownCodes;
				observerCodes[i] = bounds.GetObserverCodes(observer, ownCodes);
				rangeLengths[i] = bounds.GetRangeLengths(new[] { observerCodes[i] });
			}

			return new SegmentedContinuum(continuum, observers, observerCodeLists, rangeLengths, observerCodes);
		}
	}
}
