/*
 * Read-only matrix views for printing, built in layers: cell values by row and column, then row,
 * column and grand totals, then header text for rows and columns.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals
{
	internal interface ISimplePrintableMatrix
	{
		int Columns { get; }
		int Rows { get; }
		object Get(int row, int col);
	}

	internal interface IPrintableMatrixWithTotal : ISimplePrintableMatrix
	{
		object GetColumnTotal(int col);
		object GetRowTotal(int row);
		object GetTotal();
	}

	internal interface IPrintableMatrix : IPrintableMatrixWithTotal
	{
		string GetColumnHeader(int col);
		string GetRowHeader(int row);
	}
}
