using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.TagGroups
{
    internal class CreateSmartTagGroupDialogClient : CreateTagGroupDialogClient<CreateSmartTagGroupAction>
    {
        /// <summary>
        /// The new smart group's query joins the given groups with the operator; with suggestName
        /// the name is made from the groups' names.
        /// </summary>
        public CreateSmartTagGroupDialogClient(ProjectSession session, IEnumerable<TagGroup> groups, DefaultQueryOperator defaultOperator = DefaultQueryOperator.Union, bool suggestName = true, string defaultName = null)
            : base(session, new CreateSmartTagGroupAction(session) { DefaultItems = groups?.ToList(), DefaultQueryOperator = defaultOperator })
        {
            Title = CommonUiStrings.CreateSmartTagGroupDialogClient__this_Title.UiString();
            Subtitle = CommonUiStrings.CreateSmartTagGroupDialogClient__this_Subtitle.UiString();
            ExecuteUndoMessage = CommonUiStrings.CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage.UiString();
            SetSuggestedName(suggestName, defaultName, groups, defaultOperator);
        }

        protected override void SetDefaultName()
        {
            SetSuggestedName(UiStrings.CreateSmartTagGroupDialogClient__New_smart_code_group.UiString());
        }
    }
}
