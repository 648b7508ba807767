using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Runtime.CompilerServices;

namespace  RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent
{
    
    public class UiPlugin : UiPluginBase
    {
      
        /// <summary>
        /// We always create Document Services in the <see cref="ProjectUiSessionCreated"/>
        /// method. This means that Document Services are available even when a project has not
        /// been opened yet.
        /// </summary>
        /// <param name="session"></param>
        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            // The open service is registered under the base OpenDocumentService type. Its merit
            // query keeps it to documents whose content cannot be found.
            base.ProjectUiSessionCreated(session);
            //Register the document service
            session.RegisterService(typeof(OpenDocumentService), new OpenMissingContentDocumentService(session));
            session.RegisterService(typeof(Services.RepairMissingDocumentContentService), new RepairMissingDocumentContentService(session));
        }
    }
}
