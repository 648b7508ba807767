/*
 * Shortens a bound string to the character count given as the converter parameter and appends an
 * ellipsis; non-strings and invalid or negative parameters pass through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

public class TrimStringConverter: IValueConverter
{
   public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
   {
      //do not convert or trim
      if( value is not string input ) return value;

      // The limit comes from a string parameter, for example "3" turns "Document" into "Doc...",
      // while "0" yields only the ellipsis.
      if( !int.TryParse( parameter as string, out int maxLength) )return value;
      if( maxLength< 0 ) return value;
     
      //main work: trim an convert
      return input.Length <= maxLength? value : $"{input[..maxLength]}{StringExtensions.NlsNeutral("...")}";
   }

   public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
   { 
      throw new NotSupportedException();
   }
}
