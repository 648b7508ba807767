/*
 * Backs the welcome screen's information panel. It holds the session and two wide project icons as
 * dependency properties that its XAML binds to, and sends user actions on to project creation,
 * project import, the preferences dialog and sign-out. ParentLoaded must run before any handler
 * fires, because the handlers use the Session and UiService it stores. Icons are chosen from the
 * current high-contrast mode, both at load and whenever ColorThemeChanged is called. The avatar
 * popup is opened and closed through key-frame animations rather than by setting IsOpen directly.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.License.Views;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.Internals
{
  /// <summary>
  /// Interaction logic for WelcomeControlInformationControl.xaml
  /// </summary>
  public partial class WelcomeControlInformationControl : System.Windows.Controls.UserControl
  {

    private IUiService UiService;
    /// <summary>
    /// Set while an import runs, so a second click during the file dialog or the import returns at
    /// once.
    /// </summary>
    private bool IsImportInProgress;

    public static readonly System.Windows.DependencyProperty SessionProperty = System.Windows.DependencyProperty.Register(nameof(Session), typeof(ApplicationUiSession), typeof(WelcomeControlInformationControl), new PropertyMetadata(null));


    public static readonly DependencyProperty NewProjectWideIconProperty =
      DependencyProperty.Register(nameof(NewProjectWideIcon), typeof(BitmapSource), typeof(WelcomeControlInformationControl), new PropertyMetadata(null));

    public static readonly DependencyProperty ImportProjectWideIconProperty =
      DependencyProperty.Register(nameof(ImportProjectWideIcon), typeof(BitmapSource), typeof(WelcomeControlInformationControl), new PropertyMetadata(null));
    
    /// <summary>
    /// Defaults to true when nothing sets it.
    /// </summary>
    public static readonly DependencyProperty IsMainWindowActiveProperty = DependencyProperty.Register(nameof(IsMainWindowActive), typeof(bool), typeof(WelcomeControlInformationControl), new PropertyMetadata(true));



    public WelcomeControlInformationControl()
    {
      // The control is its own binding source, so XAML bindings resolve against Session, the icon
      // properties and IsMainWindowActive. It is set before InitializeComponent so bindings
      // created while loading already see it.
      this.DataContext = this;
      InitializeComponent();
    }


    /// <summary>
    /// Stores the session and UI service that the click handlers depend on, then picks the icons
    /// for the current theme.
    /// </summary>
    public void ParentLoaded(IUiService service, ApplicationUiSession session)
    {
      this.Session = session;
      this.UiService = service;

      DetermineHighlightIcons();
    }


    public ApplicationUiSession Session
    {
      get { return (ApplicationUiSession)GetValue(SessionProperty); }
      set { SetValue(SessionProperty, value); }
    }

    public BitmapSource NewProjectWideIcon
    {
      get { return (BitmapSource)GetValue(NewProjectWideIconProperty); }
      set { SetValue(NewProjectWideIconProperty, value); }
    }

    public BitmapSource ImportProjectWideIcon
    {
      get { return (BitmapSource)GetValue(ImportProjectWideIconProperty); }
      set { SetValue(ImportProjectWideIconProperty, value); }
    }


    public bool IsMainWindowActive
    {
      get { return (bool)GetValue(IsMainWindowActiveProperty); }
      set { SetValue(IsMainWindowActiveProperty, value); }
    }


    /// <summary>
    /// Only the high-contrast mode read from ColorThemeManager matters here; the passed option is
    /// not consulted.
    /// </summary>
    public void ColorThemeChanged(ColorThemeOption option)
    {
      DetermineHighlightIcons();

    }

    private void AvatarImage_MouseDown(object sender, MouseButtonEventArgs e)
    {
      // The popup is placed relative to whichever element was clicked.
      AvatarPopup.PlacementTarget = sender as UIElement;

      var animation = new System.Windows.Media.Animation.BooleanAnimationUsingKeyFrames();
      // Opens the popup after a 0.5 second delay. The animation holds its value, which takes
      // precedence over a local IsOpen setting, so closing must also go through an animation.
      animation.KeyFrames.Add(new System.Windows.Media.Animation.DiscreteBooleanKeyFrame(true, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.5))));

      AvatarPopup.BeginAnimation(Popup.IsOpenProperty, animation);
    }

    private void ShowLicenseInfo_Click(object sender, GenericCommand.ExecuteEventArgs e)
    {
      var animation = new System.Windows.Media.Animation.BooleanAnimationUsingKeyFrames();
      animation.KeyFrames.Add(new System.Windows.Media.Animation.DiscreteBooleanKeyFrame(false, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.05))));
      // Replaces the open animation with one that switches IsOpen to false after 0.05 seconds; a
      // plain assignment would stay hidden behind the held animated value.
      AvatarPopup.BeginAnimation(Popup.IsOpenProperty, animation);

      ShowPropertiesMode(true);
    }

    private void SignOutAndRestart_Click(object sender, GenericCommand.ExecuteEventArgs e)
    {
      // Cached license data is dropped before the restart so the restarted application does not
      // reuse it.
      Session.LicenseService.LicenseManager.ClearCaches();
      Session.RestartApplication();
    }

    private void CreateNewProject(object sender, RoutedEventArgs e)
    {
      ApplicationModules.Common.Dialogs.NewProjectDialog.CreateNewProject(Session, UiService);
    }

    private void ImportProject(object sender, RoutedEventArgs e)
    {

      if (IsImportInProgress) return;

      try
      {
        IsImportInProgress = true;


        // The file dialog filter comes from the import formats the session reports at this moment.
        var queryFormatsResults = QueryProjectImportFormatService.Execute(Session);
        var firstSupportedFormat = queryFormatsResults.GetSupportedFormats().FirstOrDefault();
        var supportedFilesFilter = queryFormatsResults.GetFilter();

        // Starts the dialog in the folder last used for project import or export.
        string? directory = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session, LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, true);

        var openParameters = new OpenFilennameParameters
        {

          DialogTitle = UiStrings.Global__Project_Import.UiString(),
          FileTypeFilter = supportedFilesFilter,
          FilterIndex = 1,
          DefaultDirectory = directory
        };

        var filename = UiService.AskForOpenFileName(openParameters);

        // A null or empty name, or a file that does not exist, skips the import entirely.
        if (filename != null && !string.IsNullOrEmpty(filename) && File.Exists(filename))
        {
          var folderPath = Path.GetDirectoryName(filename);
          // The folder is saved only when it differs from the stored one, compared ignoring case;
          // for example, C:\Data and c:\data count as the same folder.
          if (!directory.Equals(folderPath, StringComparison.InvariantCultureIgnoreCase))
          {
            LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session, LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, folderPath);
          }

          ProjectImportService.Execute(Session, filename, true, UiService);
        }


      }
      finally
      {
        // Reset in finally so an exception from the dialog or the import does not leave later
        // imports blocked.
        IsImportInProgress = false;
      }
    }

    private void OptionsButton_Click(object sender, RoutedEventArgs e)
    {
      ShowPropertiesMode(false);
    }

    private void ReserveSeatButton_Click(object sender, RoutedEventArgs e)
    {
      ShowPropertiesMode(true);
    }

    /// <summary>
    /// Opens the application preferences in a modal dialog with only a close button; with
    /// showLicense true it opens on the license information page.
    /// </summary>
    private void ShowPropertiesMode(bool showLicense)
    {
      var dialogViewModel = new ButtonsViewModel(new ButtonsConfiguration
      {
        IsModal = true,
        ButtonsType = MessageButtons.Empty,
        OKButtonContent = UiStrings.Global__Close,
      });

      var preferencesDialog = new ApplicationPreferencesDialog(Session);

      if (showLicense)
      {
        preferencesDialog.SelectPreference("Elsatia".NlsNeutral(), "LicenseAndVersion".NlsNeutral(), "LicenseInformation".NlsNeutral());
      }

      // 1080 is the width used when no main window is found.
      double width = 1080;
      double mainLeft = 0;
      double mainTop = 0;

      var mainWindow = GetMainWindow();
      if (mainWindow != null)
      {
        // The dialog spans the main window less 20 px on each side. When the window is maximized,
        // its Left and Top are ignored and the offsets count from the origin. For example, a
        // 1280-wide window at Left 100, Top 50 gives width 1240 at (120, 80); maximized, the
        // dialog is placed at (20, 30).
        width = mainWindow.ActualWidth - 40;
        mainLeft = (mainWindow.WindowState == WindowState.Maximized ? 0 : mainWindow.Left) + 20;
        mainTop = (mainWindow.WindowState == WindowState.Maximized ? 0 : mainWindow.Top) + 30;
      }

      preferencesDialog.DialogWidth = width;
      // Height follows this control, 50 px shorter.
      preferencesDialog.DialogHeigth = ActualHeight - 50;

      var dialog = AtlasDialog.ModalDialog(preferencesDialog, string.Empty, dialogViewModel);
      // Manual sizing stops the dialog from resizing to its content, so the width and height set
      // above apply.
      dialog.SizeToContent = SizeToContent.Manual;


      // Both offsets stay 0 when no main window was found, and the service then places the dialog
      // itself. A window whose computed left or top comes out exactly 0 also falls back to that
      // default.
      if (mainLeft != 0 && mainTop != 0)
        UiService.ShowDialog(dialog, new Point(mainLeft, mainTop));
      else
        UiService.ShowDialog(dialog);
    }

    private void DetermineHighlightIcons()
    {
      HighContrastOption option = ColorThemeManager.Current.HighContrastMode;
      // Jumbo picks the dark icon variants; Jumbo2 and every other mode pick the bright ones.
      if (option == HighContrastOption.Jumbo)
      {
        ImportProjectWideIcon = IconLoader.GetImageSource(UI.Resources.Size.size_20, @"UI/Commands/Projects/ImportProjectWide_Dark".NlsNeutral());
        NewProjectWideIcon = IconLoader.GetImageSource(UI.Resources.Size.size_20, @"UI/Commands/Projects/NewProjectWide_Dark".NlsNeutral());
      }
      else if (option == HighContrastOption.Jumbo2)
      {
        ImportProjectWideIcon = IconLoader.GetImageSource(UI.Resources.Size.size_20, @"UI/Commands/Projects/ImportProjectWide_Bright".NlsNeutral());
        NewProjectWideIcon = IconLoader.GetImageSource(UI.Resources.Size.size_20, @"UI/Commands/Projects/NewProjectWide_Bright".NlsNeutral());
      }
      else
      {
        ImportProjectWideIcon = IconLoader.GetImageSource(UI.Resources.Size.size_20, @"UI/Commands/Projects/ImportProjectWide_Bright".NlsNeutral());
        NewProjectWideIcon = IconLoader.GetImageSource(UI.Resources.Size.size_20, @"UI/Commands/Projects/NewProjectWide_Bright".NlsNeutral());
      }
    }

    /// <summary>
    /// Walks up the logical parents from this control, stepping through HitTestTransparentGrid and
    /// WelcomeControl containers, and returns the first Window. It returns null when it reaches a
    /// null parent.
    /// </summary>
    private Window? GetMainWindow()
    {
      var current = Parent;

      while (current != null)
      {
        if (current is Window window)
          return window;

        if (current is HitTestTransparentGrid grid)
          current = grid.Parent;
        else if (current is WelcomeControl control)
          current = control.Parent;
      }

      return null;
    }
  }
}
