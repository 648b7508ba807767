using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups
{
    internal class CreateNormalDocumentGroupDialogClient : CreateDocumentGroupDialogClient<CreateNormalDocumentGroupAction>
    {
        /// <summary>
        /// The items are put into the new group; with suggestName the default name is proposed,
        /// otherwise defaultName.
        /// </summary>
        public CreateNormalDocumentGroupDialogClient(ProjectSession session, IEnumerable<Document> items = null, bool suggestName = true, string defaultName = null)
            : base(session, new CreateNormalDocumentGroupAction(session) { DefaultItems = items?.ToList() })
        {
            Title = CommonUiStrings.CreateNormalDocumentGroupDialogClient__this_Title.UiString();
            Subtitle = CommonUiStrings.CreateNormalDocumentGroupDialogClient__this_Subtitle.UiString();
            ExecuteUndoMessage = CommonUiStrings.CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage.UiString();
            SetSuggestedName(suggestName, defaultName);
        }

        protected override void SetDefaultName()
        {
            SetSuggestedName(UiStrings.CreateNormalDocumentGroupDialogClient__New_document_group.UiString());
        }
    }
}
