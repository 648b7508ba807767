/*
 * Holds four display flags fixed at construction; the constructor takes showDocumentDetails first,
 * ahead of codes, codings and statistics.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2
{
	public class ExcelExportParameters
	{
		public bool ShowCodes
		{ get; }

		public bool ShowCodings
		{ get; }

		public bool ShowCodingsStatistics
		{ get; }

		public bool ShowDocumentDetails
		{ get; }

		public ExcelExportParameters(bool showDocumentDetails, bool codes, bool codings, bool statistics)
		{
			this.ShowCodes = codes;
			this.ShowCodings = codings;
			this.ShowCodingsStatistics = statistics;
			this.ShowDocumentDetails = showDocumentDetails;
		}
	}
}
