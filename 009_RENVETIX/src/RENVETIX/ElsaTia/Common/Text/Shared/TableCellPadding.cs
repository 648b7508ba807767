/*
 * Holds a cell's four paddings and its content width, fills them from CSS declarations one key at
 * a time, and compares by value. Width adds the left and right paddings to the content width.
 * ParseCss changes the struct in place, so it affects only the variable it is called on and not
 * any copy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Text.Shared
{
    public struct TableCellPadding : IEquatable<TableCellPadding>
    {
        /// <summary>
        /// Each field starts at zero and holds a plain number, because units are not parsed.
        /// </summary>
        public float Top, Right, Bottom, Left, ContentWidth;

        public float Width => this.Left + this.ContentWidth + this.Right;

        static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();


        /// <summary>
        /// Keys it does not list are ignored. Single-value keys read only values[0], so an empty
        /// list makes the index throw.
        /// </summary>
        public void ParseCss(string key, IReadOnlyList<string> values)
        {
            var provider = CultureInfo.InvariantCulture;
            switch (key)
            {
                case "width":
                    // TryParse writes 0 when it fails, so a value with units such as "10px" sets
                    // the field to 0 instead of keeping the old value.
                    Single.TryParse(values[0], NumberStyles.Any, provider, out ContentWidth);
                    break;
                case "padding-top":
                    Single.TryParse(values[0], NumberStyles.Any, provider, out Top);
                    break;
                case "padding-bottom":
                    Single.TryParse(values[0], NumberStyles.Any, provider, out Bottom);
                    break;
                case "padding-right":
                    Single.TryParse(values[0], NumberStyles.Any, provider, out Right);
                    break;
                case "padding-left":
                    Single.TryParse(values[0], NumberStyles.Any, provider, out Left);
                    break;
                // Follows the CSS shorthand order of top, right, bottom, left, filling any missing
                // sides from the given ones.
                case "padding":
                    switch (values.Count)
                    {
                        case 4:
                            Single.TryParse(values[0], NumberStyles.Any, provider, out Top);
                            Single.TryParse(values[1], NumberStyles.Any, provider, out Right);
                            Single.TryParse(values[2], NumberStyles.Any, provider, out Bottom);
                            Single.TryParse(values[3], NumberStyles.Any, provider, out Left);
                            break;
                        case 3:
                            Single.TryParse(values[0], NumberStyles.Any, provider, out Top);
                            Single.TryParse(values[1], NumberStyles.Any, provider, out Right);
                            Single.TryParse(values[2], NumberStyles.Any, provider, out Bottom);
                            // With three values, left copies right: "1 2 3" gives top 1, right 2,
                            // bottom 3 and left 2.
                            this.Left = Right;
                            break;
                        case 2:
                            Single.TryParse(values[0], NumberStyles.Any, provider, out Top);
                            Single.TryParse(values[1], NumberStyles.Any, provider, out Right);
                            // With two values, "4 8" gives top and bottom 4, and right and left 8.
                            this.Bottom = Top;
                            this.Left = Right;
                            break;
                        case 1:
                            // A single value sets all four sides to the same number.
                            Single.TryParse(values[0], NumberStyles.Any, provider, out Top);
                            Bottom = Top;
                            Right = Top;
                            Left = Top;
                            break;
                        default:
                            // Zero values or more than four leave every field unchanged; they are
                            // only logged.
                            Log.Fatal($"Invalid padding values: {string.Join(" ", values)}");
                            break;
                    }
                    break;
            }
        }

        public override string ToString()
            => $"Padding(top: {this.Top}, right: {this.Right}, bottom: {this.Bottom}, left: {this.Left}, width: {this.ContentWidth})";

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            return obj is TableCellPadding padding 
                   && Equals(padding);
        }

        public bool Equals(TableCellPadding other)
        {
            // float.Equals treats NaN as equal to NaN, unlike ==, so equality stays consistent
            // with GetHashCode.
            return this.Top.Equals(other.Top) 
                   && this.Right.Equals(other.Right) 
                   && this.Bottom.Equals(other.Bottom)
                   && this.Left.Equals(other.Left) 
                   && this.ContentWidth.Equals(other.ContentWidth);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Top.GetHashCode();
                hashCode = (hashCode * 397) ^ Right.GetHashCode();
                hashCode = (hashCode * 397) ^ Bottom.GetHashCode();
                hashCode = (hashCode * 397) ^ Left.GetHashCode();
                hashCode = (hashCode * 397) ^ ContentWidth.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(TableCellPadding left, TableCellPadding right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(TableCellPadding left, TableCellPadding right)
        {
            return !left.Equals(right);
        }
    }
}
