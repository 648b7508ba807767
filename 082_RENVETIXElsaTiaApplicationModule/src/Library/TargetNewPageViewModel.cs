/*
 * Backs the wizard page that picks where a new empty library is created: the default location or a
 * chosen folder. It follows the same option, path and validation pattern as the move page and
 * leads to the new-library summary. It offers the default only when no library already occupies
 * the default base location. The option setters store the choice in the shared configuration and
 * validate it. UpdatePageUI and CheckPageValid turn the validator's state into page state.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.FileSystemDialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
  public class TargetNewPageViewModel : BaseTargetViewModel
  {
    #region ctor

    public TargetNewPageViewModel(LibraryLocationConfiguration configuration, 
                                  LibraryLocationValidator validator,
                                  IUiService service) : base(configuration, validator, service)
    {
    }

    #endregion 

    #region -->Public

    public override void InitializeUI()
    {
      if(!DefaultLibraryPossible)
      {
        // Setting the field directly forces the custom option without running validation. A stored
        // True or False then goes through the setters.
        _UseLibraryLocationSelected = true;
      }
      if((Configuration.UseDefaultLocation == UseDefaultLibrary.True))
      {
        UseDefaultLibrarySelected = true;
      }
      else if(Configuration.UseDefaultLocation == UseDefaultLibrary.False)
      {
        UseLibraryLocationSelected = true;
      }
      // Computed last, so it reflects the restored options and their validation.
      CanNavigateToNextPage = CheckPageValid();
    }

    #endregion

    #region ->BaseTemplateViewModel

    public override bool DefaultLibraryPossible
    {
      get
      {
        // The default is not offered when the library already lives there, or when the default
        // folder exists and already contains a library. Example: a custom current location and a
        // missing default folder give true.
        if(Configuration.CurrentBaseLocation == Configuration.DefaultBaseLocation)
        {
          return false;
        }
        string location = Configuration.DefaultBaseLocation;
        if(System.IO.Directory.Exists(location) && Validator.PathContainsLibrary(location))
        {
          return false;
        }
        return true;
      }
    }

    #endregion

    #region -->Properties & Methods

    public string NewLibraryLocation
    {
      get { return Configuration.LocationForNewLibrary; }
      set 
      {
        // Each new path starts from a cleared validator, and an empty path stays unvalidated.
        Validator.Reset();
        Configuration.LocationForNewLibrary = value;
        if(!string.IsNullOrEmpty(value))
        {
          Validator.ValidateNewPath(NewLibraryLocation);
        }
        OnPropertyChanged(nameof(NewLibraryLocation));
        UpdatePageUI();
      }
    }

    private bool _UseDefaultLibrarySelected;
    public bool UseDefaultLibrarySelected
    {
      get { return _UseDefaultLibrarySelected; }
      set 
      {  
        _UseDefaultLibrarySelected = value;
        // Writes the paired field directly to keep the two options exclusive without triggering
        // its setter.
        _UseLibraryLocationSelected = !value;
        if(UseDefaultLibrarySelected)
        {
          Configuration.UseDefaultLocation = UseDefaultLibrary.True;
          Validator.ValidateDefaultLibrary(true);
          UpdatePageUI();
        }
        OnPropertyChanged(nameof(UseLibraryLocationSelected));
      }
    }

    private bool _UseLibraryLocationSelected;
    public bool UseLibraryLocationSelected
    {
      get { return _UseLibraryLocationSelected; }
      set 
      { 
        _UseLibraryLocationSelected = value;
        _UseDefaultLibrarySelected = !value;
        if(UseLibraryLocationSelected)
        {
          Configuration.UseDefaultLocation = UseDefaultLibrary.False;
          // Without a path there is nothing to validate, so earlier errors are cleared.
          if(!string.IsNullOrEmpty(NewLibraryLocation))
          {
            Validator.ValidateNewPath(NewLibraryLocation);
          }
          else
          {
            Validator.Reset();
          }
          UpdatePageUI();
        }
        OnPropertyChanged(nameof(UseLibraryLocationSelected));
      }
    }

    #endregion 

    #region Commands

    protected override void NewLocation_Execute()
    {
      // Browsing starts at the chosen new location if one is set, else at the last used path. An
      // empty result keeps the current location.
      string initialPath = Configuration.LastUsedPath;
      if(!string.IsNullOrEmpty(Configuration.LocationForNewLibrary))
      {
        initialPath = Configuration.LocationForNewLibrary;
      }
      string newpath = string.Empty;
      if(UiService == null)
      {
        newpath = FileDialogHelper.BrowserFolder(null, (string)UiStrings.Global__Choose_Library_Location.UiString(), null, initialPath);
      }
      else
      {
        ChooseDirectoryParameter param = new ChooseDirectoryParameter();
        param.DialogTitle = UiStrings.Global__Choose_Library_Location;
        param.DefaultDirectory = initialPath;
        newpath = UiService.AskForDirectoryName(param);
      }

      if(!string.IsNullOrEmpty(newpath))
      {
        NewLibraryLocation = newpath;
      }
    }
    #endregion 

    #region --->Navigation

    public override UiString PageTitle 
    {
      get { return UiStrings.Global__Create_a_new_empty_library.UiString(); }
    }

    public override PageKey KeyForNextPage
    {
      get { return PageKey.SummaryNew; }
    }

    private void UpdatePageUI()
    {
      HasValidationError = Validator.HasError;
      CanNavigateToNextPage = CheckPageValid();
      if(HasValidationError)
      {
        ErrorDefinition = Validator.ErrorDefinition();
        LibraryPathPublicAccessible = false;
        LibraryPathOnNetworkDrive = false;
      }
      else
      {
        // The public-access and network-drive warnings are derived from the custom path.
        LibraryPathPublicAccessible = Validator.PublicAccessible(NewLibraryLocation);
        LibraryPathOnNetworkDrive = Validator.PathOnNetworkDrive(NewLibraryLocation);
      }
    }

    private bool CheckPageValid()
    {
      if(HasValidationError)
      {
        return false;
      }
      // Reads the stored configuration rather than the option flags. With no errors, a default
      // choice or any non-empty path passes.
      return (Configuration.UseDefaultLocation == UseDefaultLibrary.True) || (!string.IsNullOrEmpty(NewLibraryLocation));
    }

    #endregion 
  }
}
