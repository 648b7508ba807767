/*
 * Backs the wizard page that picks the target of a library move: either the default location or a
 * folder the user chooses. The two option properties stay mutually exclusive by writing each
 * other's backing field. Each records the choice in the shared LibraryLocationConfiguration, runs
 * the matching LibraryLocationValidator check and calls UpdatePageUI. UpdatePageUI copies the
 * validator's result into the page state. CheckPageValid decides whether the wizard may go on to
 * the move summary.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.FileSystemDialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
  public class TargetMovePageViewModel : BaseTargetViewModel
  {
    #region ctor

    public TargetMovePageViewModel(LibraryLocationConfiguration configuration, 
                                   LibraryLocationValidator validator,
                                   IUiService service) : base(configuration, validator, service)
    {
    }

    #endregion 

    #region -->Public

    public override void InitializeUI()
    {
      // Computed before the options are restored. The option setters recompute it through
      // UpdatePageUI, and the value stays as is if UseDefaultLocation holds neither True nor
      // False.
      CanNavigateToNextPage = CheckPageValid();
      // When the default can't be offered, the custom folder option is forced whatever the stored
      // choice.
      if (DefaultLibraryPossible)
      {
        if (Configuration.UseDefaultLocation == UseDefaultLibrary.True)
        {
          UseDefaultLibrarySelected = true;
        }
        else if (Configuration.UseDefaultLocation == UseDefaultLibrary.False)
        {
           UseLibraryLocationSelected = true; 
        }
      }
      else
      {
        UseLibraryLocationSelected = true;
      }
    }

    #endregion

    #region ->BaseTemplateViewModel

    public override bool DefaultLibraryPossible
    {
      // The default is offered only while the library is not already at the default base location.
      get { return Configuration.CurrentBaseLocation != Configuration.DefaultBaseLocation; }
    }

    #endregion

    #region -->Properties & Methods

    private bool _UseDefaultLibrarySelected;
    public bool UseDefaultLibrarySelected
    {
      get { return _UseDefaultLibrarySelected; }
      set 
      {  
        _UseDefaultLibrarySelected = value;
        // Sets the other field directly, so that its setter and its validation side effects do not
        // run. Setting false only flips the fields and raises the notification.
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
          // An empty path clears earlier errors, for example from default validation, so no stale
          // error shows until a folder is entered.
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

    private bool _KeeyLibraryChecked;
    public bool KeeyLibraryChecked
    {
      get { return _KeeyLibraryChecked; }
      set 
      { 
        _KeeyLibraryChecked = value;
        // Checked means keep, so DeleteLibrary is the inverse: checked gives false.
        Configuration.DeleteLibrary = !KeeyLibraryChecked;
      }
    }

    public string NewLibraryLocation
    {
      get { return Configuration.LocationForNewLibrary; }
      set 
      {
        // Resetting first drops the previous path's errors. An empty value is left unvalidated,
        // and CheckPageValid then blocks the custom option.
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

    public override UiString PageTitle 
    {
      get { return UiStrings.Global__Move_current_library_to_a_new_location.UiString(); }
    }
    #endregion 

    #region Commands

    protected override void NewLocation_Execute()
    {
      // The browser starts at the new location if one is already chosen, otherwise at the last
      // used path.
      string initialPath = Configuration.LastUsedPath;
      if(!string.IsNullOrEmpty(Configuration.LocationForNewLibrary))
      {
        initialPath = Configuration.LocationForNewLibrary;
      }
      string newpath = string.Empty;
      // Without a UI service the folder browser helper is used directly.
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

      // An empty result, such as from a cancelled dialog, leaves the current location unchanged.
      if(!string.IsNullOrEmpty(newpath))
      {
        NewLibraryLocation = newpath;
      }
    }

    #endregion 

    #region --->Navigation

    public override PageKey KeyForNextPage
    {
      get { return PageKey.SummaryMove; }
    }

    private void UpdatePageUI()
    {
      // HasValidationError must be set before CheckPageValid, which reads it.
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
        // With the default selected there is no custom folder to warn about, so the path warnings
        // are cleared.
        if(UseDefaultLibrarySelected)
        {
          LibraryPathPublicAccessible = false;
          LibraryPathOnNetworkDrive = false;
        }
        else
        {
          LibraryPathPublicAccessible = Validator.PublicAccessible(NewLibraryLocation);
          LibraryPathOnNetworkDrive = Validator.PathOnNetworkDrive(NewLibraryLocation);
        }
      }
    }

    /// <summary>
    /// Example: with the custom option selected and an empty path, the result is false. With the
    /// default selected and no errors, it is true.
    /// </summary>
    private bool CheckPageValid()
    {
      if(HasValidationError)
      {
        return false;
      }
      if(UseDefaultLibrarySelected)
      {
        return true;
      }
      else
      {
        return UseLibraryLocationSelected && !string.IsNullOrEmpty(NewLibraryLocation);
      }
    }

    #endregion 
  }
}
