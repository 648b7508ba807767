/*
 * A tree node for a group of network views in the object explorer. Its children are one node per
 * member network view, plus a query node when the group is smart. LoadChildren and the change
 * handlers both call LoadNetworks first, which updates the cached NetworksInGroup list against the
 * group's current members and sets Loaded. CreateModels then wraps that list for the Children
 * collection. RegisterChangedEvents listens to query edits on smart groups or to explicit entry
 * changes on plain groups, and either event rebuilds the children on the dispatcher thread. The
 * class also builds context menus, delete, rename and remove-from-group actions, and pushes filter
 * refreshes down to its children.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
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
    public class NetworkViewGroupViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Cached network view nodes, one per member, reused across reloads so members that remain
        /// keep their existing node instance; null until UpdateNetworkList first runs.
        /// </summary>
        private List<NetworkViewViewModel> NetworksInGroup;

        public NetworkViewGroupViewModel(ObjectExplorerTreeViewModel parent, Entity enity)
            : base(parent, enity, true)
        {
        }


        /// <summary>
        /// Counts only visible NetworkViewViewModel children, so the smart-group query node and
        /// filtered-out views are excluded; e.g. three views with one hidden plus a query node
        /// gives 2. The value is computed rather than stored, so updates raise its change
        /// notification by name.
        /// </summary>
        public int NetworkViewCount
        {
            get
            {
                int networkViewCount =
                    Children.Where(child => child.IsVisible && child is NetworkViewViewModel).Count();
                return networkViewCount;
            }
        }

        /// <summary>
        /// Null when the entity is not a Group.
        /// </summary>
        public Group Group
        {
            get { return Entity as Group; }
        }

        /// <summary>
        /// False both for a non-group entity and for a plain group.
        /// </summary>
        public override bool IsSmartGroup
        {
            get
            {
                Group group = Group;
                return group != null && group.IsSmart;
            }
        }

        public override void OpenInManager()
        {
            OpenManager(ManagerHelper.OpenNetworkViewGroupsManager);
        }

        /// <summary>
        /// Builds the single-selection menu: the localized title formats in the entity name, and
        /// separators split it into expand, copy, global filter, comment/rename/delete and manager
        /// sections. Edit smart group is added only for smart groups.
        /// </summary>
        internal override TitledContextMenu CreateContextMenu()
        {
            var menu = new TitledContextMenu();

            menu.Title = string.Format(UiStrings.NetworkViewGroupViewModel__CreateContextMenu__menu_Title, Entity.Name);



            AddExpandMenu(menu, UiStrings.NetworkViewGroupViewModel__CreateContextMenu.UiString(),
                UiStrings.NetworkViewGroupViewModel__CreateContextMenu2.UiString());



            menu.Items.Add(new Separator());
            AddCopyToClipboradCommand(menu);

            menu.Items.Add(new Separator());


            // The set and clear filter entries bind to shared static commands, so the command, not
            // this view model, carries out the filter change.
            var mnu = new MenuItem();
            mnu.Header = UiStrings.NetworkViewGroupViewModel__CreateContextMenu__item_Header.UiString();
            mnu.Command = Commands.SetGlobalFilterCommand;
            mnu.SetIcon(ImageLoader.Load("Images/Small/NetworkViews/Manager/SetGlobalNetworkFilter.png".NlsNeutral()));
            menu.Items.Add(mnu);
            mnu = new MenuItem();
            mnu.Header = UiStrings.NetworkViewGroupViewModel__CreateContextMenu__item_Header2.UiString();
            mnu.Command = Commands.ClearGlobalFilterCommand;
            mnu.SetIcon(
                ImageLoader.Load("Images/Small/NetworkViews/Manager/ClearGlobalNetworkFilter.png".NlsNeutral()));
            menu.Items.Add(mnu);



            menu.Items.Add(new Separator());
            AddEditCommentCommand(menu, UiStrings.NetworkViewGroupViewModel__CreateContextMenu3.UiString());
            AddRenameEntityCommand(menu, UiStrings.NetworkViewGroupViewModel__CreateContextMenu4.UiString());
            AddDeleteEntityCommand(menu, UiStrings.NetworkViewGroupViewModel__CreateContextMenu5.UiString());

            menu.Items.Add(new Separator());
            AddShowInManagerCommand(menu, UiStrings.NetworkViewGroupViewModel__CreateContextMenu8.UiString(),
                "/Images/Small/ObjectExplorer/NetworkGroupManager.png".NlsNeutral());

            if (Group.IsSmart)
            {
                AddEditSmartGroupCommand(menu, UiStrings.NetworkViewGroupViewModel__CreateContextMenu7.UiString());
            }


            return menu;
        }

        /// <summary>
        /// Multi-selection variant with a fixed title. It drops the comment, rename and smart-group
        /// entries, and uses AddDeleteEntitiesCommand so deletion applies to the whole selection.
        /// </summary>
        internal override ContextMenu CreateMultiSelectionContextMenu()
        {
            var menu = new TitledContextMenu();
            menu.Title = UiStrings.NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title.UiString();



            AddExpandMenu(menu, UiStrings.NetworkViewGroupViewModel__CreateContextMenu.UiString(),
                UiStrings.NetworkViewGroupViewModel__CreateContextMenu2.UiString());


            menu.Items.Add(new Separator());
            AddCopyToClipboradCommand(menu);

            menu.Items.Add(new Separator());



            var mnu = new MenuItem();
            mnu.Header = UiStrings.NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header.UiString();
            mnu.Command = Commands.SetGlobalFilterCommand;
            mnu.SetIcon(ImageLoader.Load("Images/Small/NetworkViews/Manager/SetGlobalNetworkFilter.png".NlsNeutral()));
            menu.Items.Add(mnu);
            mnu = new MenuItem();
            mnu.Header = UiStrings.NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2.UiString();
            mnu.Command = Commands.ClearGlobalFilterCommand;
            mnu.SetIcon(
                ImageLoader.Load("Images/Small/NetworkViews/Manager/ClearGlobalNetworkFilter.png".NlsNeutral()));
            menu.Items.Add(mnu);



            menu.Items.Add(new Separator());
            AddDeleteEntitiesCommand(menu, UiStrings.NetworkViewGroupViewModel__CreateContextMenu5.UiString());
            menu.Items.Add(new Separator());
            AddShowInManagerCommand(menu, UiStrings.NetworkViewGroupViewModel__CreateMultiSelectionContextMenu.UiString(),
                "/Images/Small/ObjectExplorer/NetworkGroupManager.png".NlsNeutral());



            return menu;
        }

        /// <summary>
        /// Only NetworkViewGroup entities in the selection are deleted, and null is returned when
        /// there are none. With more than one group the plural texts are picked; e.g. deleting two
        /// groups uses undoText2, caption2 and success2.
        /// </summary>
        public override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(
            ProjectUiSession session, List<Entity> entities)
        {
            NetworkViewGroup[] groups = entities.OfType<NetworkViewGroup>().ToArray();
            if (groups.Length == 0)
            {
                return null;
            }


            DeleteNetworkViewGroupsAction action = new DeleteNetworkViewGroupsAction(session, groups);

            var undoText = UiStrings.NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString();
            var caption = UiStrings.NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString();
            var success = UiStrings.NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString();
            if (groups.Length > 1)
            {
                undoText = UiStrings.NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
                caption = UiStrings.NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
                success = UiStrings.NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();
            }

            return ExecuteWorkInfo.Create<bool>(action, undoText, caption, success);
        }

        /// <summary>
        /// Only a NetworkViewGroup gets a rename client; any other entity yields null.
        /// </summary>
        public override RenameDialogClient GetRenameDialogClient(ProjectUiSession session)
        {
            NetworkViewGroup netGroup = Entity as NetworkViewGroup;
            if (netGroup == null)
            {
                return null;
            }

            return new RenameNetworkViewGroupDialogClient(session, netGroup);
        }

        /// <summary>
        /// Removes the selected network views from this group, and selected models of other entity
        /// types are ignored. Null is returned when this node's entity is not a NetworkViewGroup or
        /// when no network views are selected. The texts come from the network views manager's
        /// string set.
        /// </summary>
        public override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo(List<ObjectExplorerTreeViewModel> models)
        {
            NetworkViewGroup rvg = Entity as NetworkViewGroup;
            if (rvg == null) return null;
            List<Entity> entities = models.Select(m => m.Entity).ToList();
            NetworkView[] networks = entities.OfType<NetworkView>().ToArray();
            if (networks.Length == 0) return null;
            var action = new RemoveNetworkViewsFromNetworkViewGroupAction(GetSession(), rvg);
            // The network views are handed to the action through Items after construction, not
            // through the constructor.
            action.Items = networks;
            var undoText = UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString();
            var caption = UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString();
            var success = UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString();

            return ExecuteWorkInfo.Create<IEnumerable<NetworkView>>(action, undoText, caption, success);
        }

        /// <summary>
        /// False for leaves and for non-NetworkViewGroup entities. When VisibleNetworks has
        /// entries, the result is true only if some member is among them; otherwise any member
        /// makes it true. E.g. members {A,B} with visible {C} gives false, and with visible empty
        /// gives true.
        /// </summary>
        public override bool HasReferencesForChildren
        {
            get
            {
                if(IsLeaf)
                {
                    return false;
                }
                NetworkViewGroup group = Entity as NetworkViewGroup;

                if (group == null)
                {
                    return false;
                }
                // The group is used through its query-context interface. AllQueryElements supplies
                // the member network views here and in LoadNetworks.
                IQueryContext<NetworkView> queryContext = group;

                if (queryContext == null)
                {
                    return false;
                }

                if (VisibleNetworks.Any())
                {
                    foreach (var net in queryContext.AllQueryElements)
                    {
                        if(VisibleNetworks.Contains(net))
                            return true;
                    }
                    return false;
                }
                return queryContext.AllQueryElements.Count() > 0;
            }
        }

        /// <summary>
        /// LoadNetworks must run before CreateModels, because it fills NetworksInGroup, which
        /// CreateModels reads. PopulateChildren installs the fresh collection, and
        /// HasVisibleChildren is recomputed after the filter has set child visibility. Nothing
        /// happens for a non-NetworkViewGroup entity.
        /// </summary>
        public override void LoadChildren()
        {
            NetworkViewGroup group = Entity as NetworkViewGroup;
            if (group != null)
            {
                LoadNetworks(group);
                var models = CreateModels(group);
                PopulateChildren(models);
                HasVisibleChildren = Children.Any(m => m.IsVisible);
            }
        }

        /// <summary>
        /// Children created through the base class are network view nodes owned by this group.
        /// </summary>
        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return new NetworkViewViewModel(this, entity);
        }

        public override List<string> CreateExpandMenu()
        {
            return new List<string>()
            {
                UiStrings.NetworkViewGroupViewModel__CreateExpandMenu.UiString(),
                UiStrings.NetworkViewGroupViewModel__CreateExpandMenu2.UiString()
            };
        }

        /// <summary>
        /// Double-click behaves like the show-in-manager command.
        /// </summary>
        public override void PerformDoubleClickAction()
        {
            OpenInManager();
        }

        /// <summary>
        /// Subscribes through the WPF weak event managers, so the group does not keep this node
        /// alive. Smart groups listen to every property (empty name) and QueryChanged picks out
        /// Term, while plain groups listen to the ExplicitEntries collection.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);
            NetworkViewGroup group = entity as NetworkViewGroup;
            if (group != null)
            {
                if (group.IsSmart)
                    PropertyChangedEventManager.AddHandler(@group, QueryChanged, string.Empty);
                else
                    CollectionChangedEventManager.AddHandler(@group.ExplicitEntries, NetworkViewsInGroupChanged);
            }
        }

        /// <summary>
        /// Chooses which handler to remove from the group's current IsSmart, mirroring the branch
        /// taken in RegisterChangedEvents.
        /// </summary>
        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();
            NetworkViewGroup group = Entity as NetworkViewGroup;
            if (group != null)
            {
                if (group.IsSmart)
                    PropertyChangedEventManager.RemoveHandler(@group, QueryChanged, string.Empty);
                else
                    CollectionChangedEventManager.RemoveHandler(group.ExplicitEntries, NetworkViewsInGroupChanged);
            }
        }

        /// <summary>
        /// Collection changes may be raised off the UI thread. In that case the update is queued on
        /// the dispatcher with InvokeAsync; otherwise it runs at once.
        /// </summary>
        private void NetworkViewsInGroupChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var group = Entity as NetworkViewGroup;
            if (group != null)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(() => { UpdateNetworkViewsInGroup(group); });
                }
                else
                {
                    UpdateNetworkViewsInGroup(group);
                }
            }
        }

        /// <summary>
        /// Unlike LoadChildren, this merges into the existing Children via UpdateModels instead of
        /// replacing them. It then refreshes HasVisibleChildren and notifies NetworkViewCount,
        /// since the member set may have changed.
        /// </summary>
        private void UpdateNetworkViewsInGroup(NetworkViewGroup group)
        {
            LoadNetworks(group);
            var models = CreateModels(group);
            UpdateModels(models);
            HasVisibleChildren = Children.Any(m => m.IsVisible);
            OnPropertyChanged("NetworkViewCount");
        }

        /// <summary>
        /// Only a change of the Term property triggers a rebuild; other property changes on the
        /// group are ignored.
        /// </summary>
        private void QueryChanged(object sender, PropertyChangedEventArgs e)
        {
            var group = Entity as NetworkViewGroup;

            if (group == null)
            {
                return;
            }
            else if (e.PropertyName == "Term")
            {
                // Same dispatcher marshalling as NetworkViewsInGroupChanged, because query edits
                // may also be raised off the UI thread.
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(() => { UpdateQuery(group); });
                }
                else
                {
                    UpdateQuery(group);
                }
            }
        }


        /// <summary>
        /// Besides the member update, raises a Children change so bindings to the collection itself
        /// re-read it after a query edit.
        /// </summary>
        private void UpdateQuery(NetworkViewGroup group)
        {
            UpdateNetworkViewsInGroup(group);
            OnPropertyChanged("Children");
        }

        /// <summary>
        /// Does nothing until children are loaded. The query node always stays visible, and every
        /// other child is visible only if its NetworkView is in views. E.g. views {A} with children
        /// A, B and the query node shows A and the query node and hides B, leaving NetworkViewCount
        /// at 1.
        /// </summary>
        public override void RefreshNetworkFilter(IEnumerable<NetworkView> views)
        {
            if (IsLeaf || !Loaded) return;
            if (Loaded)
            {
                NetworkViewGroup group = Entity as NetworkViewGroup;
                if (group != null)
                {
                    foreach (var item in Children)
                    {
                        if (item.IsQueryModel)
                            item.IsVisible = true;
                        else
                            item.IsVisible = views.Contains(item.Entity as NetworkView);
                    }
                    HasVisibleChildren = Children.Any(m => m.IsVisible);
                    OnPropertyChanged("NetworkViewCount");
                }
            }
        }

        /// <summary>
        /// Quotation, document, tag and memo filters are handed to each loaded child unchanged, and
        /// this node's own visibility is not touched.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf || !Loaded) return;
            foreach (var child in Children) child.RefreshQuotationFilter(quotations);
        }

        public override void RefreshDocumentFilter(IEnumerable<Document> documents)
        {
            if (IsLeaf || !Loaded) return;
            foreach (var child in Children) child.RefreshDocumentFilter(documents);
        }

        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf || !Loaded) return;
            foreach (var child in Children) child.RefreshTagFilter(tags);
        }

        public override void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            if (IsLeaf || !Loaded) return;
            foreach (var child in Children) child.RefreshMemoFilter(memos);
        }

        /// <summary>
        /// Updates the cached node list against the group's current members, then applies the
        /// base-class filter to each node with VisibleNetworks. Setting Loaded here is what enables
        /// the Refresh*Filter methods.
        /// </summary>
        private void LoadNetworks(NetworkViewGroup group)
        {
            IQueryContext<NetworkView> queryGroup = group;

            var networkViews = queryGroup.AllQueryElements;

            UpdateNetworkList(networkViews);
            foreach (var net in NetworksInGroup)
            {
                ApplyFilter(net,VisibleNetworks);
            }

            

            Loaded = true;
        }

        /// <summary>
        /// Returns a new collection holding the cached node instances, with the filter applied
        /// again. For smart groups a new query node is appended last, so it always follows the
        /// network views.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> CreateModels(NetworkViewGroup group)
        {
            var models = new ObservableCollection<ObjectExplorerTreeViewModel>();
            foreach (var netModel in NetworksInGroup)
            {
                ApplyFilter(netModel,VisibleNetworks);
                models.Add(netModel);
            }

            if (group.IsSmart)
                models.Add(new NetworkViewGroupQueryViewModel(this, group));

            return models;
        }


        /// <summary>
        /// Compares members with the cached nodes using == on NetworkView. Additions and removals
        /// are collected first so NetworksInGroup is not changed while it is being enumerated.
        /// Removals run before additions, so surviving nodes keep their order and new nodes go to
        /// the end. E.g. cached [A,B] with members [B,C] removes A and adds C, giving [B,C].
        /// </summary>
        private void UpdateNetworkList(IEnumerable<NetworkView> containedNetworks)
        {
            // Created lazily on first use, so callers after this point can rely on a non-null
            // list.
            if (NetworksInGroup == null)
            {
                NetworksInGroup = new List<NetworkViewViewModel>();
            }

            var networksToAdd = new List<NetworkView>();
            var networksToRemove = new List<NetworkViewViewModel>();
            foreach (var network in containedNetworks)
            {
                if (!NetworksInGroup.Any(nm => nm.NetworkView == network))
                {
                    networksToAdd.Add(network);
                }
            }


            foreach (var model in NetworksInGroup)
            {
                if (!containedNetworks.Any(m => model.NetworkView == m))
                {
                    networksToRemove.Add(model);
                }
            }


            foreach (var model in networksToRemove)
            {
                NetworksInGroup.Remove(model);
            }

            foreach (var network in networksToAdd)
            {
                NetworksInGroup.Add(new NetworkViewViewModel(this, network));
            }
        }
    }
}
