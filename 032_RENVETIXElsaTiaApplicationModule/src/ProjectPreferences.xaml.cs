/*
 * Code-behind for a project preferences page that keeps the session it was created with and writes
 * a checkbox preference's new value into that session as a custom property.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer
{
    using System.Windows;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.UI;
    using Preferences = RENVETIX.ElsaTia.UI.Preferences;
    /// <summary>
    /// Interaction logic for ProjectPreferences.xaml.
    /// </summary>
    public partial class ProjectPreferences : Preferences.ProjectPreferences
    {
        /// <summary>
        /// Leaves Session unset and passes no UI service to the base, so the ChatbotTimestamps
        /// handler below depends on the two-argument constructor.
        /// </summary>
        public ProjectPreferences()
        {
            this.InitializeComponent();
        }

        public ProjectPreferences(ProjectUiSession session, IUiService uiService)
            : base(uiService)
        {
            this.Session = session;
            this.InitializeComponent();
        }

        public ProjectUiSession Session { get; }

        private void CheckBoxPreference_ValueChanged(object sender, Preferences.StandardPreferenceWithValue<bool>.ValueChangedEventArgs e)
        {
            // Each change stores the new boolean under the ChatbotTimestamps key, whatever the
            // earlier value was.
            this.Session.SetCustomProperty("ChatbotTimestamps", e.NewValue);
        }
    }
}
