using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// The parent service of all services that provide project preferences.
/// </summary>
public abstract class GetProjectPreferencesService
    : GetPreferencesService<ProjectUiSession, ProjectPreferences>
{
    /// <summary>
    /// Called by application code to get the preferences that apply to the given session.
    /// </summary>
    /// <param name="session">The user interface session of interest.</param>
    /// <param name="uiService">The UI service to use in calculating the preferences.</param>
    /// <returns>The correct preferences for the given session.</returns>
    public static ProjectPreferences Execute(ProjectUiSession session, IUiService uiService)
    {
        session.RequiresNotNull();
        uiService.RequiresNotNull();

        // need the app preferences to be considered in the merge
        var appParameters = new GetPreferencesService<ApplicationUiSession, ApplicationPreferences>.Parameters(session.ApplicationUiSession, uiService);
        // Application providers run against the application session, not the project session.
        session.ApplicationSession.ExecuteMultipleProviderService<GetApplicationPreferencesService, GetPreferencesService<ApplicationUiSession, ApplicationPreferences>.Parameters>(appParameters);

        var projectParameters = new Parameters(session, uiService);
        session.ExecuteMultipleProviderService<GetProjectPreferencesService, Parameters>(projectParameters);

        // merge the application and project preferences
        return MergePreferences(appParameters.Preferences, projectParameters.Preferences);
    }

    private static ProjectPreferences MergePreferences(IEnumerable<PreferencesBase> applicationPreferences, IEnumerable<PreferencesBase> projectPreferences)
    {
        // this sets the data context everywhere in an application preferences tree
        foreach (ApplicationPreferences applicationPreference in applicationPreferences)
            applicationPreference.SetDataContext();
        // Each tree patches its bindings before the merge, because the merge copies binding
        // objects as they stand; otherwise merged headings and icons would keep unpatched
        // bindings.
        foreach (ProjectPreferences projectPreference in projectPreferences)
            projectPreference.SetDataContext();

        // Application preferences come first in the sequence, and forProjectBackstage is true, so
        // application entries flagged NotVisibleOnProjectBackstage are dropped.
        return PreferencesBase.Merge<ProjectPreferences>(applicationPreferences.Concat(projectPreferences), true);
    }
}
