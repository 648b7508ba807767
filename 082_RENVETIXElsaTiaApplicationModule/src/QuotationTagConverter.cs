/*
 * Returns the tags attached to a quotation as a List<Tag>, taken from the sources of its incoming
 * links. A value that is not a Quotation yields an empty list, not null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class QuotationTagConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<Tag> tagList = new List<Tag>();
            Quotation quotation = value as Quotation;

            if (quotation != null)
            {
                // The null filter after the cast keeps only links whose Source really is a Tag, so
                // a link with SourceType Tag but a null Source is dropped.
                tagList = quotation.IncomingLinks.
                    Where(l => l.Source != null || l.SourceType == EntityType.Tag).
                    Select(l => l.Source as Tag).
                    Where(t=>t != null).ToList();
            }
            return tagList;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
