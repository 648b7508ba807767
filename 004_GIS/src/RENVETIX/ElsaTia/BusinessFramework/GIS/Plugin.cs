/*
 * On each new project session, registers the GIS thumbnail and text iterator services under their
 * base service types.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.BusinessFramework.GIS.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.GIS
{
    public class Plugin : BusinessPluginBase
    {
        public override void ProjectSessionCreated(ProjectSession session)
        {
            // Runs the base setup before registering.
            base.ProjectSessionCreated(session);
            // The service type is the lookup key and the instance answers for it.
            session.RegisterService(typeof(CreateMediaThumbnailService), new CreateGisMediaThumbnailService(session));
            session.RegisterService(typeof(TextualContentIteratorService), new GISTextualContentIteratorService(session));
        }
    }
}
