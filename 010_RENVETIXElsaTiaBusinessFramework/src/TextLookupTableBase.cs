using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.BusinessFramework.Text
{
	/// <summary>
	/// Texts that consist of "display characters" can be internally represented differently than by a sequence of letters.
	/// The full Unicode space contains accents and other formatting options that all impact from a common user's standpoint what is a character.
	/// Such a "display character" consisting of multiple Unicode code units is called a "grapheme cluster" (GC).
	/// Internally strings are either encoded as UTF-8 or UTF-16.
	/// When an indexer of a string is needed the offsets are relative to the Unicode code units (hereafter just code unit).
	/// <para/>
	/// So, for example a string "a" has in UTF-16 length 1 and in UTF-8 length 1.
	/// However the GC "ä" means the two character "a" plus "¨" result in character index 0 with character size 1.
	/// A text with one character "ä" means also 0, 1, but in UTF-16 the index is 0 and the count is 2 and in UTF-8 the index is 0 with count 3.
	/// <para/>
	/// ATLAS.ti uses natural indexes for documents, meaning the "display characters" are counted.
	/// Within ATLAS.ti the text of a document is internally stored in UTF-16 (the default of .Net) and its code unit indexes.
	/// For the UI it is required to display these character offsets.
	/// Therefore the LookupTable translates a naturalIndex (i.e. display character) into a utf-16 (code unit) index and vice versa.
	/// <para/>
	/// Examples:
	/// <para/>
	/// Consider the string 'ä' built out of "a" and "¨".
	/// For a start index = 0 and length = 1 the UTF-16 index is also 0 but the length is 2.
	/// 'ä' = UTF-16 (0, 2)
	/// <para/>
	/// Consider the string 'aäa' built out of two a's putting a 'ä' in between.
	/// For start index = 0 and length = 3 the UTF-16 index is 0 but the length is 4
	/// the first "a" = UTF-16 (0, 1) 
	/// the "ä" = UTF-16 (1, 2) 
	/// the second "a" = UTF-16 (3, 1)
	/// </summary>
	internal abstract class TextLookupTableBase
	{
		public enum PersistenceVersion
		{
			Version1,
			Version2,
		}

		/// <summary>
		/// Sorted ascending by both CodeUnitIndex and NaturalIndex, since they are added in text
		/// order; the binary searches rely on that order. Single-code-unit clusters are left out,
		/// so an index between entries maps one to one with a fixed offset.
		/// </summary>
		protected readonly GraphemeCluster[] MultiCodeUnitGraphemeClusters;
		private readonly string _text;

		protected TextLookupTableBase(string text)
		{
			_text = text;
			CodeUnitLength = text.Length;
			// Only clusters longer than one code unit are stored, so plain ASCII text yields an
			// empty array and every lookup falls back to identity.
			MultiCodeUnitGraphemeClusters = GetGraphemeClusters(text, onlyMultiCodeUnitGraphemeClusters: true, length: out int length);
			NaturalLength = length;
		}

		#region Properties
		public string Text => _text;

		public int CodeUnitLength { get; }

		public int NaturalLength { get; }
		#endregion

		#region Public API

		#region utf-16 -> natural, because of performance, utf-16 based get to be defined first
		/// <summary>
		/// Retrieves the natural offset for UTF-16 index, i.e. returns the index of the grapheme cluster containing the UTF-16 index.
		/// </summary>
		/// <param name="index">UTF-16 index</param>
		/// <returns>The natural index *containing* this UTF-16 index.</returns>
		public int NaturalIndexForCodeUnitIndex(int index)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException(nameof(index));

			if (index > CodeUnitLength)
				throw new ArgumentOutOfRangeException(nameof(index));

			// Handle borders
			if (index == CodeUnitLength)
				return NaturalLength;

			// Nearest is the last multi-unit cluster starting at or before index; null means no
			// such cluster precedes it, so natural and code unit indexes coincide.
			var nearest = InternalBinarySearchNearestItem(MultiCodeUnitGraphemeClusters, index, gc => gc.CodeUnitIndex);

			if (nearest == null)
				return index;

			// Inside the cluster every code unit maps to its natural index. Past it, each
			// following code unit is one natural step: for a cluster at natural 1, code unit 1,
			// length 2, index 5 gives 1 + (5 - 3) + 1 = 4.
			if (index.IsExactlyBetween(nearest.Value.CodeUnitIndex, nearest.Value.CodeUnitIndex + nearest.Value.CodeUnitLength - 1)) // item.utf16index <= index <=item.utf16end, i.e. in range
				return nearest.Value.NaturalIndex;
			else
				return nearest.Value.NaturalIndex + (index - (nearest.Value.CodeUnitIndex + nearest.Value.CodeUnitLength) + 1);
		}

		/// <summary>
		/// Retrieves the range covering all *graphemeCluster indexes* covering utf-16-indexes *including the one matching the end*.
		/// </summary>
		/// <param name="range">The utf-16 range</param>
		/// <returns>The natural range</returns>
		public Range NaturalRangeForCodeUnitRange(Range range)
		{
			// A negative length is treated as an empty range at its start instead of being
			// rejected.
			if (range.Length < 0)
			{
				range = Range.StartLength(range.Start, 0);
			}

			int start = NaturalIndexForCodeUnitIndex(range.Start);

			// An empty range may end up as either RangeTo or RangeWithLength, depending on whether
			// Start equals End or only Length is zero.
			if (range.Start == range.End)
				return RangeExtensions.RangeTo(start, start);
			else if (range.Length == 0)
				return RangeExtensions.RangeWithLength(start, 0);
			else
			{
				// End is inclusive here, so an end inside a cluster maps to that cluster's natural
				// index.
				int end = NaturalIndexForCodeUnitIndex(range.End);
				return RangeExtensions.RangeTo(start, end);
			}
		}
		#endregion

		#region natural -> utf16
		/// <summary>
		/// Retrieves the utf-16 length of a perceived character, i.e. grapheme cluster.
		/// </summary>
		/// <param name="index">The natural index</param>
		/// <returns>The utf-16 length</returns>
		public int CodeUnitLengthForNaturalIndex(int index)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException(nameof(index));

			if (index > NaturalLength)
				throw new ArgumentOutOfRangeException(nameof(index));

			// Handle borders: the end has no width
			if (index == NaturalLength)
				return 0;

			// Only an exact hit on a stored cluster gives a width above 1; any other natural index
			// is a single code unit.
			var nearest = InternalBinarySearchNearestItem(MultiCodeUnitGraphemeClusters, index, gc => gc.NaturalIndex);

			if (nearest == null)
				return 1;

			if (nearest.Value.NaturalIndex == index)
				return nearest.Value.CodeUnitLength;
			else
				return 1;
		}

		/// <summary>
		/// Think of "ähnlich" where natural index 2 = "n" lives on the utf-16 offset 3.
		/// </summary>
		/// <param name="index">the natural index</param>
		/// <returns>the utf-16 index</returns>
		public int CodeUnitIndexForNaturalIndex(int index)
		{
			// A zero-length range skips the end computation and the end range checks.
			return CodeUnitRangeForNaturalRange(RangeExtensions.RangeWithLength(index, 0)).Start;
		}

		/// <summary>
		/// Returns the utf-16 range covered by the grapheme clusters of a natural range.
		/// </summary>
		/// <param name="range">Natural range</param>
		/// <returns>UTF-16 range</returns>
		public Range CodeUnitRangeForNaturalRange(Range range)
		{
			if (range.Length < 0)
			{
				range = Range.StartLength(range.Start, 0);
			}

			// Start may equal NaturalLength, meaning the position after the last character; End is
			// checked only for non-empty ranges.
			if (range.Start < 0)
				throw new ArgumentOutOfRangeException(nameof(range));

			if (range.Start > NaturalLength)
				throw new ArgumentOutOfRangeException(nameof(range));

			if (range.Length != 0)
			{
				if (range.End < 0)
					throw new ArgumentOutOfRangeException(nameof(range));

				if (range.End > NaturalLength)
					throw new ArgumentOutOfRangeException(nameof(range));
			}

			// Handle borders
			if (range.Start == NaturalLength)
				return RangeExtensions.RangeWithLength(CodeUnitLength, 0);

			var start = InternalBinarySearchNearestItem(MultiCodeUnitGraphemeClusters, range.Start, gc => gc.NaturalIndex);
			int utf16index;
			if (start == null)
				utf16index = range.Start;
			else if (start.Value.NaturalIndex == range.Start)
				utf16index = start.Value.CodeUnitIndex;
			else
				utf16index = (start.Value.CodeUnitIndex + start.Value.CodeUnitLength) + (range.Start - start.Value.NaturalIndex) - 1;

			if (range.Length == 0)
				return RangeExtensions.RangeWithLength(utf16index, 0);

			// When Start equals End the start lookup is reused, saving a second search.
			var endGraph = range.Start == range.End ? start : InternalBinarySearchNearestItem(MultiCodeUnitGraphemeClusters, range.End, gc => gc.NaturalIndex);

			int utf16end;
			if (endGraph == null)
				utf16end = range.End;
			else if (endGraph.Value.NaturalIndex == range.End)
				utf16end = endGraph.Value.CodeUnitIndex + endGraph.Value.CodeUnitLength - 1;
			else
				utf16end = endGraph.Value.CodeUnitIndex + endGraph.Value.CodeUnitLength + (range.End - endGraph.Value.NaturalIndex) - 1;

			return RangeExtensions.RangeTo(utf16index, utf16end);
		}
		#endregion

		#region Helpers
		protected static TItem? InternalBinarySearchNearestItem<TItem>(TItem[] array, int value, Func<TItem, int> accessor)
			where TItem : struct
		{
			int index = InternalBinarySearchNearestIndex(array, value, accessor);

			if (index == -1)
				return null;

			return array[index];
		}

		/// <summary>
		/// Returns the index of an exact match, otherwise the greatest item below value, or -1 when
		/// every item is larger or the array is empty. The accessor must be ascending over the
		/// array.
		/// </summary>
		protected static int InternalBinarySearchNearestIndex<TItem>(TItem[] array, int value, Func<TItem, int> accessor)
		{
			int index = 0;
			int begin = 0;
			int end = array.Length - 1;
			int compareResult = 0;

			while (begin <= end)
			{
				// Shift avoids the overflow that (begin + end) / 2 could hit.
				index = begin + ((end - begin) >> 1);
				var item = array[index];
				compareResult = accessor(item).CompareTo(value);

				// exact match
				if (compareResult == 0)
				{
					return index;
				}
				// this value is smaller, ignore the lower half
				else if (compareResult < 0)
				{
					begin = index + 1;
				}
				// this value is larger, ignore the upper half
				else
				{
					end = index - 1;
				}
			}

			// no exact match: return the nearest item below the value, or -1 if there is none
			if (compareResult < 0)
				return index;
			else
			{
				if (index > 0)
					return index - 1;
				else
					return -1;
			}
		}

		static GraphemeCluster[] GetGraphemeClusters(string text, bool onlyMultiCodeUnitGraphemeClusters, out int length)
		{
			length = 0;
			if (string.IsNullOrEmpty(text))
				return Array.Empty<GraphemeCluster>();

			var natural = 0;
			var result = new List<GraphemeCluster>();
			// Text elements from StringInfo define the clusters, so natural counts follow .NET's
			// segmentation rules.
			var te = System.Globalization.StringInfo.GetTextElementEnumerator(text);
			while (te.MoveNext())
			{
				int len = te.GetTextElement().Length;

				// With the filter on, single-unit elements still advance natural, which keeps
				// NaturalIndex correct for later entries.
				if (!onlyMultiCodeUnitGraphemeClusters || len > 1)
					result.Add(new GraphemeCluster(natural, te.ElementIndex, len));

				natural++;
			}
			length = natural;
			return result.ToArray();
		}
		#endregion

		#region String extraction
		public string SubstringForNaturalIndex(int index, int length)
		{
			return SubstringForNaturalRange(RangeExtensions.RangeWithLength(index, length));
		}

		public string SubstringForNaturalRange(Range range)
		{
			Range range_utf16 = CodeUnitRangeForNaturalRange(range);
			return SubstringForCodeUnitRange(range_utf16);
		}

		public string SubstringForCodeUnitIndex(int index, int length)
		{
			return _text.Substring(index, length);
		}

		public string SubstringForCodeUnitRange(Range range)
		{
			if (range.Length < 0)
			{
				range = Range.StartLength(range.Start, 0);
			}

			// Substring throws if the range runs past the text; callers converting from natural
			// ranges stay within bounds.
			return _text.Substring(range.Start, range.Length);
		}
		#endregion
		#endregion


		/// <summary>
		/// Convenience equality comparator based on the text.
		/// This comparator will return true, if the documents contain the same text.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as TextLookupTableBase;

			return Equals(other);
		}

		public override int GetHashCode()
		{
			// Equality compares text while the hash uses object identity, so equal tables can hash
			// differently in dictionaries or sets.
			return base.GetHashCode();
		}

		/// <summary>
		/// This comparator will return true, if the documents contain the same text.
		/// </summary>
		public virtual bool Equals(TextLookupTableBase other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Equal text already implies equal CodeUnitLength; the second check adds nothing
			// beyond the first.
			if (!_text.Equals(other._text)) return false;
			if (CodeUnitLength != other.CodeUnitLength) return false;

			return true;
		}

		public abstract void Save(System.IO.Stream stream, PersistenceVersion version = PersistenceVersion.Version2);

		protected struct GraphemeCluster : IEquatable<GraphemeCluster>
		{
			// allow to log internals :-(
			// ReSharper disable InconsistentNaming

			///<summary> The utf-16 index of the grapheme cluster </summary>
			public int CodeUnitIndex;
			///<summary> The utf-16 length of the grapheme cluster </summary>
			public int CodeUnitLength;
			///<summary> The naturalIndex (grapheme cluster telling) of the grapheme cluster </summary>
			public int NaturalIndex;
			// ReSharper restore InconsistentNaming

			public GraphemeCluster(int naturalIndex, int codeUnitIndex, int length)
			{
				// Zeroing the struct first lets the field assignments compile in a struct
				// constructor.
				this = new GraphemeCluster();
				NaturalIndex = naturalIndex;
				CodeUnitIndex = codeUnitIndex;
				CodeUnitLength = length;
			}

			public override string ToString()
			{
				return string.Format(StringExtensions.NlsNeutral("{0} @ {1} [{2}]"), NaturalIndex, CodeUnitIndex, CodeUnitLength);
			}

			public override int GetHashCode()
			{
				return CodeUnitIndex.GetHashCode() ^ CodeUnitLength.GetHashCode() ^ NaturalIndex.GetHashCode();
			}

			public bool Equals(GraphemeCluster other)
			{
				return CodeUnitIndex == other.CodeUnitIndex && CodeUnitLength == other.CodeUnitLength && NaturalIndex == other.NaturalIndex;
			}

			public override bool Equals(object obj)
			{
				if (!(obj is GraphemeCluster))
					return false;

				return Equals((GraphemeCluster)obj);
			}

			public static bool operator ==(GraphemeCluster left, GraphemeCluster right)
			{
				return left.Equals(right);
			}

			public static bool operator !=(GraphemeCluster left, GraphemeCluster right)
			{
				return !left.Equals(right);
			}
		}
	}
}
