/*
 * Heading entry for a group in the column type list, keeping its text in a dependency property and
 * disabled unless the constructor is told otherwise.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;

public class SurveyColumnTypeSubtitle : SurveyColumnTypeBaseElement
{
   public static readonly DependencyProperty TextProperty =
      DependencyProperty.Register(nameof(Text), typeof(string), typeof(SurveyColumnTypeSubtitle), new PropertyMetadata(string.Empty));

   public SurveyColumnTypeSubtitle(string text, bool enabled = false) : base(enabled)
   {
      Text = text;
   }

   public string Text
   {
      get { return (string)GetValue(TextProperty); }
      set { SetValue(TextProperty, value); }
   }
}
