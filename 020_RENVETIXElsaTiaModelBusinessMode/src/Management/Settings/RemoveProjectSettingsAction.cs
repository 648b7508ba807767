/*
 * Removes per-user project setting values for one project library, identified by its uuid. If a
 * project session for that library is open, its in-memory values are edited and saved through the
 * session. Otherwise the values are loaded from the local library, edited and written back. A null
 * UserIds or SettingIds widens the selection to every user or every setting found in the loaded
 * values. The result is true when at least one value was removed.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Settings
{
    public class RemoveProjectSettingsAction : ApplicationBusinessAction<bool, NoExecuteParameters>
    {
        private Guid _ProjectLibraryUuid;
        private IEnumerable<Guid> _UserIds;
        private IEnumerable<Guid> _SettingIds;
        public Guid ProjectLibraryUuid
        {
            get
            {
                return _ProjectLibraryUuid;
            }
            set
            {
                // As with the other setters, a change clears validation results; Guid comparison
                // here is by value, unlike the reference checks on the lists.
                bool hasChange = _ProjectLibraryUuid != value;
                _ProjectLibraryUuid = value;
                if (hasChange) ClearValidationResults();

            }
        }
        public IEnumerable<Guid> UserIds
        {
            get
            {
                return _UserIds;
            }
            set
            {
                bool hasChanged = _UserIds != value;
                _UserIds = value;
                if (hasChanged) ClearValidationResults();
            }
        }
        public IEnumerable<Guid> SettingIds
        {
            get
            {
                return _SettingIds;
            }
            set
            {
                bool hasChanged = _SettingIds != value;
                _SettingIds = value;
                if (hasChanged) ClearValidationResults();
            }
        }
        public RemoveProjectSettingsAction(ApplicationSession session, Guid projectLibraryUuid) : base(session)
        {
            ProjectLibraryUuid = projectLibraryUuid;
        }
        protected override TransactionRequirementEnum TransactionRequirement
        {
            get
            {
                return TransactionRequirementEnum.Supports;
            }
        }
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            bool result = false;
            IDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> dic;
            // Only the first session whose current library matches is used.
            ProjectSession ps = Session.ProjectSessions.FirstOrDefault(p => p.CurrentLibrary.Uuid == ProjectLibraryUuid);
            if (ps != null && ps.State != SessionState.Closed && ps.State != SessionState.Closing)
            {
                // Both getters are evaluated and their values discarded before AllSettingValues is
                // read, so whatever they do on access happens first.
                _ = ps.UserSettingValues;
                _ = ps.SharedSettingValues;
                dic = ps.AllSettingValues;
            }
            else
            {
                dic = Session.LocalLibrary.GetProjectSettingValues(ProjectLibraryUuid);
            }
            var userIds = UserIds ?? dic.Keys.ToArray();
            // Without an explicit list, the setting ids are the union over all users: users A with
            // {s1,s2} and B with {s2,s3} give {s1,s2,s3}.
            var settingIds = SettingIds ?? dic.Values.SelectMany(dic => dic.Keys).Distinct().ToArray();
            foreach (var userId in userIds)
            {
                // Requested users absent from the loaded values are skipped rather than causing a
                // failure.
                var userSettingValues = dic.GetValueOrDefault(userId);
                if (userSettingValues != null)
                {
                    foreach (var settingId in settingIds)
                    {
                        result |= userSettingValues.Remove(settingId);
                    }
                }
            }
            // Saves through the session only when dic came from it; otherwise the local library
            // copy is saved.
            if (ps != null && ps.State != SessionState.Closed && ps.State != SessionState.Closing)
            {
                ps.SaveSettings();
            }
            else
            {
                Session.LocalLibrary.SaveProjectSettingValues(ProjectLibraryUuid, dic);
            }
            return result;
        }
    }
}
