/*
 * Shows a memo as a node in an object explorer tree whose children are the tags, memos and
 * quotations it is linked to. Children are built lazily: LoadChildren calls LoadLinkedEntities to
 * fill three private lists from the memo's outgoing and incoming links, and GetFilteredItems then
 * marks each child visible against VisibleTags, VisibleMemos and VisibleQuotations before handing
 * them to PopulateChildren. After RegisterChangedEvents, changes to either link collection reach
 * LinksChanged, which moves to the dispatcher thread, updates the linked lists and pushes the
 * result through UpdateModels. The Refresh…Filter methods recompute visibility on loaded children
 * and recurse, while unloaded nodes fall back to HasReferencesForChildren.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer {
    public class MemoViewModel : ObjectExplorerTreeViewModel {
        /// <summary>
        /// Child view models built from the memo's links. LoadLinkedEntities replaces all three
        /// lists, while UpdateLinkedTags and UpdateLinkedMemos edit the tag and memo lists in
        /// place. GetFilteredItems joins them in tag, memo, quotation order.
        /// </summary>
        private List<TagViewModel> LinkedTags = new List<TagViewModel>();
        private List<MemoViewModel> LinkedMemos = new List<MemoViewModel>();
        private List<QuotationViewModel> LinkedQuotations = new List<QuotationViewModel>();

        public MemoViewModel(ObjectExplorerTreeViewModel parent, Entity enity) : base(parent, enity, false) {
        }

        /// <summary>
        /// Null when the entity is not a Memo; the display properties below check this and return
        /// an empty string or 0 instead of dereferencing it.
        /// </summary>
        public Memo Memo { get { return Entity as Memo; } }

        public string Owner {
            get { return Memo == null ? string.Empty : Memo.Owner.Name; }
        }

        public string MemoType {
            get { return Memo == null ? string.Empty : Memo.MemoType.Name; }
        }

        public int Density {
            get { return Memo == null ? 0 : Memo.Density; }
        }

        public int Grounding {
            get { return Memo == null ? 0 : Memo.Grounding; }
        }

        /// <summary>
        /// True when this node is shown under a tag or another memo, that is as a linked child
        /// rather than under a group; CreateContextMenu uses it to decide whether to offer the
        /// cut-link item.
        /// </summary>
        public override bool ParentIsLinked {
            get { return Parent is BaseTagTreeViewModel || Parent is MemoViewModel; }
        }

        public override bool ParentIsGroup {
            get {
                return Parent is MemoGroupViewModel;
            }
        }

        /// <summary>
        /// A parent that is not a memo group gives false, and so does a smart group, so only a
        /// plain memo group yields true.
        /// </summary>
        public override bool ParentIsNotSmartGroup {
            get {
                var group = Parent as MemoGroupViewModel;
                if (group == null)
                    return false;

                return !group.IsSmartGroup;
            }
        }

        /// <summary>
        /// Only outgoing links are examined; one link whose target type is Quotation is enough to
        /// return true.
        /// </summary>
        public override bool LinksToQuotations {
            get {
                var memo = Memo;
                if (memo == null)
                    return false;
                return memo.OutgoingLinks.Any(l => l.TargetType == EntityType.Quotation);
            }
        }

        /// <summary>
        /// Based on the memo's query elements rather than on its links, so it can differ from
        /// LinksToQuotations; the result is passed to AddShowQuotationsCommand in the
        /// single-selection menu.
        /// </summary>
        public override bool ProvidesQuotations {
            get {
                var memo = Entity as Memo;
                if (memo == null)
                    return false;

                return memo.AllQueryElements.Count > 0;
            }
        }

        public override void OpenInManager() {
            OpenManager(ManagerHelper.OpenMemosManager);
        }

        /// <summary>
        /// Builds the single-selection menu with the entity name in its title, in separator-divided
        /// groups: expand, copy, then edit/comment/rename/delete, then grouping, navigation,
        /// quotations and conversion, with cut-link last when applicable.
        /// </summary>
        internal override TitledContextMenu CreateContextMenu() {
            var menu = new TitledContextMenu();

            menu.Title = string.Format(UiStrings.MemoViewModel__CreateContextMenu__menu_Title.UiString(), Entity.Name);
            AddExpandMenu(menu, UiStrings.MemoViewModel__CreateContextMenu.UiString(), UiStrings.MemoViewModel__CreateContextMenu2.UiString());
            menu.Items.Add(new Separator());

            AddCopyToClipboradCommand(menu);
            menu.Items.Add(new Separator());

            // Edit
            var editMenu = new MenuItem();
            editMenu.Header = UiStrings.MemoViewModel__CreateContextMenu__item_Header2.UiString();
            editMenu.Command = Commands.EditMemoCommand;
            editMenu.SetIcon(ImageLoader.Load("/Images/Small/Memos/Memo.png".NlsNeutral()));
            menu.Items.Add(editMenu);

            AddEditCommentCommand(menu, UiStrings.MemoViewModel__CreateContextMenu4.UiString());
            AddRenameEntityCommand(menu, UiStrings.MemoViewModel__CreateContextMenu5.UiString());
            AddDeleteEntityCommand(menu, UiStrings.MemoViewModel__CreateContextMenu6.UiString());
            menu.Items.Add(new Separator());
            AddCreateNewGroupCommand(menu, UiStrings.MemoViewModel__CreateContextMenu12.UiString(), "/Images/Small/MemoGroups/MemoGroup.png".NlsNeutral());
            // ParentIsGroup does not check IsSmartGroup, so this item appears under smart memo
            // groups as well as plain ones.
            if (ParentIsGroup)
                AddRemoveFromGroupCommand(menu, UiStrings.MemoViewModel__CreateContextMenu7.UiString());
            AddShowInManagerCommand(menu, UiStrings.MemoViewModel__CreateContextMenu13.UiString(), "/Images/Small/ObjectExplorer/MemoManager.png".NlsNeutral());
            AddOpenInNetworkViewCommand(menu, UiStrings.MemoViewModel__CreateContextMenu14.UiString());
            AddShowQuotationsCommand(menu, UiStrings.MemoViewModel__CreateContextMenu11.UiString(), ProvidesQuotations);
            // Convert to document
            var convertMenu = new MenuItem();
            convertMenu.Header = UiStrings.MemoViewModel__CreateContextMenu__item_Header.UiString();
            convertMenu.Command = Commands.ConvertToDocumentCommand;
            convertMenu.SetIcon(ImageLoader.Load("/Images/Small/Memos/Manager/MemoToDoc.png".NlsNeutral()));
            menu.Items.Add(convertMenu);

            // Offered only when ParentIsLinked is true, meaning the node sits under a tag or memo.
            if (ParentIsLinked) {
                AddCutLinkCommand(menu, UiStrings.MemoViewModel__CreateContextMenu8.UiString());
            }
            return menu;
        }

        /// <summary>
        /// Menu for several selected nodes; its title still uses this node's entity name. It leaves
        /// out edit, comment, rename, quotations and cut-link, and uses AddDeleteEntitiesCommand so
        /// the delete covers the whole selection.
        /// </summary>
        internal override System.Windows.Controls.ContextMenu CreateMultiSelectionContextMenu() {
            var menu = new TitledContextMenu();

            menu.Title = string.Format(UiStrings.MemoViewModel__CreateContextMenu__menu_Title.UiString(), Entity.Name);
            AddExpandMenu(menu, UiStrings.MemoViewModel__CreateContextMenu.UiString(), UiStrings.MemoViewModel__CreateContextMenu2.UiString());
            menu.Items.Add(new Separator());

            AddCopyToClipboradCommand(menu);
            menu.Items.Add(new Separator());

            // Convert to document
            var convertMenu = new MenuItem();
            convertMenu.Header = UiStrings.MemoViewModel__CreateMultiSelectionContextMenu__item_Header.UiString();
            convertMenu.Command = Commands.ConvertToDocumentCommand;
            convertMenu.SetIcon(ImageLoader.Load("/Images/Small/Memos/Manager/MemoToDoc.png".NlsNeutral()));
            menu.Items.Add(convertMenu);

            // Delete
            menu.Items.Add(new Separator());
            AddDeleteEntitiesCommand(menu, UiStrings.MemoViewModel__CreateContextMenu6.UiString());

            menu.Items.Add(new Separator());
            if (ParentIsGroup)
                AddRemoveFromGroupCommand(menu, UiStrings.BaseDocumentViewModel__CreateContextMenu7.UiString());
            AddShowInManagerCommand(menu, UiStrings.MemoViewModel__CreateMultiSelectionContextMenu.UiString(), "/Images/Small/ObjectExplorer/MemoManager.png".NlsNeutral());
            AddOpenInNetworkViewCommand(menu, UiStrings.MemoViewModel__CreateMultiSelectionContextMenu2.UiString());

            return menu;
        }

        /// <summary>
        /// Non-memo entities in the selection are dropped; if none remain the method returns null
        /// and no delete work is built.
        /// </summary>
        public override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(ProjectUiSession session, List<Entity> entities) {
            var memos = entities.OfType<Memo>().ToArray();
            if (memos.Length == 0)
                return null;

            var action = new DeleteMemosAction(session, memos);
            UiString undoText = UiStrings.MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString();
            UiString caption = UiStrings.MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString();
            UiString success = UiStrings.MemoViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString();
            // Text choice depends on the count: one memo keeps the singular strings above, two or
            // more switch to the plural variants, e.g. deleting 3 memos uses the undoText2,
            // caption2 and success2 strings.
            if (memos.Length > 1) {
                undoText = UiStrings.MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
                caption = UiStrings.MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
                success = UiStrings.MemoViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();
            }
            return ExecuteWorkInfo.Create(action, undoText, caption, success);
        }

        /// <summary>
        /// Returns null when the entity is not a Memo, so no rename dialog client is built for it.
        /// </summary>
        public override RenameDialogClient GetRenameDialogClient(ProjectUiSession session) {
            var memo = Entity as Memo;
            if (memo == null)
                return null;

            return new RenameMemoRenameDialogClient(session, memo);
        }

        public override CreateGroupDialogClient GetCreateGroupFromSelectedDialogClient(ProjectUiSession session, IEnumerable<Entity> selected) {
            // Only the memos from the selection are passed to the new group; other entity types
            // are filtered out by OfType.
            return new CreateNormalMemoGroupDialogClient(session, selected.OfType<Memo>().ToArray(), true, null);
        }

        /// <summary>
        /// Decides whether the node can have visible children without building them: leaf nodes and
        /// non-memos report false, otherwise HasChilderen scans the links against the visibility
        /// sets.
        /// </summary>
        public override bool HasReferencesForChildren {
            get {
                if (IsLeaf)
                    return false;

                var memo = Entity as Memo;
                if (memo == null)
                    return false;

                return HasChilderen(memo);
            }
        }

        public override void LoadChildren() {
            // Runs at most once per load: LoadLinkedEntities sets Loaded, so later calls return
            // here until Loaded is cleared again.
            if (Loaded)
                return;
            if (IsLeaf)
                return;

            LoadLinkedEntities();
            var newChildren = new ObservableCollection<ObjectExplorerTreeViewModel>();
            foreach (var child in GetFilteredItems())
                newChildren.Add(child);

            PopulateChildren(newChildren);
        }

        /// <summary>
        /// Picks the view model by runtime type: memos and tags get their own types, and every
        /// other entity is treated as a quotation. Each new node is filtered against the matching
        /// visible set through ApplyFilter.
        /// </summary>
        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity) {
            if (entity as Memo != null) {
                var memoViewModel = new MemoViewModel(this, entity);
                ApplyFilter(memoViewModel, VisibleMemos);
                return memoViewModel;
            }
            if (entity as Tag != null) {
                var tagViewModel = new TagViewModel(this, entity, true);
                ApplyFilter(tagViewModel, VisibleTags);
                return tagViewModel;
            }

            var quotationViewModel = new QuotationViewModel(this, entity);
            ApplyFilter(quotationViewModel, VisibleQuotations);
            return quotationViewModel;
        }

        public override List<string> CreateExpandMenu() {
            return new List<string>() { UiStrings.MemoViewModel__CreateExpandMenu.UiString() };
        }

        public override void PerformDoubleClickAction() {
            var memo = Entity as Memo;
            if (memo != null) {
                // Either Ctrl key held during the double-click sets ForceAlternativeAction, so the
                // service can pick a different action than for a plain double-click.
                bool ctrlDown = false;
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                    ctrlDown = true;
                DefaultMemoActionService.Execute(GetSession(), new DefaultMemoActionService.Parameters {
                    Memo = memo,
                    UiService = GetSession().MainWindow.UiService,
                    WasMouseInitiated = true,
                    ForceAlternativeAction = ctrlDown
                });
            }
        }
        #region Memo Tags/Memos

        /// <summary>
        /// The base registration runs first, then a null entity stops before the link handlers are
        /// added. CollectionChangedEventManager is WPF's weak event manager, so the link
        /// collections do not keep this view model alive. Both directions use one handler because
        /// linked memos are gathered from incoming and outgoing links alike.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity) {
            base.RegisterChangedEvents(entity);

            if (entity == null) return;
            CollectionChangedEventManager.AddHandler(entity.OutgoingLinks, LinksChanged);
            CollectionChangedEventManager.AddHandler(entity.IncomingLinks, LinksChanged);
        }


        /// <summary>
        /// Removes the two link handlers added in RegisterChangedEvents, using the current Entity's
        /// collections.
        /// </summary>
        internal override void UnregisterChangedEvents() {
            base.UnregisterChangedEvents();

            CollectionChangedEventManager.RemoveHandler(Entity.OutgoingLinks, LinksChanged);
            CollectionChangedEventManager.RemoveHandler(Entity.IncomingLinks, LinksChanged);
        }


        /// <summary>
        /// Collection changes may be raised off the UI thread; Invoke runs the update synchronously
        /// on DispatcherObject's thread so the child lists and bound collection are changed there.
        /// </summary>
        private void LinksChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (!DispatcherObject.CheckAccess()) {
                DispatcherObject.Invoke(() => {
                    UpdateMemosAndTagsLinkedToMemo();
                });
            } else {
                UpdateMemosAndTagsLinkedToMemo();
            }
        }

        /// <summary>
        /// Updates the memos and codes linked to this memo.
        /// </summary>
        private void UpdateMemosAndTagsLinkedToMemo() {
            var memo = Memo;
            if (memo == null)
                return;

            // If children were never loaded, a full load builds all three lists; otherwise only
            // the tag and memo lists are updated, keeping the existing view models that are still
            // linked and leaving the quotation list as it was.
            if (!Loaded) {
                LoadLinkedEntities();
            } else {
                UpdateLinkedTags(memo);
                UpdateLinkedMemos(memo);
            }
            Loaded = true;
            // Recomputes visibility for every child and hands the whole list to UpdateModels, so
            // the tree reflects the changed links.
            RefreshChildList();
        }

        /// <summary>
        /// Updates LinkedTags by reference comparison of Tag objects: newly linked tags get a new
        /// TagViewModel appended and view models whose tag is gone are removed. E.g. current {A, B}
        /// and new {B, C}: C is added, A removed, giving {B, C} with B's view model kept.
        /// </summary>
        private void UpdateLinkedTags(Memo memo) {
            var newLinkedTags = GetLinkedTags(memo);
            var tagsToAdd = new List<Tag>();
            var removes = new List<TagViewModel>();

            foreach (var tag in newLinkedTags) {
                if (!LinkedTags.Any(tm => tm.Tag == tag))
                    tagsToAdd.Add(tag);
            }

            foreach (var model in LinkedTags) {
                if (!newLinkedTags.Any(t => model.Tag == t))
                    removes.Add(model);
            }

            foreach (var tag in tagsToAdd) {
                LinkedTags.Add(new TagViewModel(this, tag, true));
            }

            foreach (var tagViewModel in removes) {
                LinkedTags.Remove(tagViewModel);
            }
        }


        /// <summary>
        /// Same update as UpdateLinkedTags, applied to linked memos; GetLinkedMemos supplies memos
        /// from both link directions, so a change on either side is picked up.
        /// </summary>
        private void UpdateLinkedMemos(Memo memo) {
            var newLinkedMemos = GetLinkedMemos(memo);
            var memosToAdd = new List<Memo>();
            var removes = new List<MemoViewModel>();

            foreach (var linkedMemo in newLinkedMemos) {
                if (!LinkedMemos.Any(mm => mm.Memo == linkedMemo))
                    memosToAdd.Add(linkedMemo);
            }

            foreach (var model in LinkedMemos) {
                if (!newLinkedMemos.Any(m => model.Memo == m))
                    removes.Add(model);
            }

            foreach (var memoToAdd in memosToAdd) {
                LinkedMemos.Add(new MemoViewModel(this, memoToAdd));
            }

            foreach (var memoViewModel in removes) {
                LinkedMemos.Remove(memoViewModel);
            }
        }

        /// <summary>
        /// Gets the tags which are linked to this memo.
        /// </summary>
        private List<Tag> GetLinkedTags(Memo memo) {
            var tags = new List<Tag>();
            // Only outgoing links are read, so a tag appears as a child only when this memo links
            // to it; links without a target are skipped.
            var outgoingLinks = memo.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Tag).ToList();
            foreach (var link in outgoingLinks) {
                var tag = link.Target as Tag;
                if (tag != null) {
                    tags.Add(tag);
                }
            }
            return tags;
        }

        /// <summary>
        /// Gets the memos whic are linked to this memo.
        /// </summary>
        private List<Memo> GetLinkedMemos(Memo memo) {
            // Incoming links are read before outgoing ones, and a memo linked in both directions
            // is listed once.
            var linkedMemos = new List<Memo>();
            // Incoming links contribute their source memo, outgoing links their target memo,
            // matching how LoadLinkedEntities reads them.
            var incommingLinks = memo.IncomingLinks.Where(l => l.Source != null && l.SourceType == EntityType.Memo).ToList();
            foreach (var link in incommingLinks) {
                var tag = link.Source as Memo;
                if (tag != null) {
                    linkedMemos.Add(tag);
                }
            }

            var outgoingLinks = memo.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Memo).ToList();
            foreach (var link in outgoingLinks) {
                var tag = link.Target as Memo;
                if (tag != null && !linkedMemos.Contains(tag)) {
                    linkedMemos.Add(tag);
                }
            }
            return linkedMemos;
        }

        #endregion

        protected override void ApplyLocalFilter(string filterTerm) {
            // A null or empty term leaves IsVisible unchanged. Otherwise the match is a
            // case-insensitive substring test on the name, e.g. "plan" matches "Project Plan" but
            // not "Planet".
            if (!string.IsNullOrEmpty(filterTerm))
                IsVisible = Entity.Name.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1;
        }

        #region filter

        /// <summary>
        /// For a loaded node, only tag children get new visibility (membership in tags), every
        /// child then applies the same filter recursively, and HasVisibleChildren is computed from
        /// the result. An unloaded node instead estimates it from HasReferencesForChildren, which
        /// reads VisibleTags rather than the tags argument.
        /// </summary>
        public override void RefreshTagFilter(IEnumerable<Tag> tags) {
            if (IsLeaf)
                return;

            if (Loaded) {
                foreach (var child in Children) {
                    if (child is TagViewModel)
                        child.IsVisible = tags.Contains(child.Entity as Tag);
                }

                foreach (var child in Children)
                    child.RefreshTagFilter(tags);

                HasVisibleChildren = Children.Any(m => m.IsVisible);
            }
            else {
                HasVisibleChildren = HasReferencesForChildren;
            }
        }


        /// <summary>
        /// Same pattern as RefreshTagFilter, but only memo children have their visibility set from
        /// the memos argument; tag and quotation children keep theirs.
        /// </summary>
        public override void RefreshMemoFilter(IEnumerable<Memo> memos) {
            if (IsLeaf)
                return;

            if (Loaded) {
                foreach (var child in Children) {
                    if (child is MemoViewModel)
                        child.IsVisible = memos.Contains(child.Entity as Memo);
                }
                HasVisibleChildren = Children.Any(m => m.IsVisible);

                foreach (var child in Children) {
                    child.RefreshMemoFilter(memos);
                }
            }
            else {
                HasVisibleChildren = HasReferencesForChildren;
            }
        }

        /// <summary>
        /// Same pattern again, with only quotation children set from the quotations argument before
        /// the filter recurses into every child.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations) {
            if (IsLeaf)
                return;

            if (Loaded) {
                foreach (var child in Children) {
                    if (child is QuotationViewModel)
                        child.IsVisible = quotations.Contains(child.Entity as Quotation);
                }
                HasVisibleChildren = Children.Any(m => m.IsVisible);
                foreach (var child in Children)
                    child.RefreshQuotationFilter(quotations);
            }
            else {
                HasVisibleChildren = HasReferencesForChildren;
            }
        }

        #endregion
        #region helper methods

        /// <summary>
        /// Returns at the first visible linked entity. It checks outgoing tag, memo and quotation
        /// targets and incoming memo sources, the same link kinds LoadLinkedEntities turns into
        /// children, so the answer matches what loading would produce.
        /// </summary>
        private bool HasChilderen(Memo memo) {
            foreach (var link in memo.OutgoingLinks) {
                if (link.TargetType == EntityType.Tag) {
                    var tag = link.Target as Tag;
                    if (IsVisibleItem(tag)) {
                        return true;
                    }
                }
                if (link.TargetType == EntityType.Memo) {
                    var innerEntitity = link.Target as Memo;
                    if (IsVisibleItem(innerEntitity)) {
                        return true;
                    }
                }
                if (link.TargetType == EntityType.Quotation) {
                    var innerEntitity = link.Target as Quotation;
                    if (IsVisibleItem(innerEntitity)) {
                        return true;
                    }
                }
            }
            foreach (var link in memo.IncomingLinks) {
                if (link.SourceType == EntityType.Memo) {
                    var innerEntity = link.Source as Memo;
                    if (IsVisibleItem(innerEntity)) {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// An empty VisibleTags set means no tag filter is active and any non-null tag counts as
        /// visible; a non-empty set acts as an allow list. E.g. with {A}, A is visible and B is
        /// not; with {}, both are.
        /// </summary>
        private bool IsVisibleItem(Tag tag) {
            if (tag == null) {
                return false;
            }
            if (VisibleTags.Any()) {
                return VisibleTags.Contains(tag);
            }
            return true;
        }

        /// <summary>
        /// Same rule for memos: an empty VisibleMemos shows every non-null memo, otherwise only
        /// members of the set.
        /// </summary>
        private bool IsVisibleItem(Memo memo) {
            if (memo == null) {
                return false;
            }
            if (VisibleMemos.Any()) {
                return VisibleMemos.Contains(memo);
            }
            return true;
        }

        /// <summary>
        /// Same rule for quotations using VisibleQuotations.
        /// </summary>
        private bool IsVisibleItem(Quotation quotation) {
            if (quotation == null) {
                return false;
            }
            if (VisibleQuotations.Any()) {
                return VisibleQuotations.Contains(quotation);
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the three lists from scratch, dropping any earlier child view models. Outgoing
        /// links supply tags, memos and quotations; incoming links supply memos only.
        /// </summary>
        private void LoadLinkedEntities() {
            LinkedMemos = new List<MemoViewModel>();
            LinkedTags = new List<TagViewModel>();
            LinkedQuotations = new List<QuotationViewModel>();
            // Records the memos added from outgoing links so a memo linked in both directions is
            // added once, as the outgoing entry, when the incoming links are read.
            var linkedMemos = new List<Memo>();
            var memo = Entity as Memo;
            if (memo != null) {
                foreach (var link in memo.OutgoingLinks) {
                    if (link.TargetType == EntityType.Tag) {
                        var tag = link.Target as Tag;
                        if (tag != null) {
                            LinkedTags.Add(new TagViewModel(this, tag, true));
                        }
                    }
                    if (link.TargetType == EntityType.Memo) {
                        var innerEntitity = link.Target as Memo;
                        if (innerEntitity != null) {
                            LinkedMemos.Add(new MemoViewModel(this, innerEntitity));
                            linkedMemos.Add(innerEntitity);
                        }
                    }
                    if (link.TargetType == EntityType.Quotation) {
                        var innerEntitity = link.Target as Quotation;
                        if (innerEntitity != null) {
                            LinkedQuotations.Add(new QuotationViewModel(this, innerEntitity));
                        }
                    }
                }
                foreach (var link in memo.IncomingLinks) {
                    if (link.SourceType == EntityType.Memo) {
                        var innerEntity = link.Source as Memo;
                        if (innerEntity != null && !linkedMemos.Contains(innerEntity)) {
                            LinkedMemos.Add(new MemoViewModel(this, innerEntity));
                        }
                    }
                }
            }

            // Set even when the entity is not a Memo, so LoadChildren does not try again for such
            // a node.
            Loaded = true;
        }


        /// <summary>
        /// Builds a new collection each call, in tag, memo, quotation order. Setting IsVisible here
        /// changes the existing view models, and hidden children stay in the collection, only
        /// flagged as not visible.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> GetFilteredItems() {
            var items = new ObservableCollection<ObjectExplorerTreeViewModel>();

            foreach (var tagViewModel in LinkedTags) {
                tagViewModel.IsVisible = IsVisibleItem(tagViewModel.Entity as Tag);
                items.Add(tagViewModel);
            }

            foreach (var memoViewModel in LinkedMemos) {
                memoViewModel.IsVisible = IsVisibleItem(memoViewModel.Entity as Memo);
                items.Add(memoViewModel);
            }

            foreach (var quotationViewModel in LinkedQuotations) {
                quotationViewModel.IsVisible = IsVisibleItem(quotationViewModel.Entity as Quotation);
                items.Add(quotationViewModel);
            }

            return items;
        }

        /// <summary>
        /// Passes the full, freshly flagged child list to UpdateModels, which updates the tree's
        /// children from it.
        /// </summary>
        private void RefreshChildList() {
            var items = GetFilteredItems();
            UpdateModels(items);
        }
        #endregion
    }
}
