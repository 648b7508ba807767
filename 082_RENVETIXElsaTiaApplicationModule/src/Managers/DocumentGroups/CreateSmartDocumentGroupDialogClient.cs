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
    internal class CreateSmartDocumentGroupDialogClient : CreateDocumentGroupDialogClient<CreateSmartDocumentGroupAction>
    {
        /// <summary>
        /// The new smart group's query joins the given groups with the operator; with suggestName
        /// the name is made from the groups' names.
        /// </summary>
        public CreateSmartDocumentGroupDialogClient(ProjectSession session, IEnumerable<DocumentGroup> groups, DefaultQueryOperator defaultOperator = DefaultQueryOperator.Union, bool suggestName = true, string defaultName = null)
            : base(session, new CreateSmartDocumentGroupAction(session) { DefaultItems = groups?.ToList(), DefaultQueryOperator = defaultOperator })
        {
            Title = CommonUiStrings.CreateSmartDocumentGroupDialogClient__this_Title.UiString();
            Subtitle = CommonUiStrings.CreateSmartDocumentGroupDialogClient__this_Subtitle.UiString();
            ExecuteUndoMessage = CommonUiStrings.CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage.UiString();
            SetSuggestedName(suggestName, defaultName, groups, defaultOperator);
        }

        protected override void SetDefaultName()
        {
            SetSuggestedName(UiStrings.CreateSmartDocumentGroupDialogClient__New_smart_document_group.UiString());
        }
    }
}
