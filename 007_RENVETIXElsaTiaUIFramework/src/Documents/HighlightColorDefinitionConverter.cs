/*
 * Turns a ColorDefinition into a frozen solid brush whose color is foreColor.Mix(backColor, 0.5f),
 * taken from the definition's foreground and background RGB values. Converting back is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ColorModel;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal class HighlightColorDefinitionConverter : IValueConverter
	{
		#region Public Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Null or any other type returns DependencyProperty.UnsetValue, so the binding uses
			// its FallbackValue or the property's default.
			if (!(value is ColorDefinition colorDefinition))
			{
				return System.Windows.DependencyProperty.UnsetValue;
			}

			var rgb = colorDefinition.ForgroundColorValue;
			var foreColor = System.Windows.Media.Color.FromRgb(rgb.Red, rgb.Green, rgb.Blue);

			rgb = colorDefinition.BackgroundColorValue;
			var backColor = System.Windows.Media.Color.FromRgb(rgb.Red, rgb.Green, rgb.Blue);

			var mixedBrush = new SolidColorBrush(foreColor.Mix(backColor, 0.5f));
			// Freezing makes the brush read-only and usable from other threads.
			mixedBrush.Freeze();

			return mixedBrush;
		}

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
			throw new NotImplementedException();
        }
        #endregion Public Members
    }
}
