/*
 * Parses legacy quotation location strings into ImportLocation objects according to the content
 * type of the quoted medium. ImportQuotationLocation obtains the string, either the rest of the
 * stream in chunk format or a single location read in "degrees" form. CreateLocationFromString
 * then dispatches to one parser per medium: PDF text v02/v03 and graphic v01, RTF paragraph
 * columns, multimedia ranges, graphic rectangles and camera positions. Each parser walks its
 * string with the reader helpers and parses decimals with English culture. Unrecognised media or
 * versions yield null.
 */
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Windows;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectImport;
using Point = System.Windows.Point;

namespace RENVETIX.ElsaTia.ProjectTransfer.ProjectImport
{
    public class LocationParser 
    {
        private TextReader LoaderStream;
        private bool UsesChunkFormat; // linked text files have no chunk format, however, they use the same string formats for locations
        private ContentTypeHandler ContentType;
		/// <summary>
		/// When set, PDF v03 window numbers are shifted up by one.
		/// </summary>
		public bool IsMobileFormat { get; }

		public LocationParser(TextReader stream, bool usesChunkFormat, ContentTypeHandler contentType, bool isMobileFormat = false)
        {

            LoaderStream = stream;
            UsesChunkFormat = usesChunkFormat;
            ContentType = contentType;
			IsMobileFormat = isMobileFormat;

		}


		/// <summary>
		/// Leading whitespace is skipped in both formats. Outside chunk format only RTF, graphic
		/// and multimedia content can be read; any other type throws NotImplementedException.
		/// </summary>
		public ImportLocation ImportQuotationLocation()
        {
			
            string locString = null;
            LoaderStream.SkipWhiteSpaces();
            if (UsesChunkFormat)
            {
                locString = LoaderStream.ReadToEnd();
            }
            else
            { // we assume a line per location
                // special format for different media files

                Func<string> degreesLocation = () =>
                {
                    // Builds the location text from the part up to the comma; when that part holds
                    // an '@', the text up to the next '@' follows, and then a number.
                    string degrees = LoaderStream.UpToComma() + ", ";
                    if (degrees.Contains('@'))
                        degrees += LoaderStream.UpTo('@') + "@ ";
                    LoaderStream.SkipWhiteSpaces();
                    degrees += LoaderStream.NextNumberString();
                    LoaderStream.SkipWhiteSpaces();
                    return degrees;
                };

                if (ContentType.IsRTFText() || ContentType.IsGraphic() || ContentType.IsMultiMedia())
                   locString = degreesLocation();
                else
                    throw new NotImplementedException();
            }
            return CreateLocationFromString(locString);
        }


		private ImportLocation CreateLocationFromString(string locString)
		{
			// PDF is tested first; a content type matching none of the branches gives null.
			if (ContentType.IsPDFText())
				return PDFLocationFromString(locString);
			else if (ContentType.IsRTFText())
				return RTFLocationFromString(locString);
			else if (ContentType.IsMultiMedia())
				return MultimediaLocationFromString(locString);
			else if (ContentType.IsGraphic())
				return GraphicLocationFromString(locString);
			else if (ContentType.IsGoogleEarth())
				return CameraLocationFromString(locString);
			return null;
		}

		/// <summary>
		/// Expects "media:vNN:" with a three-character version; an unknown media word or version
		/// returns null.
		/// </summary>
		private ImportLocation PDFLocationFromString(string locString)
		{
			using (var locStream = new StringReader(locString))
			{
				string media = locStream.UpTo(':');
				string version = locStream.NextOrMax(3);
				locStream.PeekFor(':');
				if (media.Equals("text"))
				{
					if (version.Equals("v02"))
					{
						return PDFTextLocationV2From(locStream);
					}
					if (version.Equals("v03"))
					{
						return PDFTextLocationV3From(locStream);
					}
					return null;
				}
				if (media.Equals("graphic"))
				{
					if (version.Equals("v01"))
					{
						return PDFGraphicLocationV1From(locStream);
					}
					return null;
				}
			}
			return null;
		}

