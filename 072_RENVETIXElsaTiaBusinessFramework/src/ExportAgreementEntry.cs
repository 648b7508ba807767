/*
 * Holds one titled row of agreement figures: its title, an average and a sum.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public struct ExportAgreementEntry
	{
		public string Title { get; private set; }
		public double Average { get; private set; }
		public double Sum { get; private set; }

		public ExportAgreementEntry(string title, double average, double sum)
		{
			Title = title;
			Average = average;
			Sum = sum;
		}
	}
}
