/*
 * Enumerations for table-style analytics exports. They cover what a cell shows, which table is
 * built, which value is written, the base for relative figures, the counting source, and how
 * several hits in one cell are counted.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export
{
	/// <summary>
	/// Values are distinct powers of two, so several frequency kinds can be combined in one cell
	/// with bitwise OR; None is zero and means no flag is set.
	/// </summary>
	[Flags]
	public enum CompositeCellDataType
	{
		None = 0,
		Count = 1,
		RowRelativeFrequency = 2,
		ColumnRelativeFrequency = 4,
		TableRelativeFrequency = 8
	}

	public enum TableTypeEnum
	{
		CodeDocumentTable,
		CodeCooccurrenceTable
	}

	public enum ExportValue
	{
		Count,
		Coefficient,
		Both
	}

	public enum RelativeBase
	{
		Document,
		Code
	}

	public enum ExportSource
	{
		Quotation,
		WordCount,
		/// <summary>
		/// Code is an alias with the same underlying value as Quotation, so the two compare equal.
		/// </summary>
		Code = Quotation
	}

	public enum CompositeCellDataCount
	{
		Single,
		Multiple,
		Binarized
	}
}
