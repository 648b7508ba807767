/*
 * Picks a container template per menu item: HeaderTemplate for IMenuCommandItem headers, Template
 * for other command items, and null for anything that is not an IMenuCommandItem.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
  public class ContextMenuItemContainerTemplateSelector : ItemContainerTemplateSelector
  {
    public ItemContainerTemplate Template { get; set; }

    public ItemContainerTemplate HeaderTemplate { get; set; }

    public override DataTemplate SelectTemplate(Object item, ItemsControl parentItemsControl)
    {
      var menuitem = item as IMenuCommandItem;
      if (menuitem == null)
        return null;

      if (menuitem.IsHeader)
        return HeaderTemplate;
      else
        return Template;
    }
  }
}
