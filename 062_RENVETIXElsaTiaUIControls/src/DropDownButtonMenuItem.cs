/*
 * Subclasses the Fluent menu item without adding any members or overrides.
 */
using System.Windows;
using System.Windows.Controls;
using Fluent;

namespace RENVETIX.ElsaTia.UI.Controls
{
  public class DropDownButtonMenuItem : Fluent.MenuItem
    {
    
    }
}
