/*
 * Adds transcript-import ribbon templates and tabs to a document viewer host when the opened
 * document's medium is video or audio. The merit query decides whether this service applies at
 * all. Execution then needs an open session and a navigator from TranscriptNavigationService
 * before anything is added. A closed session or a null navigator leaves the ribbon unchanged.
 */
using System.Runtime;
using System.Windows;

using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Views;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Services
{
    class MultimediaDocumentViewerHostRibbonExtensionService : DocumentViewerHostRibbonExtensionService
    {
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // The null-conditional chain turns a null parameters, Document or Medium into a null
            // type, which gives Uncapable instead of an exception.
            var type = parameters?.OpenDocumentParameters.Document?.Medium?.MediaType;
            var capable = type.HasValue && (type == MediaContentType.Video || type == MediaContentType.Audio);
            return capable ? ServiceMerit.Normal : ServiceMerit.Uncapable;
        }

        protected override void InternalExecute(Parameters parameters)
        {
            var session = parameters?.DocumentViewerHost?.Session;
            // Only an Open session gets ribbon items; any other state returns without changes.
            if (session != null && session.State == SessionState.Open)
            {
                var navigationServiceResult = TranscriptNavigationService.Execute(session);
                var navigator = navigationServiceResult.Result;
                if (navigator != null)
                {
                    // The templates receive the host and navigator to build their own view model,
                    // and the multimedia tabs are added in the same call.
                    parameters.AddRibonItems(new MultimediaDocumentViewRibbonTemplates(parameters.DocumentViewerHost, navigator), new MultimediaDocumentViewerTabs());
                }
            }
        }
    }
}
