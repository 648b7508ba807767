/*
 * Selectable column type entry whose Text is the localized name that SurveyColumnTypeHelper maps
 * to a type index; enabled by default.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;

public class SurveyColumnTypeText : SurveyColumnTypeBaseElement
{
   public static readonly DependencyProperty TextProperty =
      DependencyProperty.Register(nameof(Text), typeof(string), typeof(SurveyColumnTypeText), new PropertyMetadata(string.Empty));

   public SurveyColumnTypeText(string text, bool enabled = true) : base(enabled)
   {
      Text = text;
   }

   public string Text
   {
      get { return (string)GetValue(TextProperty); }
      set { SetValue(TextProperty, value); }
   }
}
