/*
 * Holds the project name, the user name and four display flags for an export, all fixed by the
 * constructor and stored without checks or defaults.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1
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

		public string ProjectName
		{ get; }

		public string UserName
		{ get; }
		/// <summary>
		/// The arguments come in a different order from the properties: showDocumentDetails comes
		/// third, ahead of codes, codings and statistics.
		/// </summary>
		public ExcelExportParameters(string projectName, string userName, bool showDocumentDetails, bool codes, bool codings, bool statistics)
		{
			this.ShowCodes = codes;
			this.ShowCodings = codings;
			this.ShowCodingsStatistics = statistics;
			this.ShowDocumentDetails = showDocumentDetails;
			this.ProjectName = projectName;
			this.UserName = userName;
		}
	}
}
