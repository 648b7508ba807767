/*
 * Turns visibility flags into a WPF grid row height for a bar row. With no converter parameter,
 * one boolean gives a 12-unit row when true. With any parameter, two booleans give a 6-unit row
 * only when both are true. Every other input shape gives a zero-height row.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters;

public class BarRowHeightConverter : IMultiValueConverter
{
    #region Construction & Destruction

    public BarRowHeightConverter()
    {
    }

    #endregion

    #region IMultiValueConverter Implementation
    public object Convert([MaybeNull] object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        /*
         * values
         * 0: channel/ metaDatum visible
         * [1] singleclick visible
         */
        if (values == null)
        {
            return new GridLength(0);
        }

        // For example, values {true} with no parameter give GridLength(12), and values {false}
        // give GridLength(0).
        if (parameter == null && values.Length == 1 && values[0] is bool single)
        {
            return new GridLength(single ? 12 : 0);
        }

        if (parameter != null && values.Length == 2
                              && values[0] is bool hasNode && values[1] is bool singleclick)
        {
            // The parameter's value is never read; only whether it is present selects this
            // two-flag mode.
            return new GridLength((hasNode && singleclick) ? 6 : 0);
        }

        return new GridLength(0);
    }

    public object[] ConvertBack([MaybeNull] object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();

    #endregion
}
