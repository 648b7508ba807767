/*
 * Base for browsers that list folder-aware tag view models. It builds one folder cache for the
 * session on request and fills it with tag folders. When those folders change, it refreshes the
 * item list if that list is shown as a hierarchy. Subclasses call InitializeFolderCache before
 * reading FolderCache, which stays null until then.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
	public abstract class CodeBrowserBase : ViewModelBrowser<FolderAwareTagViewModel>
    {
        private FolderViewModelCache _folderCache;

		public CodeBrowserBase()
        {
        }

		public CodeBrowserBase(ProjectUiSession session)
			: base(session)
		{
		}

		protected override void SetNoContetntText()
		{
			NoContentText = UiStrings.Global__Select_a_code_to_show_its_comment.UiString();
		}

		internal void InitializeFolderCache()
		{
			// Once a cache exists, repeat calls do nothing; with no session nothing is built, so a
			// later call can still create the cache.
			if ( _folderCache == null && Session != null )
			{
				_folderCache = new FolderViewModelCache( Session );
				_folderCache.Populate( EntityType.Tag );
				_folderCache.FoldersChanged += FolderCache_FoldersChanged;
			}
		}

		private void FolderCache_FoldersChanged(object sender, EventArgs e)
		{
			// Refreshes only in hierarchy mode; other list modes, a missing list or a
			// non-hierarchical items source are left untouched.
			if ( ItemsList?.ListMode == ListMode.Hierarchy )
				( ItemsList.ItemsSource as HierarchicalListCollectionView )?.Refresh();
		}

		internal FolderViewModelCache FolderCache => _folderCache;
	}
}
