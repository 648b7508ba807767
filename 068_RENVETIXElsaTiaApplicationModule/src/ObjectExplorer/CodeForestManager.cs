/*
 * Declares the code forest explorer manager, a thin ObjectExplorerManager subclass that passes the
 * CodeForest tree type to its base and supplies its own settings and telemetry keys; all behavior
 * lives in the base.
 */
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using System;
using Core = RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class CodeForestManager : ObjectExplorerManager, IRemembersLastWindowPosition
    {
        #region settings

        /// <summary>
        /// Application-wide integer settings keyed by fixed GUIDs distinct from the other explorer
        /// managers', so each explorer's values stay separate.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{2E9DF0B6-F0C0-4C1A-96AF-04667899AE0C}")));
        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{870E6EA4-C57D-4B8D-AC88-85738C3B3D84}")));

        /// <summary>
        /// Per-user, per-project window position store, exposed only through the explicit
        /// IRemembersLastWindowPosition.Setting.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{5AFDFF0C-5337-4D44-9DFB-13EFB092439B}")));
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        #endregion settings

        #region constructors

        public CodeForestManager(ProjectUiSession session, IUiService service)
            : base(session, service, ObjectExplorerTreeType.CodeForest)
        {
        }

        #endregion


        #region Telemetry

        /// <summary>
        /// Keys under which the base class records feature use and duration.
        /// </summary>
        protected override TelemetryKey FeatureTelemetryKey => TelemetryKeys.FeatureCodeForest;
        protected override TelemetryKey DurationTelemetryKey => TelemetryKeys.DurationCodeForest;

        #endregion

    }

}
