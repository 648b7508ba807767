using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Properties;

[CompilerGenerated]
[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
public sealed class Settings : ApplicationSettingsBase
{
  private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

  public static Settings Default => defaultInstance;

  [UserScopedSetting]
  [DebuggerNonUserCode]
  [DefaultSettingValue("100")]
  public int CodeNameLength
  {
    get
    {
      return (int)this["CodeNameLength"];
    }
    set
    {
      this["CodeNameLength"] = value;
    }
  }

  [UserScopedSetting]
  [DebuggerNonUserCode]
  [DefaultSettingValue("70")]
  public int QuotationPlainTextLength
  {
    get
    {
      return (int)this["QuotationPlainTextLength"];
    }
    set
    {
      this["QuotationPlainTextLength"] = value;
    }
  }

  [UserScopedSetting]
  [DebuggerNonUserCode]
  [DefaultSettingValue("70")]
  public int InVivoCodeNameLength
  {
    get
    {
      return (int)this["InVivoCodeNameLength"];
    }
    set
    {
      this["InVivoCodeNameLength"] = value;
    }
  }
  
  [UserScopedSetting]
  [DebuggerNonUserCode]
  [DefaultSettingValue("100")]
  public int AdHocNetworkName
  {
    get
    {
      return (int)this["AdHocNetworkName"];
    }
    set
    {
      this["AdHocNetworkName"] = value;
    }
  }
}
