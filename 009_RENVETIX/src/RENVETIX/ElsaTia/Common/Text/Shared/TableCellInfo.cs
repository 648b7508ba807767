/*
 * Describes one table cell by its table id, row, column, spans and padding, and compares cells by
 * value so they can be matched or hashed. Width and AutoWidth are read from the padding.
 * ChangeContentWidth writes a new content width back into that padding.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Shared
{
    public class TableCellInfo : IEquatable<TableCellInfo>
    {
        public readonly int Column;
        public readonly int ColumnSpan;
        public readonly int Row;
        public readonly int RowSpan;
        public readonly int TableId;
        /// <summary>
        /// This is the only mutable field. Equals and GetHashCode include it, so changing it
        /// changes both results.
        /// </summary>
        public TableCellPadding Padding;

        public TableCellInfo(int tableId, int row, int column, int rowSpan, int columnSpan, TableCellPadding padding)
        {
            this.TableId = tableId;
            this.Row = row;
            this.Column = column;
            this.RowSpan = rowSpan;
            this.ColumnSpan = columnSpan;
            this.Padding = padding;
        }

        /// <summary>
        /// Adds left padding, content width and right padding: 2 + 100 + 3 gives 105.
        /// </summary>
        public float Width => this.Padding.Width;
        /// <summary>
        /// Uses an exact float comparison. A width that was never parsed, or that failed to parse,
        /// leaves zero and reads as auto width.
        /// </summary>
        public bool AutoWidth => this.Padding.ContentWidth == 0;

        public void ChangeContentWidth(float contentWidth)
        {
            // Replaces the whole padding value, so the cell's equality and hash code change with
            // the new width.
            var padding = this.Padding;
            padding.ContentWidth = contentWidth;
            this.Padding = padding;
        }

        public override string ToString()
            => $"Table[{this.TableId}] => ( row: {this.Row}, column: {this.Column}, width: {this.Width}, row span: {this.RowSpan}, column span: {this.ColumnSpan} )";

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type check means an instance of a derived type never equals a base-type
            // instance with the same fields.
            return obj.GetType() == this.GetType() && Equals((TableCellInfo)obj);
        }

        public bool Equals(TableCellInfo other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            return this.TableId == other.TableId && this.Row == other.Row && this.Column == other.Column
                   && this.RowSpan == other.RowSpan && this.ColumnSpan == other.ColumnSpan
                   && this.Padding.Equals(other.Padding);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply-by-397 and XOR chain wrap on overflow instead of
                // throwing.
                int hashCode = this.TableId;
                hashCode = (hashCode * 397) ^ this.Row;
                hashCode = (hashCode * 397) ^ this.Column;
                hashCode = (hashCode * 397) ^ this.RowSpan;
                hashCode = (hashCode * 397) ^ this.ColumnSpan;
                hashCode = (hashCode * 397) ^ this.Padding.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(TableCellInfo left, TableCellInfo right)
        {
            // Object.Equals returns true for two nulls and false when only one is null, before it
            // calls the virtual Equals.
            return Object.Equals(left, right);
        }

        public static bool operator !=(TableCellInfo left, TableCellInfo right)
        {
            return !Object.Equals(left, right);
        }
    }
}
