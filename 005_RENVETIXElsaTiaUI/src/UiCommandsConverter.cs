/*
 * Multi-binding converter that gathers the bound values into an array holding only the
 * UiCommandBase instances.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
   public class UiCommandsConverter : IMultiValueConverter
   {
      public static readonly UiCommandsConverter Default = new UiCommandsConverter();

      /// <summary>
      /// A null values array gives null; otherwise, for example, [command, null, "text"] yields a
      /// one-element array containing command.
      /// </summary>
      public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
      {
         if (values == null) return null;
         return values.ExceptNulls().OfType<UiCommandBase>().ToArray();
      }

      public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
      {
         throw new NotSupportedException();
      }
   }
}