		/// <summary>
		/// Reads four colon-separated integers: page, start paragraph, length and end paragraph.
		/// </summary>
		private ImportLocation PDFTextLocationV2From(TextReader locStream)
		{
			int page = locStream.NextNumber();
			locStream.PeekFor(':');
			int startparagraph = locStream.NextNumber();
			locStream.PeekFor(':');
			int length = locStream.NextNumber();
			locStream.PeekFor(':');
			int endparagraph = locStream.NextNumber();
			locStream.PeekFor(':');
			return new A7ImportPDFLocation(page, startparagraph, length, endparagraph);
		}

		/// <summary>
		/// The layout is page:window-count, then four '#'-separated page coordinates, then
		/// window:wd, then four window coordinates. Top and bottom are swapped when needed so top
		/// is the larger value; e.g. t=100, b=700 becomes t=700, b=100.
		/// </summary>
		private ImportLocation PDFTextLocationV3From(TextReader locStream)
		{
			var provider = CultureInfo.GetCultureInfo("en".NlsNeutral());
			int page = locStream.NextNumber();
			locStream.PeekFor(':');
			int nowindow = locStream.NextNumber();
			locStream.PeekFor('#');
			double l = double.Parse(locStream.UpTo('#'), provider);
			double t = double.Parse(locStream.UpTo('#'), provider);
			double r = double.Parse(locStream.UpTo('#'), provider);
			double b = double.Parse(locStream.UpTo(':'), provider);
			if (t < b)
                Swap(ref t, ref b);
			Rect pagerect = new Rect(new Point(l, t), new Point(r, b));
			int window = locStream.NextNumber();
			locStream.PeekFor(':');
			int wd = locStream.NextNumber();
			locStream.PeekFor('#');
			double wl = double.Parse(locStream.UpTo('#'), provider);
			double wt = double.Parse(locStream.UpTo('#'), provider);
			double wr = double.Parse(locStream.UpTo('#'), provider);
			double wb = double.Parse(locStream.UpTo(':'), provider);
			if (wt < wb)
				Swap(ref wt, ref wb);
			Rect window_rect = new Rect(new Point(wl, wt), new Point(wr, wb));
			// Mobile data numbers these two fields one lower, so 0 becomes 1 here.
			if (IsMobileFormat)
            {
                nowindow++;
                wd++;
            }
            return new A7ImportPDFLocation(page, nowindow, pagerect, window, wd, window_rect);
		}

		/// <summary>
		/// Reads page, then left and top, then one number that is discarded, then right and bottom;
		/// values are parsed as float and widened to double.
		/// </summary>
		private ImportLocation PDFGraphicLocationV1From(TextReader locStream)
		{
			var provider = CultureInfo.GetCultureInfo("en".NlsNeutral());
			int page = locStream.NextNumber();
			locStream.PeekFor(':');
			double l = float.Parse(locStream.UpTo(':'), provider);
			double t = float.Parse(locStream.UpTo(':'), provider);
			locStream.NextNumber();
			locStream.PeekFor(':');
			double r = float.Parse(locStream.UpTo(':'), provider);
			double b = float.Parse(locStream.UpTo(':'), provider);
			if (t < b)
                Swap(ref t, ref b);
			Rect pagerect = new Rect(new Point(l, t), new Point(r, b));
			return new A7ImportPDFLocation(page, pagerect);
		}

		private void Swap(ref double d1, ref double d2)
		{
			var d = d1;
			d1 = d2;
			d2 = d;
		}

		/// <summary>
		/// Reads w, then l after '@', then y1 after the comma, then y2 after '@'. The constructor
		/// takes them in the order l, w, y2, y1; e.g. "2@5,3@9" gives (5, 2, 9, 3).
		/// </summary>
		private ImportLocation RTFLocationFromString(string locString)
		{
			int w, y1, l, y2;
			using (var locStream = new StringReader(locString))
			{
				w = locStream.NextNumber();
				locStream.SkipTo('@');
				l = locStream.NextNumber();
				locStream.SkipToComma();
				y1 = locStream.NextNumber();
				locStream.SkipTo('@');
				y2 = locStream.NextNumber();
			}
			return new ParagraphColumnTextLocation(l, w, y2, y1);
		}

