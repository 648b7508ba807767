/*
 * Opens the code-document table as a new primary item in the main window's active region and makes
 * it active. It then preselects the entities passed in the parameters on the table's view model.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Services
{
    public class OpenCodeDocumentTableServiceImplementation(ProjectUiSession session) : OpenCodeDocumentTableService(session)
    {
        protected override void InternalExecute(Parameters parameters)
        {
            var codeDocumentContent = new TagDocumentTable(Session, parameters.HasNoEntities);
            var item = new AddPrimaryItemParameters(UiStrings.ApplicationPreferences__Code〳Hyphen〵Document_Analysis.UiString(), codeDocumentContent, false);
            // The window open option comes from the table content itself, based on its own state.
            item.OpenOption = codeDocumentContent.GetWindowOpenOption();
            // The callback sets the item's icon path, and MakeActive brings the new item to the
            // front.
            Session.MainWindow.PrimaryContent.ActiveRegion.AddItem(item, primaryItem => primaryItem.IconPath = "UI/Commands/Analysis/CodesDocumentsTable".NlsNeutral()).MakeActive();

            // Only the first non-null entity list is applied, in the priority order tags, tag
            // groups, documents, document groups. For example, when both Tags and Documents are
            // given, only the tags are selected.
            if (parameters.Tags != null)
                codeDocumentContent.ViewModel.SelectTags(parameters.Tags);
            else if (parameters.TagGroups != null)
                codeDocumentContent.ViewModel.SelectTagGroups(parameters.TagGroups);
            else if (parameters.Documents != null)
                codeDocumentContent.ViewModel.SelectDocuments(parameters.Documents);
            else if (parameters.DocumentGroups != null)
                codeDocumentContent.ViewModel.SelectDocumentGroups(parameters.DocumentGroups);

            // Folder selections are checked separately after that chain. They can therefore add to
            // whichever entity selection was applied above.
            if (parameters.TagFolders != null)
                codeDocumentContent.ViewModel.SelectTagFolders(parameters.TagFolders);

            if (parameters.DocumentFolders != null)
                codeDocumentContent.ViewModel.SelectDocumentFolders(parameters.DocumentFolders);
        }
    }
}
