/*
 * Holds a square matrix of doubles indexed by (c, k). Callers fill it through Set and the
 * Aggregate methods, then summarise it with CalculateTotals. CalculateTotals caches row, column
 * and diagonal sums plus grand totals. The IAggregatedLMatrix, printing and ToString members only
 * read those caches, so they show the data as of the last CalculateTotals call. Updating a cell
 * does not refresh the caches.
 */
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;

public class FullMatrix : IAggregatedLMatrix, IPrintableMatrixWithTotal
{
    public readonly int Dimension;
    private readonly double[,] Data;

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
    /// Zero or negative sizes are rejected, and every cell and cached sum starts at zero.
    /// </summary>
    public FullMatrix(int size)
    {
        if (size <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(size));
        }

        Dimension = size;
        Data = new double[size, size];
        _RowSums = new double[size];
        _ColumnSums = new double[size];
        _DiagonalSums = new double[size];
    }

    public double Get(int c, int k) => Data[c, k];

    public void Set(int c, int k, double value) => Data[c, k] = value;

    public void AggregateAdd(int c, int k, double value) => Data[c, k] += value;

    public void AggregateMultiply(int c, int k, double value) => Data[c, k] *= value;

    /// <summary>
    /// Replaces the cell with aggregate applied to its current value; for example, x =&gt; x * 2
    /// turns 3 into 6.
    /// </summary>
    public void Aggregate(int c, int k, Func<double, double> aggregate) => Data[c, k] = aggregate(Data[c, k]);

    /// <summary>
    /// Each pass over c sums row c (Data[c, k]) and column c (Data[k, c]) in one inner loop over k,
    /// then records the diagonal cell. For row sums 2 and 3, SquareRowSum becomes 4 + 9 = 13.
    /// </summary>
    public void CalculateTotals()
    {
        for (int c = 0; c < Dimension; c++)
        {
            double rowSum = 0;
            double colSum = 0;
            
            for (int k = 0; k < Dimension; k++)
            {
                rowSum += Data[c, k];
                colSum += Data[k, c];
            }
            _RowSums[c] = rowSum;
            _ColumnSums[c] = colSum;
            _DiagonalSums[c] = Data[c, c];
        }

        // Adding the column sums counts every cell once, which gives the grand total.
        Sum = _ColumnSums.Sum();
        DiagonalSum = _DiagonalSums.Sum();
        SquareRowSum = _RowSums.Sum(val => val * val);
    }

    #region Implementation of IAggregatedLMatrix

    /// <summary>
    /// V is one less than the dimension; for example, it is 4 for a 5×5 matrix.
    /// </summary>
    int IAggregatedLMatrix.V => Dimension - 1;

    double IAggregatedLMatrix.L => Sum;

    double IAggregatedLMatrix.SumLcc => DiagonalSum;

    double IAggregatedLMatrix.SumLc2 => SquareRowSum;

    double IAggregatedLMatrix.Lc(int c) => _RowSums[c];

    double IAggregatedLMatrix.Lk(int k) => _ColumnSums[k];

    double IAggregatedLMatrix.Lcc(int c) => _DiagonalSums[c];

    #endregion

    #region ISimplePrintableMatrix Implementation

    int ISimplePrintableMatrix.Columns => Dimension;

    int ISimplePrintableMatrix.Rows => Dimension;

    /// <summary>
    /// The arguments are swapped, so printed cell (row, col) shows Data[col, row]. Each printed row
    /// therefore holds one k and each printed column one c.
    /// </summary>
    object ISimplePrintableMatrix.Get(int row, int col) => Get(col, row);

    #endregion

    #region IPrintableMatrixWithTotal Implementation

    /// <summary>
    /// Totals come from the cached arrays, so they show zeros or stale values unless
    /// CalculateTotals has run after the last change.
    /// </summary>
    object IPrintableMatrixWithTotal.GetColumnTotal(int col) => _ColumnSums[col];

    object IPrintableMatrixWithTotal.GetRowTotal(int row) => _RowSums[row];

    object IPrintableMatrixWithTotal.GetTotal() => Sum;

    #endregion

    public override string ToString() => MatrixPrinter.Print(this, "{0:#,##0.###}");

    private string PrintString => MatrixPrinter.Print(this, "{0:#,##0.###}");
}
