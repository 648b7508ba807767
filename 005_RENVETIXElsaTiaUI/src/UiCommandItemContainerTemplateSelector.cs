/*
 * Chooses the item container template by item type: UiCommand items get UiCommandTemplate,
 * SeparatorUiCommand items get SeparatorTemplate, and anything else gets the base selector's
 * choice.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI
{
   /// <summary>
   /// A template selector for UiCommands in RibbonGroups and MenuItems.
   /// </summary>
   public class UiCommandItemContainerTemplateSelector : ItemContainerTemplateSelector
   {
      public DataTemplate UiCommandTemplate { get; set; }
      public DataTemplate SeparatorTemplate { get; set; }

      /// <summary>
      /// The UiCommand test runs first; a template property left unset is returned as null.
      /// </summary>
      public override DataTemplate SelectTemplate(object item, ItemsControl parentItemsControl)
      {
         return item is UiCommand
            ? UiCommandTemplate
            : (item is SeparatorUiCommand ? SeparatorTemplate : base.SelectTemplate(item, parentItemsControl));
      }
   }
}
