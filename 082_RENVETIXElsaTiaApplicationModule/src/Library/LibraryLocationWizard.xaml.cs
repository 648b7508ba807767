using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	/// <summary>
	/// Leads through choosing a library location: open an existing library, create a new one or
	/// move the current one. Finishing leaves the action to run in <see cref="Configuration"/>;
	/// the caller runs it and restarts the program.
	/// </summary>
	public partial class LibraryLocationWizard : DialogContentUserControl
	{
		private readonly Dictionary<PageKey, BasePageViewModel> Pages;
		private BasePageViewModel CurrentPage;

		public LibraryLocationWizard(ApplicationUiSession session, IUiService uiService, bool recoveryMode)
		{
			RegistryHelper.GetLibraryLocationInfos(AtlasRegistry.Current, out _, out string lastUsedPath, out _);
			Configuration = new LibraryLocationConfiguration
			{
				CurrentBaseLocation = FolderManager.Current.SpecialFolderATLASAppData(),
				DefaultBaseLocation = FolderManager.Current.SpecialFolderATLASAppDataDefault(),
				LastUsedPath = lastUsedPath,
				RecoveryMode = recoveryMode
			};
			var validator = new LibraryLocationValidator(Configuration);
			Pages = new Dictionary<PageKey, BasePageViewModel>
			{
				[PageKey.Welcome] = new WelcomePageViewModel(Configuration),
				[PageKey.Action] = new ActionPageViewModel(Configuration),
				[PageKey.TargetNew] = new TargetNewPageViewModel(Configuration, validator, uiService),
				[PageKey.TargetOpen] = new TargetOpenPageViewModel(Configuration, validator, uiService),
				[PageKey.TargetMove] = new TargetMovePageViewModel(Configuration, validator, uiService),
				[PageKey.SummaryNew] = new SummaryNewLibraryPageViewModel(Configuration),
				[PageKey.SummaryOpen] = new SummaryOpenLibraryPageViewModel(Configuration),
				[PageKey.SummaryMove] = new SummaryMoveLibraryPageViewModel(Configuration),
			};

			InitializeComponent();
			BackButton.Content = UiStrings.LibraryLocationWizard__〳LessThan〵_Back;
			NextButton.Content = UiStrings.LibraryLocationWizard__Next;
			FinishButton.Content = UiStrings.LibraryLocationWizard__Finish;
			CancelButton.Content = UiStrings.Global__Cancel;
			// A wizard for a library that could not be opened starts at the choice of action.
			ShowPage(recoveryMode ? PageKey.Action : PageKey.Welcome);
		}

		/// <summary>
		/// What was chosen; after Finish it holds the action to run.
		/// </summary>
		public LibraryLocationConfiguration Configuration { get; }

		public bool ShowCancelButton
		{
			get => CancelButton.Visibility == Visibility.Visible;
			set => CancelButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
		}

		private void ShowPage(PageKey key)
		{
			if (CurrentPage != null)
			{
				CurrentPage.PropertyChanged -= Page_PropertyChanged;
			}
			CurrentPage = Pages[key];
			CurrentPage.InitializeUI();
			CurrentPage.PropertyChanged += Page_PropertyChanged;

			PageTitle.Text = CurrentPage.PageTitle;
			PageHost.Content = CreateView(key);
			PageHost.DataContext = CurrentPage;
			UpdateButtons();
		}

		private object CreateView(PageKey key)
		{
			switch (key)
			{
				case PageKey.Welcome: return new WelcomePageView { DataContext = CurrentPage };
				case PageKey.Action: return new ActionPageView { DataContext = CurrentPage };
				case PageKey.TargetNew: return new TargetNewPageView { DataContext = CurrentPage };
				case PageKey.TargetOpen: return new TargetOpenPageView { DataContext = CurrentPage };
				// The other pages are shown through the data templates of the wizard's resources.
				default: return CurrentPage;
			}
		}

		private void Page_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			BackButton.IsEnabled = CurrentPage.KeyForPreviousPage != PageKey.None
				&& !(Configuration.RecoveryMode && CurrentPage.KeyForPreviousPage == PageKey.Welcome);
			NextButton.IsEnabled = CurrentPage.KeyForNextPage != PageKey.None && CurrentPage.CanNavigateToNextPage;
			FinishButton.IsEnabled = CurrentPage is BaseSummaryPageViewModel;
		}

		private void Back_Click(object sender, RoutedEventArgs e)
		{
			ShowPage(CurrentPage.KeyForPreviousPage);
		}

		private void Next_Click(object sender, RoutedEventArgs e)
		{
			ShowPage(CurrentPage.KeyForNextPage);
		}

		private void Finish_Click(object sender, RoutedEventArgs e)
		{
			string target = Configuration.UseDefaultLocation == UseDefaultLibrary.True && Configuration.ActionType != LocationActionType.OpenLocation
				? Configuration.DefaultBaseLocation
				: Configuration.LocationForNewLibrary;
			switch (Configuration.ActionType)
			{
				case LocationActionType.OpenLocation:
					Configuration.SwitchLibraryLocationAction = new SwitchLibraryLocationAction(LocalLibraryNamingRule.GetRegistryKey(target), Configuration.LastUsedPath);
					break;
				case LocationActionType.NewLocation:
					Configuration.EstablishNewLibraryLocationAction = new EstablishNewLibraryLocationAction(target, Configuration.CurrentBaseLocation, false, false);
					break;
				case LocationActionType.MoveLocation:
					Configuration.EstablishNewLibraryLocationAction = new EstablishNewLibraryLocationAction(target, Configuration.CurrentBaseLocation, true, Configuration.DeleteLibrary);
					break;
			}
			AcceptDialog();
		}

		private void Cancel_Click(object sender, RoutedEventArgs e)
		{
			CancelDialog();
		}
	}
}
