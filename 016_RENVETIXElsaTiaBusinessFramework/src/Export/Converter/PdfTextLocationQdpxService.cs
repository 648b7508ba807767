/*
 * Flattens a PDF's per-page text into one string and turns page-relative PDF text locations into
 * start and end positions within that string. The constructor builds three things: PlainText, a
 * table of where each page starts in it, and a remapping over it. GetPositions uses the table and
 * the remapping together, so its positions refer to exactly the string built here.
 */
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
	internal class PdfTextLocationQdpxService
	{
		internal string PlainText { get; private set; }
		private readonly CompactPdfDocumentWithLocations TextLookupTable;
		private readonly TextLocationQdpxService.Utf16ToUtf32Remapping Mapping;
		/// <summary>
		/// LocationOffsett[n] is the offset in PlainText where page n+1 begins; index 0 is page 1
		/// at offset 0.
		/// </summary>
		private readonly int[] LocationOffsett;

		/// <summary>
		/// The load action's result is cast with as, so a result of any other type comes back null,
		/// and the not-null contract in FromLookupTable then rejects it.
		/// </summary>
		internal static CompactPdfDocumentWithLocations GetLookupTable(Medium medium, ProjectSession projectSession)
		{
			return new LoadPDFDocumentModelAction(new MediaAccessor(projectSession, medium), projectSession)
				.Execute(WorkUnit.CreateTransactionless())
					as CompactPdfDocumentWithLocations;
		}

		public static PdfTextLocationQdpxService FromMedium(Medium medium, ProjectSession projectSession)
		{
			Contract.RequiresNotNull(medium, nameof(medium));
			Contract.RequiresNotNull(projectSession, nameof(projectSession));

			return FromLookupTable(GetLookupTable(medium, projectSession));
		}

		public static PdfTextLocationQdpxService FromLookupTable(CompactPdfDocumentWithLocations lookupTable)
		{
			Contract.RequiresNotNull(lookupTable, nameof(lookupTable));

			return new PdfTextLocationQdpxService(lookupTable);
		}

		private PdfTextLocationQdpxService(CompactPdfDocumentWithLocations lookupTable)
		{
			TextLookupTable = lookupTable;
			// Assumes at least one page, numbered 1 to Count in enumeration order; with no pages
			// the write to index 0 is out of range.
			LocationOffsett = new int[TextLookupTable.Pages.Count];
			LocationOffsett[0] = 0;
			var sb = new StringBuilder();
			foreach (var page in TextLookupTable.Pages)
			{
				sb.Append(page.Text);
				// The last page gets no trailing line break and writes no offset, since its number
				// used as an index would run past the array.
				if (page.Number == TextLookupTable.Pages.Count)
				{
					break;
				}
				else
				{
					// The break has the length of Environment.NewLine, so offsets depend on the
					// platform: with "\r\n", a first page "abc" makes page 2 start at 5.
					sb.AppendLine();
					LocationOffsett[page.Number] = sb.Length;
				}
			}
			PlainText = sb.ToString();
			Mapping = TextLocationQdpxService.Utf16ToUtf32Remapping.FromString(PlainText);
		}

		public void GetPositions(PDFTextLocation location, out int startPosition, out int endPosition)
		{
			Contract.RequiresNotNull(location, nameof(location));

			int startPage = location.FirstPage;
			int startIndex = location.FirstIndex;
			int endPage = location.LastPage;
			int endIndex = location.LastIndex;

			// Indexes are taken as 1-based within a page: page 2, index 1 with offset 5 gives 1 +
			// 5 - 1 = 5, the first character of page 2.
			int start = startIndex + LocationOffsett[startPage - 1] - 1;
			int end = endIndex + LocationOffsett[endPage - 1] - 1;
			Range search = RENVETIX.ElsaTia.Common.Range.StartEnd(start, end);

			// The range goes through the Mapping built from the same PlainText, and the end is
			// derived as the remapped start plus the remapped length.
			Range range = Mapping.Remap(search);
			startPosition = range.Start;
			endPosition = startPosition + range.Length;
		}
	}
}
