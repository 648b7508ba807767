/*
 * Immutable record of one coder's result for a code: applied codings, applied units, total units
 * and a coverage value, all stored as passed.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2
{
	public class ExportCodingModel
	{
		public ExportObserverModel Observer
		{ get; }

		public int AppliedCodings
		{ get; }

		public int AppliedUnits
		{ get; }

		public int TotalUnits
		{ get; }

		public double Coverage
		{ get; }

		public ExportCodingModel(ExportObserverModel observer, int applied, int units, int totalUnits, double coverage)
		{
			this.Observer = observer;
			this.AppliedCodings = applied;
			// The constructor's units argument goes into AppliedUnits, while totalUnits fills
			// TotalUnits.
			this.AppliedUnits = units;
			this.TotalUnits = totalUnits;
			this.Coverage = coverage;
		}
	}
}
