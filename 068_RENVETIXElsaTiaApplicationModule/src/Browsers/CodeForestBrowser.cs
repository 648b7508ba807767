/*
 * Declares an object-explorer browser fixed to the CodeForest tree type, together with its
 * settings: two application-wide integer settings and a user-project dictionary that holds the
 * last window position and is exposed through IRemembersLastWindowPosition.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    public class CodeForestBrowser : ObjectExplorerBrowser, IRemembersLastWindowPosition
    {
        public static readonly ApplicationSetting<int> OpenOptionSetting =
            new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{EE559DBF-0C7D-42ED-A129-1558C7241E63}".NlsNeutral()), 1));

        public static readonly ApplicationSetting<int> AutoOpenOptionSetting =
            new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{949A284A-F74E-487B-BB2A-F9831AECE235}".NlsNeutral()), 0));

        /// <summary>
        /// Private and static, so every instance shares this one definition and its fixed GUID.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{B26ABF7A-F5E7-47CA-8D2A-387BCEAF5919}".NlsNeutral())));

        /// <summary>
        /// Adds no logic of its own; the session and UI service pass straight to the base, and only
        /// the tree type given here sets the browser's behaviour.
        /// </summary>
        public CodeForestBrowser(ProjectUiSession session, IUiService service) : base(session, service, ObjectExplorerTreeType.CodeForest)
        {
        }

        /// <summary>
        /// Explicit interface implementation, so the setting can be reached only through an
        /// IRemembersLastWindowPosition reference.
        /// </summary>
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;
    }
}
