using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
	/// <summary>
	/// Asks for the name of a new project and creates it through <see cref="CreateProjectViewModel"/>;
	/// the created project is then opened.
	/// </summary>
	public partial class NewProjectDialog : DialogContentUserControl
	{
		private readonly CreateProjectViewModel ViewModel;

		public NewProjectDialog(CreateProjectViewModel viewModel)
		{
			ViewModel = viewModel;
			DataContext = viewModel;
			InitializeComponent();
		}

		public override void SetFocus()
		{
			ProjectNameBox.Focus();
		}

		private void CreateButton_Click(object sender, RoutedEventArgs e)
		{
			ViewModel.CreateProject_Execute();
			AcceptDialog();
		}

		/// <summary>
		/// Shows the dialog; the project that it creates is opened in the program.
		/// </summary>
		public static void CreateNewProject(ApplicationUiSession session, IUiService uiService)
		{
			var viewModel = new CreateProjectViewModel(session, uiService);
			viewModel.ProjectCreated += (sender, e) => session.OpenProjectAsync(e.ProjectLibraryId, uiService, true);
			viewModel.Validate();
			uiService.ShowDialog(AtlasDialog.ContentDefinedDialog(new NewProjectDialog(viewModel), UiStrings.Global__New_Project.UiString()));
		}
	}
}
