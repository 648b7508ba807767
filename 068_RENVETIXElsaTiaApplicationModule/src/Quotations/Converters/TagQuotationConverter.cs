/*
 * One-way value converter that counts how many links in a bound set target a Document and returns
 * that count as an int.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations.Converters;

public class TagQuotationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be an ISet<Link>. Any other type makes the cast throw, and null fails
            // at the loop.
            ISet<Link> links = (ISet<Link>)value;
            int count = 0;
            foreach (var link in links)
            {
                if (link.TargetType == EntityType.Document)
                {
                    count += 1;
                }
            }

            // For example, a set with two Document targets and one Tag target yields 2, and an
            // empty set yields 0.
            return count;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
