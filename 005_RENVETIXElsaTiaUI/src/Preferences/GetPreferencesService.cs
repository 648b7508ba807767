using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.UI.Preferences;


/// <summary>
/// The parent service of all services that provide or modify preferences.
/// </summary>
/// <typeparam name="TSession">The kind of UI session that this service explores.</typeparam>
/// <typeparam name="TPreferences">The kind of preferences that this service provides.</typeparam>
public abstract class GetPreferencesService<TSession, TPreferences>
    : MultipleProviderServiceBase<GetPreferencesService<TSession, TPreferences>.Parameters>
{
    /// <summary>
    /// The parameters expected by all services based on this one.
    /// </summary>
    /// <param name="session">The UI session whose preferences are to be explored.</param>
    /// <param name="uiService">The UI service instance to use in calculating the preferences.</param>
    public class Parameters(TSession session, IUiService uiService)
    {
        /// <summary>
        /// The session whose preferences are to be calculated.
        /// </summary>
        public TSession Session { get; } = session.RequiresNotNull();

        /// <summary>
        /// A UI service to use in calculating the preferences.
        /// </summary>
        public IUiService UiService { get; } = uiService.RequiresNotNull();

        /// <summary>
        /// Filled by every provider that runs, in the order they call AddPreferences; the merge
        /// later receives them in this order, and nothing here removes duplicates.
        /// </summary>
        internal readonly List<TPreferences> Preferences = [];

        /// <summary>
        /// Called by the service to add the specified preferences to the known preferences.
        /// </summary>
        /// <param name="preferences">The preferences to be added.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="preferences"/> is <see langword="null"/>.</exception>
        public void AddPreferences(TPreferences preferences)
        {
            // Null is rejected here, so providers must drop empty results themselves, as the
            // factory-based implementations do.
            preferences.RequiresNotNull();
            Preferences.Add(preferences);
        }
    }

    /// <inheritdoc/>
    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull();
    }

    /// <inheritdoc/>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // The merit is fixed and ignores the parameters; derived services get it unless they
        // override this.
        return new(ServiceMerit.MeritEnum.PartiallyApplicable);
    }
}
