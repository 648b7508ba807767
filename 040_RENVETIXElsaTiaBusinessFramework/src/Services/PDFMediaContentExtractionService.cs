/*
 * Answers content-extraction requests for PDF media by producing either the text under a PDF text
 * location or a bitmap of a PDF region or page. InternalQueryMerit accepts only PDF media with
 * content and a location of the matching kind. InternalExecute then sends text requests to the
 * textual content iterator service and image requests to ExtractBitmap. ExtractBitmap opens the
 * medium's file under a static lock, loads the location's single page and hands it to one of two
 * rendering overloads. Both overloads size a WriteableBitmap and share RenderPage to draw into its
 * back buffer.
 */
using System;
using System.Threading;
using System.Windows.Media.Imaging;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.PDF.PageModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
	public class PDFMediaContentExtractionService : MediaContentExtractionService
	{
		public PDFMediaContentExtractionService( ProjectSession sesison )
			: base( sesison )
		{
			// intentionally left empty
		}

		protected override ServiceMerit InternalQueryMerit( Parameters parameters )
		{
			var format = parameters.Format;
			if ( format == null )
				return ServiceMerit.Uncapable;

			var medium = format.Medium;
			if ( medium?.HasContent != true || medium.MediaType != MediaContentType.Pdf )
				return ServiceMerit.Uncapable;

			var merit = ServiceMerit.Uncapable;
			switch ( format.BaseType )
			{
				case MediaContentExtractionFormatType.Text:
					// Text needs a PDF text location; a null limiting location fails this type
					// test, so the service declines.
					if ( format.LimitingLocation is IPDFTextLocation )
						merit = ServiceMerit.Normal;
					break;
				case MediaContentExtractionFormatType.Image:
					// Images come only from a graphic location confined to one page, because
					// ExtractBitmap renders a single page.
					if ( format.LimitingLocation is IPDFGraphicLocation pdfGraphicLocation && pdfGraphicLocation.FirstPage == pdfGraphicLocation.LastPage )
						merit = ServiceMerit.Normal;
					break;
				case MediaContentExtractionFormatType.Binary:
				default:
					// not supported
					break;
			}
			return merit;
		}

		protected override MediaContentExtractionResult InternalExecute( Parameters parameters )
		{
		    var format = parameters.Format;
			var medium = format.Medium;
			MediaContentExtractionResult result = null;
			switch ( format.BaseType )
			{
				case MediaContentExtractionFormatType.Text:
					var paras = new TextualContentIteratorService.Parameters( medium, format.LimitingLocation );
					// The text comes from the iterator the textual content iterator service
					// returns for this medium and location, joined into one string by UpToEnd;
					// without an iterator the result stays null.
					var tcisResult = TextualContentIteratorService.Execute( Session, paras );
					ITextualContentIterator textualContentIterator = tcisResult.Result;
					if ( textualContentIterator != null )
						result = new MediaContentExtractionResult( format, textualContentIterator.UpToEnd() );
					
					break;
				case MediaContentExtractionFormatType.Image:
					var bitmapSource = ExtractBitmap( Session, format );
					if ( bitmapSource != null )
						result = new MediaContentExtractionResult( format, bitmapSource );
					break;
				case MediaContentExtractionFormatType.Binary:
				default:
					// not supported
					break;
			}
			// Binary and unknown types, as well as failed extractions, give null.
			return result;
		}

		/// <summary>
		/// Shared by every ExtractBitmap call across instances, so only one thread at a time opens
		/// a content file and renders from it.
		/// </summary>
		private static readonly object ServiceLockObject = new object();

		[CanBeNull]
		internal static BitmapSource ExtractBitmap( ProjectSession session, MediaContentExtractionFormat format )
		{
			if ( !( format is MediaContentExtractionImageFormat imageFormat ) )
				return null;

			BitmapSource bitmapSource = null;

			var locationFormat = format.LimitingLocation as IPDFGraphicLocation;
			if ( locationFormat == null )
				return null;
				
			lock ( ServiceLockObject )
			{
				var readableContent = session.GetContentReadAccess( format.Medium?.CurrentContentHandle );
				
				var factory = PdfFactory.Current;
				// Without a PDF factory or readable content nothing can be loaded, so null is
				// returned.
				if ( factory == null || readableContent == null )
					return null;
				
				// bitmapSource is set inside this callback; every early return in it leaves the
				// method returning null.
				readableContent.WithExistingReadableFileDo(
					file => {
								if ( file == null || string.IsNullOrEmpty( file.FullName ) )
									return;

								using ( var document = factory.LoadDocument( file.FullName ) )
								{
									int pageCount = document.PageCount;
									if ( locationFormat.FirstPage != locationFormat.LastPage )
										return;

									// Pages are numbered from 1; a location page outside the
									// document gives null.
									if ( !locationFormat.FirstPage.IsBetween( 1, pageCount ) )
										return;

									using ( var pdfPage = document.GetPage( locationFormat.FirstPage ) )
									{
										pdfPage.Load();
										// Scopes other than the three handled here leave the
										// bitmap null.
										switch ( format.Scope )
										{
											// create bitmap from a given PDF area
											case MediaContentExtractionScope.EntryLocation:
											case MediaContentExtractionScope.SubLocation:
												// Entry and sub locations crop to the location
												// rectangle at the requested size; the
												// complete-document scope instead renders the whole
												// location page fitted into that size.
												bitmapSource = ExtractBitmap( pdfPage, locationFormat, imageFormat.Width, imageFormat.Height, imageFormat.DpiX, imageFormat.DpiY );
						break;

											// create bitmap of everything of a given page
											case MediaContentExtractionScope.CompleteDocument:
												bitmapSource = ExtractBitmap( pdfPage, imageFormat.Width, imageFormat.Height, imageFormat.DpiX, imageFormat.DpiY );
												break;
										}
									}
								}
							}
				);
				return bitmapSource;
			}
		}

		/// <summary>
		/// Renders only the area of location, stretched to fill width by height device units and
		/// then scaled by dpi/96 into pixels. Example: a 100×50 location with width 200 and height
		/// 100 gives a scale of 2 on both axes, so a 600×800 page is laid out as 1200×1600; at 192
		/// dpi the factor is 2 and the bitmap is twice the mapped size.
		/// </summary>
		private static BitmapSource ExtractBitmap(
			IPdfNativePage page, IPDFGraphicLocation location, double width, double height, double dpiX = 96.0, double dpiY = 96.0 )
		{
			var locationRect = Common.Geometry.RectConverter.Convert( location.ToRect() );
			// Near-zero requested sizes or an empty location cannot be scaled, so a frozen 1×1
			// bitmap is returned instead of dividing by almost zero.
			if ( width < 0.001 || height < 0.001 || locationRect.Width < 0.001 || locationRect.Height < 0.001 )
				return CreateOnePointBitmap();

			var scaleX = width / locationRect.Width;
			var scaleY = height / locationRect.Height;

			var scaledPageSize = new Common.Geometry.Size( page.Width * scaleX, page.Height * scaleY );
			// The location rectangle in the coordinates of the scaled page gives both the crop
			// window and the bitmap size.
			var mappedLocationRect = page.PageToDevice( scaledPageSize, locationRect );

			if ( mappedLocationRect.Width < 1 || mappedLocationRect.Height < 1 )
				return CreateOnePointBitmap();

			var factorX = dpiX / 96;
			var factorY = dpiY / 96;

			var bitmapWidth = Convert.ToInt32( mappedLocationRect.Width * factorX );
			var bitmapHeight = Convert.ToInt32( mappedLocationRect.Height * factorY );

			var bitmap = Utilities.CreateBitmap( bitmapWidth, bitmapHeight, dpiX, dpiY );

			// Negative offsets shift the rendered page so that the location's top-left corner
			// lands at the bitmap's origin.
			var offsetX = -Convert.ToInt32( mappedLocationRect.Left * factorX );
			var offsetY = -Convert.ToInt32( mappedLocationRect.Top * factorY );
			var pageWidth = Convert.ToInt32( scaledPageSize.Width * factorX );
			var pageHeight = Convert.ToInt32( scaledPageSize.Height * factorY );

			RenderPage( page, bitmap, offsetX, offsetY, pageWidth, pageHeight );

			// Freezing makes the WPF bitmap immutable, so it can be used on other threads once it
			// leaves the lock.
			if ( bitmap.CanFreeze )
				bitmap.Freeze();

			return bitmap;
		}

		private static WriteableBitmap CreateOnePointBitmap()
		{
			var bitmap = Utilities.CreateBitmap( 1, 1, 96.0, 96.0 );
			if ( bitmap.CanFreeze )
				bitmap.Freeze();

			return bitmap;
		}

		/// <summary>
		/// Fits the whole page into width by height while keeping its aspect ratio, by using the
		/// smaller scale factor. Example: a 600×800 page into 300×300 gives factors 0.5 and 0.375,
		/// so 0.375 yields 225×300 pixels at 96 dpi, or 450×600 at 192 dpi.
		/// </summary>
		internal static BitmapSource ExtractBitmap( IPdfNativePage page, double width, double height, double dpiX = 96.0, double dpiY = 96.0 )
		{
			var xFactor = width / page.Width;
			var yFactor = height / page.Height;
			var factor = 1.0;
			
			factor = xFactor < yFactor ? xFactor : yFactor;

			var factorX = dpiX / 96;
			var factorY = dpiY / 96;
			var bitmapWidth = Convert.ToInt32( (page.Width * factor * factorX).Round() );
			var bitmapHeight = Convert.ToInt32( (page.Height * factor * factorY).Round() );

			var bitmap = Utilities.CreateBitmap( bitmapWidth, bitmapHeight, dpiX, dpiY );
			bitmap.Lock();
			// Every pixel is set to uint.MaxValue before drawing, so areas the renderer leaves
			// untouched keep that value.
			bitmap.Erase( uint.MaxValue );
			bitmap.Unlock();
			
			RenderPage( page, bitmap );
			
			if ( bitmap.CanFreeze )
				bitmap.Freeze();

			return bitmap;
		}

		internal static void RenderPage( IPdfNativePage page, WriteableBitmap bitmap )
		{
			var width = bitmap.PixelWidth;
			var height = bitmap.PixelHeight;
			// Renders with no offset and with the page stretched over the whole bitmap.
			RenderPage( page, bitmap, 0, 0, width, height );
		}

		/// <summary>
		/// The back buffer may only be written while the bitmap is locked. Only PdfNativePage
		/// instances are drawn; any other page leaves the bitmap unchanged. pageWidth and
		/// pageHeight give the size of the full rendered page, which may exceed the bitmap when
		/// cropping.
		/// </summary>
		private static void RenderPage( IPdfNativePage page, WriteableBitmap bitmap, int offsetX, int offsetY, int pageWidth, int pageHeight )
		{
			bitmap.Lock();
			if ( !(page is null) && page is PdfNativePage )
			{
				PdfiumProviderVisualizer.Render(
					page, offsetX, offsetY, bitmap.PixelWidth, bitmap.PixelHeight, pageWidth, pageHeight, bitmap.BackBuffer, PdfPageRenderOption.None );
			}
			bitmap.Unlock();
		}

	}
}
