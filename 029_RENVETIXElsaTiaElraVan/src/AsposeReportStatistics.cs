/*
 * Holds timing marks and counters for one report export in public fields that callers update
 * directly. ReportStart is taken at construction, while the other timestamps keep
 * DateTime.MinValue until their Register method stores DateTime.Now.
 */
using System;

namespace RENVETIX.ElsaTia.ElraVan
{

    /// <summary>
    ///  Enthält Statistiken zur Laufzeit. Nach jedem Export kann der Viewer die Statistik ansehen.
    /// </summary>
    public class AsposeReportStatistics
	{
		public DateTime ReportStart = DateTime.Now;
		/// <summary>
		/// These four marks stay DateTime.MinValue until registered, so a duration computed before
		/// the matching Register call spans centuries.
		/// </summary>
		public DateTime AsposeLoadStart = DateTime.MinValue;
		public DateTime ViewerConvertStart = DateTime.MinValue;
		public DateTime ViewerLoadStart = DateTime.MinValue;
		public DateTime ViewerLoadEnd = DateTime.MinValue;

		public int VisitedDocuments = 0;
		public int VisitedQuotations = 0;
		public int VisitedCodes = 0;
		public int VisitedMemos = 0;
		public int VisitedGroups=0;

		public int WrittenTextualContents = 0;
		public int WrittenGraphicalContents = 0;
		public int WrittenComments = 0;
		public int WrittenParagraphElements = 0;

		public int EntitiyIcons = 0;
		public int Images = 0;

		/// <summary>
		/// Both sizes are long rather than int.
		/// </summary>
		public long HtmlSize = 0;

		public long ExternalImageSize = 0;


		public AsposeReportStatistics()
		{
		}


		public void RegisterAsposeLoadStart()
		{
			AsposeLoadStart= DateTime.Now;
		}

		public void RegisterViewerConvertStart()
		{
			ViewerConvertStart = DateTime.Now;
		}

		public void RegisterViewerLoadStart()
		{
			ViewerLoadStart = DateTime.Now;
		}

		public void RegisterViewerLoadEnd()
		{
			ViewerLoadEnd = DateTime.Now;
		}

	}
}
