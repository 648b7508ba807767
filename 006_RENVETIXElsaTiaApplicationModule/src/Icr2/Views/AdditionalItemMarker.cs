/*
 * A dependency object holding a single Context value, so that a binding can target it and keep it
 * current.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

internal class AdditionalItemMarker : DependencyObject
{
   /// <summary>
   /// Registered without metadata, so Context defaults to null until set or bound.
   /// </summary>
   public static readonly DependencyProperty ContextProperty = DependencyProperty.Register("Context", typeof(object), typeof(AdditionalItemMarker));

   public object Context
   {
      get => GetValue(ContextProperty);
      set => SetValue(ContextProperty, value);
   }
}