		/// <summary>
		/// The leading number is the w value only when a ':' follows it, otherwise w stays 1 and
		/// that number is y1; the second y value takes the same optional prefix. For "4:10@20,30@5"
		/// this gives w=4 and a rectangle at (10, 5) sized 20 by 15.
		/// </summary>
		private ImportLocation GraphicLocationFromString(string locString)
		{
			int w, y1, l, y2;
			{
				using (var locStream = new StringReader(locString))
				{

					w = 1;
					var n = locStream.NextNumber();
					if (locStream.PeekFor(':'))
					{
						w = n;
						y1 = locStream.NextNumber();
					}
					else
						y1 = n;
					locStream.SkipTo('@');
					l = locStream.NextNumber();
					locStream.SkipToComma();
					n = locStream.NextNumber();
					if (locStream.PeekFor(':'))
						y2 = locStream.NextNumber();
					else
						y2 = n;
					locStream.SkipTo('@');
					int r = locStream.NextNumber();
					// Width and height use absolute differences, so reversed corners still give a
					// positive size; the origin is the smaller coordinate of each pair.
					var width = Math.Abs(y2 - y1);
					var height = Math.Abs(r - l);
					Rectangle rect = new Rectangle(Math.Min(y1, y2), Math.Min(l, r), width, height);

					return new ImportLocation(new GraphicLocation(w, rect));
				}
			}
		}

		/// <summary>
		/// Reads "from,to"; values stay as read unless the video counts frames, in which case they
		/// are converted below.
		/// </summary>
		private ImportLocation MultimediaLocationFromString(string locString)
		{
			int lFrom, lTo;
			using (var locStream = new StringReader(locString))
			{
				lFrom = locStream.NextNumber();
				locStream.SkipToComma();
				lTo = locStream.NextNumber();
			}

			if (ContentType.IsVideoUsingFrames())
			{
				int fps;
				// Frame-based video is converted to milliseconds through the "mfps" property,
				// milliframes per second. For example frame 50 at 25000 mfps gives 50*1000000/25000 =
				// 2000 ms; the product is computed in long.
				if (!ContentType.GetIntegerDocumentPropertyValue("mfps".NlsNeutral(), out fps))
				{
					throw new NotSupportedException("The given quotation locations are specified in frames - value cannot be converted".NlsNeutral());
				}
				// A zero rate would divide by zero, so it is rejected as invalid data.
				if (fps == 0)
				{
					throw new InvalidDataException("The given value for \"milliframes per second\" is zero".NlsNeutral());
				}

				// The long intermediate avoids int overflow of value*1000000; the result is cast
				// back to int.
				lFrom = (int)((long)lFrom * 1000000 / fps);
				lTo = (int)((long)lTo * 1000000 / fps);
			}

			return new ImportLocation(new MultimediaLocation(lFrom, lTo));
		}

		/// <summary>
		/// Expects "lat:lon:alt:mode:heading:tilt:roll", with roll taking the rest of the string.
		/// Altitude mode 2 means Absolute, and every other value maps to GroundLevel.
		/// </summary>
		private ImportLocation CameraLocationFromString(string locString)
		{
			var provider = CultureInfo.GetCultureInfo("en".NlsNeutral());
			float lat, lon, alt;
			int altMode;
			float headi, tilt, roll;
			using (var locStream = new StringReader(locString))
			{
				lat = float.Parse(locStream.UpTo(':'), provider);
				lon = float.Parse(locStream.UpTo(':'), provider);
				alt = float.Parse(locStream.UpTo(':'), provider);
				altMode = locStream.NextNumber();
				locStream.SkipTo(':');
				headi = float.Parse(locStream.UpTo(':'), provider);
				tilt = float.Parse(locStream.UpTo(':'), provider);
				roll = float.Parse(locStream.ReadToEnd(), provider);
			}
			AltitudeMode amode;
			if (altMode == 2)
			{
				amode = AltitudeMode.Absolute;
			}
			else
			{
				amode = AltitudeMode.GroundLevel;
			}
			return new ImportLocation(new CameraLocation(lat, lon, alt, amode, headi, tilt, roll));
		}
    }
}
