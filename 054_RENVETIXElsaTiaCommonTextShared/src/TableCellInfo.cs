/*
 * Describes one cell of a table: which table it belongs to, its row and column, how many rows and
 * columns it spans, and its padding with content width. Position and span are fixed at
 * construction, while Padding can still be replaced or its content width changed. Two cells are
 * equal when all of these values match, and the hash code is built from the same values, so
 * changing the width changes both.
 */
namespace RENVETIX.ElsaTia.Common.Text.Shared;

public class TableCellInfo : IEquatable<TableCellInfo>
{
	public readonly int Column;
	public readonly int ColumnSpan;
	public readonly int Row;
	public readonly int RowSpan;
	public readonly int TableId;

	public TableCellPadding Padding;

	public TableCellInfo(int tableId, int row, int column, int rowSpan, int columnSpan, TableCellPadding padding)
	{
		TableId = tableId;
		Row = row;
		Column = column;

		RowSpan = rowSpan;
		ColumnSpan = columnSpan;

		Padding = padding;
	}

	public float Width => Padding.Width;

	/// <summary>
	/// A content width of exactly zero marks the cell as sized automatically; zero is also the
	/// default when no width was ever set.
	/// </summary>
	public bool AutoWidth => Padding.ContentWidth == 0f;

	public void ChangeContentWidth(float contentWidth)
	{
		// Padding is a struct, so it is copied, edited and written back as a whole; the cell's
		// hash code changes with it.
		var padding = Padding;
		padding.ContentWidth = contentWidth;
		Padding = padding;
	}

	public override string ToString() => $"Table[{TableId}] => ( row: {Row}, column: {Column}, width: {Width}, row span: {RowSpan}, column span: {ColumnSpan} )";

	public override bool Equals(object? obj)
	{
		if (obj is null)
		{
			return false;
		}

		if (ReferenceEquals(this, obj))
		{
			return true;
		}

		// The exact type check means an instance of a derived class never equals a base instance,
		// even with the same values.
		return obj.GetType() == GetType() && Equals((TableCellInfo)obj);
	}

	public bool Equals(TableCellInfo? other)
	{
		if (other is null)
		{
			return false;
		}

		if (ReferenceEquals(this, other))
		{
			return true;
		}

		return
			TableId == other.TableId &&
			Row == other.Row &&
			Column == other.Column &&
			RowSpan == other.RowSpan &&
			ColumnSpan == other.ColumnSpan &&
			Padding.Equals(other.Padding);
	}

	public override int GetHashCode()
	{
		var result = TableId;
		result = (result * 397) ^ Row;
		result = (result * 397) ^ Column;
		result = (result * 397) ^ RowSpan;
		result = (result * 397) ^ ColumnSpan;
		result = (result * 397) ^ Padding.GetHashCode();
		return result;
	}

	public static bool operator ==(TableCellInfo? left, TableCellInfo? right)
	{
		return Equals(left, right);
	}

	public static bool operator !=(TableCellInfo? left, TableCellInfo? right)
	{
		return !Equals(left, right);
	}
}
