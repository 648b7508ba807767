/*
 * Formats an entity's name for display and prefixes tags that carry a query with an asterisk.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Windows.Data;

using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    [ValueConversion(typeof(Entity), typeof(string))]
    public class SmartNamePrefixConverter : IValueConverter
    {
        #region IValueConverter
        /// <summary>
        /// The value is cast directly, so it must be a non-null Entity. A tag named Foo that has a
        /// query shows as "* Foo", and one without a query shows as Foo. Every other entity type
        /// shows its name unchanged.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)

        {
            // Casting
            Entity entity = (Entity)value;

            // Initialize parameters
            string name = entity.Name;

            // Initialize parameters
            string result = name;

            // When tag
            if (entity.EntityType == EntityType.Tag)
            {
                // Initialize parameters
                Tag tag = entity as Tag;

                // Update variables
                result = tag.HasQuery() ? NlsNeutral("* {0}").Format(name) : name;
            }

            // Return result
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)

        {
            // Binding back is unsupported and always throws.
            throw new NotSupportedException();
        }
        #endregion
    }
}
