/*
 * Holds the export options and the project and user names. The flags choose which sections and
 * columns the spreadsheet generator writes, and the two names go into its info sheet.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public class ExcelExportParameters
	{
		public bool ShowCodes { get; }
		public bool ShowCodings { get; }
		public bool ShowCodingsStatistics { get; }
		public bool ShowDocumentDetails { get; }
		public string ProjectName { get; }
		public string UserName { get; }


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
