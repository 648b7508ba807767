/*
 * Shows the project's tags as folder-aware view models and keeps the list in step with the
 * project. The session constructor points CachedEntities at the project's tag collection,
 * subscribes to its changes and sets up the name and global tag filters.
 * CreateItemsCollectionViewModel builds the items collection with a factory that looks up each
 * tag's folder through the base class's folder cache. Activating an item opens a floating
 * quotation reader for that tag. ShowEntities expands the ancestors of newly created tags so they
 * become visible in the hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    /// <summary>
    /// Interaktionslogik für CodesBrowser.xaml
    /// </summary>
    public partial class CodesBrowser : CodeBrowserBase, IRemembersLastWindowPosition
	{
		/// <summary>
		/// Code-Open-Action setting
		/// </summary>
		public static readonly ApplicationSetting<int> OpenOptionSetting = new(
				new IntegerSettingDefinition( new Guid( "{ACA0A9EB-6DB6-4AC1-91F4-E4E8CE0945EF}".NlsNeutral()), 1 ) );

		/// <summary>
		/// Automatic opening for codes
		/// </summary>
		public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new(
				new IntegerSettingDefinition( new Guid( "{3EF1DAD4-6EC1-452C-A8CF-6C20CAA79C79}".NlsNeutral() ) ) );

        /// <summary>
        /// Codes-Browser Details-View classic layout setting
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition( new Guid( "{8C871C28-E339-4845-9967-41EEAE9DDD8C}".NlsNeutral()) ) );

		/// <summary>
		/// Last Window-Position of this browser
		/// </summary>
		private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new(
				new SimpleValueDictionarySettingDefinition( new Guid( "{F227BA40-5EC3-45D2-B0D9-B6E2509F8065}".NlsNeutral())));

		/// <summary>
		/// Created on first use in CreateItemsCollectionViewModel and reused when the collection is
		/// rebuilt.
		/// </summary>
		private ManagerModelViewModelFactory<Tag, FolderAwareTagViewModel> ViewModelFactory;

		public CodesBrowser()
		{
			InitializeComponent();
		}

		public CodesBrowser( ProjectUiSession session ) : base( session )
        {
			InitializeComponent();
			// The cache refers to the project's tag collection itself, and the handler re-reads it
			// on every change.
			CachedEntities = Session.Project.Tags;
			Session.Project.Tags.CollectionChanged += TagsCollectionChanged;
			TrackCollectionWhileLoaded( () => Session.Project.Tags, TagsCollectionChanged );

            InitializeFilters();
			CheckEmptyStates();

			// Hands ShowEntities to the tag list so the list can ask the browser to reveal created
			// tags.
			tagList.ShowEntities = ShowEntities;
        }

		protected override CollectionViewModelBase<FolderAwareTagViewModel> CreateItemsCollectionViewModel()
		{
			// The folder lambda reads FolderCache when it is called, not when the factory is
			// built, so it yields a null folder model while no cache exists.
			if ( ViewModelFactory == null )
			{
				ViewModelFactory = new ManagerModelViewModelFactory<Tag, FolderAwareTagViewModel>( tag =>
					new FolderAwareTagViewModel( Session, tag,  folder =>  FolderCache?.GetFolderModel( folder ), true ) );
			}
			// Path string for Session.Project.Tags, built from the expression, which identifies
			// the model the collection follows.
			string modelToUpdate = I18NHelper.ExpressionPath<CodesBrowser>(
				source => source.Session.Project.Tags, false );

			// Must run before the collection view model is created so that the factory and the
			// folder supplier find a populated cache. If Session is null the cache stays null and
			// the supplier returns an empty folder array.
			InitializeFolderCache();

			return new FolderAwareCollectionViewModel<Tag, FolderAwareTagViewModel>( ViewModelFactory, this,
				modelToUpdate, () => FolderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>() );
		}

		private void InitializeFilters()
        {
            AdvancedFilterModel = new FilterViewModel();

            var searchNameCriterion = new TagViewModelNameCriterion( UiStrings.Global__Search_Codes.UiString() );
            AdvancedFilterModel.Criteria.Add( searchNameCriterion );

			// Adds the project's global tag filter criteria, using
			// TagViewModel.CreateTagCriterionFilterViewModel to build each criterion's view model.
			AdvancedFilterModel.AddGlobalFilterCriteria( Session.Project.TagFilter, TagViewModel.CreateTagCriterionFilterViewModel );
        }

		private void TagsCollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
	        // Dispatcher.Invoke runs the update on the control's thread and blocks the notifying
	        // caller until it finishes.
	        base.Dispatcher.Invoke( () =>
	        {
		        CachedEntities = Session.Project.Tags; 
                CheckEmptyStates(); 
            } );
		}

		private void TagList_ItemAction(object sender, GenericListView.ItemActionEventArgs e)
		{
            // Only items that are a TagViewModel with a non-null Tag open the reader; anything
            // else leaves the event unhandled.
            var tag = (e.Item as TagViewModel)?.Tag;
            if (tag == null)
            {
                return;
            }

            OpenQuotationReaderService.Execute(Session, new OpenQuotationReaderService.Parameters
			{
				Entity = tag,
				Floating = true
			});

			// The action is marked handled only after the reader has been asked to open.
			e.Handled = true;
		}

		ProjectSetting<SimpleValueDictionary> RENVETIX.ElsaTia.UI.IRemembersLastWindowPosition.Setting => LastWindowPosition;

        /// <summary>
        /// Show all tags that were created
        /// </summary>
        /// <param name="createdTags"></param>
		private void ShowEntities( IReadOnlyList<Entity> createdTags, IReadOnlyList<Entity> selected = null )
        {
            // For each created tag with a parent, walks from the parent's view model up through
            // every ancestor and expands each one. For example, a new tag under B, where B sits
            // under a collapsed A, expands both B and A. Because at least one of them was
            // collapsed, the list is then refreshed.
            bool itemsListUpdateRequired = false;
			// The foreach casts each entity to Tag, so the list must contain only tags.
			foreach ( Tag createdTag in createdTags )
            {
                if ( createdTag.Parent != null )
                {
                    // A parent that has no view model in the current items source yields null and
                    // is skipped.
                    var tagViewModel = GetTagModel( createdTag.Parent );
                    if ( tagViewModel != null )
                    {
                        IHierarchicalItem node = tagViewModel;

                        while ( node != null )
                        {
                            if ( !node.IsExpanded )
                            {
                                itemsListUpdateRequired = true;
                            }

                            node.IsExpanded = true;
                            node = node.Parent;
                        }
                    }
                }
            }

			// The refresh happens once, after all tags are processed, and only if some node
			// changed state and the list shows a hierarchy.
			if ( itemsListUpdateRequired && ItemsList.ListMode == ListMode.Hierarchy )
            {
                ( ItemsList.ItemsSource as HierarchicalListCollectionView )?.Refresh();
            }
        }

        /// <summary>
        /// Linear search over the current items source, comparing tags with ==. Every item must be
        /// a FolderAwareTagViewModel or the foreach cast throws. Returns null when there is no
        /// match.
        /// </summary>
        private FolderAwareTagViewModel GetTagModel( Tag tag )
		{
			foreach ( FolderAwareTagViewModel m in ItemsList.ItemsSource )
            {
                if (m.Tag == tag)
                {
                    return m;
                }
            }

            return null;
		}
	}
}
