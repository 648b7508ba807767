using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
  /// <summary>
  /// Base class for browsers of memos
  /// </summary>
  public abstract class MemoBrowserBase : ViewModelBrowser<FolderAwareMemoViewModel>
  {
    /// <summary>
    /// The folder cache
    /// </summary>
    private FolderViewModelCache _folderCache;

    /// <summary>
    /// Initializes a new instance of the <see cref="MemoBrowserBase" /> class.
    /// </summary>
    public MemoBrowserBase()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MemoBrowserBase" /> class.
    /// </summary>
    /// <param name="session">The session.</param>
    public MemoBrowserBase(ProjectUiSession session) : base(session)
    {
    }

    /// <summary>
    /// Sets the no contetnt text.
    /// </summary>
    protected override void SetNoContetntText()
    {
      // Hint shown when no memo or folder is selected.
      this.NoContentText = UiStrings.TEMP__Select_a_memo_or_folder_to_show_its_comment.UiString();
    }

    /// <summary>
    /// Initializes the folder cache.
    /// </summary>
    internal void InitializeFolderCache()
    {
      // Builds the cache once per browser; without a session there is no project to read folders
      // from, so it stays null.
      if (this._folderCache == null && this.Session != null)
      {
        this._folderCache = new FolderViewModelCache(Session);
        // Loads only memo folders before subscribing, so population does not trigger the refresh
        // handler.
        this._folderCache.Populate(Model.CoreModel.EntityType.Memo);
        this._folderCache.FoldersChanged += this.FolderCache_FoldersChanged;
      }
    }

    /// <summary>
    /// Handles the FoldersChanged event of the FolderCache control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void FolderCache_FoldersChanged(object sender, EventArgs e)
    {
      // Only the hierarchical mode shows folders, so a flat list is left untouched when folders
      // change.
      if (this.ItemsList?.ListMode == ListMode.Hierarchical)
      {
        (this.ItemsList.ItemsSource as HierarchicalListCollectionView)?.Refresh();
      }
    }

    /// <summary>
    /// Null until InitializeFolderCache has run with a session; callers must check for null.
    /// </summary>
    internal FolderViewModelCache FolderCache => this._folderCache;

  }
}
