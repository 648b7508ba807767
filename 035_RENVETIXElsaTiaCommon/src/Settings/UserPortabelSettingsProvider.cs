/*
 * Settings provider that writes user-scoped settings into the settings file under the per-user
 * application-data folder.
 */
using System.Configuration;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Common.Settings
{
  public class UserPortabelSettingsProvider: PortableSettingsProvider
  {
    public UserPortabelSettingsProvider ()
    {
    }

    protected override string GetAppPath ()
    {
      return FolderManager.Current.SpecialFolderATLASAppData ( false );
    }

    public override bool SavesUserSettings ()
    {
      return true;
    }
    public override void SelectSettings ( SettingsPropertyValueCollection settingsColl )
    {
      Contract.RequiresNotNull ( settingsColl, "settingsColl" );
      foreach ( SettingsPropertyValue subItem in settingsColl )
      {
        // Only values whose own provider reports SavesUserSettings are written, so a value managed
        // by the application provider is skipped here.
        if ( ( ( PortableSettingsProvider ) subItem.Property.Provider ).SavesUserSettings () )
        {
          SetSetting ( subItem );
        }
      }
    }
  }
}
