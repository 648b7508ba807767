using System;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI.WelcomeWindow;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    /// <summary>
    /// One-way converter choosing the text brush for a welcome-window entry.
    /// </summary>
    public class DisabledColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a project entry that is not valid gets the disabled brush. Null and any
            // other value get the normal one. FindResource throws if the key is missing.
            if (value is ProjectWelcomeWindowItem wwItem && !wwItem.IsValid)
                return Application.Current.FindResource("App.WelcomeWindow.WelcomeWindowItem.Text.Disabled.Foreground".NlsNeutral());

            return Application.Current.FindResource("App.WelcomeWindow.WelcomeWindowItem.Text.Foreground".NlsNeutral());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
