/*
 * Reads the integer density of objects that implement ICodingFrequencies, for WPF bindings and for
 * sorting, and gives 0 for anything else; conversion runs one way only.
 */
#region

using System;
using System.Globalization;
using System.Windows.Data;

using RENVETIX.ElsaTia.Model.CoreModel;

using ICodingFrequencies = RENVETIX.ElsaTia.Model.CoreModel.ICodingFrequencies;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class DensityConverter : IValueConverter
    {
        #region public
        public static int GetDensity(object value)
        {
            // The `is` test already rejects null, so null and any other type both give 0 and sort
            // together with zero-density items.
            if(value == null || !(value is ICodingFrequencies))
                return 0;

            return ((ICodingFrequencies) value).Density;
        }

        /// <summary>
        /// The sort key is the density itself, so ordering matches the displayed value.
        /// </summary>
        public static int SortKey(object value)
        {
            return GetDensity(value);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetDensity(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
