/*
 * Builds a short text describing where a quotation sits in its source, such as a coordinate pair,
 * a vertical pixel range, a time range or a page and character position. The bound value can be a
 * Quotation, whose Location is used, or a location object itself. Convert dispatches on the
 * location's interface to one of the CreateLocationTerm overloads. Only for a Quotation input does
 * it wrap a non-empty result in " (...)".
 */
using System;
using System.Globalization;
using System.Linq;

using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class QuotationLocationConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Quotation quotation = value as Quotation;

            // A value that is not a Quotation is tried as an ILocation directly; any other value,
            // or a Quotation with no location, gives an empty string.
            ILocation location = quotation == null ? value as ILocation : quotation.Location;

            if (location == null)
            {
                return string.Empty;
            }

            string locationTerm = string.Empty;

            // The checks run in this order and the first matching interface wins, so a location
            // that implements several of them is formatted by the earliest branch.
            if (location is ICameraLocation)
            {
                locationTerm = (CreateLocationTerm((ICameraLocation)location));
            }
            else if (location is IGraphicLocation)
            {
                locationTerm = CreateLocationTerm((IGraphicLocation)location);
            }
            else if (location is IMultimediaLocation)
            {
                locationTerm = CreateLocationTerm((IMultimediaLocation)location);
            }
            else if (location is IPDFGraphicLocation)
            {
                locationTerm = CreateLocationTerm((IPDFGraphicLocation)location);
            }
            else if (location is IPDFTextLocation)
            {
                locationTerm = CreateLocationTerm((IPDFTextLocation)location);
            }
            else if (location is ITextLocation)
            {
                locationTerm = CreateLocationTerm((ITextLocation)location);
            }
            else
            {
                locationTerm = string.Empty;
            }

            // Example: a Quotation whose text location spans 12 to 30 becomes " (12:30)", while
            // the same location bound directly becomes "12:30".
            if (!string.IsNullOrEmpty(locationTerm)
                && quotation != null)
            {
                locationTerm = string.Format(StringExtensions.NlsNeutral(" ({0})"), locationTerm);
            }

            return locationTerm;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private string CreateLocationTerm(ICameraLocation location)
        {
            if (location == null)
            {
                return string.Empty;
            }
            // Longitude comes first. Because no provider is passed, the thread's current culture
            // formats the doubles, so the decimal separator follows that culture; the culture
            // argument of Convert is not used.
            return string.Format(StringExtensions.NlsNeutral("{0}:{1}"), location.Longitude, location.Latitude);
        }
        private string CreateLocationTerm(IGraphicLocation location)
        {
            if (location == null)
            {
                return string.Empty;
            }
            int top = location.BoundingRectangle.Top;
            // An empty graphic location shows only its top edge; otherwise it shows "top:bottom".
            if (location.IsEmpty)
            {
                return string.Format(StringExtensions.NlsNeutral("{0}"), top);
            }
            else
            {
                int bottom = location.BoundingRectangle.Bottom;
                return string.Format(StringExtensions.NlsNeutral("{0}:{1}"), top, bottom);
            }

        }
        private string CreateLocationTerm(IMultimediaLocation location)
        {
            if (location == null)
            {
                return string.Empty;
            }
            Interval interval = location.Interval;
            if (interval == null)
            {
                return string.Empty;
            }
            TimeSpan startTime = TimeSpan.FromMilliseconds (interval.FirstIndex);
            if (location.IsEmpty)
            {
                return string.Format(StringExtensions.NlsNeutral("{0}"), TimeSpanTerm(startTime));
            }
            else
            {
                TimeSpan endTime = TimeSpan.FromMilliseconds(interval.LastIndex);
                // FirstIndex and LastIndex are read as milliseconds. Only this call passes
                // InvariantCulture, and both times are already strings. Example: 83,456 ms to
                // 90,000 ms gives "00:01:23.45 [00:01:30.00]".
                return string.Format(CultureInfo.InvariantCulture, StringExtensions.NlsNeutral("{0} [{1}]"), TimeSpanTerm(startTime), TimeSpanTerm(endTime));
            }
        }
        /// <summary>
        /// Renders hours, minutes, seconds and hundredths, each as two digits. The hundredths come
        /// from truncating the milliseconds, so 456 ms shows as 45. Days are dropped, because
        /// TimeSpan.Hours only covers 0 to 23.
        /// </summary>
        private string TimeSpanTerm(TimeSpan span)
        {
            return string.Format(StringExtensions.NlsNeutral("{0:D2}:{1:D2}:{2:D2}.{3:D2}"),
                                                        span.Hours, span.Minutes, span.Seconds,
                                                        (int)(Math.Truncate(span.Milliseconds / 10.0)));
        }
        private string CreateLocationTerm(IPDFGraphicLocation location)
        {
            if (location == null)
            {
                return string.Empty;
            }
            // Takes the smaller value of each coordinate pair, so the output is the same whichever
            // corner was stored first. For example, page 3 with X1 120, X2 40, Y1 10 and Y2 300
            // gives "3-40:10".
            double x1 = Math.Min(location.X1, location.X2);
            double y1 = Math.Min(location.Y1, location.Y2);
            return string.Format(StringExtensions.NlsNeutral("{0}-{1}:{2}"), location.FirstPage, x1, y1);
        }
        private string CreateLocationTerm(IPDFTextLocation location)
        {
            if (location == null)
            {
                return string.Empty;
            }
            // An empty PDF text location shows only "firstPage-firstIndex"; otherwise it shows
            // "firstPage-firstIndex:lastPage-lastIndex".
            if (location.IsEmpty)
            {
                return string.Format(StringExtensions.NlsNeutral("{0}-{1}"), location.FirstPage, location.FirstIndex);
            }
            else
            {
                return string.Format(StringExtensions.NlsNeutral("{0}-{1}:{2}-{3}"), location.FirstPage, location.FirstIndex, location.LastPage, location.LastIndex);
            }
        }
        private string CreateLocationTerm(ITextLocation location)
        {
            if (location == null)
            {
                return string.Empty;
            }
            RENVETIX.ElsaTia.Common.Range naturalRange = location.NaturalRange;
            // Uses NaturalRange, showing just its start when the location is empty and "start:end"
            // otherwise.
            if (location.IsEmpty)
            {
                return string.Format(StringExtensions.NlsNeutral("{0}"), naturalRange.Start);
            }
            else
            {
                return string.Format(StringExtensions.NlsNeutral("{0}:{1}"), naturalRange.Start, naturalRange.End);
            }
        }
        private string CreateLocationTerm(ILocation location)
        {
            return string.Empty;
        }
    }
}
