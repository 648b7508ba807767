/*
 * Base for the entries of the column type selection list, holding an Enabled dependency property
 * whose default is true but which the constructor always sets.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;

public class SurveyColumnTypeBaseElement : DependencyObject
{
   public static readonly DependencyProperty EnabledProperty =
      DependencyProperty.Register(nameof(Enabled), typeof(bool), typeof(SurveyColumnTypeBaseElement), new PropertyMetadata(true));

   public SurveyColumnTypeBaseElement(bool enabled)
   {
      Enabled = enabled;
   }

   public bool Enabled
   {
      get { return (bool)GetValue(EnabledProperty); }
      set { SetValue(EnabledProperty, value); }
   }
}
