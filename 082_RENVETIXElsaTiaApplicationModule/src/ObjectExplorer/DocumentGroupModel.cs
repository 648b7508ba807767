/*
 * Serves as the object-explorer tree node for a document group. It builds its context menus and
 * its delete, remove and rename operations, and keeps its child document nodes in step with the
 * group's members. Loading and updating follow one path: LoadDocuments reconciles the cached
 * DocumentsInGroup list with the group's AllQueryElements and applies the visible-document filter.
 * CreateModels then wraps that list, plus a query node for smart groups, and PopulateChildren or
 * UpdateModels installs the result. Membership changes arrive either from the group's Term
 * property (smart groups) or from its ExplicitEntries collection (other groups), and are handled
 * on the dispatcher thread.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
	public class DocumentGroupModel : ObjectExplorerTreeViewModel
	{
		/// <summary>
		/// Caches one DocumentViewModel per member document. It stays null until the first
		/// UpdateDocumentList call. It is reconciled rather than rebuilt, so documents that stay in
		/// the group keep the same view model across updates.
		/// </summary>
		private List<DocumentViewModel> DocumentsInGroup;

		public DocumentGroupModel(ObjectExplorerTreeViewModel parent, Entity enity)
			: base(parent, enity, true)
		{
		}

		/// <summary>
		/// Counts only visible DocumentViewModel children, so hidden documents and the smart-group
		/// query node are left out. For example, five document children with two filtered out, plus
		/// a query node, give 3.
		/// </summary>
		public int DocumentCount => Children.Where((ObjectExplorerTreeViewModel child) => child.IsVisible && child is DocumentViewModel).Count();

		public Group Group => base.Entity as Group;

		/// <summary>
		/// Returns false when the entity is not a Group at all, rather than failing.
		/// </summary>
		public override bool IsSmartGroup
		{
			get
			{
				Group group = Group;
				if (group != null)
				{
					return group.IsSmart;
				}
				return false;
			}
		}

		public override void OpenInManager()
		{
			OpenManager(ManagerHelper.OpenDocumentGroupsManager);
		}

		/// <summary>
		/// Builds the menu for a single selected group, with the group's name formatted into the
		/// title; the entries are grouped by separators.
		/// </summary>
		internal override UI.Controls.TitledContextMenu CreateContextMenu()
		{
			UI.Controls.TitledContextMenu titledContextMenu = new UI.Controls.TitledContextMenu();
			titledContextMenu.Title = string.Format(UiStrings.DocumentGroupModel__CreateContextMenu__menu_Title, base.Entity.Name);
			AddExpandMenu(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu2, UiStrings.DocumentGroupModel__CreateContextMenu3);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddCopyToClipboradCommand(titledContextMenu);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			MenuItem menuItem = new MenuItem();
			((HeaderedItemsControl)menuItem).Header = (object)UiStrings.DocumentGroupModel__CreateContextMenu__item_Header;
			menuItem.Command = Commands.SetGlobalFilterCommand;
			menuItem.SetIcon(ImageLoader.Load("Images/Small/Documents/Manager/SetGlobalDocFilter.png".NlsNeutral()));
			((ItemsControl)titledContextMenu).Items.Add((object)menuItem);
			menuItem = new MenuItem();
			((HeaderedItemsControl)menuItem).Header = (object)UiStrings.DocumentGroupModel__CreateContextMenu__item_Header2;
			menuItem.Command = Commands.ClearGlobalFilterCommand;
			menuItem.SetIcon(ImageLoader.Load("Images/Small/Documents/Manager/ClearGlobalDocFilter.png".NlsNeutral()));
			((ItemsControl)titledContextMenu).Items.Add((object)menuItem);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddEditCommentCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu4);
			AddRenameEntityCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu5);
			AddDeleteEntityCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu6);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddShowInManagerCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu14, "/Images/Small/ObjectExplorer/DocumentGroupManager.png".NlsNeutral());
			AddOpenInNetworkViewCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu15);
			// The entry for editing the smart-group query is added only for smart groups.
			if (Group.IsSmart)
			{
				AddEditSmartGroupCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu9);
			}
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddOpenAutoCodingCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu10);
			AddOpenFocusGroupAutoCodingCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu13);
			AddOpenWordCloudCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu11);
			AddOpenWordListCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu12);
			return titledContextMenu;
		}

		/// <summary>
		/// Builds the menu for a selection of several groups. It has a generic title and a bulk
		/// delete instead of the comment, rename and single delete entries. The show-in-manager and
		/// network-view entries are added twice, with the multi-selection labels in the second
		/// block.
		/// </summary>
		internal override ContextMenu CreateMultiSelectionContextMenu()
		{
			UI.Controls.TitledContextMenu titledContextMenu = new UI.Controls.TitledContextMenu();
			titledContextMenu.Title = UiStrings.DocumentGroupModel__CreateMultiSelectionContextMenu__menu_Title;
			AddExpandMenu(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu2, UiStrings.DocumentGroupModel__CreateContextMenu3);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddCopyToClipboradCommand(titledContextMenu);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			MenuItem menuItem = new MenuItem();
			((HeaderedItemsControl)menuItem).Header = (object)UiStrings.DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header;
			menuItem.Command = Commands.SetGlobalFilterCommand;
			menuItem.SetIcon(ImageLoader.Load("Images/Small/Documents/Manager/SetGlobalDocFilter.png".NlsNeutral()));
			((ItemsControl)titledContextMenu).Items.Add((object)menuItem);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			menuItem = new MenuItem();
			((HeaderedItemsControl)menuItem).Header = (object)UiStrings.DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header2;
			menuItem.Command = Commands.ClearGlobalFilterCommand;
			menuItem.SetIcon(ImageLoader.Load("Images/Small/Documents/Manager/ClearGlobalDocFilter.png".NlsNeutral()));
			((ItemsControl)titledContextMenu).Items.Add((object)menuItem);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddDeleteEntitiesCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu6);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddShowInManagerCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu14, "/Images/Small/ObjectExplorer/DocumentGroupManager.png".NlsNeutral());
			AddOpenInNetworkViewCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu15);
			if (Group.IsSmart)
			{
				AddEditSmartGroupCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu9);
			}
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddShowInManagerCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateMultiSelectionContextMenu, "/Images/Small/ObjectExplorer/DocumentGroupManager.png".NlsNeutral());
			AddOpenInNetworkViewCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateMultiSelectionContextMenu2);
			((ItemsControl)titledContextMenu).Items.Add((object)new Separator());
			AddOpenAutoCodingCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu10);
			AddOpenWordCloudCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu11);
			AddOpenWordListCommand(titledContextMenu, UiStrings.DocumentGroupModel__CreateContextMenu12);
			return titledContextMenu;
		}

		/// <summary>
		/// Keeps only DocumentGroup entities and returns null when none remain, so callers get no
		/// work item for an empty selection. With more than one group, the plural undo, caption and
		/// success texts replace the singular ones; for example, three groups selected use the
		/// second set of strings.
		/// </summary>
		public override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(ProjectUiSession session, List<Entity> entities)
		{
			DocumentGroup[] documentGroups = entities.OfType<DocumentGroup>().ToArray();
			if (documentGroups.Length == 0)
			{
				return null;
			}
			DeleteDocumentGroupsAction action = new DeleteDocumentGroupsAction(session, documentGroups);
			UiString undoText = UiStrings.DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString();
			UiString caption = UiStrings.DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption.UiString();
			UiString success = UiStrings.DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success.UiString();
			if (documentGroups.Length > 1)
			{
				undoText = UiStrings.DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
				caption = UiStrings.DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
				success = UiStrings.DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();
			}
			return ExecuteWorkInfo.Create(action, undoText, caption, success);
		}

		/// <summary>
		/// Requires this node's entity to be a DocumentGroup and at least one Document among the
		/// selected models; otherwise it returns null. Selected entities of other kinds are dropped
		/// silently.
		/// </summary>
		public override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo(List<ObjectExplorerTreeViewModel> models)
		{
			DocumentGroup documentGroup = base.Entity as DocumentGroup;
			if (documentGroup == null)
			{
				return null;
			}
			List<Entity> entities = (from m in models
				select m.Entity).ToList();
			Document[] documents = entities.OfType<Document>().ToArray();
			if (documents.Length == 0)
			{
				return null;
			}
			return ExecuteWorkInfo.Create(new RemoveDocumentsFromDocumentGroupAction(GetSession(), documentGroup)
			{
				Items = documents
			}, UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString(), UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString(), UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString());
		}

		/// <summary>
		/// Returns null when the entity is not a DocumentGroup, so no rename dialog can be offered
		/// for it.
		/// </summary>
		public override RenameDialogClient GetRenameDialogClient(ProjectUiSession session)
		{
			DocumentGroup documentGroup = base.Entity as DocumentGroup;
			if (documentGroup == null)
			{
				return null;
			}
			return new RenameDocumentGroupDialogClient(session, documentGroup);
		}

		public override bool HasTextualContent()
		{
			return HasTextDocuments();
		}

		/// <summary>
		/// Short-circuits on the first child that reports text documents. When there are no
		/// children, for example before loading, the result is false.
		/// </summary>
		public override bool HasTextDocuments()
		{
			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				if (child.HasTextDocuments())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Yields a list holding just this group when GetTextDocuments is non-null and the entity
		/// is a DocumentGroup; otherwise it yields an empty list, never null.
		/// </summary>
		public override List<DocumentGroup> GetTextDocumentGroups()
		{
			List<DocumentGroup> list = new List<DocumentGroup>();
			if (GetTextDocuments() != null)
			{
				DocumentGroup documentGroup = base.Entity as DocumentGroup;
				if (documentGroup != null)
				{
					list.Add(base.Entity as DocumentGroup);
				}
			}
			return list;
		}

		/// <summary>
		/// Collects the Document of each direct child that has text documents. The Contains check
		/// skips a document that appears under more than one child.
		/// </summary>
		public override List<Document> GetDocumentsForAutoCoding()
		{
			List<Document> list = new List<Document>();
			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				if (child.HasTextDocuments() && child.Entity is Document document && !list.Contains(document))
				{
					list.Add(document);
				}
			}
			return list;
		}

		/// <summary>
		/// Answers whether the group would have children to show, without loading them. When a
		/// visible-document filter is active, only members inside that filter count; when it is
		/// empty, any member counts.
		/// </summary>
		public override bool HasReferencesForChildren
		{
			get
			{
				if (IsLeaf)
				{
					return false;
				}
				if (!(base.Entity is DocumentGroup documentGroup))
				{
					return false;
				}
				// The group is used through its IQueryContext<Document> view, whose
				// AllQueryElements gives the member documents for both smart and explicit groups.
				IQueryContext<Document> queryContext = documentGroup;
				if (queryContext == null)
				{
					return false;
				}
				// For example, with members {A, B} and visible documents {C}, the loop finds no
				// match and returns false; with no filter, the same group returns true.
				if (VisibleDocuments.Any())
				{
					foreach (Document allQueryElement in queryContext.AllQueryElements)
					{
						if (VisibleDocuments.Contains(allQueryElement))
						{
							return true;
						}
					}
					return false;
				}
				return queryContext.AllQueryElements.Count() > 0;
			}
		}

		/// <summary>
		/// The order matters: LoadDocuments must refresh DocumentsInGroup and set Loaded before
		/// CreateModels reads the list.
		/// </summary>
		public override void LoadChildren()
		{
			if (IsLeaf)
			{
				return;
			}
			if (base.Entity is DocumentGroup group)
			{
				LoadDocuments(group);
				ObservableCollection<ObjectExplorerTreeViewModel> models = CreateModels(group);
				PopulateChildren(models);
				// This is recomputed from the installed children, so a group whose documents are
				// all filtered out reports no visible children even though it has members.
				HasVisibleChildren = Children.Any((ObjectExplorerTreeViewModel m) => m.IsVisible);
			}
		}

		public override List<string> CreateExpandMenu()
		{
			return new List<string>
			{
				UiStrings.DocumentGroupModel__CreateExpandMenu,
				UiStrings.DocumentGroupModel__CreateExpandMenu2,
				UiStrings.DocumentGroupModel__CreateExpandMenu3
			};
		}

		public override void PerformDoubleClickAction()
		{
			OpenInManager();
		}

		public override UiString CreateWordListSingleSelectTitle()
		{
			return (UiString)string.Format(UiStrings.DocumentGroupModel__CreateWordListSingleSelectTitle, base.Entity.Name);
		}

		public override UiString CreateWordListMultiSelectTitle()
		{
			return UiStrings.DocumentGroupModel__CreateWordListMultiSelectTitle.UiString();
		}

		/// <summary>
		/// The filter is applied at creation, so a new child starts with the correct visibility.
		/// </summary>
		internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
		{
			DocumentViewModel documentViewModel = new DocumentViewModel(this, entity);
			ApplyFilter(documentViewModel, VisibleDocuments);
			return documentViewModel;
		}

		/// <summary>
		/// Smart groups listen for property changes on the group itself, because their membership
		/// comes from a query. Other groups listen to their ExplicitEntries collection. Both use
		/// the WPF weak event managers, so the subscriptions do not keep this node alive.
		/// </summary>
		internal override void RegisterChangedEvents(Entity entity)
		{
			base.RegisterChangedEvents(entity);
			if (entity is DocumentGroup documentGroup)
			{
				if (documentGroup.IsSmart)
				{
					PropertyChangedEventManager.AddHandler(documentGroup, QueryChanged, string.Empty);
				}
				else
				{
					CollectionChangedEventManager.AddHandler(documentGroup.ExplicitEntries, DocumentsInGroupChanged);
				}
			}
		}

		/// <summary>
		/// Mirrors RegisterChangedEvents, choosing which handler to remove from the same IsSmart
		/// test.
		/// </summary>
		internal override void UnregisterChangedEvents()
		{
			base.UnregisterChangedEvents();
			if (base.Entity is DocumentGroup documentGroup)
			{
				if (documentGroup.IsSmart)
				{
					PropertyChangedEventManager.RemoveHandler(documentGroup, QueryChanged, string.Empty);
				}
				else
				{
					CollectionChangedEventManager.RemoveHandler(documentGroup.ExplicitEntries, DocumentsInGroupChanged);
				}
			}
		}

		private void DocumentsInGroupChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsLeaf)
			{
				return;
			}
			if (!(base.Entity is DocumentGroup group))
			{
				return;
			}
			// Collection changes may be raised off the UI thread. In that case the update is
			// queued asynchronously on the dispatcher, so children are only modified on the thread
			// that owns them.
			if (!DispatcherObject.CheckAccess())
			{
				DispatcherObject.InvokeAsync(delegate
				{
					UpdateDocumentsInGroup(group);
				});
			}
			else
			{
				UpdateDocumentsInGroup(group);
			}
		}

		/// <summary>
		/// Uses UpdateModels rather than PopulateChildren so the existing child collection is
		/// updated in place. It then raises DocumentCount, whose value depends on the new children.
		/// </summary>
		private void UpdateDocumentsInGroup(DocumentGroup group)
		{
			LoadDocuments(group);
			ObservableCollection<ObjectExplorerTreeViewModel> models = CreateModels(group);
			UpdateModels(models);
			HasVisibleChildren = Children.Any((ObjectExplorerTreeViewModel m) => m.IsVisible);
			OnPropertyChanged("DocumentCount");
		}

		private void QueryChanged(object sender, PropertyChangedEventArgs e)
		{
			if (IsLeaf)
			{
				return;
			}
			if (!(base.Entity is DocumentGroup group))
			{
				return;
			}
			// Only a change of the Term property reloads the members; every other property change
			// on the group is ignored here.
			if (e.PropertyName == "Term")
			{
				if (!DispatcherObject.CheckAccess())
				{
					DispatcherObject.InvokeAsync(delegate
					{
						UpdateQuery(group);
					});
				}
				else
				{
					UpdateQuery(group);
				}
			}
		}

		/// <summary>
		/// Besides the shared membership update, this path also raises Children, since a query
		/// change can alter the whole child set.
		/// </summary>
		private void UpdateQuery(DocumentGroup group)
		{
			UpdateDocumentsInGroup(group);
			OnPropertyChanged("Children");
		}

		/// <summary>
		/// Sets child visibility from the given document set. When children are not loaded yet, it
		/// falls back to HasReferencesForChildren, which checks the group's members directly.
		/// </summary>
		public override void RefreshDocumentFilter(IEnumerable<Document> documents)
		{
			if (IsLeaf)
			{
				return;
			}
			if (Loaded)
			{
				// A loaded node whose entity is not a DocumentGroup returns here without touching
				// HasVisibleChildren.
				if (!(base.Entity is DocumentGroup))
				{
					return;
				}
				{
					foreach (ObjectExplorerTreeViewModel child in Children)
					{
						// The query node of a smart group is always kept visible, whatever the
						// filter.
						if (child.IsQueryModel)
						{
							child.IsVisible = true;
						}
						else
						{
							// A document child is visible only if its document is in the set.
							// Children that are not documents cast to null and are tested as null.
							child.IsVisible = documents.Contains(child.Entity as Document);
						}
					}
					HasVisibleChildren = Children.Any((ObjectExplorerTreeViewModel m) => m.IsVisible);
					OnPropertyChanged("DocumentCount");
					return;
				}
			}
			HasVisibleChildren = HasReferencesForChildren;
		}

		/// <summary>
		/// Quotation, tag and memo filters are passed down to the loaded children only; this node's
		/// own visibility is left as it is.
		/// </summary>
		public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
		{
			if (IsLeaf || !Loaded)
			{
				return;
			}
			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				child.RefreshQuotationFilter(quotations);
			}
		}

		public override void RefreshTagFilter(IEnumerable<Tag> tags)
		{
			if (IsLeaf || !Loaded)
			{
				return;
			}
			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				child.RefreshTagFilter(tags);
			}
		}

		public override void RefreshMemoFilter(IEnumerable<Memo> memos)
		{
			if (IsLeaf || !Loaded)
			{
				return;
			}
			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				child.RefreshMemoFilter(memos);
			}
		}

		/// <summary>
		/// Setting Loaded here is what later lets the filter refresh methods walk the children
		/// instead of querying the group.
		/// </summary>
		private void LoadDocuments(DocumentGroup group)
		{
			IQueryContext<Document> queryContext = group;
			UpdateDocumentList(queryContext.AllQueryElements);
			foreach (DocumentViewModel item in DocumentsInGroup)
			{
				ApplyFilter(item, VisibleDocuments);
			}
			Loaded = true;
		}

		/// <summary>
		/// Filters are reapplied so that any cached models reflect the current visible-document
		/// set. The query node, when present, is always added last.
		/// </summary>
		private ObservableCollection<ObjectExplorerTreeViewModel> CreateModels(DocumentGroup group)
		{
			ObservableCollection<ObjectExplorerTreeViewModel> observableCollection = new ObservableCollection<ObjectExplorerTreeViewModel>();
			foreach (DocumentViewModel item in DocumentsInGroup)
			{
				ApplyFilter(item, VisibleDocuments);
				observableCollection.Add(item);
			}
			if (group.IsSmart)
			{
				observableCollection.Add(new DocumentGroupQueryViewModel(this, group));
			}
			return observableCollection;
		}

		/// <summary>
		/// Reconciles the cache with the current members in place. For example, with cached {A, B}
		/// and members {B, C}, C is recorded as added and A as removed, giving {B, C}, with B's
		/// original model kept. Removals run before additions, and new models are appended at the
		/// end.
		/// </summary>
		private void UpdateDocumentList(IEnumerable<Document> containedDocuments)
		{
			if (DocumentsInGroup == null)
			{
				DocumentsInGroup = new List<DocumentViewModel>();
			}
			List<Document> addedDocuments = new List<Document>();
			List<DocumentViewModel> removedModels = new List<DocumentViewModel>();
			// Both lists are built before DocumentsInGroup is modified, so the cache is never
			// changed while it is being enumerated.
			using (IEnumerator<Document> enumerator = containedDocuments.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Document document = enumerator.Current;
					// This is a linear search of the cache for each member, so the cost grows with
					// the product of the two sizes.
					if (!DocumentsInGroup.Any((DocumentViewModel dm) => dm.Document == document))
					{
						addedDocuments.Add(document);
					}
				}
			}
			foreach (DocumentViewModel existingModel in DocumentsInGroup)
			{
				DocumentViewModel model = existingModel;
				// containedDocuments is enumerated again for each cached model, so it must be safe
				// to enumerate more than once.
				if (!containedDocuments.Any((Document d) => model.Document == d))
				{
					removedModels.Add(model);
				}
			}
			foreach (DocumentViewModel removedModel in removedModels)
			{
				DocumentsInGroup.Remove(removedModel);
			}
			foreach (Document addedDocument in addedDocuments)
			{
				DocumentsInGroup.Add(new DocumentViewModel(this, addedDocument));
			}
		}
	}
}
