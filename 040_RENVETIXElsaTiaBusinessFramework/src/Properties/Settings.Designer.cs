using System.CodeDom.Compiler;
using System.Configuration;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Properties
{
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.3.0")]
  internal sealed class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

    public static Settings Default
    {
      get
      {
        return defaultInstance;
      }
    }
  }
}
