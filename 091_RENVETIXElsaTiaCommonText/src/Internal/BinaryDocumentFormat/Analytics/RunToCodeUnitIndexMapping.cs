using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using System;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
	/// <summary>
	/// Stores information about the association of text pieces (AKA runs) with code unit indices.
	/// </summary>
	/// <remarks>
	///	This class has been optimized specifically for a special encoding of the IsTextRun flag in the encoded
	///	length field.  For "text-runs" EncodedLength is never negative.  For special runs, EncodedLength is always
	///	negative and equals the bitwise complement of the code unit length.
	/// </remarks>
	internal struct RunToCodeUnitIndexMapping : IComparable<RunToCodeUnitIndexMapping>
	{
		public readonly int RunId;
		internal readonly int CodeUnitIndex;
		internal readonly int EncodedLength;

		/// <summary>
		/// Unlike CodeUnitIndexContentRunInfo, a length of 0 here is a text run; non-text lengths
		/// are complemented. Length 1 is stored as -2.
		/// </summary>
		private int CodeUnitLength
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return IsTextRun ? EncodedLength : ~EncodedLength; }
		}
		private int NextCodeUnitIndex
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return CodeUnitIndex + CodeUnitLength; }
		}
		private bool IsTextRun
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return EncodedLength >= 0; }
		}

		public static RunToCodeUnitIndexMapping CreateTextRun(int runId, Range codeUnitRange)
		{
			// Run id 0 is accepted here, whereas content infos require ids above zero.
			if (runId < 0) throw new TextPositionRunIdOutOfRangeException(nameof(runId), runId, StringExtensions.NlsNeutral("Run id negative."));
			if (codeUnitRange.Start < 0)
				throw new CodeUnitIndexOutOfRangeException(nameof(codeUnitRange), codeUnitRange.Start, StringExtensions.NlsNeutral("Code unit index negative."));
			if (codeUnitRange.Length < 0)
				throw new CodeUnitIndexOutOfRangeException(nameof(codeUnitRange), codeUnitRange.Length, StringExtensions.NlsNeutral("Code unit length negative."));

			return new RunToCodeUnitIndexMapping(runId, codeUnitRange.Start, codeUnitRange.Length);
		}

		public static RunToCodeUnitIndexMapping CreateNonTextRun(int runId, Range codeUnitRange)
		{
			if (runId < 0) throw new TextPositionRunIdOutOfRangeException(nameof(runId), runId, StringExtensions.NlsNeutral("Run id negative."));
			if (codeUnitRange.Start < 0)
				throw new CodeUnitIndexOutOfRangeException(nameof(codeUnitRange), codeUnitRange.Start, StringExtensions.NlsNeutral("Code unit index negative."));
			// A non-text run must occupy at least one code unit, so its start and end indices
			// differ.
			if (codeUnitRange.Length <= 0)
				throw new CodeUnitIndexOutOfRangeException(nameof(codeUnitRange), codeUnitRange.Length, StringExtensions.NlsNeutral("Code unit length zero or negative."));

			return new RunToCodeUnitIndexMapping(runId, codeUnitRange.Start, ~codeUnitRange.Length);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal RunToCodeUnitIndexMapping(int runId, int codeUnitIndex, int encodedLength)
		{
			CodeUnitIndex = codeUnitIndex;
			RunId = runId;
			EncodedLength = encodedLength;
		}

		/// <summary>
		/// Calculates the UTF-16 code unit index of the given text position.
		/// </summary>
		/// <param name="position">Text position with specified offset in text.</param>
		/// <returns>
		/// The code unit index of the position within this run. As a special case: if this instance refers to a
		/// non-text run the nearer of the run's enclosing code unit indices is returned.
		/// </returns>
		public int CodeUnitIndexForPosition(TextPosition position)
		{
			if (position.IsText)
			{
				if (IsTextRun)
					return CodeUnitIndex + MathExtensions.AtMost(position.TextOffset, CodeUnitLength);

				// A text offset into a non-text run snaps to the nearer boundary, and ties go to
				// the start. For a run at 10 of length 1, offset 0 gives 10 and offset 1 gives 11.
				var idx = CodeUnitIndex + MathExtensions.AtMost(position.TextOffset, this.CodeUnitLength);
				return MathExtensions.Abs(CodeUnitIndex - idx) <= MathExtensions.Abs(NextCodeUnitIndex - idx) ? CodeUnitIndex : NextCodeUnitIndex;
			}
			// Atomic positions resolve to the start index, or otherwise to the index just past the
			// run.
			return position.IsAtAtomicRunStart ? CodeUnitIndex : NextCodeUnitIndex;
		}

		/// <summary>
		/// Orders by run id only; mappings with equal ids compare equal.
		/// </summary>
		int IComparable<RunToCodeUnitIndexMapping>.CompareTo(RunToCodeUnitIndexMapping other)
		{
			return RunId.CompareTo(other.RunId);
		}

		public override string ToString()
		{
			return IsTextRun
				? $"#{RunId}: {CodeUnitIndex}|...λ{CodeUnitLength}...|{NextCodeUnitIndex}"
				: $"#{RunId}: {CodeUnitIndex}| λ{CodeUnitLength} |{NextCodeUnitIndex}";
		}
	}
}
