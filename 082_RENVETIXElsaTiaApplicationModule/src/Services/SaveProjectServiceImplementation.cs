/*
 * Saves the current project by handing the service's session and the caller's UI service to
 * SaveHelper.Save.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.Saving;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Implementation of SaveProject service.
    /// </summary>
    public class SaveProjectServiceImplementation : SaveProjectService
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="session"></param>
        public SaveProjectServiceImplementation(ProjectUiSession session) : base(session) { }

        /// <inheritdoc />
        protected override bool InternalExecute(Parameters parameters)
        {
            SaveHelper.Save(Session, parameters.UIService);
            // Reports success whenever Save returns. An exception thrown by Save propagates
            // instead of producing false.
            return true;
        }
    }
}
