/*
 * Turns a quotation's hyperlinks into a short direction marker for display. It returns "<" when
 * there are only outgoing links, ">" when there are only incoming ones, "<>" when there are both,
 * and null when there are none or the bound value is not a Quotation.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class QuotationHyperlinkConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Quotation quotation = value as Quotation;

            if (quotation == null) {
                return null;
            }
            
            // Count() walks each sequence in full, but the result depends only on whether each
            // count is above zero.
            int outgoingHyperlinkCount = quotation.OutgoingHyperlinks.Count();
            int incomingHyperlinkCount = quotation.IncomingHyperlinks.Count();


            if (outgoingHyperlinkCount > 0 && incomingHyperlinkCount > 0)
            {
                return StringExtensions.NlsNeutral("<>");
            }
            else if (outgoingHyperlinkCount > 0)
            {
                return StringExtensions.NlsNeutral("<");
            }
            else if (incomingHyperlinkCount > 0)
            {
                return StringExtensions.NlsNeutral(">");
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
