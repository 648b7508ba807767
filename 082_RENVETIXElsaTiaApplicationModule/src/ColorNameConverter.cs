/*
 * Turns a ColorDefinition into the text shown for it. A definition with no name shows its
 * formatted foreground value. A definition whose Id is a key in ColorMenuItem.KnownColors shows
 * that entry. Any other definition shows its own Name.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Custom;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class ColorNameConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// DependencyProperty.UnsetValue makes the WPF binding use its fallback value instead
			// of showing an empty text.
			if (value == null)
			{
				return DependencyProperty.UnsetValue;
			}

			var colorDef = (ColorDefinition)value;
			var knownColors = ColorMenuItem.KnownColors;
			var rgb = colorDef.ForgroundColorValue;
			// The name check comes before the known-colour lookup, so an unnamed colour shows the
			// foreground value even when its Id is in KnownColors.
			if (String.IsNullOrEmpty(colorDef.Name))
			{
				return rgb.ToString(StringExtensions.NlsNeutral("X6"));
			}

			// The known-colour entry keyed by Id wins over the stored Name.
			if (ColorMenuItem.KnownColors.ContainsKey(colorDef.Id))
			{
				return ColorMenuItem.KnownColors[colorDef.Id];
			}

			return colorDef.Name;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
