/*
 * Supplies the welcome page of the library wizard, which shows where the current library is and
 * leads to the action page.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
  public class WelcomePageViewModel : BasePageViewModel
  {
    #region ctor

    public WelcomePageViewModel(LibraryLocationConfiguration configuration) : base(configuration)
    {
    }

    #endregion 

    #region ->BasePageViewModel

    /// <summary>
    /// The welcome page shows no title.
    /// </summary>
    public override UiString PageTitle => UiString.Empty;

    #endregion  

    #region -->Properties

    /// <summary>
    /// Shows a localized label when the library is at the default base location, otherwise the raw
    /// folder path.
    /// </summary>
    public UiString CurrentLibraryLocation
    {
      get
      {
        if(Configuration.CurrentBaseLocation == Configuration.DefaultBaseLocation)
        {
          return UiStrings.Global__Default_Library_Location.UiString();
        }
        else
        {
          return (UiString)Configuration.CurrentBaseLocation;
        }
      }
    }

    /// <summary>
    /// Shows the current library's folder in the file explorer.
    /// </summary>
    public void OpenFileUri()
    {
      OpenExplorer(Configuration.CurrentBaseLocation);
    }

    #endregion

    #region --->Navigation

    public override PageKey KeyForNextPage
    {
      get { return PageKey.Action; }
    }

    #endregion 
  }
}
