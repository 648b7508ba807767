/*
 * Document row that places itself under its folder in hierarchical lists. The parent is the folder
 * view model returned by the supplied callback. No parent is returned when the document has no
 * folder or sits in the project's root document folder.
 */
using System;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

public class FolderAwareDocumentViewModel : DocumentViewModel
{
    private readonly Func<Folder, FolderViewModel> _getFolderModel;
    private readonly Guid? _rootFolderId;
    private readonly bool _handleDefaultExpandedState;

    public FolderAwareDocumentViewModel(
        ProjectSession session,
        Document document,
        Func<Folder, FolderViewModel> getFolderModel,
        bool handleDefaultExpandedState = true)
        : base(document)
    {
        _getFolderModel = getFolderModel ?? throw new ArgumentNullException(nameof(getFolderModel));
        // The root id is read once here, so later changes to the project's document folder id are
        // not seen.
        _rootFolderId = session.Project?.DocumentFolderId;
        _handleDefaultExpandedState = handleDefaultExpandedState;
    }

    public override bool ShouldHandleDefaultExpandedState => _handleDefaultExpandedState;

    protected override IHierarchicalItem ResolveParentOverride(
        Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
    {
        if (Document.Folder != null && Document.Folder.Id != _rootFolderId)
        {
            FolderViewModel folder = _getFolderModel(Document.Folder);
            // A null from the callback also leaves the document without a parent.
            if (folder != null)
            {
                return folder;
            }
        }

        return null;
    }
}
