using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Fluent;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

//  Toggle button where you can determine the value when toggle
//  is triggered by Click (CheckBox property is for this, so no management is needed)
public class ManualRibbonToggleButton : Fluent.ToggleButton
{
	//  Don't toggle, only trigger Click
	protected override void OnClick()
	{
		// Raising Click without calling the base OnClick skips the toggle, so IsChecked changes
		// only through its own binding or setter.
		var newEventArgs = new RoutedEventArgs(ClickEvent, this);
		RaiseEvent(newEventArgs);

		// try  to invoke the ICommand
		var command = Command;
		if (command != null)
		{
			var parameter = CommandParameter;
			var target = CommandTarget;

			// Routed commands need a target for routing; this button is used when CommandTarget is
			// unset.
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
				// Plain commands ignore CommandTarget and run only when CanExecute allows.
				command.Execute(parameter);
			}
		}
	}

}
