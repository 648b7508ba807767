using System;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// A project preferences provider's service implementation
/// that calls an arbitrary factory function to create project preferences.
/// </summary>
public class GetProjectPreferencesServiceImplementation(Func<ProjectUiSession, IUiService, ProjectPreferences> factory)
    : GetProjectPreferencesService
{
    private readonly Func<ProjectUiSession, IUiService, ProjectPreferences> Factory =
        factory.RequiresNotNull();

    /// <inheritdoc/>
    protected override void InternalExecute(Parameters parameters)
    {
        // The factory receives the project session; a null result adds nothing, since
        // AddPreferences would throw on null.
        var preference = Factory(parameters.Session, parameters.UiService);
        if (preference is not null)
            parameters.AddPreferences(preference);
    }
}
