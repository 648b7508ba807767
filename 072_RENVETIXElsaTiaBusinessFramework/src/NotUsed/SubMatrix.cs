/*
 * Presents a FullMatrix with its row and column 0 left out, reading cells from the parent on each
 * access instead of copying them. Its sum arrays are sized to the parent's dimension and keep slot
 * 0 at zero. Entries 1 to Dimension - 1 hold the inner totals, and the grand sums are unaffected
 * by the unused slot. CalculateTotals must run before the aggregate, total and print members,
 * which only read the cached sums. Later parent changes show up through Get but not in the sums
 * until CalculateTotals runs again.
 */
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;

/// <summary>
/// Inner matrix of a <see cref="FullMatrix" /> that leaves out the first row and column.
/// </summary>
/// <remarks>
/// The sub matrix reads the data of the parent matrix, so changes to the parent matrix
/// are visible in the sub matrix.
/// </remarks>
internal class SubMatrix : IAggregatedLMatrix, IPrintableMatrix, IPrintableMatrixWithTotal
{
    private readonly FullMatrix Matrix;
    public readonly int Dimension;

    private readonly double[] _RowSums;

    public double[] RowSums => _RowSums;

    private readonly double[] _ColumnSums;

    public double[] ColumnSums => _ColumnSums;

    private readonly double[] _DiagonalSums;

    public double[] DiagonalSums => _DiagonalSums;

    public double Sum { get; private set; }

    public double DiagonalSum { get; private set; }

    public double SquareRowSum { get; private set; }

    /// <summary>
    /// Dimension copies the parent's size, not the inner size, so loops and arrays work with parent
    /// indices 1 to Dimension - 1.
    /// </summary>
    public SubMatrix(FullMatrix matrix)
    {
        var parentDimension = matrix.Dimension;

        Matrix = matrix;
        Dimension = parentDimension;
        _RowSums = new double[parentDimension];
        _ColumnSums = new double[parentDimension];
        _DiagonalSums = new double[parentDimension];
    }

    #region Implementation of IAggregatedLMatrix

    /// <summary>
    /// V equals the parent dimension minus one, which is also the inner matrix's size.
    /// </summary>
    int IAggregatedLMatrix.V => Dimension - 1;

    double IAggregatedLMatrix.L => Sum;

    double IAggregatedLMatrix.SumLcc => DiagonalSum;

    double IAggregatedLMatrix.SumLc2 => SquareRowSum;

    double IAggregatedLMatrix.Lc(int c) => _RowSums[c];

    double IAggregatedLMatrix.Lk(int k) => _ColumnSums[k];

    double IAggregatedLMatrix.Lcc(int c) => _DiagonalSums[c];

    #endregion

    /// <summary>
    /// Callers use parent indices. Index 0 is refused here, and indices past the parent's size fail
    /// in the parent's array access.
    /// </summary>
    public double Get(int c, int k)
    {
        if (c == 0 || k == 0)
        {
            throw new IndexOutOfRangeException();
        }

        return Matrix.Get(c, k);
    }

    /// <summary>
    /// Both loops start at 1 to skip the left-out row and column. For a 3×3 parent, only cells
    /// (1,1), (1,2), (2,1) and (2,2) contribute, and slot 0 of each sum array stays zero.
    /// </summary>
    public void CalculateTotals()
    {
        for (int c = 1; c < Dimension; c++)
        {
            double rowSum = 0;
            double colSum = 0;
            
            for (int k = 1; k < Dimension; k++)
            {
                rowSum += Get(c, k);
                colSum += Get(k, c);
            }
            _RowSums[c] = rowSum;
            _ColumnSums[c] = colSum;
            _DiagonalSums[c] = Get(c, c);
        }

        Sum = _ColumnSums.Sum();
        DiagonalSum = _DiagonalSums.Sum();
        SquareRowSum = _RowSums.Sum(val => val * val);
    }

    #region ISimplePrintableMatrix Implementation

    /// <summary>
    /// The printed grid is Dimension - 1 wide, so printing index 0 maps to parent index 1.
    /// </summary>
    int ISimplePrintableMatrix.Columns => Dimension - 1;

    int ISimplePrintableMatrix.Rows => Dimension - 1;

    /// <summary>
    /// Besides the shift by one, row and column are swapped, so printed cell (row, col) shows
    /// parent cell (c = col + 1, k = row + 1).
    /// </summary>
    object ISimplePrintableMatrix.Get(int row, int col) => Get(col + 1, row + 1);

    #endregion

    #region IPrintableMatrixWithTotal Implementation

    /// <summary>
    /// Totals are shifted by one to line up with the printed indices.
    /// </summary>
    object IPrintableMatrixWithTotal.GetColumnTotal(int col) => _ColumnSums[col + 1];

    object IPrintableMatrixWithTotal.GetRowTotal(int row) => _RowSums[row + 1];

    object IPrintableMatrixWithTotal.GetTotal() => Sum;

    #endregion

    #region IPrintableMatrix Implementation

    /// <summary>
    /// Headers number from 1, matching parent indices rather than printing positions.
    /// </summary>
    string IPrintableMatrix.GetColumnHeader(int col) => (col + 1).ToString();

    string IPrintableMatrix.GetRowHeader(int row) => (row + 1).ToString();

    #endregion

    /// <summary>
    /// The cast passes the matrix as IPrintableMatrix, the interface that carries the header
    /// methods.
    /// </summary>
    public override string ToString() => MatrixPrinter.Print((IPrintableMatrix)this, "{0:#,##0.###}");

    private string PrintString => MatrixPrinter.Print((IPrintableMatrix)this, "{0:#,##0.###}");
}
