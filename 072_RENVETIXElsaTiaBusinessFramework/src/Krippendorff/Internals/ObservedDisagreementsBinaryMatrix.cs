/*
 * Fixes the matrix at 2x2 and gives each cell, each row sum, each column sum and the total its own
 * property name, so calculations can address cells without indexes. The four cell properties read
 * and write Data directly. The sum properties only read RowSums, ColumnSums and Sum, which hold
 * values only after CalculateTotals has run on the base matrix.
 */
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
    #region using directives

    #endregion

    internal class ObservedDisagreementsBinaryMatrix : Matrix
    {
        #region Constructors/destructors

        public ObservedDisagreementsBinaryMatrix()
            : base(2)
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Maps to row 0, column 0. The next three cell properties follow the same pattern: løp is
        /// [0,1], lpø is [1,0] and lpp is [1,1].
        /// </summary>
        public double løø
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Data[0, 0]; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Data[0, 0] = value; }
        }
        public double løp
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Data[0, 1]; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Data[0, 1] = value; }
        }
        public double lpø
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Data[1, 0]; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Data[1, 0] = value; }
        }
        public double lpp
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Data[1, 1]; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Data[1, 1] = value; }
        }

        /// <summary>
        /// The sum properties are read-only: lød is row 0 and lpd is row 1, ldø and ldp are columns
        /// 0 and 1, and ldd is the grand total.
        /// </summary>
        public double lød => RowSums[0];
        public double lpd
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return RowSums[1]; }
        }

        public double ldø
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return ColumnSums[0]; }
        }
        public double ldp
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return ColumnSums[1]; }
        }

        public double ldd
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Sum; }
        }
        #endregion
    }
}
