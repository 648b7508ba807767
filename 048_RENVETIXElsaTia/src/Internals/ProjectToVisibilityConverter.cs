/*
 * Maps a bound value to the opposite result of the invisibility converter. A Project with a
 * non-empty Name gives Visible; a null value, any other type, or a null or empty name gives
 * Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Internals
{
    internal class ProjectToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Project project && !string.IsNullOrEmpty(project.Name))
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
