/*
 * Builds quick-coding help text. If the value is not a sequence of Tag, the result is just the
 * localized headline. Otherwise it is the headline, a colon, a line break, then one line per tag,
 * sorted by name.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
  public class QuickCodingHelpTextConverter : System.Windows.Data.IValueConverter
  {
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      string headline = (string) UiStrings.Global__Code_selected_text_or_quotation_with_your_most_recently.UiString();
      var codes = value as System.Collections.Generic.IEnumerable<Tag>;
      if (codes == null)
      {
        return headline;
      }

      var sortedCodes = codes.OrderBy(t => t.Name);
      string codelist = string.Empty;
      // Each tag is written as " – name" followed by the writer's newline. TrimEnd removes the
      // final newline, so tags B and A give " – A", a newline, " – B". An empty sequence leaves
      // only the headline and colon.
      using (var writer = new System.IO.StringWriter())
      {
        foreach (Tag tag in sortedCodes)
        {
          writer.WriteLine(string.Format(" – {0}".NlsNeutral(), tag.Name));
        }

        codelist = writer.ToString().TrimEnd();
      }
      return string.Format("{0}:\n{1}".NlsNeutral(), headline, codelist).UiString();
    }

    public object ConvertBack(object value, Type targetType, object parameter,
      System.Globalization.CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    #endregion
  }
}
