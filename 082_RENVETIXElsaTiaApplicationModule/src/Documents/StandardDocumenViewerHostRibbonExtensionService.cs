/*
 * Supplies the standard document ribbon: when the base extension service executes, this override
 * adds a templates object built for the current viewer host, plus the standard tab set, to the
 * parameters.
 */
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Documents
{
    class StandardDocumenViewerHostRibbonExtensionService: DocumentViewerHostRibbonExtensionService
    {
        #region DocumentViewerHostRibbonExtensionService overrides
        protected override void InternalExecute(DocumentViewerHostRibbonExtensionService.Parameters parameters)
        {
            // Only the templates get the viewer host; the tab collection is built without one.
            parameters.AddRibonItems(new StandardDocumentRibbonTemplates(parameters.DocumentViewerHost), new StandardDocumentRibbonTabs());
        }	
		#endregion

	}
}
