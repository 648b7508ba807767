/*
 * One-way value converter that lists the Tags reaching a Quotation through its incoming links.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations.Converters;

public class QuotationTagConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The list starts empty, so a non-Quotation value, including null, yields an empty
            // list rather than null.
            List<Tag> result = new List<Tag>();
            if (value is Quotation q)
            {
                // The final null filter keeps only links whose Source is a Tag instance. Null
                // sources and sources of any other type are dropped, whatever the first condition
                // let through.
                result = q.IncomingLinks.Where(l => l.Source != null || l.SourceType == EntityType.Tag).Select(l => l.Source as Tag).Where(t => t != null).ToList();
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
