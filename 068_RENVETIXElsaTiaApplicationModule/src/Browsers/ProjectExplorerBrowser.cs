/*
 * Supplies the object explorer browser in its project tree form, adding its own open option
 * settings and a per-user, per-project record of the last window position, which is exposed
 * through IRemembersLastWindowPosition.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    public class ProjectExplorerBrowser : ObjectExplorerBrowser, IRemembersLastWindowPosition
    {
        /// <summary>
        /// Both open settings are application-wide integers keyed by fixed GUIDs and default to 1.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid(StringExtensions.NlsNeutral("{86F5D549-9BC1-469C-BBD3-D9C0BEAE45F0}")), 1));

        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid(StringExtensions.NlsNeutral("{B2DF6380-BBBD-407C-B008-AC2EFB7FC27E}")), 1));

        /// <summary>
        /// Private; reachable only through the explicit IRemembersLastWindowPosition.Setting
        /// implementation.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid(StringExtensions.NlsNeutral("{B26ABF7A-F5E7-47CA-8D2A-387BCEAF5917}"))));

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
        {
            get
            {
                return LastWindowPosition;
            }
        }

        /// <summary>
        /// Passes ObjectExplorerTreeType.Project so the base class builds the project tree; no
        /// other setup happens here.
        /// </summary>
        public ProjectExplorerBrowser(ProjectUiSession session, IUiService service)
            : base(session, service, ObjectExplorerTreeType.Project)
        {
        }
    }
}
