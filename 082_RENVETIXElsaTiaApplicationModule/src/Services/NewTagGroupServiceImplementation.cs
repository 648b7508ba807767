/*
 * Creates a normal tag group from the tags the caller selected. It shows a creation dialog seeded
 * with those tags and waits for the user. If the dialog returns true and its view model is valid,
 * the creation is executed and the new group is returned. Cancelling, closing the dialog, or an
 * invalid dialog state all yield null.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.TagGroups;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    internal class NewTagGroupServiceImplementation : NewGroupService<TagGroup, Tag>
    {
        internal NewTagGroupServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override TagGroup InternalExecute(Parameters<Tag> parameters)
        {
            // Cast throws if any selected entity is not a Tag; the list is copied so the dialog
            // sees a fixed set of tags.
            IReadOnlyList<Tag> selectedEntities = parameters.Entities.Cast<Tag>().ToList().AsReadOnly();

            // Use the dialog for tag groups, even if results might include tag group folders, since the dialog supports creation.
            CreateGroupDialogClient viewModel = new CreateNormalTagGroupDialogClient(Session, selectedEntities);

            bool? result = CreateDialog.Create(parameters.UiService, viewModel);
            // GetValueOrDefault maps a null dialog result to false, so only a confirmed dialog
            // with a valid view model leads to creation.
            if (result.GetValueOrDefault() is true && viewModel.IsValid)
            {
                viewModel.Execute(parameters.UiService);
                // Execute must run before GetGroup, since the group is read back from the view
                // model afterwards; the cast returns null for a non-TagGroup result.
                return viewModel.GetGroup() as TagGroup;
            }

            return null;
        }

        protected override ServiceMerit InternalQueryMerit(Parameters<Tag> parameters)
        {
            // Always reports normal merit, whatever tags were selected.
            return ServiceMerit.Normal;
        }
    }
}
