using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// Describes one column of a table: its width.
	/// </summary>
	public sealed class TableColumnDefinition : IEquatable<TableColumnDefinition>
	{
		/// <summary>
		/// Gets the width of the column.
		/// </summary>
		public Twip Width { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableColumnDefinition"/> class.
		/// </summary>
		/// <param name="width">The width of the column.</param>
		public TableColumnDefinition(Twip width)
		{
			Width = width;
		}

		/// <inheritdoc />
		public bool Equals(TableColumnDefinition other) => other is not null && Width == other.Width;

		/// <inheritdoc />
		public override bool Equals(object obj) => Equals(obj as TableColumnDefinition);

		/// <inheritdoc />
		public override int GetHashCode() => Width.GetHashCode();

		/// <inheritdoc />
		public override string ToString() => "Width: " + Width;
	}
}
