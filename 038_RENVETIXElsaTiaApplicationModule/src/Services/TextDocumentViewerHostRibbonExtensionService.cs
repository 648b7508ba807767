/*
 * Adds transcript-import ribbon templates and tabs to a document viewer host for documents whose
 * medium is text. The merit query accepts only the Text media type. Execution then needs an open
 * session and a non-null navigator from TranscriptNavigationService, or nothing is added.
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
    class TextDocumentViewerHostRibbonExtensionService : DocumentViewerHostRibbonExtensionService
    {
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Text yields Normal and any other media type yields Uncapable. Each member is
            // dereferenced directly, so parameters, its Document and its Medium must be set when
            // this runs.
            var capable = parameters.OpenDocumentParameters.Document.Medium.MediaType == MediaContentType.Text;
            return capable ? ServiceMerit.Normal : ServiceMerit.Uncapable;
        }

        protected override void InternalExecute(Parameters parameters)
        {
            var session = parameters?.DocumentViewerHost?.Session;
            // A session in any state other than Open leaves the ribbon untouched.
            if (session != null && session.State == SessionState.Open)
            {
                var navigationServiceResult = TranscriptNavigationService.Execute(session);
                var navigator = navigationServiceResult.Result;
                if (navigator != null)
                {
                    // Builds the text templates from the same host and navigator, paired with the
                    // text tabs.
                    parameters.AddRibonItems(new TextDocumentViewerRibbonTemplates(parameters.DocumentViewerHost, navigator), new TextDocumentViewerTabs());
                }
            }
        }
    }
}
