/*
 * Ties the generic manager ribbon extension mechanism to the documents manager view model, and
 * gives it a static entry point.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Documents
{
    public abstract class DocumentsManagerRibbonExtensionService : ManagerRibbonExtensionService<DocumentsManagerViewModel>
    {
        /// <summary>
        /// Hands the session and view model to the inherited generic Execute, with this abstract
        /// type as its type argument.
        /// </summary>
        public static ManagerRibbonExtensionResult Execute(ProjectSession session, DocumentsManagerViewModel viewModel) => Execute<DocumentsManagerRibbonExtensionService>(session, viewModel);
    }
}
