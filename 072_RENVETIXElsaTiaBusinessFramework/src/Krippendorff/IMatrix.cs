/*
 * A matrix of doubles read by c and k, with overall, row and column sums.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff
{
	public interface IMatrix
	{
		int Dimension { get; }
		double Sum { get; }

		double Get(int c, int k);
		double this[int c, int k] { get; }

		double GetRowSum(int c);
		double GetColumnSum(int k);
	}
}
