using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Converters
{
  /// <summary>Convert collection of tags to ToolTip Text for QuickQoding toggle button</summary>
  public class QuickCodingHelpTextConverter : IValueConverter
  {
    /// <summary>
    /// Converts a value.
    /// </summary>
    /// <param name="value">The value produced by the binding source.</param>
    /// <param name="targetType">The type of the binding target property.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>
    /// A converted value. If the method returns null, the valid null value is used.
    /// </returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var title = (string)UiStrings.Global__Code_selected_text_or_quotation_with_your_most_recently.UiString();

      var tags = value as System.Collections.Generic.IEnumerable<Tag>;
      // Anything that is not a Tag sequence, null included, gives a tooltip with only the title
      // line.
      if (tags == null)
        return title;

      string tagsText;
      using (var sw = new StringWriter())
      {
        // Tags are listed by name, so the order of the bound collection has no effect.
        foreach (var t in tags.OrderBy(t => t.Name))
          sw.WriteLine(string.Format(" - {0}".NlsNeutral(), t.Name));
        // TrimEnd removes the line break left after the last entry. An empty collection still
        // gives the title, a colon and an empty line.
        tagsText = sw.ToString().TrimEnd();
      }

      return string.Format("{0}:\n{1}".NlsNeutral(), title, tagsText).UiString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
