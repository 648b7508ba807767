using System;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI.WelcomeWindow;

namespace RENVETIX.ElsaTia.UI.Controls.Internals;

  
    /// <summary>
    /// Determines which icon to render, based on the chosen <see cref="IconsLayout"/>.
    /// </summary>
    /// <remarks>
    /// This converter expects a 4-tuple, mapped to a <see cref="object"/>[4] array. 
    /// The tuple must contain:
    ///     [0] The first/primary icon.
    ///     [1] The secondary icon (e.g. the cloud icon).
    ///     [2] The tertiary icon (e.g. the download icon).
    ///     [3] The fourth icon (e.g. the pin icon).    
    /// </remarks>
    internal class StartListItemControlIconLayoutConverter : IValueConverter
{
    /// <summary>
    /// The icons arrive through ConverterParameter, not through the bound value. Elements past
    /// index 3 are ignored.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
        if (value is not IconsLayout)
        {
            // A value that is not an IconsLayout, including null, yields null.
            return null;
        }

        var iconLayout = (IconsLayout)value;
        #region Validity check
        // Validity check
        if (parameter is not object[] icons || icons.Length < 4)
        {
            return null;
        }
        #endregion

        var chosenIcon = icons[0];

        switch (iconLayout)
        {
            case IconsLayout.Download:
                chosenIcon = icons[2];
                break;

            case IconsLayout.Cloud:
                chosenIcon = icons[1];
                break;

            case IconsLayout.Pin:
                chosenIcon = icons[3];
                break;
            // Any other layout, including an unnamed enum value, falls back to the primary icon.
            default:
                chosenIcon = icons[0];
                break;
        }
        return chosenIcon;
    }

    /// <summary>
    /// One-way converter; converting back always throws.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => 
        throw new NotSupportedException();
}
