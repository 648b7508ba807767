/*
 * Another fixed 2x2 matrix with named access, where the cells lss, lsns, lnss and lnsns map to
 * [0,0], [0,1], [1,0] and [1,1]. Cell setters write straight into the shared Data array. The row,
 * column and total properties are read-only views of the base matrix's cached sums, so they
 * reflect cell edits only after CalculateTotals.
 */
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
    internal class ObservedDisagreementsOneCategoryBinaryMatrix : Matrix
    {
        public ObservedDisagreementsOneCategoryBinaryMatrix()
            : base(2)
        {
        }

        public double lss
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Data[0, 0]; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Data[0, 0] = value; }
        }
        public double lsns
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Data[0, 1]; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Data[0, 1] = value; }
        }
        public double lnss
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Data[1, 0]; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Data[1, 0] = value; }
        }
        public double lnsns
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Data[1, 1]; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Data[1, 1] = value; }
        }

        /// <summary>
        /// Here lsd and lnsd are rows 0 and 1, lds and ldns are columns 0 and 1, and ldd is the
        /// grand total. For example, cells 3, 1, 2 and 4 give lsd 4, lnsd 6, lds 5, ldns 5 and ldd
        /// 10 after CalculateTotals.
        /// </summary>
        public double lsd => RowSums[0];
        public double lnsd
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return RowSums[1]; }
        }

        public double lds
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return ColumnSums[0]; }
        }
        public double ldns
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return ColumnSums[1]; }
        }

        public double ldd
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Sum; }
        }

        #region Fields
        #endregion
        #region properties
        #endregion
        #region Constructors/destructors
        #endregion
        #region Delegates and events
        #endregion
        #region Interface implementations
        #endregion
        #region Methods
        #endregion
    }
}
