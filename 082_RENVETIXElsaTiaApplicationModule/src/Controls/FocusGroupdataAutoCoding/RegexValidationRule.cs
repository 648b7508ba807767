/*
 * A WPF validation rule for regex input fields. Blank or whitespace-only text passes. Other text
 * passes only if it compiles as a .NET Regex.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding;

public class RegexValidationRule : ValidationRule
{
   public override ValidationResult Validate( object value, CultureInfo cultureInfo )
   {
      if( value is not string toValidate )
      {
         return new ValidationResult( false, "It is not a string.".NlsNeutral() );
      }
     
      // Trimming here means surrounding whitespace is neither validated nor counted as content.
      toValidate = toValidate.Trim();
      
      if( string.IsNullOrEmpty( toValidate ) )
      {
         return new ValidationResult( true, "It's null or empty.".NlsNeutral() );
      }

      try
      {
         // The Regex object is built only to test parsing and is then discarded. An
         // ArgumentException means the pattern is malformed.
         Regex regex = new Regex( toValidate );
      }
      catch( ArgumentNullException )
      {
      }
      catch( ArgumentException )
      {
         return new ValidationResult( false, "A regular expression parsing error occurred.".NlsNeutral() );
      }
      return new ValidationResult( true, "Everything is okay.".NlsNeutral() );
   }
}
