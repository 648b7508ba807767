/*
 * View model for a task dialog that lists options and reports the chosen one as a button click.
 * Setting SelectedOption to a new value raises PropertyChanged and then ButtonClicked with
 * MessageResult.OK, so picking an option acts like pressing OK for any listener. The accept,
 * reject and focus hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.UI.Controls
{
	public class TaskDialogViewModel : IDialogButtonsModel, IDialogButtonsClick, INotifyPropertyChanged
	{
		private List<UiString> _Options;

		private int _SelectedOption;

		public List<UiString> Options
		{
			get
			{
					return _Options;
			}
			set
			{
					// Compares references, so assigning the same list object again raises no
					// notification even if its contents changed.
					bool isChanged = _Options != value;
					_Options = value;
					if (isChanged)
					{
						OnPropertyChanged("Options");
					}
			}
		}

		public int SelectedOption
		{
			get
			{
					return _SelectedOption;
			}
			set
			{
					bool isChanged = _SelectedOption != value;
					_SelectedOption = value;
					if (isChanged)
					{
							// Only a real change raises the click; setting the same index again
							// does nothing.
							OnPropertyChanged("SelectedOption");
							if (this.ButtonClicked != null)
							{
									this.ButtonClicked(this, MessageResult.OK);
							}
					}
			}
		}

		public event EventHandler<MessageResult> ButtonClicked;

		public TaskDialogViewModel(List<UiString> options)
		{
			_Options = options;
			// Starts at -1 through the field, bypassing the setter, so nothing is selected and no
			// click is raised; any later selection, even index 0, counts as a change.
			_SelectedOption = -1;
		}
		public void Content_AcceptEnabled(object sender, bool e)
		{
		}

		public void Content_RejectEnabled(object sender, bool e)
		{
		}

		public void SetFocus()
		{	
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
					this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
