using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals
{
	/// <summary>
	/// A matrix of flags with one row per code and one column per intersection or segment. A set
	/// flag means that the observer applied the row's code to the column's units.
	/// </summary>
	internal sealed class BinaryMatrix
	{
		private readonly bool[] Data;
		private readonly int[] ColumnCounts;

		/// <summary>
		/// The number of rows (codes).
		/// </summary>
		public int Rows { get; }

		/// <summary>
		/// The number of columns (intersections or segments).
		/// </summary>
		public int Columns { get; }

		/// <summary>
		/// Creates a matrix with all flags cleared.
		/// </summary>
		public BinaryMatrix(int rows, int columns)
		{
			if (rows < 0)
				throw new ArgumentOutOfRangeException(nameof(rows));
			if (columns < 0)
				throw new ArgumentOutOfRangeException(nameof(columns));
			Rows = rows;
			Columns = columns;
			Data = new bool[rows * columns];
			ColumnCounts = new int[columns];
		}

		/// <summary>
		/// Gets a flag.
		/// </summary>
		public bool this[int row, int column] => Data[column * Rows + row];

		/// <summary>
		/// Sets the flag of a row in a column.
		/// </summary>
		public void Set(int row, int column)
		{
			var index = column * Rows + row;
			if (!Data[index])
			{
				Data[index] = true;
				ColumnCounts[column]++;
			}
		}

		/// <summary>
		/// Determines whether any flag of a column is set.
		/// </summary>
		public bool ColumnHasValues(int column) => ColumnCounts[column] > 0;

		/// <summary>
		/// Gets the flags of a column, one for each row.
		/// </summary>
		public IEnumerable<bool> GetColumn(int column)
		{
			var offset = column * Rows;
			for (int row = 0; row < Rows; row++)
				yield return Data[offset + row];
		}

		/// <summary>
		/// Determines whether a column of this matrix holds the same flags as a column of another
		/// matrix with the same rows.
		/// </summary>
		public bool ColumnsEqual(int column, BinaryMatrix other, int otherColumn)
		{
			if (ColumnCounts[column] != other.ColumnCounts[otherColumn])
				return false;
			int offset = column * Rows, otherOffset = otherColumn * other.Rows;
			for (int row = 0; row < Rows; row++)
			{
				if (Data[offset + row] != other.Data[otherOffset + row])
					return false;
			}
			return true;
		}

		/// <summary>
		/// Compares a column of this matrix with the same column of another matrix with the same rows.
		/// </summary>
		/// <param name="other">The other matrix.</param>
		/// <param name="column">The column.</param>
		/// <param name="same">The number of rows set in both.</param>
		/// <param name="different">The number of rows set in this matrix only.</param>
		/// <param name="total">The number of rows set in this matrix.</param>
		/// <param name="otherTotal">The number of rows set in the other matrix.</param>
		public void CompareColumnCount(BinaryMatrix other, int column, out int same, out int different, out int total, out int otherTotal)
		{
			same = 0;
			int offset = column * Rows, otherOffset = column * other.Rows;
			for (int row = 0; row < Rows; row++)
			{
				if (Data[offset + row] && other.Data[otherOffset + row])
					same++;
			}
			total = ColumnCounts[column];
			otherTotal = other.ColumnCounts[column];
			different = total - same;
		}
	}
}
