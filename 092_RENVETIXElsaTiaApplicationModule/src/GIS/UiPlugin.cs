/*
 * Wires the GIS module into the application. When the application session is created it pushes map
 * provider keys from user settings on a background task. On each project session it pushes them
 * again and registers the GIS services for opening documents, quotation actions and previews.
 */
using System.Threading.Tasks;
using GMap.NET.MapProviders;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.Properties;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    public class UiPlugin : UiPluginBase
    {
        // - UiPluginBase Members ------------------------------------------------------------------
        public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
        {
            // Started without awaiting, so creating the application session does not wait for the
            // keys; each project session sets them again synchronously.
            Task.Run(SetClientKeys);

            return base.ApplicationUiSessionCreated(session);
        }

        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            base.ProjectUiSessionCreated(session);

            SetClientKeys();

            // Each project session gets its own instances, registered under the base service
            // types.
            session.RegisterService(typeof(OpenDocumentService), new OpenGISDocumentService(session));
            session.RegisterService(typeof(DefaultQuotationActionService), new ShowGISQuotationActionService(session));
            session.RegisterService(typeof(DocumentPreviewProviderService), new Preview.GISDocumentPreviewProviderService());
        }

        /// <summary>
        /// Copies the user settings into the shared GMap.NET provider instances: the Bing key goes
        /// to the Bing provider, and one Here app id and code pair goes to all four Here providers.
        /// </summary>
        private static void SetClientKeys()
        {
            GMapProviders.BingMap.ClientKey = Settings.Default.BingClientKey;

            string appID = Settings.Default.HereAppId;
            string authenticationToken = Settings.Default.HereAppCode;

            var hereHybridMap = GMapProviders.HereHybridMap;
            hereHybridMap.AppId = appID;
            hereHybridMap.AppCode = authenticationToken;
            var hereMap = GMapProviders.HereMap;
            hereMap.AppId = appID;
            hereMap.AppCode = authenticationToken;
            var hereTerrainMap = GMapProviders.HereTerrainMap;
            hereTerrainMap.AppId = appID;
            hereTerrainMap.AppCode = authenticationToken;
            var hereSatelliteMap = GMapProviders.HereSatelliteMap;
            hereSatelliteMap.AppId = appID;
            hereSatelliteMap.AppCode = authenticationToken;
        }
    }
}
