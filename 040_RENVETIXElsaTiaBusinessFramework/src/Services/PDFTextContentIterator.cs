using System;
using System.Text;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
	/// <summary>
	/// Extracts the text content of a <see cref="CompactPdfDocument"/>
	/// </summary>
	public class PDFTextContentIterator : ITextualContentIterator
	{
		/// <summary>
		/// PDF document for which the text content is extracted
		/// </summary>
		public readonly CompactPdfDocument DocumentModel;

		/// <summary>
		/// Start location of text extraction
		/// </summary>
		private IPDFTextLocation LimitingLocation;

		/// <summary>
		/// Current page  for for text extraction
		/// </summary>
		private int PageIndex;

		/// <summary>
		/// Document has a helper class that can extract a PDF document's text completely in one go, but that's kind of boring,
		/// as it would just consist of returning a single part - so we employ page by page text extraction for the sake of
		/// having a real iterator taking some work off the persistence layer, hence the first page has an index of 1
		/// </summary>
		/// <param name="pdfModel">PDF document to extract text from</param>
		/// <exception cref="Exception">Thrown if text extraction from pdf document fails</exception>
		public PDFTextContentIterator( CompactPdfDocument pdfModel )
		{
			// Reset relies on DocumentModel, so the null check has to come before it.
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull( pdfModel, "pdfModel" );
			DocumentModel = pdfModel;
			Reset();
		}

		/// <summary>
		/// Gives the extractor a smaller window, so that once the location is reached, we no longer even evaluate the PDF content,
		/// as this would allow for any later texts not to be compatible to the location, which might happen in the case of tagged PDF text,
		/// that might be badly structured, leading to an arbitrary rearrangement during PDF text extraction (this is no longer the case, because
		/// the line order is defined by page content, not the tag structure)
		/// </summary>
		/// <param name="pdfModel">PDF document to extract text from</param>
		/// <param name="limitingLocation">Text location, limits extraction</param>
		/// <exception cref="Exception">Thrown if text extraction from pdf document fails</exception>
		public PDFTextContentIterator( CompactPdfDocument pdfModel, IPDFTextLocation limitingLocation )
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull( pdfModel, "pdfModel" );
			DocumentModel = pdfModel;
			// Stored before Reset so the parameterless Reset can later restore this same window.
			LimitingLocation = limitingLocation;
			Reset( limitingLocation );
		}

		/// <summary>
		/// Without a limiting location, iteration starts at the first page that has text; a
		/// document without text pages leaves PageIndex at its current value.
		/// </summary>
		public void Reset()
		{
			if ( LimitingLocation == null )
			{
				var startPage = DocumentModel.GetFirstTextPage();
				if ( startPage == null )
				{
					return;
				}

				PageIndex = startPage.Number;
				LimitingLocation = null;
			}
			else
			{
				Reset( LimitingLocation );
			}
		}

		/// <summary>
		/// Resets this extractor's state to cover a new restrictive text location, limits the extractor's output to the lines that are within or that make up the specific text location
		/// </summary>
		/// <param name="restrictingLocation">limiting location</param>
		/// <returns>True if resetting was successful - allows for users to check validity of the location argument</returns>
		public bool Reset( ILocation restrictingLocation )
		{
			var limitingLocation = restrictingLocation as IPDFTextLocation;
			if ( limitingLocation == null )
			{
				// A non-text location is turned into the text it covers; this cast throws if the
				// document model carries no locations.
				limitingLocation = ( (CompactPdfDocumentWithLocations) DocumentModel ).GetFullTextLocation(
					restrictingLocation as PDFGraphicLocation );
				if ( limitingLocation == null )
				{
					return false;
				}
			}

			var startPage = DocumentModel.GetFirstTextPage();
			if ( startPage == null )
			{
				// A document without text pages counts as success, but the stored location and
				// page index stay unchanged.
				return true;
			}

			// Start of iteration from page where location starts (or excludes empty pages)
			PageIndex = limitingLocation.FirstPage.AtLeast( startPage.Number );

			LimitingLocation = limitingLocation;
			return true;
		}

		/// <summary>
		/// Returns consecutively page text until all text pages have been iterated.
		/// </summary>
		/// <returns>pdf page text or <c>null</c> if all text pages have been iterated</returns>
		public string NextPart()
		{
			var lastPage = DocumentModel.GetLastTextPage();
			if ( lastPage == null )
			{
				return null;
			}
			// With a location, iteration stops at the location's last page rather than the
			// document's last text page.
			var lastReached = LimitingLocation != null ? LimitingLocation.LastPage : lastPage.Number;

			if ( PageIndex <= lastReached )
			{
				var modelPage = DocumentModel.GetPage( PageIndex );
				var text = string.Empty;
				if ( LimitingLocation != null )
				{
					// Only the first and last pages are cut at the location's character indexes;
					// the pages between are returned whole.
					if ( PageIndex == LimitingLocation.FirstPage && PageIndex == LimitingLocation.LastPage )
					{
						text = modelPage.GetText( LimitingLocation.FirstIndex, LimitingLocation.LastIndex );
					}
					else if ( PageIndex == LimitingLocation.FirstPage )
					{
						text = modelPage.GetTextFrom( LimitingLocation.FirstIndex );
					}
					else if ( PageIndex == LimitingLocation.LastPage )
					{
						text = modelPage.GetTextTo( LimitingLocation.LastIndex );
					}
					else
					{
						text = modelPage.GetText( true );
					}
				}
				else
				{
					text = modelPage.GetText( true );
				}

				PageIndex += 1;
				return text;
			}

			return null;
		}

		/// <summary>
		/// Returns one string for all text which the extractor can retrieve
		/// </summary>
		/// <returns>All text of pdf document between page 1 and last page or <c>null</c>>if the document does not contain any text</returns>
		public string UpToEnd()
		{
			// Returns null rather than an empty string when there is nothing to iterate.
			var nextPart = NextPart();
			if ( nextPart == null )
			{
				return null;
			}

			var builder = new StringBuilder();
			do
			{
				// pagelines only of type\n --> use NewLine to ensure stream compatibility
				builder.AppendFormat( "{0}{1}".NlsNeutral(), nextPart, Environment.NewLine );
				nextPart = NextPart();
			} while ( nextPart != null );
			
			return builder.ToString();
		}
	}
}
