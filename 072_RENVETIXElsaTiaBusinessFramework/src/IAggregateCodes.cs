using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	/// <summary>
	/// Parameters that configure <see cref="Continuum.AggregateCodes"/>.
	/// </summary>
	public class AggregateCodesParameters
	{
		/// <summary>
		/// The function performing the code aggregation.
		/// </summary>
		public Func<Code,CodeAggregationResult> AggregateFunction { get; set; }
		/// <summary>
		/// Synthesize additional codes. The function is games an
		/// <see cref="IEnumerable{T}"/> of the existing codes and returns
		/// additional codes. Returns <c>null</c> or an empty array if no
		/// additional codes should be considered.
		/// <para>
		/// These codes will be applied to the codings that are attributed to
		/// the codes that have been passed in the first step.
		/// </para>
		/// </summary>
		public Func<IEnumerable<Code>, IEnumerable<Code>> AdditionalCodes { get; set; }
		/// <summary>
		/// The work client shared by operation.
		/// </summary>
		public Common.Async.IWorkClient WorkClient { get; set; }
		/// <summary>
		/// See <see cref="Codings.NormalizeCodingRanges"/>.
		/// </summary>
		public bool MergeAdjacentCodings { get; set; }

		/// <summary>
		/// Throw an <see cref="AbortException"/> if the work client has been canceled.
		/// </summary>
		internal void CheckAbort()
		{
			// A missing work client counts as not cancelled, so cancellation checks are no-ops
			// without one.
			if (WorkClient?.IsCanceled ?? false)
				throw new AbortException();
		}

		/// <summary>
		/// The result of a single <see cref="AggregateFunction"/> call.
		/// </summary>
		public struct CodeAggregationResult : IEquatable<CodeAggregationResult>
		{
			/// <summary>
			/// If <c>true</c> exclude the code.
			/// </summary>
			public bool ExcludeCode { get; set; }
			/// <summary>
			/// The aggregation key for the code or <c>null</c> to plainly pass
			/// the code through.
			/// <para>
			/// The aggregation key groups codes. The codings of all codes
			/// with the same aggregation key will then be applied to a single
			/// <see cref="AggregatedCode"/> that will replace all codes with
			/// the given aggregation keys.
			/// </para>
			/// </summary>
			public object[] AggregateKeys { get; set; }

			/// <summary>
			/// Construct the tuple.
			/// </summary>
			public CodeAggregationResult(bool excludeCode)
			{
				ExcludeCode = excludeCode;
			}
			/// <summary>
			/// Construct the tuple.
			/// </summary>
			public CodeAggregationResult(params object[] aggregateKeys)
			{
				AggregateKeys = aggregateKeys;
			}
			/// <summary>
			/// Construct the tuple.
			/// </summary>
			public CodeAggregationResult(bool excludeCode, params object[] aggregateKeys)
			{
				ExcludeCode = excludeCode;
				AggregateKeys = aggregateKeys;
			}

			/// <inheritdoc/>
			public override int GetHashCode()
			{
				// Keys are combined with XOR so null keys contribute nothing, matching Equals
				// which skips nulls; equal values cancel in pairs, so two identical keys hash like
				// none.
				int keyHash = 0;
				if (AggregateKeys != null)
					for (int i = 0; i < AggregateKeys.Length; i++)
						if (AggregateKeys[i] != null)
							keyHash ^= AggregateKeys[i].GetHashCode();
				// ExcludeCode is folded in so Retain and Exclude with no keys hash differently.
				return ExcludeCode.GetHashCode() ^ keyHash;
			}

			#region IEquatable

			/// <inheritdoc/>
			public bool Equals(CodeAggregationResult other)
			{
				if (ExcludeCode != other.ExcludeCode)
					return false;
				// A null key array and an empty one are not equal here even though both carry no
				// keys.
				if (AggregateKeys == null && other.AggregateKeys == null)
					return true;
				if (AggregateKeys == null || other.AggregateKeys == null)
					return false;

				// Two cursors walk both arrays independently so null entries are skipped on each
				// side; {a, null, b} equals {a, b}.
				int i = 0, j = 0;
				while (true)
				{
					// Both arrays exhausted together means every non-null key matched in order.
					if (i == AggregateKeys.Length && j == other.AggregateKeys.Length)
						return true;
					if (i == AggregateKeys.Length || j == other.AggregateKeys.Length)
						return false;
					if (AggregateKeys[i] == null)
					{
						// Note: The iterations i and j may not happen in the
						// same loop. But the intention is to "step through
						// optional null values.
						i++;
						continue;
					}
					if (other.AggregateKeys[j] == null)
					{
						j++;
						continue;
					}
					// Keys compare by reference, not by Equals, so two boxed equal values or equal
					// strings built separately count as different.
					if (AggregateKeys[i] != other.AggregateKeys[j])
						return false;
					i++;
					j++;
				}
			}
			/// <inheritdoc/>
			public override bool Equals(object obj)
			{
				if (!(obj is CodeAggregationResult))
					return false;
				return Equals((CodeAggregationResult)obj);
			}

			/// <inheritdoc/>
			public static bool operator ==(CodeAggregationResult left, CodeAggregationResult right)
			{
				return left.Equals(right);
			}
			/// <inheritdoc/>
			public static bool operator !=(CodeAggregationResult left, CodeAggregationResult right)
			{
				return !left.Equals(right);
			}
			#endregion
			/// <summary>
			/// Keep the code unchanged.
			/// </summary>
			public static CodeAggregationResult Retain = new CodeAggregationResult();
			/// <summary>
			/// Exclude the code.
			/// </summary>
			public static CodeAggregationResult Exclude = new CodeAggregationResult(true);
		}
	}

	/// <summary>
	/// A code that aggregates multiple codes using the same
	/// <see cref="AggregationKey"/>.
	/// </summary>
	public sealed class AggregatedCode : Code
	{
		/// <summary>
		/// The aggregation key that has caused this <see cref="AggregatedCode"/>
		/// to be created.
		/// </summary>
		public object AggregationKey { get; set; }

		/// <summary>
		/// Construct the aggregated code.
		/// </summary>
		public AggregatedCode() { }
		/// <summary>
		/// Construct the aggregated code.
		/// </summary>
		public AggregatedCode(object aggregationKey)
		{
			AggregationKey = aggregationKey;
		}

		/// <inheritdoc/>
		/// <remarks>
		/// Not considered.
		/// </remarks>
		public override bool IsSame(Code other)
		{
			// Aggregation keys compare by reference, consistent with CodeAggregationResult
			// equality.
			return other is AggregatedCode code && code.AggregationKey == AggregationKey;
		}

		/// <inheritdoc/>
		protected internal override Code Clone()
		{
			// The copy shares the same key object, so IsSame still holds between original and
			// clone.
			return new AggregatedCode() { AggregationKey = AggregationKey };
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			return string.Format("Code: Aggregated {0}".NlsNeutral(), AggregationKey);
		}
	}

	#region AbortException
	/// <summary>
	/// The exception that is thrown when an operation is being aborted.
	/// </summary>
	public class AbortException : Exception
	{
		/// <inheritdoc/>
		public AbortException() { }
		/// <inheritdoc/>
		public AbortException(string message) : base(message) { }
		/// <inheritdoc/>
		public AbortException(string message, Exception inner) : base(message, inner) { }
	}
	#endregion
}
