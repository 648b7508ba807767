
namespace RENVETIX.ElsaTia.UI.Preferences
{
    /// <summary>
    /// The parameterless constructor satisfies the new() constraint of PreferencesBase.Merge.
    /// </summary>
    public class ProjectPreferences : PreferencesBase
    {
        /// <summary>Initializes a new instance of the <see cref="ProjectPreferences"/> class.</summary>
        public ProjectPreferences()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="ProjectPreferences"/> class.</summary>
        /// <param name="uiService">The user interface service.</param>
        public ProjectPreferences(IUiService uiService) 
            : base(uiService)
        {
        }
    }
}
