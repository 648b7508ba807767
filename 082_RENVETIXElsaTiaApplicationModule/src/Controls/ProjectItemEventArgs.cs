/*
 * Event data that gives handlers one project item from the welcome window, held in a public field.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public class ProjectItemEventArgs
    {
        public ProjectWelcomeWindowItem Project;

        public ProjectItemEventArgs(ProjectWelcomeWindowItem project)
        {
            Project = project;
        }
    }
}
