using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Converters {

  /// <summary>
  ///  Formats the current page number and the page count as "current / total". Converts back to the current page number taken from the leading digits of the input, e.g. "7 / 42" gives 7.
  /// </summary>
  public class PageNumberConverter : IMultiValueConverter {
    /// <summary>
    /// Expects exactly the current page and the page count, both boxed ints; any other element type
    /// throws on unboxing.
    /// </summary>
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
      if(values == null || values.Length != 2) { return null; }

      var currentPageNumber = (int)values[0];
      var pageCount = (int)values[1];

      // Page 0 or a page past the count shows nothing, e.g. 5 of 3 gives null.
      if(currentPageNumber == 0 || currentPageNumber > pageCount) { return null; }

     return string.Format("{0} / {1}".NlsNeutral(), currentPageNumber, pageCount);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {

      // Reads only the leading digits after whitespace, so "12abc" gives 12 and "abc" gives 0.
      var isParsed = int.TryParse(new string((((string)value).TrimStart()).TakeWhile(c => char.IsNumber(c)).ToArray()), out var pageNumber);

      var pageNumbers = new int[2];

      if(isParsed) {
        pageNumbers[0] = pageNumber;
      }

      // The second value takes no part in the result.
      return new object[] { 
        pageNumbers[0], 
        0 /* dummy */
        };
    }
  }
}
