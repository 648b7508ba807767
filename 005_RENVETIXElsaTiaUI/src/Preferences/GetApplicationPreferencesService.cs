using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// The parent service of all services that provide application preferences.
/// </summary>
public abstract class GetApplicationPreferencesService
    : GetPreferencesService<ApplicationUiSession, ApplicationPreferences>
{
    /// <summary>
    /// Called by application code to get the application preferences, merged from every provider.
    /// </summary>
    /// <param name="session">The application session.</param>
    /// <param name="uiService">The UI service to use in calculating the preferences.</param>
    /// <returns>The merged application preferences.</returns>
    public static ApplicationPreferences Execute(ApplicationUiSession session, IUiService uiService)
    {
        session.RequiresNotNull();
        uiService.RequiresNotNull();

        var parameters = new Parameters(session, uiService);
        session.ExecuteMultipleProviderService<GetApplicationPreferencesService, Parameters>(parameters);

        foreach (ApplicationPreferences preferences in parameters.Preferences)
            preferences.SetDataContext();

        // The application's own preferences keep every entry, also those hidden on a project's
        // backstage.
        return PreferencesBase.Merge<ApplicationPreferences>(parameters.Preferences, false);
    }
}
