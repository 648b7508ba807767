/*
 * Splits the text of a PDF medium into segments that can map character ranges back to PDF text
 * locations. InternalExecute loads the document model and builds one segment over all pages for
 * Document and one per page for Paragraph. For word, sentence and chapter types it builds segments
 * from per-page ranges returned by GetTextRangeInPage. Page segments hold a page number and the
 * range they cover in that page's text, while the document segment keeps where each page starts in
 * the joined text. Both turn segment offsets into page positions through the model's location
 * factory methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
	/// <summary>
	/// Please note that this is not for defining and returning the medium content. It returns the pieces of details
	/// from the textual content of the medium that is normally fulfilled in the Persistence-Layer.
	/// In other words, this services returns words, sentences, paragraphs or chapters of a textual media.
	/// </summary>
	public class PDFTextEnumerationService : TextEnumerationService
	{
		/// <summary>
		/// Covers one range of one page's text; offsets passed to GetLocationFromRange are relative
		/// to that range.
		/// </summary>
		private class TextSegment : RENVETIX.ElsaTia.Model.Services.Text.TextSegment
		{
			// can't keep MediumAccessor because of retain cycle
			private CompactPdfDocumentWithLocations PdfDocumentModel;

			private readonly int PageIndex;
			private readonly Common.Range CodeUnitRange;
			private readonly string _Text;

			public override string Text => _Text;

			internal TextSegment( CompactPdfDocumentWithLocations model, PdfModelPage page, Common.Range codeUnitRange )
			{
				PdfDocumentModel = model;
				var pageText = page.GetText( true );
				PageIndex = page.Number;
				CodeUnitRange = codeUnitRange;
				// codeUnitRange must lie within the page text, otherwise Substring throws.
				_Text = pageText.Substring( codeUnitRange.Start, codeUnitRange.Length );
			}

			/// <summary>
			/// Maps a range in this segment's text to a one-based location on its page.
			/// </summary>
			public override ILocation GetLocationFromRange( Common.Range codeUnitRange )
			{
				// A negative length has no location.
				if ( codeUnitRange.Length < 0 )
					return null;

				// Converts to an offset in the page text, then adds 1 because locations count
				// characters from 1. Example: a segment starting at page offset 10 and a range
				// starting at 3 give start 13 and location index 14.
				int start = CodeUnitRange.Start + codeUnitRange.Start;
				// An empty range becomes a location of the single character at its start.
				if ( codeUnitRange.Length == 0 )
					return PdfDocumentModel.CreateSingleCharacterTextLocation( PageIndex, start + 1 );

				return PdfDocumentModel.CreateTextLocation( PageIndex, start + 1, PageIndex, CodeUnitRange.Start + codeUnitRange.End + 1, true );
			}

			public override string NormalizeString( string value )
			{
				return value;
			}
		}

		/// <summary>
		/// Covers the whole document as one text, so a range may span pages.
		/// </summary>
		private class DocumentTextSegment : RENVETIX.ElsaTia.Model.Services.Text.TextSegment
		{
			private CompactPdfDocumentWithLocations PdfDocumentModel;

			private readonly string _Text;
			private readonly IReadOnlyList<Common.Range> PageBoundaries;

			public override string Text => _Text;

			internal DocumentTextSegment( CompactPdfDocumentWithLocations model )
			{
				PdfDocumentModel = model;
				var pageBoundariesList = new List<Common.Range>();
				var textBuilder = new StringBuilder();
				for ( int i = 1; i <= model.Pages.Count; i++ )
				{
					var startIndex = textBuilder.Length;
					var pageText = model.Pages[i - 1].GetText( true );
					textBuilder.Append( pageText );
					// Each page is followed by a line break that is not part of its recorded
					// range, which keeps pages apart in the joined text. Example: a first page
					// "abc" followed by a two-character newline makes the second page start at 5.
					textBuilder.AppendLine();
					pageBoundariesList.Add( Common.RangeExtensions.RangeWithLength( startIndex, pageText.Length ) );
				}
				_Text = textBuilder.ToString();
				PageBoundaries = pageBoundariesList;
			}

			public override ILocation GetLocationFromRange( Common.Range codeUnitRange )
			{
				if ( codeUnitRange.Length < 0 )
					return null;
				
				// Picks the last page starting at or before the range start; pages are stored in
				// start order, so the loop stops at the first later one.
				int startPageIndex = -1;
				for ( int i = 0; i < PageBoundaries.Count; i++ )
				{
					var range = PageBoundaries[i];
					if ( range.Start > codeUnitRange.Start )
						break;
					startPageIndex = i;
				}
				if ( startPageIndex == -1 )
					return null;
				
				var startPageRange = PageBoundaries[startPageIndex];
				// Offsets that fall in a page's trailing line break are clamped to the page
				// length. Example: with the second page starting at 5, start 6 maps to page 2,
				// offset 1.
				int startIndex = (codeUnitRange.Start - startPageRange.Start).AtMost( startPageRange.Length );

				if ( codeUnitRange.Length == 0 )
					return PdfDocumentModel.CreateSingleCharacterTextLocation(
						startPageIndex + 1, startIndex );

				int endPageIndex = -1;
				// The end-page search begins at the start page, so the end never lies on an
				// earlier page.
				for ( int i = startPageIndex; i < PageBoundaries.Count; i++ )
				{
					if ( PageBoundaries[i].Start > codeUnitRange.End )
						break;
					endPageIndex = i;
				}
				if ( endPageIndex == -1 )
					return null;

				var endPageRange = PageBoundaries[endPageIndex];
				int endIndex = (codeUnitRange.End - endPageRange.Start).AtMost( endPageRange.Length );

				// Page numbers are one-based: index i is page i + 1.
				return PdfDocumentModel.CreateTextLocation(
									startPageIndex + 1, startIndex, endPageIndex + 1, endIndex, true);
			}

			public override string NormalizeString( string value )
			{
				return value;
			}
		}

		public PDFTextEnumerationService( Model.Core.ProjectSession session ) : base( session )
		{
		}

		protected override Common.Services.ServiceMerit InternalQueryMerit( Parameters parameters )
		{
			if ( parameters.Medium == null )
			{
				return Common.Services.ServiceMerit.Uncapable;
			}

			if ( parameters.Medium.MediaType == Model.MediaModel.MediaContentType.Pdf )
			{
				return Common.Services.ServiceMerit.Normal;
			}

			return Common.Services.ServiceMerit.Uncapable;
		}

		protected override IEnumerable<RENVETIX.ElsaTia.Model.Services.Text.TextSegment> InternalExecute( Parameters parameters )
		{
			var accessor = new Model.MediaModel.MediaAccessor( Session, parameters.Medium );
			var loadModel = new LoadPDFDocumentModelAction(accessor, Session );
			// The model is loaded within the work unit of the ambient transaction.
			var model = loadModel.Execute(Model.Core.WorkUnit.FromAmbientTransaction()) as CompactPdfDocumentWithLocations;
			if ( parameters.EnumerationType == TextEnumerationType.Document )
			{
				return new [] { new DocumentTextSegment( model) };
			}

			if ( parameters.EnumerationType == TextEnumerationType.Paragraph )
			{
				// Paragraph segments here each span a whole page's text.
				var list = new List<TextSegment>();
				foreach ( var page in model.Pages )
				{
					var segment = new TextSegment( model, page, Common.Range.StartLength(0, page.TextLength ));
					list.Add( segment );
				}

				return list;
			}

			// SelectMany is deferred, so page ranges are computed only as the caller enumerates.
			return model.Pages.SelectMany( page => GetTextRangeInPage( page.GetText( true ), parameters.EnumerationType, parameters.Trim ).
				Select( range => new TextSegment( model, page, range ) ) );
		}
		
		/// <summary>
		/// Returns ranges inside a single page's text for the requested enumeration type.
		/// </summary>
		internal static IEnumerable<Common.Range> GetTextRangeInPage( 
			string text, TextEnumerationType enumerationType, bool trim )
		{
			switch ( enumerationType )
			{
				case TextEnumerationType.RealWord:
					return GetTextRangesUsingICU( text, trim, TextEnumerationType.RealWord );
				case TextEnumerationType.Word:
					return GetTextRangesUsingICU( text, trim, TextEnumerationType.Word );
				case TextEnumerationType.Sentence:
					// Sentence enumeration uses the ICU sentence breaks.
					return GetTextRangesUsingICU( text, trim, TextEnumerationType.Sentence );
				case TextEnumerationType.Chapter:
					return Common.Text.TextSplitter.GetChapters( text, trim );
				case TextEnumerationType.Document:
					// Document text spans pages, so InternalExecute builds it itself instead of
					// calling here.
					throw new InvalidOperationException( "Not implemented - responsibility of caller".NlsNeutral() );
				default:
					// Any other type, including Paragraph, gets a single range over the whole
					// text.
					return new [] { Common.Range.StartLength( 0, text.Length ) };
			}
		}
	}
}
