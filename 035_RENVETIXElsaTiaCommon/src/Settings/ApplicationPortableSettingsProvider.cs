/*
 * Settings provider that writes application-scoped settings into the settings file under the
 * program-data folder.
 */
using System.Configuration;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Common.Settings
{
  public class ApplicationPortableSettingsProvider: PortableSettingsProvider
  {
    public ApplicationPortableSettingsProvider ()
    {
    }

    protected override string GetAppPath ()
    {
      return FolderManager.Current.SpecialFolderATLASProgramData ();
    }

    public override bool SavesApplicationSettings ()
    {
      return true;
    }
    public override void SelectSettings ( SettingsPropertyValueCollection settingsColl )
    {
      Contract.RequiresNotNull ( settingsColl, "settingsColl" );
      foreach ( SettingsPropertyValue subItem in settingsColl )
      {
        // Only values whose own provider reports SavesApplicationSettings are written into the
        // document; the base SetPropertyValues then saves it.
        if ( ( ( PortableSettingsProvider ) subItem.Property.Provider ).SavesApplicationSettings () )
        {
          SetSetting ( subItem );
        }
      }
    }
  }
}
