/*
 * Exposes stored settings: application values by Guid, and for one project library, project values
 * in nested Guid-keyed dictionaries.
 */
using RENVETIX.ElsaTia.Model.Core;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Settings
{
    public interface ISettingsDiagnostics
    {
        IDictionary<Guid, ApplicationSettingValue> GetApplicationSettingValues();

        IDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> GetProjectSettingValues(Guid projectLibraryId);
    }
}
