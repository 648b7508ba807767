/*
 * Network view row for hierarchical lists whose parent is its folder's view model, obtained
 * through the supplied callback. Network views with no folder, or in the project's root network
 * folder, are returned without a parent.
 */
using System;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

public class FolderAwareNetworkViewModel : NetworkViewModel
{
    private readonly Func<Folder, FolderViewModel> _getFolderModel;
    private readonly Guid? _rootFolderId;
    private readonly bool _handleDefaultExpandedState;

    public FolderAwareNetworkViewModel(
        ProjectSession session,
        NetworkView networkView,
        Func<Folder, FolderViewModel> getFolderModel,
        bool handleDefaultExpandedState = true)
        : base(session, networkView)
    {
        _getFolderModel = getFolderModel ?? throw new ArgumentNullException(nameof(getFolderModel));
        // The root network folder id is taken from the project once, when the row is built.
        _rootFolderId = session.Project?.NetworkFolderId;
        _handleDefaultExpandedState = handleDefaultExpandedState;
    }

    public override bool ShouldHandleDefaultExpandedState => _handleDefaultExpandedState;

    protected override IHierarchicalItem ResolveParentOverride(
        Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
    {
        if (NetworkView.Folder != null && NetworkView.Folder.Id != _rootFolderId)
        {
            FolderViewModel folder = _getFolderModel(NetworkView.Folder);
            // A null result from the callback falls through to no parent, like the root-folder
            // case.
            if (folder != null)
            {
                return folder;
            }
        }

        return null;
    }
}
