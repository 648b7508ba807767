/*
 * Holds a square table of doubles indexed by zero-based row c and column k. It also holds row
 * sums, column sums and a grand total, which are filled in only by CalculateTotals. Cells are
 * changed one at a time or all at once through add, multiply and delegate-based process calls, and
 * read back by aggregate and iterate passes. None of these calls refresh the totals, so
 * CalculateTotals must run after the last change and before sums are read or the matrix is
 * printed. AsOneBased exposes the same storage through 1-based indexes, and the printing
 * interfaces hand cells and totals to MatrixPrinter.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
    #region using directives

    #endregion

    internal class Matrix : IMatrix, IPrintableMatrixWithTotal
    {
        #region Constructors/destructors

        public Matrix(int size)
        {
            // A matrix needs at least one row, so a zero or negative size throws before any
            // storage is allocated.
            if (size <= 0)
            {
                throw new ArgumentOutOfRangeException("size");
            }

            Dimension = size;
            Data = new double[size, size];

            RowSums = new double[size];
            ColumnSums = new double[size];

            // The wrapper is created once and shares this instance, so changes made through either
            // view reach the same Data.
            AsOneBased = new OneBasedMatrix(this);
        }

        #endregion

        #region properties

        /// <summary>
        /// Protected so that subclasses can expose named cells directly.
        /// </summary>
        protected readonly double[,] Data;

        public int Dimension { get; }

        public double[] RowSums { get; }
        public double[] ColumnSums { get; }
        /// <summary>
        /// Stays zero until CalculateTotals runs and is not updated by later cell changes.
        /// </summary>
        public double Sum { get; private set; }

        public OneBasedMatrix AsOneBased { get; }

        public double this[int c, int k]
        {
            get { return Data[c, k]; }
            set { Data[c, k] = value; }
        }

        #endregion

        #region Delegates and events

        #endregion

        #region Interface implementations

        int ISimplePrintableMatrix.Columns => Dimension;

        int ISimplePrintableMatrix.Rows => Dimension;

        /// <summary>
        /// Returns the cell boxed as object so the printer can format it.
        /// </summary>
        object ISimplePrintableMatrix.Get(int row, int col)
        {
            return Get(row, col);
        }

        object IPrintableMatrixWithTotal.GetColumnTotal(int col)
        {
            return ColumnSums[col];
        }

        object IPrintableMatrixWithTotal.GetRowTotal(int row)
        {
            return RowSums[row];
        }

        object IPrintableMatrixWithTotal.GetTotal()
        {
            return Sum;
        }

        #endregion

        #region Methods

        public double Get(int c, int k)
        {
            return Data[c, k];
        }

        public double GetRowSum(int c)
        {
            return RowSums[c];
        }

        public double GetColumnSum(int k)
        {
            return ColumnSums[k];
        }

        public void Set(int c, int k, double value)
        {
            Data[c, k] = value;
        }

        public void Add(int c, int k, double value)
        {
            Data[c, k] += value;
        }

        public void Multiply(int c, int k, double value)
        {
            Data[c, k] *= value;
        }

        public void Process(int c, int k, Func<double, double> aggregate)
        {
            Contract.RequiresNotNull(aggregate, "aggregate");
            Data[c, k] = aggregate(Data[c, k]);
        }

        /// <summary>
        /// Adds the same value to every cell. For example, adding 2 to a 2x2 matrix of zeros gives
        /// all 2s, but RowSums still read 0 until the totals are recalculated.
        /// </summary>
        public void Add(double value)
        {
            for (var k = 0; k < Dimension; k++)
            {
                for (var c = 0; c < Dimension; c++)
                {
                    Data[k, c] += value;
                }
            }
        }

        public void Multiply(double value)
        {
            for (var k = 0; k < Dimension; k++)
            {
                for (var c = 0; c < Dimension; c++)
                {
                    Data[k, c] *= value;
                }
            }
        }

        public void Process(Func<double, double> aggregate)
        {
            Contract.RequiresNotNull(aggregate, "aggregate");

            for (var k = 0; k < Dimension; k++)
            {
                for (var c = 0; c < Dimension; c++)
                {
                    Data[k, c] = aggregate(Data[k, c]);
                }
            }
        }

        /// <summary>
        /// The delegate gets the row, the column and the current value, and its return value
        /// replaces the cell. This lets a position-dependent transform, such as zeroing the
        /// diagonal, run without a separate loop.
        /// </summary>
        public void Process(ProcessDelegate aggregate)
        {
            Contract.RequiresNotNull(aggregate, "aggregate");

            for (var k = 0; k < Dimension; k++)
            {
                for (var c = 0; c < Dimension; c++)
                {
                    Data[k, c] = aggregate(k, c, Data[k, c]);
                }
            }
        }

        /// <summary>
        /// Sums the delegate's result over all cells. With v =&gt; v it returns the plain total
        /// without reading or changing the stored sums.
        /// </summary>
        public double Aggregate(Func<double, double> aggregate)
        {
            Contract.RequiresNotNull(aggregate, "aggregate");

            var result = 0.0;
            for (var k = 0; k < Dimension; k++)
            {
                for (var c = 0; c < Dimension; c++)
                {
                    result += aggregate(Data[k, c]);
                }
            }
            return result;
        }

        public double Aggregate(AggregationDelegate aggregate)
        {
            Contract.RequiresNotNull(aggregate, "aggregate");

            var result = 0.0;
            for (var k = 0; k < Dimension; k++)
            {
                for (var c = 0; c < Dimension; c++)
                {
                    result += aggregate(k, c, Data[k, c]);
                }
            }
            return result;
        }

        /// <summary>
        /// Calls the delegate on each cell only for its side effects; the return value is discarded
        /// and the cells stay unchanged.
        /// </summary>
        public void Iterate(Func<double, double> iterateDelegate)
        {
            Contract.RequiresNotNull(iterateDelegate, "iterateDelegate");

            for (var k = 0; k < Dimension; k++)
            {
                for (var c = 0; c < Dimension; c++)
                {
                    iterateDelegate(Data[k, c]);
                }
            }
        }

        public void Iterate(IterateDelegate iterateDelegate)
        {
            Contract.RequiresNotNull(iterateDelegate, "iterateDelegate");

            for (var k = 0; k < Dimension; k++)
            {
                for (var c = 0; c < Dimension; c++)
                {
                    iterateDelegate(k, c, Data[k, c]);
                }
            }
        }

        /// <summary>
        /// In one pass over i and j, row i's total adds across the columns and column i's total
        /// adds down the rows. For example, cells [[1,2],[3,4]] give RowSums 3 and 7, ColumnSums 4
        /// and 6, and Sum 10.
        /// </summary>
        public void CalculateTotals()
        {
            for (var i = 0; i < Dimension; i++)
            {
                var rowTotal = 0.0;
                var columnTotal = 0.0;
                for (var j = 0; j < Dimension; j++)
                {
                    rowTotal += Data[i, j];
                    columnTotal += Data[j, i];
                }
                RowSums[i] = rowTotal;
                ColumnSums[i] = columnTotal;
            }
            // The grand total comes from the column sums, which together equal the sum of all
            // cells.
            Sum = ColumnSums.Sum();
        }

        /// <summary>
        /// Formats cells with thousands separators and up to three decimals.
        /// </summary>
        public override string ToString()
        {
            return MatrixPrinter.Print(this, "{0:#,##0.###}");
        }

        private string PrintString => MatrixPrinter.Print(this, "{0:#,##0.###}");

        #endregion
    }
}
