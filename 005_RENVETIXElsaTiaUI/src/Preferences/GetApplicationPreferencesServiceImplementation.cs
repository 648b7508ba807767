using System;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// An Application preferences provider's service implementation
/// that calls an arbitrary factory function to create application preferences.
/// </summary>
public class GetApplicationPreferencesServiceImplementation(Func<ApplicationUiSession, IUiService, ApplicationPreferences> factory)
    : GetApplicationPreferencesService
{
    /// <summary>
    /// The factory is checked here, so a null factory fails when the provider is built rather than
    /// on its first execution.
    /// </summary>
    private readonly Func<ApplicationUiSession, IUiService, ApplicationPreferences> Factory =
        factory.RequiresNotNull();

    /// <inheritdoc/>
    protected override void InternalExecute(Parameters parameters)
    {
        var preference = Factory(parameters.Session, parameters.UiService);
        // A factory may return null to contribute nothing for this session; passing that on would
        // fail, since AddPreferences rejects null.
        if (preference is not null)
            parameters.AddPreferences(preference);
    }
}
