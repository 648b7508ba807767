using System;
using System.IO;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport
{
	public partial class MainRibbon
    {
        /// <summary>
        /// Asks for the survey file (Excel, CSV or ODS); a shortcut is followed to its target. An
        /// empty string means nothing was chosen.
        /// </summary>
        private string AskForSurveyFile()
        {
            // Shares the last-used folder with the other structured imports.
            var lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_STRUCTUREDDOCUMENTIMPORT, false);

            var parameters = new OpenFilennameParameters
            {
                DialogTitle = (string)UiStrings.Global__Survey_File_Import.UiString(),
                DefaultExtension = "xlsx".NlsNeutral(),
                DefaultDirectory = lastUsedFolder,
                MaxPathLength = 218,
                FileTypeFilter = (string)UiStrings.MainRibbon__Survey_Files_〳ParenOpen〵〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx_〳Asterisk〵〳Period〵csv_〳Asterisk〵〳Period〵ods〳ParenClose〵_〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx_〳Asterisk〵〳Period〵csv.UiString(),
                FilterIndex = 0,
                DereferenceLinks = false
            };

            string file = UiService.AskForOpenFileName(parameters);
            if (string.IsNullOrEmpty(file))
            {
                return string.Empty;
            }
            if (string.Equals(Path.GetExtension(file), ".lnk".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
            {
                file = ResolveShortCut(file);
                if (string.IsNullOrEmpty(file))
                {
                    return string.Empty;
                }
            }

            string selectedDir = Path.GetDirectoryName(file);
            if (!string.Equals(lastUsedFolder, selectedDir, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_STRUCTUREDDOCUMENTIMPORT, selectedDir);
            }
            return file;
        }

        /// <summary>
        /// A CSV file's field delimiter is asked for; the other formats keep their cells, so their
        /// value (semicolon) is not used to split.
        /// </summary>
        private CSVSeperatorType DetermineSeparator(IUiService uiService)
        {
            if (!string.Equals(Path.GetExtension(SurveyImportFile), ".csv".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
            {
                return CSVSeperatorType.Semicolon;
            }

            var dialog = new SurveyIportCSVDialog();
            var title = UiStrings.Global__Survey_Import.UiString();
            uiService.ShowDialog(AtlasDialog.ModalDialog(dialog, title, MessageButtons.OK));
            return dialog.SelectedSeparator;
        }
    }
}
