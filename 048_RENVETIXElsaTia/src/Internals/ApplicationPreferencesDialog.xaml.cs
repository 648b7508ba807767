/*
 * Hosts the application preferences page in a dialog and supplies its help topic; the session
 * constructor makes the dialog its own binding source, while the parameterless one leaves Session
 * null and DataContext unset.
 */
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Custom;

namespace RENVETIX.ElsaTia.Internals
{
	public partial class ApplicationPreferencesDialog : DialogContentUserControl, IItemWithHelp
	{

		public ApplicationUiSession Session
		{
			get;
		}

		public ApplicationPreferencesDialog()
		{
			InitializeComponent();
		}

		public ApplicationPreferencesDialog(ApplicationUiSession session)
		{
			Session = session;
			// Set before InitializeComponent so the bindings created there resolve against this
			// object and its Session.
			DataContext = this;
			InitializeComponent();
		}

		public void SelectPreference(string categoryName, string groupName = null, string itemName = null)
		{
			PreferencesControl.SelectPreference(categoryName, groupName, itemName);
		}

		public string GetHelpTopic()
		{
			return HelpIdHelper.OptionsId;
		}
	}
}
