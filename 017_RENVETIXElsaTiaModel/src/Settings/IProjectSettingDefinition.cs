/*
 * Follows the same public and internal split as application settings, except that the internal
 * operations act on a Guid-keyed dictionary of project setting values together with a
 * ProjectSession.
 */
using RENVETIX.ElsaTia.Model.Core;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Settings
{
    public interface IProjectSettingDefinition<TValue>
    {
        Guid Id { get; }
    }

    internal interface IProjectSettingDefinitionInternal<TValue> : IProjectSettingDefinition<TValue>
    {
        /// <summary>
        /// The caller passes in the dictionary that each of these calls reads or changes.
        /// </summary>
        TValue GetValue(IDictionary<Guid, ProjectSettingValue> settingValues, ProjectSession session);

        void SetValue(IDictionary<Guid, ProjectSettingValue> settingValues, ProjectSession session, TValue value);

        void RemoveValue(IDictionary<Guid, ProjectSettingValue> settingValues, ProjectSession session);

        bool HasValue(IDictionary<Guid, ProjectSettingValue> settingValues, ProjectSession session);
    }
}
