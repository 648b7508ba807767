using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels
{
	/// <summary>
	/// A survey cell addressed by its row and column. Used as the part key of a cell document sent to the
	/// cloud drive and to address the citations of that document in return.
	/// </summary>
	internal readonly record struct SurveyCellReference (int Row, int Column)
	{
		private const char RowMarker = 'r';
		private const char ColumnMarker = 'c';


		/// <summary>
		/// The export part key of the cell: <c>rNcM</c>.
		/// </summary>
		public static string PartKeyFor (int row, int column)
		{
			// Invariant formatting keeps the digits culture-independent: row 3, column 12 gives
			// "r3c12".
			return FormattableString.Invariant ($"{RowMarker}{row}{ColumnMarker}{column}");
		}


		/// <returns><c>false</c> if <paramref name="partKey"/> is not a cell part key; <paramref name="cell"/> then is the default value.</returns>
		public static bool TryParse (string partKey, out SurveyCellReference cell)
		{
			cell = default;
			// An empty key, or one not starting with the row marker, is not a cell key.
			if (string.IsNullOrEmpty (partKey) || partKey[0] != RowMarker)
				return false;
			int columnMarkerIndex = partKey.IndexOf (ColumnMarker, 1);
			if (columnMarkerIndex < 0)
				return false;
			// NumberStyles.None rejects signs and whitespace, so "r-1c2" and "r 1c2" fail; an
			// empty row part as in "rc2" fails too.
			if (!int.TryParse (partKey.AsSpan (1, columnMarkerIndex - 1), NumberStyles.None, CultureInfo.InvariantCulture, out var row)
				|| !int.TryParse (partKey.AsSpan (columnMarkerIndex + 1), NumberStyles.None, CultureInfo.InvariantCulture, out var column))
				return false;
			cell = new SurveyCellReference (Row: row, Column: column);
			return true;
		}
	}
}
