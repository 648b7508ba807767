/*
 * Picks the item template for a column type list entry by its runtime type: subtitles and
 * separators get their own templates, and any other item, null included, gets TextItemTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;

public class SurveyColumnTypeComboBoxItemTemplateSelector : DataTemplateSelector
{
   public DataTemplate TextItemTemplate { get; set; }

   public DataTemplate SubtitleItemTemplate { get; set; }

   public DataTemplate SeparatorItemTemplate { get; set; }

   public override DataTemplate SelectTemplate
   (
      object item,
      DependencyObject container
   )
   {
      if (item is SurveyColumnTypeSubtitle)
      {
         return SubtitleItemTemplate;
      }

      if (item is SurveyColumnTypeSeparator)
      {
         return SeparatorItemTemplate;
      }

      return TextItemTemplate;
   }
}
