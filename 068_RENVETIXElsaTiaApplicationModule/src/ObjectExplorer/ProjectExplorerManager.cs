/*
 * Declares the project explorer manager, a thin ObjectExplorerManager subclass that passes the
 * Project tree type to its base and supplies its own settings and telemetry keys; window and tree
 * handling come from the base.
 */
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using System;
using Core = RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class ProjectExplorerManager : ObjectExplorerManager, IRemembersLastWindowPosition
    {
        #region settings

        /// <summary>
        /// Application-wide integer settings under fixed GUIDs separate from the other explorers',
        /// so this explorer's options don't mix with theirs.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{4F2C8237-3A53-4728-AFEC-6FE835CF1B40}")));
        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{E707C58A-4EA4-492E-9776-97D91BBF1D85}")));

        /// <summary>
        /// Per-user, per-project window position store, exposed only through the explicit
        /// IRemembersLastWindowPosition.Setting.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{EDFF05C7-3229-4E26-8357-CF78F346F341}")));
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        #endregion settings

        #region constructors

        public ProjectExplorerManager(ProjectUiSession session, IUiService service)
            : base(session, service, ObjectExplorerTreeType.Project)
        {
        }

        #endregion

        #region Telemetry

        /// <summary>
        /// Keys under which the base records feature use and duration for this explorer.
        /// </summary>
        protected override TelemetryKey FeatureTelemetryKey => TelemetryKeys.FeatureProjectExplorer;
        protected override TelemetryKey DurationTelemetryKey => TelemetryKeys.DurationProjectExplorer;

        #endregion
    }

}
