/*
 * Maps a bound value to a visibility that hides an element once a Project with a non-empty Name is
 * bound. A null value, any other type, or a Project whose name is null or empty leaves it Visible.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Internals
{
    internal class ProjectToInvisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Project project && !string.IsNullOrEmpty(project.Name))
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
