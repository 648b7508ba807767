/*
 * Exposes the Density value of entities that implement ICodingFrequencies, both as a one-way
 * display converter and through static helpers. Values of any other type give null from Convert
 * and 0 from the helpers.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModule.Managers.Memos.Converters
{
    public class MemoDensityConverter : IValueConverter
    {
        #region IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is null || value is not ICodingFrequencies) return null;
            return ((ICodingFrequencies)value).Density;
        }

        #endregion

        #region Public Methods

        public static int SortKey(Entity entity)
        {
            if (entity is null || entity is not ICodingFrequencies) return 0;
            return ((ICodingFrequencies)entity).Density;
        }

        /// <summary>
        /// Returns exactly the same Density value as SortKey, not a separately computed count.
        /// </summary>
        public static int CountIncomingMemoLinks(Entity entity)
        {
            if (entity is null || entity is not ICodingFrequencies) return 0;
            return ((ICodingFrequencies)entity).Density;
        }
        
        #endregion

        #region Interface Methods

        /// <summary>
        /// Only one-way binding is supported; writing a value back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
