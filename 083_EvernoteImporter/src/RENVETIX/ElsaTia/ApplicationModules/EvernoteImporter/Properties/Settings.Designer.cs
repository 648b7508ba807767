using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter.Properties;

[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.3.0")]
[CompilerGenerated]
internal sealed class Settings : ApplicationSettingsBase {
    private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));

    public static Settings Default => defaultInstance;
}
