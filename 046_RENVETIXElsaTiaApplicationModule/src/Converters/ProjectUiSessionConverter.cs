/*
 * Hands a session object to a binding that expects a ProjectUiSession. It returns the object
 * unchanged when it already matches, and null otherwise.
 */
using System;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    [ValueConversion(typeof(ProjectSession), typeof(ProjectUiSession))]
    public class ProjectUiSessionConverter : IValueConverter
    {
        #region IValueConverter Methods

        public object Convert(object value, Type targetType, object opacityString, System.Globalization.CultureInfo culture)
        {
            // GetType is only called when value is not null.
            if (value != null && value.GetType() == targetType)
                return value;

            // The as cast yields null for any ProjectSession that is not also a ProjectUiSession.
            if (targetType == typeof(ProjectUiSession) && value is ProjectSession)
                return value as ProjectUiSession;

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion

    }
}
