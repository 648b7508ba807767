using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

/// <summary>
/// Checkbox whose new state goes through ChangeChecked first, so handlers can approve, replace or
/// cancel it before IsChecked changes.
/// </summary>
public class ManualCheckBox : System.Windows.Controls.CheckBox
{
	//  Custom event that is raised before changing IsChecked property.
	public event EventHandler<ChangeCheckedEventArgs> ChangeChecked;

	//  Triggered by mouse click.
	protected override void OnToggle()
	{
		// Toggle cycle: true goes to null when three-state, else false; false and null both go to
		// true. Example: IsChecked null gives HasValue false... so null goes to false, false goes
		// to true.
		bool? newValue = IsChecked == true ? (IsThreeState ? null : false) : IsChecked.HasValue;

		// SetCurrentValue keeps any binding on IsChecked; a cancel leaves the value untouched.
		if (OnChangeChecked(InputType.Mouse, ChangeType.Toggle, ref newValue))
			SetCurrentValue(IsCheckedProperty, newValue);
	}

	//  Triggered by plus or minus key.
	protected override void OnKeyDown(KeyEventArgs e)
	{
		bool? isChecked;

		// Both the main keyboard and numeric keypad plus and minus keys count; every other key
		// keeps the base behaviour.
		if (e.Key == Key.OemPlus || e.Key == Key.Add)
			isChecked = true;
		else if (e.Key == Key.OemMinus || e.Key == Key.Subtract)
			isChecked = false;
		else
			isChecked = null;

		if (isChecked != null)
		{
			if (OnChangeChecked(InputType.Keyboard, ChangeType.Set, ref isChecked))
			{
				// Handled stops the base class from also toggling on this key, and clearing
				// IsPressed drops any pressed look left by a space key press.
				e.Handled = true;
				IsPressed = false;
				SetCurrentValue(IsCheckedProperty, isChecked);
			}
		}
		else
			base.OnKeyDown(e);
	}

	/// <summary>
	/// Returns false only when a handler cancels; with no subscribers the proposed value is used
	/// unchanged. A handler may replace isChecked, including with null.
	/// </summary>
	private bool OnChangeChecked(InputType inputType, ChangeType changeType, ref bool? isChecked)
	{
		// Copying the delegate first keeps the null check and the call on the same subscriber
		// list.
		var onChecked = ChangeChecked;

		if (onChecked == null)
			return true;

		var e = new ChangeCheckedEventArgs(this, inputType, changeType, isChecked);

		onChecked(this, e);

		if (e.Cancel)
			return false;

		isChecked = e.NewValue;

		return true;
	}

	//  Describes the toggle operation that triggered the event.
	public enum ChangeType
	{
		//  Toggle between the false, true and null values.
		Toggle,

		//  Set to either false or true.
		Set
	}

	//  Describes the input that produced the event.
	public enum InputType
	{
		//  Via plus or minus key.
		Keyboard,

		// Via mouse click.
		Mouse
	}

	//  Event arguments for the event.
	public class ChangeCheckedEventArgs : CancelEventArgs
	{
		//  CheckBox generating the event.
		public ManualCheckBox CheckBox { get; }

		//  Contains the InputType of the operation.
		public InputType  InputType { get; }

		//  Contains the ChangeType of the operation.
		public ChangeType ChangeType { get; }

		//  Contains the IsChecked value before the event was raised.
		public bool?      CurrentValue { get; }

		//  Value that IsChecked property will have if event is handled and not canceled.
		public bool? NewValue { get; set; }

		internal ChangeCheckedEventArgs(ManualCheckBox checkBox, InputType inputType, ChangeType changeType, bool? newValue)
		{
			Contract.RequiresNotNull(checkBox, nameof(checkBox));
			CheckBox    = checkBox;
			InputType   = inputType;
			ChangeType  = changeType;
			// CurrentValue is read here, before the new value is applied.
			CurrentValue = checkBox.IsChecked;
			NewValue     = newValue;
		}
	}
}
