using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Imports a codebook file into the project and exports codes as a codebook file, asking the
    /// user for the file first.
    /// </summary>
    public static class CodebookHelper
    {
        /// <summary>
        /// Asks for a codebook file and merges its codes, groups and memos into the project. Nothing
        /// happens when no file is chosen. A file that is no well-formed XML throws an XmlException.
        /// </summary>
        public static void ImportCodebook(ProjectSession session, IUiService uiService)
        {
            var fileName = uiService.AskForOpenFileName(new OpenFilennameParameters
            {
                DialogTitle = I18N.UiStrings.CodebookHelper__QueryCodebookImportParameters__parameters__DialogTitle.UiString(),
                DefaultExtension = "qdc".NlsNeutral(),
                FileTypeFilter = I18N.UiStrings.CodebookHelper__CodebookFileFilter.UiString()
            });
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            var action = new ImportCodebookAction(session, new ImportCodebookParameters(fileName));
            uiService.ExecuteWork(true, I18N.UiStrings.CodebookHelper__ImportCodebook_Execute__Execute_undoTitle.UiString(),
                I18N.UiStrings.CodebookHelper__ImportCodebook_Execute__Execute_caption.UiString(),
                workUnit => { action.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
        }

        /// <summary>
        /// Asks for the file and writes the given codes, with their groups and memos, to it as a
        /// codebook. Nothing happens when no file is chosen.
        /// </summary>
        public static void ExportCodebook(ProjectSession session, IUiService uiService, IEnumerable<Tag> codes)
        {
            var fileName = uiService.AskForSaveFileName(new SaveFilenNameParameters
            {
                DialogTitle = I18N.UiStrings.CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle.UiString(),
                DefaultExtension = "qdc".NlsNeutral(),
                FileTypeFilter = I18N.UiStrings.CodebookHelper__CodebookFileFilter.UiString()
            });
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            var parameters = new ExportCodebookParameters(codes) { ExportFilePath = fileName };
            var action = new ExportCodebookAction(session, parameters);
            uiService.ExecuteWorkTransactionless(false, I18N.UiStrings.CodebookHelper__ExportCodebook_Execute__Execute_caption.UiString(),
                I18N.UiStrings.CodebookHelper__ExportCodebook_Execute__Execute_successMessage.UiString(),
                I18N.UiStrings.CodebookHelper__ExportCodebook_Execute__Execute_cancelMessage.UiString(),
                I18N.UiStrings.CodebookHelper__ExportCodebook_Execute__Execute_errorMessage.UiString(),
                workUnit => { action.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
        }
    }
}
