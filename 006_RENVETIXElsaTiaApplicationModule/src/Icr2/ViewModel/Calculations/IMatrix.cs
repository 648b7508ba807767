/*
 * Contract for a captioned, described matrix with headers and cell values, a total sum and
 * per-cell agreement.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations
{
	public interface IMatrix
	{
		UiString Caption { get; }
		UiString Description { get; }

		bool HasTotals { get; }
		/// <summary>
		/// One Size bounds both the row and the column indexes.
		/// </summary>
		int Size { get; }
		object GetColumnHeader(int index);
		object GetRowHeader(int index);
		/// <summary>
		/// Column comes before row in the arguments.
		/// </summary>
		object GetCell(int column, int row);

		double Sum { get; }

		double GetAgreement(int column, int row);
	}
}
