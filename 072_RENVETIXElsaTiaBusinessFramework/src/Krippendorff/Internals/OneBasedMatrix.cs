/*
 * Wraps a Matrix so that callers can use indexes starting at 1. Every position-based call
 * subtracts one from c and k before delegating, and every position-aware delegate gets c + 1 and k
 * + 1 back. Calls that act on all cells regardless of position pass straight through. The wrapper
 * keeps no data of its own, so cell values and cached totals always come from the wrapped matrix.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
    #region using directives

    #endregion

    internal class OneBasedMatrix
    {
        #region Constructors/destructors

        public OneBasedMatrix(Matrix matrix)
        {
            // Null is rejected because every member dereferences the wrapped matrix.
            Contract.RequiresNotNull(matrix, "matrix");
            Matrix = matrix;
        }

        #endregion

        #region properties

        public int Dimension => Matrix.Dimension;
        public double Sum => Matrix.Sum;

        private readonly Matrix Matrix;

        #endregion

        #region Delegates and events

        #endregion

        #region Interface implementations

        #endregion

        #region Methods

        public double Get(int c, int k)
        {
            // Index 1 maps to 0 and Dimension maps to Dimension - 1. Passing 0 becomes -1, which
            // fails in the underlying array.
            return Matrix.Get(c - 1, k - 1);
        }

        public void Set(int c, int k, double value)
        {
            Matrix.Set(c - 1, k - 1, value);
        }

        public void Add(int c, int k, double value)
        {
            Matrix.Add(c - 1, k - 1, value);
        }

        public void Multiply(int c, int k, double value)
        {
            Matrix.Multiply(c - 1, k - 1, value);
        }

        public void Process(int c, int k, Func<double, double> aggregate)
        {
            Matrix.Process(c - 1, k - 1, aggregate);
        }

        public void Add(double value)
        {
            Matrix.Add(value);
        }

        public void Multiply(double value)
        {
            Matrix.Multiply(value);
        }

        public void Process(Func<double, double> aggregate)
        {
            Matrix.Process(aggregate);
        }

        public void Process(ProcessDelegate aggregate)
        {
            Contract.RequiresNotNull(aggregate, "aggregate");
            // Shifting the indexes back up keeps the delegate in 1-based coordinates; for example,
            // underlying cell (0,1) reaches it as (1,2).
            Matrix.Process((c, k, v) => aggregate(c + 1, k + 1, v));
        }

        public double Aggregate(Func<double, double> aggregate)
        {
            return Matrix.Aggregate(aggregate);
        }

        public double Aggregate(AggregationDelegate aggregate)
        {
            Contract.RequiresNotNull(aggregate, "aggregate");

            return Matrix.Aggregate((c, k, v) => aggregate(c + 1, k + 1, v));
        }

        public void Iterate(Func<double, double> iterateDelegate)
        {
            Matrix.Iterate(iterateDelegate);
        }

        public void Iterate(IterateDelegate iterateDelegate)
        {
            Contract.RequiresNotNull(iterateDelegate, "iterateDelegate");

            Matrix.Iterate((c, k, v) => { iterateDelegate(c + 1, k + 1, v); });
        }

        public double GetRowSum(int c)
        {
            // Reads the cached row sum directly, so it reflects the last CalculateTotals on the
            // wrapped matrix.
            return Matrix.RowSums[c - 1];
        }

        public double GetColumnSum(int k)
        {
            return Matrix.ColumnSums[k - 1];
        }

        #endregion
    }
}
