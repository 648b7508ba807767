using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
	internal static class Extensions
	{
		/// <summary>
		/// Searches for the nearest item in an array of items providing value of type int
		/// </summary>
		/// <typeparam name="TItem">Type of item</typeparam>
		/// <param name="array">the array to search within</param>
		/// <param name="value">the key to be matched</param>
		/// <param name="accessor">function returning the value of each item</param>
		/// <returns>item that is nearest to the value specified</returns>
		/// <remarks>The function finds the item whose value is closest to the specified value, either lesser or greater than or equal to. Therefore the item's value can never be greater than the specified value if such item exists.</remarks>
		internal static TItem? InternalBinarySearchNearestItem<TItem>(this TItem[] array, int value, Func<TItem, int> accessor)
			where TItem : struct
		{
			var index = array.InternalBinarySearchNearestIndex(value, accessor);

			if (index == -1)
			{
				return null;
			}
			else
			{
				return array[index];
			}
		}

		/// <summary>
		/// Returns the index of an exact match. Otherwise it returns the index of the greatest item
		/// whose value is below value, or -1 when every item is greater. The array must be sorted
		/// by accessor. For example, values [2,5,9] with search 6 give index 1, and search 1 gives
		/// -1.
		/// </summary>
		internal static int InternalBinarySearchNearestIndex<TItem>(this TItem[] array, int value, Func<TItem, int> accessor)
		{
			var index = 0;

			var lo = 0;
			var hi = array.Length - 1;
			var compared = 0;

			while (lo <= hi)
			{
				// Shifting the difference instead of (lo+hi)/2 keeps the midpoint from
				// overflowing.
				index = lo + ((hi - lo) >> 1);
				var item = array[index];
				compared = accessor(item).CompareTo(value);
				if (compared == 0)
				{
					return index;
				}

				if (compared < 0)
				{
					lo = index + 1;
				}
				else
				{
					hi = index - 1;
				}
			}

			// When the loop ends, index is the last probe. If that probe was less than value, it
			// is the nearest lower item; otherwise the item before it is.
			if (compared < 0)
			{
				return index;
			}
			else if (index > 0)
			{
				return index - 1;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Two text mappings are ordered by run id and then offset. Any other mix is ordered by run
		/// id only. Mappings from different documents cannot be compared and throw.
		/// </summary>
		public static int CompareToImplementation(this IRunMapping self, IRunMapping other)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(self, "self");
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(other, "other");
			if (self is ITextRunMapping && other is ITextRunMapping)
			{
				return CompareToImplementation((ITextRunMapping)self, (ITextRunMapping)other);
			}

			if (self.Document != other.Document)
			{
				throw new InvalidOperationException();
			}

			var diff = self.RunId.CompareTo(other.RunId);
			if (diff != 0)
			{
				return diff;
			}

			return 0;
		}

		public static int CompareToImplementation(this ITextRunMapping self, ITextRunMapping other)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(self, "self");
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(other, "other");
			if (self.Document != other.Document)
			{
				throw new InvalidOperationException();
			}

			int diff;
			diff = self.RunId.CompareTo(other.RunId);
			if (diff != 0)
			{
				return diff;
			}

			diff = self.ATextRunOffset.CompareTo(other.ATextRunOffset);
			return diff;
		}

		public static int CompareToTextPositionImplementation(this IRunMapping self, TextPosition position)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(self, "self");

			if (self is ITextRunMapping)
			{
				return CompareToTextPositionImplementation((ITextRunMapping)self, position);
			}

			int diff;
			diff = self.RunId.CompareTo(position.RunId);
			if (diff != 0)
			{
				return diff;
			}

			return 0;
		}

		/// <summary>
		/// Returns 0 when the text offset falls between ATextRunOffset and ATextRunOffset +
		/// ATextLength, with both ends included, and for non-text positions on the same run. It
		/// returns 1 when the position comes before the mapping and -1 when it comes after.
		/// </summary>
		public static int CompareToTextPositionImplementation(this ITextRunMapping self, TextPosition position)
		{
			int diff;
			diff = self.RunId.CompareTo(position.RunId);
			if (diff != 0)
			{
				return diff;
			}

			if (!position.IsText)
			{
				return 0;
			}

			int textoffset = position.TextOffset;
			if (textoffset < self.ATextRunOffset)
			{
				return 1;
			}

			if (textoffset > self.ATextRunOffset + self.ATextLength)
			{
				return -1;
			}

			return 0;
		}
	}
}
