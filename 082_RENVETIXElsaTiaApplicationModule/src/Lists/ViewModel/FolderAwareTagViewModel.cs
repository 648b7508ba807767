/*
 * Tag row that resolves its parent to its folder's view model through the supplied callback,
 * unless the tag has no folder or is in the project's root tag folder.
 */
using System;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

public class FolderAwareTagViewModel : TagViewModel
{
    private readonly Func<Folder, FolderViewModel> _getFolderModel;
    private readonly Guid? _rootFolderId;
    private readonly bool _handleDefaultExpandedState;

    public FolderAwareTagViewModel(
        ProjectSession session,
        Tag tag,
        Func<Folder, FolderViewModel> getFolderModel,
        bool handleDefaultExpandedState = true)
        : base(session, tag)
    {
        _getFolderModel = getFolderModel ?? throw new ArgumentNullException(nameof(getFolderModel));
        _rootFolderId = session.Project?.TagFolderId;
        _handleDefaultExpandedState = handleDefaultExpandedState;

        // The default expansion is applied right away, and only when default expanded state is
        // handled.
        if (handleDefaultExpandedState)
        {
            SetIsExpandedDefault();
        }
    }

    public override bool ShouldHandleDefaultExpandedState => _handleDefaultExpandedState;

    protected override IHierarchicalItem ResolveParentOverride(
        Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
    {
        if (Tag.Folder != null && Tag.Folder.Id != _rootFolderId)
        {
            FolderViewModel folder = _getFolderModel(Tag.Folder);
            if (folder != null)
            {
                return folder;
            }
        }

        // Unlike the document, memo and network rows, a tag outside a folder, or one without a
        // folder view model, falls back to the base class's parent resolution instead of returning
        // null.
        return base.ResolveParentOverride(resolver);
    }
}
