/*
 * Declares the code co-occurrence browser as an object-explorer browser built on the
 * CodeCooccurrence tree type. It also defines its settings: how its window opens, whether it
 * reopens automatically, and its last window position per user and project.
 */
#nullable enable
using System;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;

public class CodeCooccurrenceBrowser : ObjectExplorerBrowser, UI.IRemembersLastWindowPosition
{
    public CodeCooccurrenceBrowser(UI.ProjectUiSession? session, UI.IUiService service) : base(session, service, ObjectExplorerTreeType.CodeCooccurrence) { }

    static CodeCooccurrenceBrowser()
    {
        // The defaults are RemeberLastState for opening and Never for auto-open. So unless the
        // user changes the auto-open setting, MainWindowOpened does not reopen this browser.
        OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{55F92A91-5C06-4D1D-8FF4-75692FF9E4ED}"), defaultValue: (int)UI.WindowOpenOption.RemeberLastState));
        AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{698257CF-FBCA-4105-9382-7C211E79EC70}"), defaultValue: (int)UI.ToolAutoOpenOptions.Never));
        LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{0FA069B2-3C02-4FBD-A59A-8CD5C672E58F}")));
    }

    public static readonly ApplicationSetting<int> OpenOptionSetting;
    public static readonly ApplicationSetting<int> AutoOpenOptionSetting;
    private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition;

    /// <summary>
    /// The position setting is exposed only through the interface, which lets code that handles
    /// window positions reach it without the browser type.
    /// </summary>
    ProjectSetting<SimpleValueDictionary> UI.IRemembersLastWindowPosition.Setting => LastWindowPosition;
}
