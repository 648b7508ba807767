using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	/// <summary>
	/// An abstract continuum that provides observers with codes and codings.
	/// </summary>
	public abstract class Continuum : NotifiableObject
	{
		/// <summary>
		/// Create a new continuum from a document.
		/// </summary>
		/// <param name="document">The document from where the data is taken. Must be of type <see cref="Document"/> or a derivate.</param>
		/// <param name="session">The project session.</param>
		public static DocumentContinuum FromDocument(Document document, ProjectSession session)
		{
			return FromDocument(new DocumentCodingsAnalyzerParameters(document, session));
		}
		/// <summary>
		/// Create a new continuum from a document.
		/// </summary>
		/// <param name="parameters">Parameters that control the analssis process. See <see cref="ModelMappings.DocumentCodingsAnalyzerParameters"/>.</param>
		public static DocumentContinuum FromDocument(DocumentCodingsAnalyzerParameters parameters)
		{
			Contract.RequiresNotNull(parameters, "parameters");
			return DocumentAnalyzer.FromParameters(parameters);
		}

		/// <summary>
		/// Continue with a new <see cref="Segment"/> continuum.
		/// </summary>
		/// <param name="parameters">Parameter that configure the segmentation.</param>
		public SegmentedContinuum Segment(SegmentParameters parameters = null)
		{
			return Segmentor.FromContinuum(this, parameters);
		}

		/// <summary>
		/// The codes.
		/// </summary>
		public IReadOnlyCollection<Code> Codes { get; }
		/// <summary>
		/// The observers.
		/// </summary>
		public IReadOnlyCollection<Observer> Observers { get; }
		/// <summary>
		/// The total unit count in this continuum i.e. the sum of the number
		/// of units sgainst which observers coded.
		/// </summary>
		public int UnitCount { get; }

		/// <summary>
		/// Construct a new instance.
		/// </summary>
		/// <param name="observers">The observers.</param>
		/// <param name="codes">The codes.</param>
		/// <param name="unitCount">The number of units.</param>
		/// <exception cref="ArgumentNullException">
		/// If <see cref="observers"/> or <see cref="codes"/> is <c>null</c> or if <see cref="codes"/>
		/// contains <c>null</c>.
		/// </exception>
		protected Continuum(IReadOnlyCollection<Observer> observers, IReadOnlyCollection<Code> codes, int unitCount)
		{
			Contract.RequiresNotNull(observers, "observers");
			Contract.RequiresNotNull(codes, "codes");
			Contract.CollectionMayNotContainNulls(observers, "observers");
			Contract.CollectionMayNotContainNulls(codes, "codes");
			// Zero units is allowed; only a negative count is rejected.
			if (unitCount < 0)
				throw new ArgumentOutOfRangeException(nameof(unitCount));
			Observers = observers;
			Codes = codes;
			UnitCount = unitCount;
		}

		/// <summary>
		/// Continue with a new <see cref="IntersectedContinuum"/> continuum.
		/// </summary>
		/// <param name="parameters">Parameter that configure the segmentation.</param>
		public IntersectedContinuum Intersect(IntersectParameters parameters = null)
		{
			return Intersector.FromContinuum(this, parameters);
		}

		/// <summary>
		/// Aggregate codes by getting a new continuum total with aggegated codes.
		/// </summary>
		/// <param name="parameters">Processing prameters. See <see cref="AggregateCodesParameters"/>.</param>
		/// <exception cref="ArgumentNullException">If either <paramref name="parameters"/>
		/// or <paramref name="AggregateCodesParameters.AggregateFunction"/> are <c>null</c>.</exception>
		public Continuum AggregateCodes(AggregateCodesParameters parameters)
		{
			Contract.RequiresNotNull(parameters, "parameters");
			Contract.RequiresNotNull(parameters.AggregateFunction, nameof(parameters.AggregateFunction));

			// Mapping from aggregation key to the aggregated code for that key.
			var outputCodeMap = new Dictionary<object, AggregatedCode>();
			// Mapping from each existing code to aggregated codes for the key(s)
			// it has passively provided to the aggregation function.
			var aggregateMap = new Dictionary<Code, List<AggregatedCode>>();
			var codeMap = new Dictionary<Code, Code>();
			IEnumerable<Code> codes = Codes;
			if (parameters.AdditionalCodes != null)
				// Capture the array because we repeatedly enumerate codes
				// later.
				codes = (codes.Concat(parameters.AdditionalCodes(codes) ?? Array.Empty<Code>())).ToArray();
			var outputCodes = new List<Code>();
			foreach (var code in codes)
			{
				parameters.CheckAbort();
				var outcome = parameters.AggregateFunction(code);
				if (outcome.ExcludeCode)
					codeMap.Add(code, null);
				else
				{
					// Each retained code is cloned so the new continuum never shares code
					// instances with this one.
					var copy = code.Clone();
					outputCodes.Add(copy);
					codeMap.Add(code, copy);
				}

				// An excluded code can still feed aggregated codes, since keys are processed
				// regardless of ExcludeCode.
				if (outcome.AggregateKeys != null)
					foreach (var aggregateKey in outcome.AggregateKeys)
					{
						if (aggregateKey == null)
							// Allow null keys to be ignored. This allows entire
							// arrays to be passed by only checking the keys,
							// which are not null.
							continue;

						// One AggregatedCode exists per distinct key, and every code using that
						// key maps to it.
						var outputCode = outputCodeMap.GetOrAddValue(aggregateKey, key => new AggregatedCode() { AggregationKey = key });
						aggregateMap.GetOrAddValue(code).Add(outputCode);
					}
			}

			// Aggregated codes follow all retained codes in the output list.
			outputCodes.AddRange(outputCodeMap.Values);

			var outputObservers = Observers.Select(observer =>
			{
				parameters.CheckAbort();
				var output = observer.Clone();

				// First assign the source codings to the output observer's code map.
				foreach (var entry in observer.Codings)
				{
					// Codings of codes not in the map, or mapped to null for exclusion, are
					// dropped.
					var mappedCode = codeMap.GetValueOrDefault(entry.Key);
					if (mappedCode != null)
						output.Codings.GetOrAddValue(mappedCode, (na) => new Codings()).CopyRanges(entry.Value);
					var aggregateCodes = aggregateMap.GetValueOrDefault(entry.Key);
					if (aggregateCodes != null)
						foreach (var aggregateCode in aggregateCodes)
							output.Codings.GetOrAddValue(aggregateCode, (na) => new Codings()).CopyRanges(entry.Value);
				}

				parameters.CheckAbort();
				// Normalising after all copies merges overlaps that arise when several source
				// codes feed one aggregated code.
				foreach (var codings in output.Codings.Values)
					codings.NormalizeCodingRanges(parameters.MergeAdjacentCodings);
				return output;
			}).ToArray();

			return AggregateCodesOverride(outputObservers, outputCodes);
		}

		/// <summary>
		/// Aggregate codes by getting a new continuum with aggegated codes.
		/// </summary>
		protected abstract Continuum AggregateCodesOverride(IReadOnlyCollection<Observer> observers, IReadOnlyCollection<Code> codes);
	}
}
