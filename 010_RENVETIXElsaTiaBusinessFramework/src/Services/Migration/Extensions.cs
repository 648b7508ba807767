/*
 * Converts a stored TextLocation into an HtmlRange by turning its start and end element ids and
 * offsets into HtmlLocations, reading a negative offset as a position before or after the element.
 */
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    internal static class Extensions
    {
        public static HtmlRange GetHtmlRange(this TextLocation self)
        {
            // Start and end are converted separately, so a bad negative offset on either side
            // throws before any range is built.
            return new HtmlRange(self.GetHtmlStartLocation(), self.GetHtmlEndLocation());
        }

        private static HtmlLocation GetHtmlStartLocation(this TextLocation self)
        {
            return ConvertToHtmlLocation(self.StartElementId, self.StartOffset);
        }

        private static HtmlLocation GetHtmlEndLocation(this TextLocation self)
        {
            return ConvertToHtmlLocation(self.EndElementId, self.EndOffset);
        }

        private static HtmlLocation ConvertToHtmlLocation(int elementId, int value)
        {
            // Negative values select the element-location constructor, while zero and positive
            // values pass through as plain offsets: 5 stays 5, but -2 becomes After.
            if (value.IsElementLocation())
            {
                return new HtmlLocation(elementId, value.ConvertInt32ToElementLocation());
            }
            
            return new HtmlLocation(elementId, value);
        }

        private static int ConvertElementLocationToInt32(this ElementLocation elementLocation)
        {
            switch (elementLocation)
            {
                case ElementLocation.Before:
                    return -1;
                case ElementLocation.After:
                    return -2;
                default:
                    return 0;
            }
        }

        private static ElementLocation ConvertInt32ToElementLocation(this int value)
        {
            switch (value)
            {
                case -1:
                    return ElementLocation.Before;
                case -2:
                    return ElementLocation.After;
                default:
                    // Any other negative offset, such as -3, reaches here through
                    // ConvertToHtmlLocation and stops the conversion.
                    throw new System.ApplicationException(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Invalid value for ElementLocation"));
            }
        }

        private static bool IsElementLocation(this int value)
        {
            return value < 0;
        }
    }
}
