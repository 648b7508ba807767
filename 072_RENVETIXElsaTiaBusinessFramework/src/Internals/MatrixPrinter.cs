using System;
using System.Globalization;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals
{
	/// <summary>
	/// Prints matrices as plain text tables, for diagnostics: one line per row, the columns aligned,
	/// the row totals in the last column and the column totals in the last line.
	/// </summary>
	internal static class MatrixPrinter
	{
		/// <summary>
		/// Prints a matrix with its totals; rows and columns are headed by their index.
		/// </summary>
		public static string Print(IPrintableMatrixWithTotal matrix, string format)
		{
			return Print(matrix, column => column.ToString(CultureInfo.InvariantCulture), row => row.ToString(CultureInfo.InvariantCulture), format);
		}

		/// <summary>
		/// Prints a matrix with its totals and the headers that it names.
		/// </summary>
		public static string Print(IPrintableMatrix matrix, string format)
		{
			return Print(matrix, matrix.GetColumnHeader, matrix.GetRowHeader, format);
		}

		/// <summary>
		/// Prints a matrix with its totals and the given headers.
		/// </summary>
		/// <param name="matrix">The matrix.</param>
		/// <param name="columnHeader">Gives the header of a column.</param>
		/// <param name="rowHeader">Gives the header of a row.</param>
		/// <param name="format">The composite format of a value, for instance <c>{0:#,##0.###}</c>.</param>
		public static string Print(IPrintableMatrixWithTotal matrix, Func<int, string> columnHeader, Func<int, string> rowHeader, string format)
		{
			Contract.RequiresNotNull(matrix, nameof(matrix));
			Contract.RequiresNotNull(columnHeader, nameof(columnHeader));
			Contract.RequiresNotNull(rowHeader, nameof(rowHeader));
			Contract.RequiresNotNull(format, nameof(format));

			int rows = matrix.Rows, columns = matrix.Columns;
			// One extra row and column hold the headers, one more each the totals.
			var cells = new string[rows + 2, columns + 2];
			cells[0, 0] = string.Empty;
			cells[0, columns + 1] = "Σ".NlsNeutral();
			cells[rows + 1, 0] = "Σ".NlsNeutral();
			for (int column = 0; column < columns; column++)
			{
				cells[0, column + 1] = columnHeader(column) ?? string.Empty;
				cells[rows + 1, column + 1] = Format(format, matrix.GetColumnTotal(column));
			}
			for (int row = 0; row < rows; row++)
			{
				cells[row + 1, 0] = rowHeader(row) ?? string.Empty;
				for (int column = 0; column < columns; column++)
					cells[row + 1, column + 1] = Format(format, matrix.Get(row, column));
				cells[row + 1, columns + 1] = Format(format, matrix.GetRowTotal(row));
			}
			cells[rows + 1, columns + 1] = Format(format, matrix.GetTotal());

			var widths = Enumerable.Range(0, columns + 2).Select(column => Enumerable.Range(0, rows + 2).Max(row => cells[row, column].Length)).ToArray();
			var text = new StringBuilder();
			for (int row = 0; row < rows + 2; row++)
			{
				for (int column = 0; column < columns + 2; column++)
				{
					if (column > 0)
						text.Append(' ');
					// Headers stand left, values right.
					text.Append(column == 0 ? cells[row, column].PadRight(widths[column]) : cells[row, column].PadLeft(widths[column]));
				}
				text.AppendLine();
			}
			return text.ToString();
		}

		private static string Format(string format, object value)
		{
			return string.Format(CultureInfo.InvariantCulture, format, value);
		}
	}
}
