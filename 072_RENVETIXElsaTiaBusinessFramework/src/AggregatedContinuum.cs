using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	/// <summary>
	/// A continuum that is the product of one or more other
	/// <see cref="Continuum"/> instances via aggregation through
	/// the <see cref="FromContinua"/> static method.
	/// <para>
	/// Also see <see cref="M:Continuum.AggregateCodes"/> that also aggregates
	/// codes.
	/// </para>
	/// </summary>
	public sealed class AggregatedContinuum : Continuum
	{
		/// <summary>
		/// The _ordered_ continua this aggregated instance.
		/// </summary>
		public IReadOnlyList<Continuum> Continua { get; }

		/// <summary>
		/// Create an aggregated continuum from multiple source continua.
		/// </summary>
		/// <param name="continua">All continua, that will be merged into a single instance.</param>
		public static AggregatedContinuum FromContinua(params Continuum[] continua)
		{
			return FromContinua((IEnumerable<Continuum>)continua);
		}

		/// <summary>
		/// Create an aggregated continuum from multiple continua.
		/// </summary>
		/// <param name="continua">All continua, that will be merged into a single instance.</param>
		public static AggregatedContinuum FromContinua(IEnumerable<Continuum> continua)
		{
			Contract.RequiresNotNull(continua, "continua");

			int offset = 0;
			var aggregatedObservers = new List<Observer>();
			var aggregatedCodes = new List<Code>();

			foreach (var currentContinuum in continua)
			{
				// Map the codes of the current broadened continuum
				var mappedCodes = currentContinuum.Codes
					.Select(code =>
					{
						// Codes from different continua that are IsSame collapse into one clone,
						// the first seen; lookup is linear per code.
						var mappedCode = aggregatedCodes.FirstOrDefault(candidate => candidate.IsSame(code));
						if (mappedCode == null)
						{
							mappedCode = code.Clone();
							aggregatedCodes.Add(mappedCode);
						}

						return new
						{
							Code = code,
							MappedCode = mappedCode
						};
					}).ToArray();

				// Now map the Observers of the broadened continuum
				foreach (var observer in currentContinuum.Observers)
				{
					// Observers are matched the same way, so one person across documents becomes
					// one observer.
					var aggregatedObserver = aggregatedObservers.FirstOrDefault(candidate => candidate.IsSame(observer));
					if (aggregatedObserver == null)
					{
						aggregatedObserver = observer.Clone();
						aggregatedObservers.Add(aggregatedObserver);
					}

					foreach (var mappedCode in mappedCodes)
					{
						var codings = observer.GetCodings(mappedCode.Code);
						if (codings != null)
						{
							Codings targetCodings = aggregatedObserver.Codings.GetOrAddValue(mappedCode.MappedCode, (na) => new Codings());
							foreach (var range in codings.Ranges)
							{
								// Each continuum's ranges shift by the units of all earlier ones:
								// with unit counts 100 and 50, a range starting at 10 in the third
								// becomes 160.
								var adjustedRange = Range.StartLength(range.Start + offset, range.Length);
								targetCodings.AcceptCoding(adjustedRange);
							}
						}
					}
				}

				// Offset, since all new codings of the next object will be after.
				offset += currentContinuum.UnitCount;
			}

			// continua is enumerated a second time here, so a one-shot sequence yields an empty
			// Continua list.
			return new AggregatedContinuum(continua.ToArray(), aggregatedObservers, aggregatedCodes, offset);
		}

		private AggregatedContinuum(IReadOnlyList<Continuum> continua, IReadOnlyCollection<Observer> observers, IReadOnlyCollection<Code> codes, int unitCount)
			: base(observers, codes, unitCount)
		{
			Continua = continua;
		}

		/// <inheritdoc/>
		protected override Continuum AggregateCodesOverride(IReadOnlyCollection<Observer> observers, IReadOnlyCollection<Code> codes)
		{
			// Continua and unit count carry over, since aggregating codes does not change ranges'
			// positions.
			return new AggregatedContinuum(Continua, observers, codes, UnitCount);
		}
	}
}
