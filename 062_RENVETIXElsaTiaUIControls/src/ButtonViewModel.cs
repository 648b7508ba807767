/*
 * Holds the bindable state of one dialog button (content, command, enabled, visible, default,
 * focused and first-position flags) and raises PropertyChanged only when a setter receives a
 * different value.
 */
using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI.Controls;

public class ButtonViewModel : INotifyPropertyChanged
{
	/// <summary>
	/// Set for the accept button (OK or Yes) that ButtonsViewModel creates.
	/// </summary>
	private bool _IsFirst;

	private bool _IsEnabled;

	private bool _IsDefault;

	private bool _IsVisible;

	private bool _IsButtonFocused;

	private object _ButtonContent;

	public GenericCommand ButtonPressedCommand { get; set; }

	public bool IsFirst
	{
		get
		{
			return _IsFirst;
		}
		set
		{
			bool changed = _IsFirst != value;
			_IsFirst = value;
			if (changed)
			{
				OnPropertyChanged("IsFirst");
			}
		}
	}

	public object ButtonContent
	{
		get
		{
			return _ButtonContent;
		}
		set
		{
			// On object operands != compares references, so a new but equal content object still
			// counts as a change.
			bool changed = _ButtonContent != value;
			_ButtonContent = value;
			if (changed)
			{
				OnPropertyChanged("ButtonContent");
			}
		}
	}

	public bool IsEnabled
	{
		get
		{
			return _IsEnabled;
		}
		set
		{
			bool changed = _IsEnabled != value;
			_IsEnabled = value;
			if (changed)
			{
				OnPropertyChanged("IsEnabled");
			}
		}
	}

	public bool IsDefault
	{
		get
		{
			return _IsDefault;
		}
		set
		{
			bool changed = _IsDefault != value;
			_IsDefault = value;
			if (changed)
			{
				OnPropertyChanged("IsDefault");
			}
		}
	}

	public bool IsVisible
	{
		get
		{
			return _IsVisible;
		}
		set
		{
			bool changed = _IsVisible != value;
			_IsVisible = value;
			if (changed)
			{
				OnPropertyChanged("IsVisible");
			}
		}
	}

	public bool IsButtonFocused
	{
		get
		{
			return _IsButtonFocused;
		}
		set
		{
			bool changed = _IsButtonFocused != value;
			_IsButtonFocused = value;
			if (changed)
			{
				OnPropertyChanged("IsButtonFocused");
			}
		}
	}

	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// The constructor goes through the setters, but no handler can be attached yet, so these
	/// notifications reach nobody.
	/// </summary>
	public ButtonViewModel(object content, GenericCommand command, bool isFirst = false)
	{
		ButtonContent = content;
		ButtonPressedCommand = command;
		IsFirst = isFirst;
		IsVisible = true;
		IsEnabled = true;
		IsDefault = false;
	}

	protected void OnPropertyChanged(string propertyName)
	{
		this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
