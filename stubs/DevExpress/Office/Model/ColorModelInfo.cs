// Stand-in for DevExpress.Office.Model (DevExpress): ColorModelInfo, a colour of a document model,
// and UniqueItemsCache, the cache that keeps each colour (or shading) once and finds it by index.
using System;
using System.Collections.Generic;
using DrawingColor = System.Drawing.Color;

namespace DevExpress.Office.Model
{
	/// <summary>A cache that keeps each item once; items are found by index.</summary>
	public class UniqueItemsCache<T>
	{
		private readonly List<T> items = new List<T>();

		/// <summary>Makes a cache whose item 0 is <paramref name="defaultItem"/>.</summary>
		public UniqueItemsCache(T defaultItem) { items.Add(defaultItem); }

		/// <summary>The item at <paramref name="index"/>.</summary>
		public T this[int index] => items[index];

		/// <summary>The number of items.</summary>
		public int Count => items.Count;

		/// <summary>Whether <paramref name="index"/> is the index of an item.</summary>
		public bool IsIndexValid(int index) => index >= 0 && index < items.Count;

		/// <summary>The index of <paramref name="item"/>, added if it is new.</summary>
		public int GetItemIndex(T item)
		{
			var index = items.IndexOf(item);
			if (index >= 0)
				return index;
			items.Add(item);
			return items.Count - 1;
		}
	}

	/// <summary>A colour of a document model.</summary>
	public sealed class ColorModelInfo : IEquatable<ColorModelInfo>
	{
		private ColorModelInfo(DrawingColor rgb) { Rgb = rgb; }

		/// <summary>The colour.</summary>
		public DrawingColor Rgb { get; }

		/// <summary>Makes the colour info of <paramref name="color"/>.</summary>
		public static ColorModelInfo Create(DrawingColor color) => new ColorModelInfo(color);

		/// <summary>The index of <paramref name="info"/> in <paramref name="cache"/> (added if new).</summary>
		public static int GetColorIndex(UniqueItemsCache<ColorModelInfo> cache, ColorModelInfo info) => cache.GetItemIndex(info);

		/// <summary>Equal when the colours are (same ARGB, or both empty).</summary>
		public bool Equals(ColorModelInfo other) => other != null && Rgb.IsEmpty == other.Rgb.IsEmpty && Rgb.ToArgb() == other.Rgb.ToArgb();

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equals(obj as ColorModelInfo);

		/// <inheritdoc/>
		public override int GetHashCode() => Rgb.ToArgb();
	}
}
