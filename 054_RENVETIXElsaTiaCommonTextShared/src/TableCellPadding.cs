/*
 * Holds a table cell's padding on four sides together with its content width, filled one CSS
 * declaration at a time by ParseCss. Numbers are parsed with the invariant culture, and the
 * padding shorthand expands to all four sides in CSS order: top, right, bottom, left. Width adds
 * only the left and right padding to the content width; top and bottom take no part in it.
 */
using System.Globalization;
using NLog;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Shared;

public struct TableCellPadding : IEquatable<TableCellPadding>
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();

	public float Top;
	public float Right;
	public float Bottom;
	public float Left;
	public float ContentWidth;

	/// <summary>
	/// For example, Left 2, ContentWidth 10 and Right 3 give a Width of 15.
	/// </summary>
	public float Width => Left + ContentWidth + Right;

	/// <summary>
	/// Keys not handled below are ignored. Each single-value key reads only values[0], so the list
	/// needs at least one item. When parsing fails, TryParse writes 0 into the target field, so a
	/// value such as "10px" sets that side to 0.
	/// </summary>
	public void ParseCss(string key, IReadOnlyList<string> values)
	{
		var styles = NumberStyles.Any;
		var ci = CultureInfo.InvariantCulture;

		switch (key)
		{
			case "width":
				float.TryParse(values[0], styles, ci, out ContentWidth);
				break;
			case "padding-top":
				float.TryParse(values[0], styles, ci, out Top);
				break;
			case "padding-bottom":
				float.TryParse(values[0], styles, ci, out Bottom);
				break;
			case "padding-right":
				float.TryParse(values[0], styles, ci, out Right);
				break;
			case "padding-left":
				float.TryParse(values[0], styles, ci, out Left);
				break;
			case "padding":
				// Fewer values mirror the given ones: "1 2 3" gives Top 1, Right 2, Bottom 3 and
				// Left 2, while "1 2" gives Top and Bottom 1 and Right and Left 2.
				switch (values.Count)
				{
					case 4:
						float.TryParse(values[0], styles, ci, out Top);
						float.TryParse(values[1], styles, ci, out Right);
						float.TryParse(values[2], styles, ci, out Bottom);
						float.TryParse(values[3], styles, ci, out Left);
						break;
					case 3:
						float.TryParse(values[0], styles, ci, out Top);
						float.TryParse(values[1], styles, ci, out Right);
						float.TryParse(values[2], styles, ci, out Bottom);
						Left = Right;
						break;
					case 2:
						float.TryParse(values[0], styles, ci, out Top);
						float.TryParse(values[1], styles, ci, out Right);
						Bottom = Top;
						Left = Right;
						break;
					case 1:
						float.TryParse(values[0], styles, ci, out Top);
						Bottom = Top;
						Right = Top;
						Left = Top;
						break;
					default:
						// Zero values or more than four are only logged, and the fields keep their
						// earlier values.
						Log.Fatal("Invalid padding values: {Values}", values);
						break;
				}

				break;
		}
	}

	public override string ToString() => $"Padding(top: {Top}, right: {Right}, bottom: {Bottom}, left: {Left}, width: {ContentWidth})";

	public override bool Equals(object? obj) => obj is not null && obj is TableCellPadding padding && Equals(padding);

	/// <summary>
	/// float.Equals treats NaN as equal to NaN, so paddings with NaN in the same fields still
	/// compare equal.
	/// </summary>
	public bool Equals(TableCellPadding other) => Top.Equals(other.Top) && Right.Equals(other.Right) && Bottom.Equals(other.Bottom) && Left.Equals(other.Left) && ContentWidth.Equals(other.ContentWidth);

	public override int GetHashCode()
	{
		var hashCode = Top.GetHashCode();
		hashCode = (hashCode * 397) ^ Right.GetHashCode();
		hashCode = (hashCode * 397) ^ Bottom.GetHashCode();
		hashCode = (hashCode * 397) ^ Left.GetHashCode();
		hashCode = (hashCode * 397) ^ ContentWidth.GetHashCode();
		return hashCode;
	}

	public static bool operator ==(TableCellPadding left, TableCellPadding right) => left.Equals(right);

	public static bool operator !=(TableCellPadding left, TableCellPadding right) => !left.Equals(right);
}
