using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	/// <summary>
	/// Reports whether a packed color int is near white. Callers can then switch to a visible
	/// outline or text color.
	/// </summary>
	internal class IsColorDefinitionNearWhiteConverter : IValueConverter
	{
		#region Public Members

		/// <summary>
		/// The method that will converter the source type to the target type.
		/// </summary>
		/// <param name = "value">The value for the converter to work on.</param>
		/// <param name = "targetType">The type intended as a return value of the method.</param>
		/// <param name = "parameter">Any parameter the converter requires to convert the value.</param>
		/// <param name = "culture">The CultureInfo of the converter.</param>
		/// <returns>The converted value from source to target.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if(!(value is int int32))
			{
				return System.Windows.DependencyProperty.UnsetValue;
			}

            var rgb = RgbColorValue.FromArgb(int32);
            // Alpha is ignored. All three channels must be above 242, so 243,243,243 counts as
            // near white, while 242,255,255 does not.
            return rgb.Red > 242 && rgb.Green > 242 && rgb.Blue > 242;
		}

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion Public Members
    }
}
