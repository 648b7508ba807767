/*
 * Holds the statistics of one observer for one code: applied codings, applied units, total units
 * and coverage. The generator prints them as one row under the code.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public class ExportCodingModel
	{
		public ExportObserverModel Observer { get; }
		public int AppliedCodings { get; }
		public int AppliedUnits { get; }
		public int TotalUnits { get; }
		public double Coverage { get; }


		public ExportCodingModel(ExportObserverModel observer, int applied, int units, int totalUnits, double coverage)
		{
			this.Observer = observer;
			AppliedCodings = applied;
			AppliedUnits = units;
			TotalUnits = totalUnits;
			Coverage = coverage;
		}
	}
}
