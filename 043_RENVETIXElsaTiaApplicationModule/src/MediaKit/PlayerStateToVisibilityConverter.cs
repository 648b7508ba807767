/*
 * Binding converter that shows an element only while a player is playing or paused and hides it
 * otherwise; only one-way binding is supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit
{
    class PlayerStateToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Null or non-state values yield Hidden, which still keeps the element's layout space,
            // unlike Collapsed.
            if ( !( value is PlayerState ) ) return Visibility.Hidden;
            var state = (PlayerState) value;
            return state == PlayerState.Playing || state == PlayerState.Paused
                ? Visibility.Visible : Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture) => throw new NotImplementedException();
    }
}
