/*
 * Declares an object-explorer browser fixed to the CodeTree tree type that also hands a tag
 * collection to its base class, and it owns its own pair of integer application settings plus a
 * user-project dictionary for the last window position.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    public class CodeTreeBrowser : ObjectExplorerBrowser, IRemembersLastWindowPosition
    {
        /// <summary>
        /// Static, so the setting is shared by every instance of this browser; each setting here
        /// has its own GUID.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting =
            new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{AF2EAA8C-B9B0-419D-BF15-8EC1B0E3EBF0}".NlsNeutral()), 1));

        public static readonly ApplicationSetting<int> AutoOpenOptionSetting =
            new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{E770FA40-6F1F-4E66-B02B-BA665B017BF5}".NlsNeutral()), 0));

        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{5ADC611C-DEE0-474E-B752-8DDA25B99B33}".NlsNeutral())));

        /// <summary>
        /// The tags go to the base constructor unchanged; this constructor does no checking of its
        /// own, whether tags is null or empty.
        /// </summary>
        public CodeTreeBrowser(ProjectUiSession session, IUiService service, IEnumerable<Tag> tags) : base(session, service, ObjectExplorerTreeType.CodeTree, tags)
        {
        }

        /// <summary>
        /// Explicit interface implementation that returns the shared static setting, visible only
        /// through an IRemembersLastWindowPosition reference.
        /// </summary>
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;
    }
}
