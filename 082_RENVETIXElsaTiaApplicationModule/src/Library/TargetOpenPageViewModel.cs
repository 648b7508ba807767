using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.FileSystemDialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
  /// <summary>
  /// Wizard page for switching to a library that already exists in a chosen folder.
  /// </summary>
  public class TargetOpenPageViewModel : BaseTargetViewModel
  {
    public TargetOpenPageViewModel(LibraryLocationConfiguration configuration,
                                   LibraryLocationValidator validator,
                                   IUiService service) : base(configuration, validator, service)
    {
    }

    public override void InitializeUI()
    {
      CanNavigateToNextPage = CheckPageValid();
    }

    public string LibraryLocation
    {
      get { return Configuration.LocationForNewLibrary; }
      set
      {
        Validator.Reset();
        Configuration.LocationForNewLibrary = value;
        if (!string.IsNullOrEmpty(value))
        {
          Validator.ValidateNewPath(value);
        }
        OnPropertyChanged(nameof(LibraryLocation));
        HasValidationError = Validator.HasError;
        ErrorDefinition = HasValidationError ? Validator.ErrorDefinition() : null;
        CanNavigateToNextPage = CheckPageValid();
      }
    }

    protected override void ExistingLocation_Execute()
    {
      string initialPath = string.IsNullOrEmpty(Configuration.LocationForNewLibrary) ? Configuration.LastUsedPath : Configuration.LocationForNewLibrary;
      string path;
      if (UiService == null)
      {
        path = FileDialogHelper.BrowserFolder(null, (string)UiStrings.Global__Choose_Library_Location.UiString(), null, initialPath);
      }
      else
      {
        ChooseDirectoryParameter param = new ChooseDirectoryParameter();
        param.DialogTitle = UiStrings.Global__Choose_Library_Location;
        param.DefaultDirectory = initialPath;
        path = UiService.AskForDirectoryName(param);
      }

      // An empty result means the dialog was cancelled; the chosen path is kept.
      if (!string.IsNullOrEmpty(path))
      {
        Configuration.LastUsedPath = path;
        LibraryLocation = path;
      }
    }

    public override UiString PageTitle => UiStrings.Global__Open_an_existing_library.UiString();

    public override PageKey KeyForNextPage => PageKey.SummaryOpen;

    private bool CheckPageValid()
    {
      return !HasValidationError && !string.IsNullOrEmpty(LibraryLocation);
    }
  }
}
