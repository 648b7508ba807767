using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

//  Toggle button where you can determine the value when toggle
//  is triggered by Click (CheckBox property is for this, so no management is needed)
public class ManualToggleButton : ToggleButton
{
	/// <summary>
	/// In Press mode Click fires at once and the base handler is skipped, so it neither captures
	/// the mouse nor toggles.
	/// </summary>
	protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
	{
		if (ClickMode == ClickMode.Press)
		{
			OnClick();
			return;
		}

		base.OnMouseLeftButtonDown(e);
	}

	//  Don't toggle, only trigger Click
	protected override void OnClick()
	{
		// Raising Click without the base OnClick skips the toggle; IsChecked is left to its
		// binding or setter.
		var newEventArgs = new RoutedEventArgs(ClickEvent, this);
		RaiseEvent(newEventArgs);

		// try  to invoke the ICommand
		var command = Command;
		if (command != null)
		{
			var parameter = CommandParameter;
			var target = CommandTarget;

			// Routed commands fall back to this button as target when CommandTarget is unset.
			if (command is RoutedCommand)
			{
				if (target == null)
				{
					target = this;
				}
				if (((RoutedCommand)command).CanExecute(parameter, target))
				{
					((RoutedCommand)command).Execute(parameter, target);
				}
			}
			else if (command.CanExecute(parameter))
			{
				// Plain commands run only when CanExecute allows; CommandTarget is ignored.
				command.Execute(parameter);
			}
		}
	}

}
