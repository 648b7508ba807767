/*
 * One cell of an agreement matrix, defined by a row header and a column header. Its value and
 * agreement flags are read live from the row header's matrix, always in column-then-row order.
 */
using System.ComponentModel;

using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

public class MatrixCell : INotifyPropertyChanged
{
	public MatrixHeader Row { get; }

	public MatrixHeader Column { get; }

	public MatrixCell(MatrixHeader column, MatrixHeader row)
	{
		Contract.RequiresNotNull(column, nameof(column));
		Contract.RequiresNotNull(row, nameof(row));

		Column = column;
		Row = row;
	}
	public int RowIndex => Row.Index;
	public int ColumnIndex => Column.Index;

	public IMatrix Matrix => Row.Matrix;
	public object Value => Matrix.GetCell(ColumnIndex, RowIndex);

	public bool IsDiagonal => ColumnIndex == RowIndex;
	/// <summary>
	/// Full agreement means an agreement value of 0.95 or more; partial agreement means IsBetween
	/// 0.05 and 0.95.
	/// </summary>
	public bool IsFullAgreement => Matrix.GetAgreement(ColumnIndex, RowIndex) >= 0.95;
	public bool IsPartialAgreement => Matrix.GetAgreement(ColumnIndex, RowIndex).IsBetween(0.05, 0.95);

	/// <summary>
	/// The accessors ignore subscribers, so no change notification is ever raised.
	/// </summary>
	event PropertyChangedEventHandler? INotifyPropertyChanged.PropertyChanged
	{
		add { }
		remove { }
	}
}
