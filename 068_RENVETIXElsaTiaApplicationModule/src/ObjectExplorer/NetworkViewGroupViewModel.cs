/*
 * Shows a network view group as a node in the object explorer tree, with one child view model per
 * network view the group contains. Children are built only on demand: LoadChildren fills
 * AllEntities, then RefreshFilter passes either all of them or only the visible ones to
 * PopulateChildren. Until then, the child count and expand state come from querying the group
 * directly. Changes to the group's query elements are run on the dispatcher thread and matched
 * against AllEntities, so children are added or removed one by one instead of being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups.Converters;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
	public class NetworkViewGroupViewModel : ObjectExplorerTreeViewModel
	{
		public NetworkViewGroupViewModel(ObjectExplorerTreeViewModel parent, Entity enity) : base(parent, enity, true)
		{
		}

		public Group Group => Entity as Group;

		public override bool IsSmartGroup => Group?.IsSmart == true;

		/// <summary>
		/// Also sets HasVisibleChildren as a side effect. With a network or local filter on, only
		/// views in VisibleNetworks count, so a group holding 3 views, 1 of them visible, returns
		/// 1. An entity that is not a NetworkViewGroup returns 0 and leaves HasVisibleChildren
		/// unchanged.
		/// </summary>
		protected override int CountVisibleChildren()
		{
			var group = Entity as NetworkViewGroup;
			if (group != null)
			{
				var networks = GetContainedItems<NetworkView, NetworkViewGroup>(group);

				if (NetworkFilterEnabled || LocalFilterEnabled) 
				{
					networks = networks.Where(VisibleNetworks.Contains).ToList();
				}
				
				HasVisibleChildren = networks.Any();
				return networks.Count;
			}

			return 0;
		}

		protected override string GetIconPath()
		{
			return NetworkViewGroupIconConverter.GetImageName(Group.IsSmart, HasComments);
		}

		public override void OpenInManager()
		{
			OpenNetworkViewGroupsManagerService.Execute(GetSession(), new OpenManagerService.Parameters(Entity));
		}

		internal override ContextMenu CreateContextMenu()
		{
			var groups = Commands.SelectedEntities.OfType<NetworkViewGroup>().ToList();
			return Commands.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(new CreateContextMenuService.Parameters(Commands.UiService, groups.Cast<object>().ToList())).Result;
		}

		public override bool HasReferencesForChildren
		{
			get
			{
				if (IsLeaf)
					return false;

				if (!(Entity is NetworkViewGroup group)) 
					return false;

				// Smart groups report children without querying their contents.
				if ((Entity as Group)?.IsSmart == true)
				{
					return true;
				}

				var networks = GetContainedItems<NetworkView, NetworkViewGroup>(group);

				if (NetworkFilterEnabled || LocalFilterEnabled) 
				{
					networks = networks.Where(VisibleNetworks.Contains).ToList();
				}

				return networks.Any();
			}
		}

		public override void LoadChildren()
		{
			if (IsLeaf)
				return;

			if (!(Entity is NetworkViewGroup group)) 
				return;

			LoadNetworks(group);

			// PopulateChildren works from the AllEntities that LoadNetworks just built, so this
			// call must follow it. IsLoaded is set last, and from then on collection changes are
			// matched child by child.
			RefreshFilter();
			IsLoaded = true;
		}

		internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
		{
			return new NetworkViewViewModel(this, entity);
		}

		public override List<string> CreateExpandMenu()
		{
			return new List<string>
			{
				UiStrings.Global__Network_Level.UiString(),
				UiStrings.Global__Linked_Code_Level.UiString()
			};
		}

		public override void PerformDoubleClickAction()
		{
			OpenInManager();
		}

		public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren =>
			new ObservableCollection<ObjectExplorerTreeViewModel>(GroupChildrenSortConverter.Sort(Children));

		internal override void RegisterChangedEvents(Entity entity)
		{
			base.RegisterChangedEvents(entity);

			if (entity is NetworkViewGroup group)
			{
				CollectionChangedEventManager.AddHandler(group.AllQueryElements, NetworkViewsInGroupChanged);
			}
		}

		internal override void UnregisterChangedEvents()
		{
			base.UnregisterChangedEvents();
			CollectionChangedEventManager.RemoveHandler((Entity as NetworkViewGroup)?.AllQueryElements, NetworkViewsInGroupChanged);
		}
		/// <summary>
		/// The change can be raised on a thread other than the UI one. The update touches tree
		/// children, so in that case it is posted to the dispatcher to run asynchronously.
		/// </summary>
		private void NetworkViewsInGroupChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			var entity = Entity;

			if (entity is not NetworkViewGroup group) 
				return;

			if (!DispatcherObject.CheckAccess())
			{
				DispatcherObject.InvokeAsync(() =>
				{
					UpdateNetworkViewsInGroup(group);
				});
			}
			else
			{
				UpdateNetworkViewsInGroup(group);
			}
		}

		private void UpdateNetworkViewsInGroup(NetworkViewGroup group)
		{
			// Views are compared by reference. If the group now holds {A, C} and the children show
			// {A, B}, C is added and B's child removed. Only NetworkViewViewModel children are
			// ever removed.
			if (IsLoaded)
			{
				var networksInGroup = GetContainedItems<NetworkView, NetworkViewGroup>(group);

				var addList = new List<Entity>();
				var removeList = new List<ObjectExplorerTreeViewModel>();

				foreach (var network in networksInGroup)
				{
					if (!AllEntities.Any(qm => qm.Entity as NetworkView == network))
					{
						addList.Add(network);
					}
				}

				foreach (var model in AllEntities)
				{
					if (!networksInGroup.Any(q => q == model.Entity as NetworkView) && model is NetworkViewViewModel)
					{
						removeList.Add(model);
					}
				}

				if (removeList.Any())
					RemoveElements(removeList);

				if (addList.Any())
					AddElements(addList, VisibleDocuments);

				TriggerChangedEvents();
			}
			else
			{
				// Before loading there are no children to match, so only the count is refreshed.
				RefreshChildrenCount();
			}
		}

		/// <summary>
		/// A loaded node re-filters its existing children; an unloaded one only recounts.
		/// </summary>
		public override void RefreshNetworkFilter(IEnumerable<NetworkView> views)
		{
			if (IsLeaf)
				return;

			if (IsLoaded)
			{
				RefreshFilter();
			}
			else
			{
				RefreshChildrenCount();
			}
		}

		public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
		{
			// Unloaded nodes have no children to pass the filter to, so they return at once;
			// loaded ones pass the quotations on to each child.
			if (IsLeaf || IsLoaded == false) return;

			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				child.RefreshQuotationFilter(quotations);
			}
		}

		public override void RefreshDocumentFilter(IEnumerable<Document> documents)
		{
			if (IsLeaf || IsLoaded == false) return;

			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				child.RefreshDocumentFilter(documents);
			}
		}

		public override void RefreshTagFilter(IEnumerable<Tag> tags)
		{
			if (IsLeaf || IsLoaded == false) return;

			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				child.RefreshTagFilter(tags);
			}
		}

		public override void RefreshMemoFilter(IEnumerable<Memo> memos)
		{
			if (IsLeaf || IsLoaded == false) return;

			foreach (ObjectExplorerTreeViewModel child in Children)
			{
				child.RefreshMemoFilter(memos);
			}
		}

		private void RefreshFilter()
		{
			var filteredEntities = new ObservableCollection<ObjectExplorerTreeViewModel>();

			// With no filter active, AllEntities itself is handed to PopulateChildren, not a
			// filtered copy.
			if (NetworkFilterEnabled || LocalFilterEnabled)
			{
				filteredEntities = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e => EntityIsVisible(e)));
			}
			else
			{
				filteredEntities = AllEntities;
			}

			PopulateChildren(filteredEntities);
		}

		private bool EntityIsVisible(ObjectExplorerTreeViewModel viewModel)
		{
			// A child whose entity is not a NetworkView yields null here, and the lookup is done
			// with that null.
			return VisibleNetworks.Contains(viewModel.Entity as NetworkView);
		}

		private void LoadNetworks(NetworkViewGroup group)
		{
			var networks = GetContainedItems<NetworkView, NetworkViewGroup>(group);
			// Every child gets this node as its parent.
			AllEntities = new ObservableCollection<ObjectExplorerTreeViewModel>(networks.Select(d => new NetworkViewViewModel(this, d)));
		}
	}
}
