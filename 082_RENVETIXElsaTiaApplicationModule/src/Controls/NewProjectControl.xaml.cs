/*
 * Hosts the new-project backstage page and works out which help topic applies to the tab that is
 * currently selected.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
	using System.Windows;
	using System.Windows.Controls;
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
	using RENVETIX.ElsaTia.UI;

	public partial class NewProjectControl
		: UserControl
	{
		public NewProjectControl()
		{
			this.DataContext = this;

			this.InitializeComponent();
		}

		public ProjectUiSession Session
		{
			get { return (ProjectUiSession)this.GetValue(SessionProperty); }
			set { this.SetValue(SessionProperty, value); }
		}

		public static readonly DependencyProperty SelectedTabControlProperty =
			DependencyProperty.Register("SelectedTabControl", typeof(TabItem), typeof(NewProjectControl));

		public static readonly DependencyProperty SessionProperty =
            DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(NewProjectControl));

		/// <summary>
		/// Read by GetHelpTopic, where null means no tab is selected and no help topic is returned.
		/// </summary>
		public TabItem SelectedTabControl
		{
			get { return (TabItem)this.GetValue(SelectedTabControlProperty); }
			set { this.SetValue(SelectedTabControlProperty, value); }
		}

		/// <summary>
		/// Returns null when no tab is selected or the tab content is not a LazyBackstageControl.
		/// It returns the import id when the wrapped content is an ImportProjectControl, and the
		/// create-project id for any other content. For example, a tab wrapping a
		/// CreateProjectControl yields CreateNewProjectId.
		/// </summary>
		public string GetHelpTopic()
		{
			if (this.SelectedTabControl == null)
			{
				return null;
			}
			LazyBackstageControl selectedControl = this.SelectedTabControl.Content as LazyBackstageControl;
			if (selectedControl == null)
			{
				return null;
			}
			if (selectedControl.Content is ImportProjectControl)
			{
				return HelpIdHelper.ImportProjectId;
			}
			else
			{
				return HelpIdHelper.CreateNewProjectId;
			}
		}
	}
}
