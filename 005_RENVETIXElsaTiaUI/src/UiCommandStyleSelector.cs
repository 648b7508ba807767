/*
 * Picks UiCommandStyle for UiCommand items, SeparatorStyle for SeparatorUiCommand items and the
 * base StyleSelector's result for any other item, testing UiCommand first.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI
{
   public class UiCommandStyleSelector : StyleSelector
   {
      public Style UiCommandStyle { get; set; }
      public Style SeparatorStyle { get; set; }

      public override Style SelectStyle(object item, DependencyObject container)
      {
         return item is UiCommand
            ? UiCommandStyle
            : (item is SeparatorUiCommand ? SeparatorStyle : base.SelectStyle(item, container));
      }
   }
}
