/*
 * Subclasses the WPF TextBox without adding any members or overrides.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls
{
  public class EntryField : TextBox
    {
     
    }
}
