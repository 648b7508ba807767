using Fluent;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// The status bar of the survey viewer, with a survey item and a filter item.
    /// </summary>
    public partial class SurveyStatusBar : StatusBar
    {
        public SurveyStatusBar()
        {
            // Builds the survey and filter items declared in the XAML.
            InitializeComponent();
        }
    }
}
