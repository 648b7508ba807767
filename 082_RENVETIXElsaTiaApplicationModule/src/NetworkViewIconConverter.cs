/*
 * Maps one bound bool in values[0] to the network icon key, using Network_Commented when it is
 * true and Network otherwise; Convert only forwards to the static GetImageName.
 */
using System;

using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class NetworkViewIconConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return GetImageName(values);
        }

        public static string GetImageName(object[] values)
        {
            // Missing values or a first value that is not a bool fall back to the uncommented
            // network key, the same result as false.
            if (values == null || values.Length < 1)
            {
                return StringExtensions.NlsNeutral("UI/Entities/Network");
            }

            bool commented;

            if (values[0] is bool)
            {
                commented = (bool)values[0];
            }
            else
            {
                return StringExtensions.NlsNeutral("UI/Entities/Network");
            }
            if (!commented)
            {
                return StringExtensions.NlsNeutral("UI/Entities/Network");
            }
            return StringExtensions.NlsNeutral("UI/Entities/Network_Commented");
        }
        /// <summary>
        /// Converting back is not supported: a two-way binding that writes back through this
        /// converter gets NotImplementedException.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
