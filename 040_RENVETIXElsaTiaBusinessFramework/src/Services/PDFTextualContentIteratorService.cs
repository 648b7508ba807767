/*
 * Provides text iterators for PDF media that have content. InternalExecute loads the document
 * model and returns an iterator over the whole document, one limited to a PDF text location, or,
 * for a graphic location, one limited to the text location the model derives from it. When loading
 * fails with a DocumentBuilderException, or no text location can be derived, it returns an empty
 * string iterator, so callers get no text rather than an exception.
 */
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using static RENVETIX.ElsaTia.Common.Pdf.Model.DocumentBuilder;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
	/// <summary>
	/// Returns the requested <see cref="ITextualContentIterator"/> for a <see cref="Medium"/>
	/// </summary>
	public class PDFTextualContentIteratorService : TextualContentIteratorService
	{
		public PDFTextualContentIteratorService( ProjectSession sesison ) : base( sesison )
		{
		}

		protected override ServiceMerit InternalQueryMerit( Parameters parameters )
		{
			if ( parameters.Medium == null )
			{
				return ServiceMerit.Uncapable;
			}

			// Media without content have nothing to load.
			if ( !parameters.Medium.HasContent )
			{
				return ServiceMerit.Uncapable;
			}

			if ( parameters.Medium.MediaType == Model.MediaModel.MediaContentType.Pdf )
			{
				return ServiceMerit.Normal;
			}

			return ServiceMerit.Uncapable;
		}

		protected override ITextualContentIterator InternalExecute( Parameters parameters )
		{
			CompactPdfDocument model = null;
			try
			{
				var accessor = new Model.MediaModel.MediaAccessor( Session, parameters.Medium );
				model = new LoadPDFDocumentModelAction(accessor, Session ).Execute(Model.Core.WorkUnit.FromAmbientTransaction()) as CompactPdfDocument;
			}
			catch ( DocumentBuilderException )
			{
				return new StringContentIterator( string.Empty );
			}

			if ( parameters.LimitingLocation == null )
			{
				return new PDFTextContentIterator( model );
			}

			var location = parameters.LimitingLocation as IPDFTextLocation;
			if ( location == null )
			{
				// A non-text location is passed on as a graphic location; if the model finds no
				// text location for it, the caller gets an empty iterator.
				location = ((CompactPdfDocumentWithLocations) model).GetFullTextLocation(
					parameters.LimitingLocation as PDFGraphicLocation );
				if ( location != null )
					return new PDFTextContentIterator( model, location );
				return new StringContentIterator( string.Empty );

			}
			return new PDFTextContentIterator( model, location );
		}
	}
}
