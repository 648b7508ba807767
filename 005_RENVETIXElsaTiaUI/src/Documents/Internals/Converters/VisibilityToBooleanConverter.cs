/*
 * Converts a WPF Visibility to a bool and back. An optional parameter inverts the mapping in both
 * directions.
 */
using System;
using System.Windows;

using System.Globalization;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.UI.Documents.Internals.Converters
{
    public class VisibilityToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a Visibility, including null, converts to false.
            if (!(value is Visibility))
                return false;

            Visibility visibility = (Visibility)value;


            // Without a parameter only Visible gives true; Hidden and Collapsed both give false.
            if (parameter == null)
                return visibility == Visibility.Visible;

            // Only these three words change the result. Any other parameter text is ignored.
            if (parameter.ToString() == "Inverse".NlsNeutral() ||
                parameter.ToString() == "Not".NlsNeutral() ||
                parameter.ToString() == "!".NlsNeutral())
                return visibility != Visibility.Visible;

            return visibility == Visibility.Visible;
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-bool input counts as false, so it yields Collapsed, or Visible when
            // inverted.
            bool b = false;

            if (value is bool)
                b = (bool)value;

            if (value is bool?)
                b = ((bool?)value).GetValueOrDefault();

            if (parameter != null)
                if (parameter.ToString() == "Inverse".NlsNeutral() ||
                    parameter.ToString() == "Not".NlsNeutral() ||
                    parameter.ToString() == "!".NlsNeutral())
                    b = !b;


            // False always maps to Collapsed and never to Hidden, so Hidden does not survive a
            // round trip.
            if (b)
                return Visibility.Visible;

            return Visibility.Collapsed;
        }

        #endregion
    }
}
