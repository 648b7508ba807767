/*
 * Finds the highest ParagraphNumber in a bound collection of ParagraphInfo and returns a new
 * ParagraphInfo holding just that number, with no location and zero extent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering
{
  internal class BiggestItemConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      IEnumerable<ParagraphInfo> all = (value as IEnumerable)?.OfType<ParagraphInfo>();
      if (all == null) return null;

      int? biggest = null;
      foreach (ParagraphInfo pi in all) {
        if (pi == null) continue;
        // For numbers 3, 7, 5 this yields 7; with no items, biggest stays null and null is
        // returned.
        biggest = Math.Max(pi.ParagraphNumber, biggest ?? pi.ParagraphNumber);
      }
      if (biggest == null) return null;

      return new ParagraphInfo((int)biggest, null, 0, 0);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new NotSupportedException();
    }
  }
}
