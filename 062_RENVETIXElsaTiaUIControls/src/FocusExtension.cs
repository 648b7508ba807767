/*
 * Attached IsFocused property that moves keyboard focus to an element when the property becomes
 * true, e.g. through a binding.
 */
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using DebugOut = System.Diagnostics.Debug;

namespace RENVETIX.ElsaTia.UI.Controls
{
	public class FocusExtension
	{
		public static readonly DependencyProperty IsFocusedProperty = 
			DependencyProperty.RegisterAttached(
				StringExtensions.NlsNeutral("IsFocused"), 
				typeof(bool), 
				typeof(FocusExtension),
				new UIPropertyMetadata(false, OnIsFocusedPropertyChanged));

		public static bool GetIsFocused(DependencyObject obj)
		{
		    return (bool)obj.GetValue(IsFocusedProperty);
		}
  public static void SetIsFocused(DependencyObject obj, bool value)
		{
		    obj.SetValue(IsFocusedProperty, value);
		}

		private static void OnIsFocusedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		    // The cast throws if the property is attached to an object that is not a UIElement.
		    var uie = (UIElement)d;
		    // Only a change to true acts, and setting false does not remove focus; setting true
		    // while it is already true raises no change, so focus is not reapplied.
		    if ((bool)e.NewValue)
		    {
          uie.TryToSetFocus();
          Keyboard.Focus(uie);
		    }
		}
	}
}
