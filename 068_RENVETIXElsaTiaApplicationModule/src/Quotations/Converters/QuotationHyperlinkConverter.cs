/*
 * One-way value converter that turns a Quotation into a short marker showing the direction of its
 * hyperlinks.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations.Converters;

public class QuotationHyperlinkConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a Quotation, including null, yields null, so the target shows
            // nothing.
            if (value is not Quotation q)
            {
                return null;
            }
            var outgoing = q.OutgoingHyperlinks.Count();
            var incoming = q.IncomingHyperlinks.Count();
            // Having both directions wins. For example, 2 outgoing and 1 incoming hyperlink give
            // "<>". Only outgoing gives "<", only incoming gives ">", and none gives null.
            if (outgoing > 0 && incoming > 0)
            {
                return "<>".NlsNeutral(); // $NON-NLS $
            }

            if (outgoing > 0)
            {
                return "<".NlsNeutral(); // $NON-NLS $
            }

            if (incoming > 0)
            {
                return ">".NlsNeutral(); // $NON-NLS $
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion is one-way, and binding back throws.
            throw new NotImplementedException();
        }
    }
