/*
 * Removes application settings from the session's setting values and then persists the whole
 * remaining set to the local library. A null SettingIds selection removes every setting, while a
 * list removes only the listed ids. The result is true when at least one entry was removed.
 */
using RENVETIX.ElsaTia.Model.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Settings
{
    public class RemoveApplicationSettingsAction : ApplicationBusinessAction<bool, NoExecuteParameters>
    {
        private IEnumerable<Guid> _SettingIds;
        public IEnumerable<Guid> SettingIds
        {
            get
            {
                return _SettingIds;
            }
            set
            {
                // Change is detected by reference, so assigning an equal but different list
                // instance still clears validation results.
                bool hasChanged = _SettingIds != value;
                _SettingIds = value;
                if (hasChanged) ClearValidationResults();
            }
        }
        public RemoveApplicationSettingsAction(ApplicationSession session)
            : this(session, null)
        {
        }
        public RemoveApplicationSettingsAction(ApplicationSession session, IEnumerable<Guid> settingIds)
            : base(session)
        {
            SettingIds = settingIds;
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
            if (SettingIds == null)
            {
                // Keys are copied first because removing from a dictionary while enumerating its
                // keys would throw.
                foreach (Guid uuid in Session.SettingValues.Keys.ToArray())
                {
                    result |= Session.SettingValues.Remove(uuid);
                }
            }
            else
            {
                foreach (Guid uuid in SettingIds)
                {
                    result |= Session.SettingValues.Remove(uuid);
                }
            }
            // Saving happens even when nothing was removed; an empty id list returns false but
            // still writes.
            Session.LocalLibrary.SaveApplicationSettingValues(Session.SettingValues);
            return result;
        }
    }
}
