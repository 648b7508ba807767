/*
 * Memo row for hierarchical lists that resolves its parent to its folder's view model through the
 * supplied callback. A memo without a folder, or in the project's root memo folder, gets no
 * parent.
 */
using System;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

public class FolderAwareMemoViewModel : MemosViewModel
{
    private readonly Func<Folder, FolderViewModel> _getFolderModel;
    private readonly Guid? _rootFolderId;
    private readonly bool _handleDefaultExpandedState;

    public FolderAwareMemoViewModel(
        ProjectSession session,
        Memo memo,
        Func<Folder, FolderViewModel> getFolderModel,
        bool handleDefaultExpandedState = true)
        : base(session, memo)
    {
        _getFolderModel = getFolderModel ?? throw new ArgumentNullException(nameof(getFolderModel));
        // Captured once at construction; a session without a project yields a null root id.
        _rootFolderId = session.Project?.MemoFolderId;
        _handleDefaultExpandedState = handleDefaultExpandedState;
    }

    public override bool ShouldHandleDefaultExpandedState => _handleDefaultExpandedState;

    protected override IHierarchicalItem ResolveParentOverride(
        Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
    {
        if (Memo.Folder != null && Memo.Folder.Id != _rootFolderId)
        {
            FolderViewModel folder = _getFolderModel(Memo.Folder);
            // When the callback finds no folder view model, the memo is also treated as having no
            // parent.
            if (folder != null)
            {
                return folder;
            }
        }

        return null;
    }
}
