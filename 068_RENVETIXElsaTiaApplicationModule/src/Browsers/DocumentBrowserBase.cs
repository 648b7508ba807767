/*
 * Base for document browsers that need folder view models. It builds a FolderViewModelCache for
 * document groups on demand and refreshes a hierarchical item list when the cached folders change.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;

public abstract class DocumentBrowserBase : ViewModelBrowser<FolderAwareDocumentViewModel>
{
    /// <summary>
    /// Stays null until InitializeFolderCache runs with a session, so FolderCache can return null
    /// before then.
    /// </summary>
    private FolderViewModelCache _folderCache;

    public DocumentBrowserBase()
    {
    }

    public DocumentBrowserBase(ProjectUiSession session) : base(session)
    {
    }

    protected override void SetNoContetntText()
    {
        NoContentText = UiStrings.TEMP__Select_a_document_or_folder_to_show_its_comment.UiString();
    }

    /// <summary>
    /// Only the first call that has a session creates and fills the cache. Later calls, and calls
    /// without a session, do nothing, so the handler below is attached at most once.
    /// </summary>
    internal void InitializeFolderCache()
    {
        if (_folderCache == null && Session != null)
        {
            // find existing folders need for binding
            _folderCache = new FolderViewModelCache(Session);
            _folderCache.Populate(EntityType.DocumentGroup);

            _folderCache.FoldersChanged += FolderCache_FoldersChanged;
        }
    }

    private void FolderCache_FoldersChanged(object sender, EventArgs e)
    {
        // Flat lists are not refreshed. Only a hierarchical view is refreshed, and only when its
        // ItemsSource is a HierarchicalListCollectionView.
        if (ItemsList?.ListMode == ListMode.Hierarchical)
        {
            (ItemsList.ItemsSource as HierarchicalListCollectionView)?.Refresh();
        }
    }

    internal FolderViewModelCache FolderCache => _folderCache;
}
