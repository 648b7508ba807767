/*
 * Code-behind for a preferences view that extends the shared project preferences base, keeping the
 * project UI session it was built for next to the UI service passed to the base.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;

using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public partial class ProjectPreferences : UI.Preferences.ProjectPreferences
	{
		public ProjectUiSession Session { get; }

		public ProjectPreferences()
		{
			InitializeComponent();
		}

		public ProjectPreferences(ProjectUiSession session, IUiService uiService)
			: base(uiService)
		{
			Session = session;

			InitializeComponent();
		}
	}
}
