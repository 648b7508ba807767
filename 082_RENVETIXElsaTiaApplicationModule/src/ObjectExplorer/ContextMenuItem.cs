/*
 * Describes one context menu entry, a display name plus the command it runs, stored as WPF
 * dependency properties so that bindings can observe changes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
  public class ContextMenuItem : DependencyObject
  {
    public ContextMenuItem(UiString name, GenericCommand command)
    {
      // The constructor writes through the property setters, so both values go into the dependency
      // property store rather than into fields.
      Name = name;
      Command = command;
    }

    public static readonly DependencyProperty NameProperty = DependencyProperty.Register(
      "Name", typeof(UiString), typeof(ContextMenuItem), new PropertyMetadata(UiString.Empty));

    public UiString Name
    {
      get { return (UiString)GetValue(NameProperty); }
      set { SetValue(NameProperty, value); }
    }

    public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
      "Command", typeof(GenericCommand), typeof(ContextMenuItem), new PropertyMetadata(null));

    public GenericCommand Command
    {
      get { return (GenericCommand)GetValue(CommandProperty); }
      set { SetValue(CommandProperty, value); }
    }
  }
}
