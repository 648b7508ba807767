using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

/// <summary>
/// A row or column header of the agreement matrix: the matrix and the position in it.
/// </summary>
public class MatrixHeader
{
	public MatrixHeader(IMatrix matrix, int index)
	{
		Contract.RequiresNotNull(matrix, nameof(matrix));

		Matrix = matrix;
		Index = index;
	}

	public IMatrix Matrix { get; }

	public int Index { get; }
}
