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
    internal class CreateNormalTagGroupDialogClient : CreateTagGroupDialogClient<CreateNormalTagGroupAction>
    {
        /// <summary>
        /// The items are put into the new group; with suggestName the default name is proposed,
        /// otherwise defaultName.
        /// </summary>
        public CreateNormalTagGroupDialogClient(ProjectSession session, IEnumerable<Tag> items = null, bool suggestName = true, string defaultName = null)
            : base(session, new CreateNormalTagGroupAction(session) { DefaultItems = items?.ToList() })
        {
            Title = CommonUiStrings.CreateNormalTagGroupDialogClient__this_Title.UiString();
            Subtitle = CommonUiStrings.CreateNormalTagGroupDialogClient__this_Subtitle.UiString();
            ExecuteUndoMessage = CommonUiStrings.CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage.UiString();
            SetSuggestedName(suggestName, defaultName);
        }

        protected override void SetDefaultName()
        {
            SetSuggestedName(UiStrings.CreateNormalTagGroupDialogClient__New_code_group.UiString());
        }
    }
}
