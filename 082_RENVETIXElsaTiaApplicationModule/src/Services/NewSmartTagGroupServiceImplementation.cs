/*
 * Creates a smart tag group from the tag groups the caller selected. It opens a creation dialog
 * seeded with those groups and the caller's default operator. Only when the user confirms and the
 * dialog's state is valid does it run the creation and return the new group; otherwise it returns
 * null.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.TagGroups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    internal class NewSmartTagGroupServiceImplementation : NewSmartGroupService<TagGroup>
    {
        internal NewSmartTagGroupServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override TagGroup InternalExecute(Parameters<TagGroup> parameters)
        {
            // Cast throws if any selected entity is not a TagGroup; ToList takes a fixed snapshot,
            // so the dialog works on a list that later changes to the source cannot alter.
            IReadOnlyList<TagGroup> selectedEntities = parameters.Entities.Cast<TagGroup>().ToList().AsReadOnly();

            // Use the dialog for tag groups, even if results might include tag group folders, since the dialog supports creation.
            CreateGroupDialogClient viewModel = new CreateSmartTagGroupDialogClient(Session, selectedEntities, parameters.DefaultOperator);

            bool? result = CreateDialog.Create(parameters.UiService, viewModel);
            // Only an explicit true counts as confirmation; false and null, from a dialog closed
            // without a result, both fall through to return null.
            if (result.GetValueOrDefault() is true && viewModel.IsValid)
            {
                viewModel.Execute(parameters.UiService);
                // The as-cast yields null when the created group is not a TagGroup, so callers can
                // get null here as well as on cancel.
                return viewModel.GetGroup() as TagGroup;
            }

            return null;
        }

        protected override ServiceMerit InternalQueryMerit(Parameters<TagGroup> parameters)
        {
            // Merit is constant and ignores the parameters.
            return ServiceMerit.Normal;
        }
    }
}
