/*
 * A WPF user control that shows a project's entities in a multi-select tree and handles selection,
 * context menus, type-ahead search, dragging and dropping. The constructors store the session and
 * service and build the command set, then SetupTree picks a root view model by tree type, binds it
 * as data context and subscribes to child-removed and child-hidden events, which revalidate the
 * tree selection on the dispatcher. Tree selection changes are copied into the model's
 * SelectedNodes, and IsSingleSelection, SelectedEntities and the context-menu builders read them
 * back from there. Drags put the selected entities into a DataObject with session data and text,
 * plus RTF when every node is a quotation; drops go through small IDropClient wrappers to
 * QueryPerformDrop, which maps the target node to an entity and refuses folder and code-group
 * recursion. Items normally cannot scroll themselves into view; that is allowed only while the
 * MayBrintIntoView flag is raised for a moment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Interaction logic for MultiSelectProjectExplorerControl.xaml
    /// </summary>
    public partial class MultiSelectProjectExplorerControl : UserControl, IRegisterOnClosing, IPopoverInfo, IDragSource, IDropTarget
    {
        public AuxiliaryItem MainWindow { get; set; }
        /// <summary>
        /// Read by SetupTree to decide which root view model is built, so it must be set before the
        /// tree is set up.
        /// </summary>
        public ObjectExplorerTreeType ExplorerType { get; set; }
        /// <summary>
        /// Built by CreateCommands from the Session and UiService values current at that call;
        /// SetSession does not rebuild it.
        /// </summary>
        public ObjectExplorerCommands Commands { get; private set; }

        /// <summary>
        /// Replaced by SetSession, which also builds a new root view model for the new session.
        /// </summary>
        public ProjectUiSession Session;
        private IUiService UiService;
        private RootViewModel Model;
        /// <summary>
        /// Cached node that context-menu commands act on: filled lazily by SelectedModel, set by
        /// the mouse handlers and right-click menu, and cleared when a context menu closes.
        /// </summary>
        private ObjectExplorerTreeViewModel CurrentSelection;
        /// <summary>
        /// Measures the gap between typed characters for type-ahead search; it is created only in
        /// SetupTree, so type-ahead relies on the tree having been set up.
        /// </summary>
        private Stopwatch TypingStopwatch;
        /// <summary>
        /// Characters typed within 500 ms of each other, used as a case-insensitive name prefix.
        /// </summary>
        private string searchterm = "";
        /// <summary>
        /// Set by ValidateTreeSelection and cleared by the first worker run, so several queued
        /// requests lead to one validation.
        /// </summary>
        private bool NeedsToValidateSelection;
        /// <summary>
        /// While false, RequestBringIntoView from tree items is marked handled and the tree does
        /// not scroll by itself; ScrollIntoView and type-ahead raise it briefly and restore the
        /// previous value.
        /// </summary>
        private bool MayBrintIntoView;
        /// <summary>
        /// Top-left corner, in this control's coordinates, of the item last right-clicked in a
        /// single selection; used to place popovers.
        /// </summary>
        private Point LastItemOffset;
        /// <summary>
        /// Size of that item, its width clamped to the control's width.
        /// </summary>
        private Size LastItemArea;

        /// <summary>
        /// Drop client that last received a drag enter, kept so a drag leave can be sent to it when
        /// the pointer moves to another item or leaves the tree.
        /// </summary>
        private IDropClient LastDropTarget;

        /// <summary>
        /// Codes handed to the code-tree view model; an empty list unless a constructor supplies
        /// tags.
        /// </summary>
        internal IEnumerable<Tag> Tags = new List<Tag>();

        /// <summary>
        /// Builds only the UI and commands; Session and UiService are still null here, so
        /// SetService and then SetSession have to be called to build the tree and key bindings.
        /// </summary>
        public MultiSelectProjectExplorerControl()
        {
            this.InitializeComponent();
            this.CreateCommands();
        }

        /// <summary>
        /// Only used by tests to mock an ObjectExplorer
        /// </summary>
        /// <param name="session"></param>
        /// <param name="service"></param>
        /// <param name="type"></param>
        public MultiSelectProjectExplorerControl(ProjectUiSession session, IUiService service, ObjectExplorerTreeType type)
        {
            // Fields are assigned before CreateCommands so the command set is built with this
            // session and service.
            this.ExplorerType = type;
            this.UiService = service;
            this.Session = session;
            this.InitializeComponent();
            this.CreateCommands();
            // Unlike SetSession, this path does not add key bindings.
            SetupTree();
        }

        public MultiSelectProjectExplorerControl(ProjectUiSession session, IUiService service, ObjectExplorerTreeType type, IEnumerable<Tag> tags)
        {
            this.ExplorerType = type;
            // Tags only take effect when the type is CodeTree, the one case in SetupTree that
            // passes them on.
            this.Tags = tags;
            this.UiService = service;
            this.Session = session;
            this.InitializeComponent();
            this.CreateCommands();
            SetupTree();
        }

        #region setup

        /// <summary>
        /// Creates a fresh root view model for the current session, service and commands, binds it
        /// to both the control and the tree, hooks its events and recreates the typing stopwatch;
        /// it runs again on every SetSession.
        /// </summary>
        private void SetupTree()
        {
            switch (ExplorerType)
            {
                case ObjectExplorerTreeType.CodeForest:
                    Model = new CodeForestViewModel(this.Session, UiService, Commands);
                    break;
                case ObjectExplorerTreeType.CodeTree:
                    Model = new CodeTreeViewModel(this.Session, UiService, Commands, Tags);
                    break;
                case ObjectExplorerTreeType.CodeCooccurrence:
                    Model = new CodeCooccurrenceViewModel(this.Session, UiService, Commands);
                    break;
                default:
                    // Any tree type other than the three code views gets the general object
                    // explorer model.
                    var objectExplorerViewModel = new ObjectExplorerViewModel(this.Session, UiService, Commands);
                    Model = objectExplorerViewModel;
                    break;
            }
            // The tree's own DataContext is set as well as the control's, so tree bindings see the
            // new model.
            this.DataContext = Model;
            ObjectExplorerTree.DataContext = Model;
            HookModelEvents();
            this.TypingStopwatch = new Stopwatch();
        }

        /// <summary>
        /// Shows the given codes in a code tree; other tree types are left as they are.
        /// </summary>
        public void UpdateTree(IEnumerable<Tag> tags)
        {
            if (ExplorerType != ObjectExplorerTreeType.CodeTree)
                return;

            // The pattern match also skips the update while no model has been built yet.
            if (Model is CodeTreeViewModel model)
                model.UpdateTree(tags);
        }

        /// <summary>
        /// Only stores the service; neither the commands nor the view model are rebuilt, so it must
        /// come before SetSession for the new model to receive it.
        /// </summary>
        public void SetService(IUiService service)
        {
            this.UiService = service;
        }

        /// <summary>
        /// Rebuilds the tree for the new session and then adds the keyboard shortcuts.
        /// </summary>
        public void SetSession(ProjectUiSession session)
        {
            this.Session = session;
            SetupTree();
            SetupKeyBindings();
        }

        /// <summary>
        /// Appends shortcut bindings to the control without clearing earlier ones; SetSession calls
        /// it on each session change.
        /// </summary>
        public void SetupKeyBindings()
        {
            this.InputBindings.Add(new KeyBinding(Commands.DeleteEntitiesCommand, Key.Delete, ModifierKeys.None));
            // Enter is routed to a command that repeats the double-click action of the selection.
            this.InputBindings.Add(new KeyBinding(Commands.ReturnKeyToDoubleClickCommand, Key.Enter, ModifierKeys.None));
            this.InputBindings.Add(new KeyBinding(Commands.RenameEntityCommand, Key.F2, ModifierKeys.None));
            this.InputBindings.Add(new KeyBinding(Commands.CoypToClipboardCommand, Key.C, ModifierKeys.Control));
            this.InputBindings.Add(new KeyBinding(Commands.CodingCommand, Key.J, ModifierKeys.Control));
            this.InputBindings.Add(new KeyBinding(Commands.QuickCodingCommand, Key.L, ModifierKeys.Control));
            // Ctrl+Shift+V; the other shortcuts use Ctrl alone or no modifier.
            this.InputBindings.Add(new KeyBinding(Commands.CodeInVivoCommand, Key.V, ModifierKeys.Control | ModifierKeys.Shift));
        }

        public void CreateCommands()
        {
            // The commands receive this control together with the session and service as they are
            // at this moment.
            Commands = new ObjectExplorerCommands(this, this.Session, this.UiService);
        }

        #endregion

        #region Selection

        /// <summary>
        /// Resolves the node that commands act on: the cached choice first, then the tree's focused
        /// SelectedItem, then the first non-null node of the multi-selection; the result stays
        /// cached until ResetSelectedModel or a context menu closes.
        /// </summary>
        public ObjectExplorerTreeViewModel SelectedModel
        {
            get
            {
                if (CurrentSelection == null)
                {
                    CurrentSelection = ObjectExplorerTree.SelectedItem as ObjectExplorerTreeViewModel;
                }

                if (CurrentSelection == null && this.SelectedNodes != null)
                {
                    CurrentSelection = SelectedNodes.FirstOrDefault();
                }

                return CurrentSelection;
            }
        }

        /// <summary>
        /// Needed if ContentMenu was opned via "Keydown" (key in parent panel)
        /// then not already selected item remains selected in ObjectExplorer
        /// </summary>
        public void ResetSelectedModel()
        {
            CurrentSelection = null;
        }
        #endregion

        #region Layout

        /// <summary>
        /// Ignores relativeToRectangle and places the popover against the last right-clicked item,
        /// with a margin of 5; for an item at (0,120) sized 200 by 22 the rectangle is
        /// (0,120,200,22).
        /// </summary>
        FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            var r = new Rect(this.LastItemOffset, LastItemArea);

            try
            {
                return FloatingPosition.GetPositionForRelativeWindow(this, r, desiredSize, 5);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Forwards to the current root model, so a model must have been built.
        /// </summary>
        public void DeRegisterChangedEvents()
        {
            this.Model.DeRegisterChangedEvents();
        }

        public void RegisterForClosingEvent(AuxiliaryItem item)
        {
            ((FloatableItem)item).Closing += new EventHandler<FloatableItem.CloseEventArgs>(ItemsClosing);
        }

        /// <summary>
        /// When the hosting item closes, the model's change subscriptions are removed.
        /// </summary>
        private void ItemsClosing(object sender, FloatableItem.CloseEventArgs e)
        {
            DeRegisterChangedEvents();
        }

        #region DragDrop

        private void TreeView_BeginDrag(object sender, MultiSelectTreeView.BeginDragEventArgs e)
        {
            // Nothing is dragged when the selection yields no data object.
            var (dataObject, imageProvider) = GetDragDataObject(e);
            if (dataObject != null)
            {
                // Copy, move and scroll effects are offered; the target decides which one applies.
                var effect = DragHelper.DoDragDrop(this, dataObject, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Scroll, imageProvider);
            }
        }

        /// <summary>
        /// Turns the tree's drag selection into a data object and a drag image; an empty selection
        /// returns two nulls so no drag starts.
        /// </summary>
        private (DataObject?, DragImageProvider?) GetDragDataObject(MultiSelectTreeView.BeginDragEventArgs e)
        {
            Contract.RequiresNotNull(Model, nameof(Model));
            var items = e.SelectedItems.Cast<ObjectExplorerTreeViewModel>();
            if (!items.Any())
                return (null, null);

            // Filled by the overload below only with nodes that carry an entity, so the drag image
            // shows just those items.
            var feedbackItems = new List<ObjectExplorerTreeViewModel>();
            var dataObject = GetDragDataObject(items, feedbackItems);
            DragImageProvider imageProvider = new VisualsDragImageProvider(feedbackItems.Select(item => {
                var rect = default(Rect);
                // The tree renders each feedback item to a visual and reports its bounds through
                // the out parameter.
                return (e.GetDragImageVisual(item, out rect), rect);
            }).ToArray());
            return (dataObject, imageProvider);
        }

        /// <summary>
        /// Builds the data object for dragging or copying: session data holding this control as
        /// drag source plus each selected entity, a plain-text summary and, for quotation-only
        /// selections, RTF; contentOnly is passed to the quotation text and suppresses the RTF.
        /// </summary>
        internal DataObject GetDragDataObject(IEnumerable<ObjectExplorerTreeViewModel> selected, List<ObjectExplorerTreeViewModel> feedbackItems, bool contentOnly = false)
        {
            var dataObject = new DataObject();
            var data = dataObject.CreateSessionData(this.Session);
            // Registers this control as the drag source so a drop target can tell where the items
            // came from.
            data.AddItem(typeof(IDragSource), this);
            var text = string.Empty;
            var richText = string.Empty;
            using (var strWriter = new StringWriter())
            {
                foreach (var model in selected)
                {
                    // Null entries in the selection are skipped.
                    if (model == null)
                        continue;
                    // Project nodes contribute a summary of counts, classification nodes without
                    // an entity a list of their children, and entity nodes the entity itself plus
                    // its text; other entity-less nodes add nothing.
                    if (model is ProjectViewModel pModel)
                    {
                        var str = GetProjectName(pModel);
                        if (!string.IsNullOrEmpty(str))
                            strWriter.WriteLine(str);
                    }
                    else if (model.Entity == null)
                    {
                        if (model is EntitiesTreeViewModel eModel)
                        {
                            var str = GetEntitiesName(eModel);
                            if (!string.IsNullOrEmpty(str))
                                strWriter.WriteLine(str);
                        }
                    }
                    else
                    {
                        data.AddItem(model.Entity);
                        feedbackItems.Add(model);

                        var str = GetTextualRepresentation(model.Entity, contentOnly);
                        if (!string.IsNullOrEmpty(str))
                            strWriter.WriteLine(str);
                    }
                }
                // Trim drops the newline left by the last WriteLine.
                text = strWriter.ToString().Trim();
            }

            // RTF is produced only when every node is a non-project node whose entity is a
            // quotation and contentOnly is false; two quotations get RTF, a quotation plus a code
            // gets text only.
            if (selected.All(model => model != null && model is not ProjectViewModel && model.Entity != null && model.EntityType == EntityType.Quotation) &&
                !contentOnly)
            {
                richText = QuotationDragDropDataProvider.GetRichTextRepresentation(selected.Select(m => m.Entity).OfType<Quotation>()
                    .ToArray(), Session);
            }

            // Plain text is always set, as an empty string when nothing readable was collected.
            dataObject.SetData(DataFormats.UnicodeText, string.IsNullOrWhiteSpace(text) ? string.Empty : text);
            if (!string.IsNullOrWhiteSpace(richText))
            {
                dataObject.SetData(DataFormats.Rtf, richText);
                // The extra quotation flag is set together with the RTF.
                dataObject.SetData(DragDropFormats.QuotationData, true);
            }
            return dataObject;
        }
        #endregion
        #region ContextMenu

        private void TreeViewItem_LeftMouseButtonDown(Object sender, MouseButtonEventArgs e)
        {
            // Remembers the pressed node for the commands, or clears the cache when the sender is
            // not a tree view model.
            CurrentSelection = sender as ObjectExplorerTreeViewModel;
        }

        private void TreeViewItem_RightMouseButtonDown(Object sender, MouseButtonEventArgs e)
        {
            CurrentSelection = sender as ObjectExplorerTreeViewModel;
        }

        /// <summary>
        /// Acts only on the item that is already selected and always marks the event handled, so
        /// ancestor tree items that also get the double-click do not act on it.
        /// </summary>
        private void TreeViewItem_MouseDoubleClick(Object sender, MouseButtonEventArgs e)
        {
            if (sender is TreeViewItem item && item.IsSelected)
            {
                if (item.DataContext is not ObjectExplorerTreeViewModel treeViewModel)
                    return;

                // The action is queued at Background priority rather than run inside the mouse
                // handler.
                this.Dispatcher.InvokeAsync(treeViewModel.PerformDoubleClickAction, DispatcherPriority.Background);
            }

            e.Handled = true;
        }

        /// <summary>
        /// With one node selected the menu is built for the item under the pointer, which also
        /// records its position for popovers; otherwise one menu is built for the whole selection.
        /// </summary>
        private void TreeViewItem_MouseRightButtonUp(Object sender, MouseButtonEventArgs e)
        {

            ContextMenu menu;

            if (this.IsSingleSelection)
            {
                menu = this.CreateSingleSelectionContextMenu(GetFrameworkElement(e.OriginalSource));
            }
            else
            {
                menu = this.CreateMultiSelectionContextMenu();
            }

            if (menu != null)
            {
                // The menu is placed against this control, and its Closed handler clears the
                // cached selection afterwards.
                menu.PlacementTarget = this;
                menu.Closed += this.ContextMenuClosed;
                menu.IsOpen = true;
            }

            e.Handled = true;
        }

        private void ContextMenuClosed(Object sender, RoutedEventArgs e)
        {
            // Clearing the cache makes the next SelectedModel read pick up the tree selection
            // again.
            CurrentSelection = null;
            Commands.ResetDisableReason();
        }
        #endregion

        public delegate void MultiSelectionChangedEventDelegate();
        public event MultiSelectionChangedEventDelegate? MultiSelectionChangedEvent = null;
        /// <summary>
        /// Copies the tree's selected items into the model as an array before raising
        /// MultiSelectionChangedEvent, so listeners read the updated selection.
        /// </summary>
        private void ObjectExplorerTree_MultiSelectionChanged(object sender, MultiSelectTreeView.MultiSelectionChangedEventArgs e)
        {
            if (Model is not null)
            {
                Model.SelectedNodes = e.SelectedItems.Cast<ObjectExplorerTreeViewModel>().ToArray();
            }
            MultiSelectionChangedEvent?.Invoke();
        }

        #region Model

        /// <summary>
        /// Does nothing without a model; otherwise removed or hidden children trigger a selection
        /// check.
        /// </summary>
        private void HookModelEvents()
        {
            if (this.Model == null)
            {
                return;
            }

            this.Model.ChildRemoved += this.Model_ChildRemoved;
            this.Model.ChildHidden += this.Model_ChildHidden;
        }

        /// <summary>
        /// The event may be raised off the UI thread, so the check is run directly on the UI thread
        /// and queued through the dispatcher otherwise.
        /// </summary>
        private void Model_ChildRemoved(Object? sender, EventArgs e)
        {
            if (this.CheckAccess())
            {
                this.ValidateTreeSelection();
            }
            else
            {
                this.Dispatcher.InvokeAsync(this.ValidateTreeSelection);
            }
        }

        private void Model_ChildHidden(Object? sender, EventArgs e)
        {
            if (this.CheckAccess())
            {
                this.ValidateTreeSelection();
            }
            else
            {
                this.Dispatcher.InvokeAsync(this.ValidateTreeSelection);
            }
        }

        #region TreeSelection

        /// <summary>
        /// Must run on the UI thread, since VerifyAccess throws elsewhere; it marks validation as
        /// pending and queues the worker at ContextIdle priority.
        /// </summary>
        private void ValidateTreeSelection()
        {
            this.VerifyAccess();

            this.NeedsToValidateSelection = true;
            this.Dispatcher.InvokeAsync(this.ValidateTreeSelectionWorker, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Only the first queued run validates: three removals in a row queue three workers, the
        /// first clears the flag and the other two return at once.
        /// </summary>
        private void ValidateTreeSelectionWorker()
        {
            if (!this.NeedsToValidateSelection)
            {
                return;
            }

            this.NeedsToValidateSelection = false;
            ObjectExplorerTree.ValidateMultiSelection();
        }

        private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Cancels item-driven scrolling unless the flag is raised.
            e.Handled = !this.MayBrintIntoView;
        }

        /// <summary>
        /// Finds the entity under its classification node and scrolls the tree to it; a null
        /// entity, a missing root, classification or entity node ends the call without scrolling.
        /// </summary>
        public void ScrollIntoView(Classification classification, Entity entity)
        {
            if (entity == null)
                return;

            // Deferred at Background priority and run on the dispatcher.
            this.Dispatcher.InvokeAsync(
                () =>
                {
                    var path = new List<IMultiSelectTreeViewItem>();

                    var root = this.Model.RootModel;
                    if (root == null)
                    {
                        return;
                    }

                    path.Add(root);

                    // The classification node is a direct child of the root whose
                    // EntityClassification matches.
                    var classificationNo = root.Children.OfType<EntitiesTreeViewModel>().FirstOrDefault(model => model.EntityClassification == classification);
                    if (classificationNo == null)
                    {
                        return;
                    }

                    path.Add(classificationNo);

                    // Only direct children of the classification node are compared with the
                    // entity, using ==.
                    var entityNo = ((EntitiesTreeViewModel)classificationNo).Children.FirstOrDefault(model => model.Entity == entity);
                    if (entityNo == null)
                    {
                        return;
                    }

                    path.Add(entityNo);

                    // The flag is raised for the scroll and restored in finally, so an exception
                    // leaves it as it was.
                    var wasMayBrintIntoView = this.MayBrintIntoView;
                    this.MayBrintIntoView = true;

                    try
                    {
                        ObjectExplorerTree.ScrollIntoView(path);
                    }
                    finally
                    {
                        this.MayBrintIntoView = wasMayBrintIntoView;
                    }
                },
                DispatcherPriority.Background);
        }
        #endregion
        #endregion

        #region TypingSearch

        private void ObjectExplorerTree_KeyUp(object sender, KeyEventArgs e)
        {
            // Reset search-string after pressing a non character key

            var keyDisplayName = e.Key.ToString();

            if (keyDisplayName.Length == 1 && !char.IsLetterOrDigit(keyDisplayName[0]))
            {
                this.searchterm = "";
            }
        }

        private void ObjectExplorerTree_TextInput(object sender, TextCompositionEventArgs e)
        {
            //https://social.msdn.microsoft.com/Forums/en-US/328ed438-5ef7-4038-b995-90b3e2100b69/jump-search-tree-view-omnikey-style?forum=wpf
            var elapsed = this.TypingStopwatch.Elapsed;
            // Restart resets the gap measurement for the next character.
            this.TypingStopwatch.Restart();

            if (elapsed.TotalMilliseconds < 500)
            {
                searchterm += e.Text;
            }
            else
            {
                searchterm = e.Text;
            }

            FindNextMatchingItem(searchterm);
        }

        /// <summary>
        /// With no selection the search scans top-level items from the first; with a selection it
        /// searches the selected node's expanded descendants, then the items after it, climbing
        /// through the parents and wrapping at the top level.
        /// </summary>
        private void FindNextMatchingItem(string searchString)
        {
            ObjectExplorerTreeViewModel? foundItem = null;

            var selectedItem = ObjectExplorerTree.SelectedItem as ObjectExplorerTreeViewModel;

            if (selectedItem == null)
            {
                foundItem = FindNextMatchingItemFromIndex(0, searchString);
            }
            else
            {
                if (selectedItem.HasChildren && selectedItem.IsExpanded)
                {
                    foundItem = FindNextMatchingItemInChildren(selectedItem, searchString);
                }

                if (foundItem == null)
                {
                    foundItem = FindNextMatchingItemFromStartingItem(selectedItem, searchString);
                }
            }

            if (foundItem == null)
                return;

            // A path exists only through expanded nodes; an empty path leaves the selection
            // unchanged.
            var path = FindPath(this.Model.RootModel, foundItem);
            if (path.Count > 0)
            {
                var foundTreeItem = ObjectExplorerTree.GetTreeViewItem(path);
                if (foundTreeItem != null)
                {
                    // The match is selected and scrolled to with the bring-into-view flag raised,
                    // which is restored in finally.
                    foundTreeItem.IsSelected = true;
                    var wasMayBrintIntoView = this.MayBrintIntoView;
                    this.MayBrintIntoView = true;

                    try
                    {
                        foundTreeItem.BringIntoView();
                    }
                    finally
                    {
                        this.MayBrintIntoView = wasMayBrintIntoView;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the chain of nodes from root to target, descending only
        /// into expanded nodes; for root R, expanded child A and grandchild B as target the result
        /// is [R, A, B], and an empty list means not found.
        /// </summary>
        private List<IMultiSelectTreeViewItem> FindPath(ObjectExplorerTreeViewModel root, ObjectExplorerTreeViewModel target)
        {
            var list = new List<IMultiSelectTreeViewItem>();
            // Nodes are matched by reference, not by name or entity.
            if (ReferenceEquals(root, target))
            {
                list.Add(root);
                return (list);
            }

            if (root.Children != null && root.IsExpanded)
            {
                foreach (var item in root.Children)
                {
                    var path = FindPath(item, target);
                    if (path.Count > 0)
                    {
                        list.Add(root);
                        list.AddRange(path);
                        return (list);
                    }
                }
            }

            return (list);
        }

        /// <summary>
        /// Scans the siblings after the starting node in SortedChildren order, each with its
        /// expanded subtree, then repeats from the parent; at the top level it continues in the
        /// tree's Items after the starting node.
        /// </summary>
        private ObjectExplorerTreeViewModel? FindNextMatchingItemFromStartingItem(ObjectExplorerTreeViewModel startingItem, string searchString)
        {
            if (startingItem == null)
                return null;

            if (startingItem.Parent != null)
            {
                // Starting at IndexOf plus one skips the starting node itself, whose subtree was
                // already searched by the caller.
                for (var i = startingItem.Parent.SortedChildren.IndexOf(startingItem) + 1; i < startingItem.Parent.SortedChildren.Count; i++)
                {
                    var newItem = startingItem.Parent.SortedChildren[i];
                    if (newItem != null)
                    {
                        var hit = FindItem(newItem, searchString);
                        if (hit != null)
                        {
                            return hit;
                        }
                    }
                }
                return FindNextMatchingItemFromStartingItem(startingItem.Parent, searchString);
            }
            else
            {
                // Top-level nodes are located in the tree's Items; if not found, IndexOf gives -1
                // and the scan starts at index 0.
                var i = ObjectExplorerTree.Items.IndexOf(startingItem);
                return FindNextMatchingItemFromIndex(i + 1, searchString);
            }
        }

        /// <summary>
        /// Visits every top-level item once, wrapping with modulo: with 4 items and start index 2
        /// the order is 2, 3, 0, 1; with no items the loop does not run and null is returned.
        /// </summary>
        private ObjectExplorerTreeViewModel? FindNextMatchingItemFromIndex(int startIndex, string searchString)
        {
            var items = ObjectExplorerTree.Items.Count;
            for (var i = startIndex; i < items + startIndex; i++)
            {
                var index = i % items;
                var item = ObjectExplorerTree.Items[index] as ObjectExplorerTreeViewModel;

                if (item != null)
                {
                    var hit = FindItem(item, searchString);
                    if (hit != null)
                    {
                        return hit;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Pre-order depth-first search over visible descendants in SortedChildren order; collapsed
        /// or childless nodes yield null.
        /// </summary>
        private ObjectExplorerTreeViewModel? FindNextMatchingItemInChildren(ObjectExplorerTreeViewModel parentItem, string searchString)
        {
            if (!parentItem.HasChildren || !parentItem.IsExpanded)
                return null;

            foreach (var child in parentItem.SortedChildren)
            {
                if (child != null)
                {
                    var newItem = child;

                    var hit = FindItem(newItem, searchString);
                    if (hit != null)
                    {
                        return hit;
                    }

                    var hit2 = FindNextMatchingItemInChildren(newItem, searchString);
                    if (hit2 != null)
                    {
                        return hit2;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A node matches when its name starts with the search text, compared ordinally without
        /// case, so "co" matches "Codes" and "cost"; project nodes never match themselves but their
        /// children are still searched.
        /// </summary>
        private ObjectExplorerTreeViewModel? FindItem(ObjectExplorerTreeViewModel model, string searchString)
        {
            if (model is not ProjectViewModel && model.Name.ToString().StartsWith(searchString, StringComparison.OrdinalIgnoreCase))
            {
                return model;
            }

            var hit = FindNextMatchingItemInChildren(model, searchString);
            if (hit != null)
            {
                return hit;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Null entries in the model's selection are dropped here.
        /// </summary>
        internal IEnumerable<ObjectExplorerTreeViewModel> SelectedNodes => this.Model.SelectedNodes.Where(n => n != null);

        /// <summary>
        /// Nodes without an entity, such as classification nodes, are left out of the entity list.
        /// </summary>
        internal List<Entity?> SelectedEntities
        {
            get
            {
                return this.SelectedNodes
                    .Select(m => m.Entity)
                    .ToList()
                    .Where(e => e != null)
                    .ToList();
            }
        }
        /// <summary>
        /// Counts the raw selection, null entries included.
        /// </summary>
        internal bool IsSingleSelection => this.Model.SelectedNodes.Count() == 1;

        #region ContextMenu

        /// <summary>
        /// A mixed or empty selection gets the service-built menu; otherwise the first node builds
        /// the menu for the whole uniform selection.
        /// </summary>
        private ContextMenu? CreateMultiSelectionContextMenu()
        {
            if (this.IsMixedSelection())
            {
                return this.CreateMixedSelectionContextMenu();
            }

            var model = this.SelectedNodes.FirstOrDefault();
            if (model == null)
            {
                return null;
            }

            return model.CreateContextMenu();
        }

        /// <summary>
        /// Finds the tree item under the click, makes its node the current selection and records
        /// its area and offset for popovers; the width is clamped to the control, so a 600-wide
        /// item in a 400-wide control is stored as 400.
        /// </summary>
        private ContextMenu? CreateSingleSelectionContextMenu(FrameworkElement? originalSource)
        {
            var ti = GetTreeViewItemClicked(originalSource, ObjectExplorerTree);

            if (ti == null)
            {
                return null;
            }
            
            CurrentSelection = ti.DataContext as ObjectExplorerTreeViewModel;
            if (CurrentSelection == null)
            {
                return null;
            }

            LastItemArea = new Size(MathExtensions.AtMost(ti.RenderSize.Width, this.RenderSize.Width), ti.RenderSize.Height);
            LastItemOffset = ti.TranslatePoint(new Point(0, 0), this);

            return CurrentSelection.CreateContextMenu();
        }

        /// <summary>
        /// Decides whether the selection is mixed: an empty selection counts as mixed; if the first
        /// node is a classification node all nodes must be classification nodes, otherwise every
        /// node needs an entity of the same EntityType, the same group status, the same runtime
        /// type and, for folders, the same content type.
        /// </summary>
        private bool IsMixedSelection()
        {
            // In case we have an Empty selection
            var testModel = SelectedNodes.FirstOrDefault();
            if (testModel == null)
                return true;

            // Check if we have different types of treeviewmodels
            if (testModel is EntitiesTreeViewModel)
            {
                foreach (var model in SelectedNodes)
                {
                    if (model is not EntitiesTreeViewModel)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // The first node is also visited, so a first node without an entity makes the
                // selection mixed at once.
                foreach (var model in SelectedNodes)
                {
                    // allow selection of documents and document folders
                    if (model.Entity == null)
                    {
                        return true;
                    }

                    // allow selection of list Entities only
                    if (testModel.Entity.EntityType != model.Entity.EntityType)
                    {
                        return true;
                    }

                    // allow selection of Entities and Entities
                    if (testModel.IsGroup && !model.IsGroup)
                    {
                        return true;
                    }

                    // allow selection of Entities and Entities
                    if (!testModel.IsGroup && model.IsGroup)
                    {
                        return true;
                    }

                    // allow selection of list Entities only
                    if (testModel.Entity.GetType() != model.Entity.GetType())
                    {
                        return true;
                    }

                    // in case we have folders, we must ensure that all folders have the same content
                    if (testModel.Entity is Folder tm)
                    {
                        if (model.Entity is Folder m)
                        {
                            if (tm.ContentType != m.ContentType)
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds a menu for a heterogeneous selection through CreateContextMenuService from the
        /// commands' selected entities; nothing selected gives no menu.
        /// </summary>
        private ContextMenu? CreateMixedSelectionContextMenu()
        {
            var selectedEntities = Commands.SelectedEntities;
            if (selectedEntities == null || !selectedEntities.Any())
                return null;

            return Commands.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(new CreateContextMenuService.Parameters(
                Commands.UiService, selectedEntities.Cast<Object>().ToList(), null)).Result;
        }

        #endregion

        #region DropClient

        /// <summary>
        /// Drop client for the empty area of the tree, with no target node; property reads and
        /// writes go to the wrapped tree.
        /// </summary>
        class TreeViewDropClient : IDropClient
        {
            public readonly MultiSelectProjectExplorerControl Owner;
            public readonly System.Windows.Controls.TreeView TreeView;

            public TreeViewDropClient(MultiSelectProjectExplorerControl owner, System.Windows.Controls.TreeView treeView)
            {
                Owner = owner;
                TreeView = treeView;
            }

            public object GetValue(System.Windows.DependencyProperty dp) => TreeView.GetValue(dp);
            public void SetValue(System.Windows.DependencyProperty dp, object value) => TreeView.SetValue(dp, value);

            public DragDropEffects? QueryDrop(DragEventArgs e) => Owner.QueryPerformDrop(e, null, true);
            /// <summary>
            /// A null answer from QueryPerformDrop becomes None.
            /// </summary>
            public DragDropEffects PerformDrop(DragEventArgs e) => Owner.QueryPerformDrop(e, null, false) ?? DragDropEffects.None;
        }

        /// <summary>
        /// Drop client for a single tree item; the item's Header is used as the target node and
        /// property reads and writes go to the item.
        /// </summary>
        class TreeViewItemDropClient : IDropClient
        {
            public readonly MultiSelectProjectExplorerControl Owner;
            public readonly System.Windows.Controls.TreeViewItem Item;

            public TreeViewItemDropClient(MultiSelectProjectExplorerControl owner, System.Windows.Controls.TreeViewItem item)
            {
                Owner = owner;
                Item = item;
            }

            public object GetValue(System.Windows.DependencyProperty dp) => Item.GetValue(dp);
            public void SetValue(System.Windows.DependencyProperty dp, object value) => Item.SetValue(dp, value);

            public DragDropEffects? QueryDrop(DragEventArgs e) => Owner.QueryPerformDrop(e, Item.Header as ObjectExplorerTreeViewModel, true);
            public DragDropEffects PerformDrop(DragEventArgs e) => Owner.QueryPerformDrop(e, Item.Header as ObjectExplorerTreeViewModel, false) ?? DragDropEffects.None;
        }

        /// <summary>
        /// A new client is made for every drag event, so IsSameItem compares by owner and wrapped
        /// element; a leave is sent to the previous target when it differs, then an enter to the
        /// current one.
        /// </summary>
        private void TreeView_DragEnter(object sender, DragEventArgs e)
        {
            var target = this.GetDropTarget(e);
            if (!IsSameItem(this.LastDropTarget, target))
            {
                if (this.LastDropTarget != null)
                    DropHelper.OnDragLeave(this.LastDropTarget, e);
            }
            if (target != null)
                DropHelper.OnDragEnter(target, e);
            this.LastDropTarget = target;
        }

        /// <summary>
        /// Enter and leave are sent only when the pointer has moved to another target; drag over
        /// always goes to the current one.
        /// </summary>
        private void TreeView_DragOver(object sender, DragEventArgs e)
        {
            var target = this.GetDropTarget(e);
            if (!IsSameItem(this.LastDropTarget, target))
            {
                if (this.LastDropTarget != null)
                    DropHelper.OnDragLeave(this.LastDropTarget, e);
                if (target != null)
                    DropHelper.OnDragEnter(target, e);
            }
            if (target != null)
                DropHelper.OnDragOver(target, e);
            this.LastDropTarget = target;
        }

        /// <summary>
        /// Finishes any pending target change with leave and enter before the drop reaches the
        /// current target.
        /// </summary>
        private void TreeView_Drop(object sender, DragEventArgs e)
        {
            var target = this.GetDropTarget(e);
            if (!IsSameItem(this.LastDropTarget, target))
            {
                if (this.LastDropTarget != null)
                    DropHelper.OnDragLeave(this.LastDropTarget, e);
                if (target != null)
                    DropHelper.OnDragEnter(target, e);
            }
            if (target != null)
                DropHelper.OnDrop(target, e);
            this.LastDropTarget = target;
        }

        private void TreeView_DragLeave(object sender, DragEventArgs e)
        {
            // The last target receives a leave and is forgotten, so the next enter starts fresh.
            if (this.LastDropTarget != null)
                DropHelper.OnDragLeave(this.LastDropTarget, e);
            this.LastDropTarget = null;
        }

        /// <summary>
        /// Two nulls count as the same, one null as different; wrappers of the same kind are equal
        /// when owner and wrapped tree or item are the same references, and a tree wrapper never
        /// equals an item wrapper.
        /// </summary>
        private static bool IsSameItem(IDropClient? a, IDropClient? b)
        {
            if (a == null && b == null)
                return true;

            if (a == null || b == null)
                return false;

            if (a is TreeViewDropClient ca && (b is TreeViewDropClient cb))
            {
                return object.ReferenceEquals(ca.Owner, cb.Owner) &&
                    object.ReferenceEquals(ca.TreeView, cb.TreeView);
            }

            if (a is TreeViewItemDropClient ia && (b is TreeViewItemDropClient ib))
            {
                return object.ReferenceEquals(ia.Owner, ib.Owner) &&
                    object.ReferenceEquals(ia.Item, ib.Item);
            }

            return false;
        }

        /// <summary>
        /// Finds the TreeViewItem under the drag pointer; a Run is not a visual, so its Parent is
        /// used before walking up the visual tree, and without an item the whole tree is the
        /// target.
        /// </summary>
        private IDropClient GetDropTarget(System.Windows.DragEventArgs e)
        {
            DependencyObject? visualTreeItem;

            try
            {
                if (e.OriginalSource is Run)
                {
                    visualTreeItem = (e.OriginalSource as Run)?.Parent;
                }
                else
                {
                    visualTreeItem = e.OriginalSource as DependencyObject;
                }

                while (visualTreeItem != null && visualTreeItem is not TreeViewItem)
                {
                    visualTreeItem = VisualTreeHelper.GetParent(visualTreeItem);
                }
            }
            catch (Exception)
            {
                visualTreeItem = null;
            }

            if (visualTreeItem == null)
            {
                return new TreeViewDropClient(this, ObjectExplorerTree);
            }

            if (visualTreeItem is not TreeViewItem item)
            {
                return new TreeViewDropClient(this, ObjectExplorerTree);
            }

            return new TreeViewItemDropClient(this, item);
        }

        /// <summary>
        /// Asks for, or performs, the drop on a target node; without a session the answer is null,
        /// which the drop clients treat as no effect.
        /// </summary>
        private DragDropEffects? QueryPerformDrop(DragEventArgs e, ObjectExplorerTreeViewModel? target, bool queryOnly)
        {
            if (Session == null) return null;

            var dragTarget = target?.Entity;

            if (target is EntitiesTreeViewModel classificationModel)
            {
                // Classification nodes have no entity, so documents, memos, networks and codes map
                // to the project's matching root folder; other classifications keep a null target.
                if (dragTarget == null)
                {
                    switch (classificationModel.EntityClassification)
                    {
                        case Classification.Documents:
                            dragTarget = Session.Project.DocumentFolder;
                            break;
                        case Classification.Memos:
                            dragTarget = Session.Project.MemoFolder;
                            break;
                        case Classification.NetworkViews:
                            dragTarget = Session.Project.NetworkFolder;
                            break;
                        case Classification.Tags:
                            dragTarget = Session.Project.TagFolder;
                            break;
                        default:
                            dragTarget = null;
                            break;
                    }
                }
            }

            // Dropping folders onto a folder is refused when the target is one of them or lies
            // inside one of them.
            if (target is FolderViewModel folderTarget && folderTarget.Folder != null)
            {
                var source = e.Data.GetSessionData(Session);
                if (source.HasItems<Entity>())
                {
                    var folders = source.GetItems<Entity>().OfType<Folder>().ToArray();
                    if (folders.Any() && WouldCreateFolderRecursion(folderTarget.Folder, folders))
                    {
                        return null;
                    }
                }
            }

            // The parameters are built now and their tag-hierarchy flag is assigned once the
            // target kind has been checked.
            var parameters = new DragDropService<Entity>.Parameters(this.UiService, dragTarget, e, queryOnly, this);

            var allowTagHierarchyModifications = false;
            // Smart codes never allow hierarchy changes; other codes allow them for effective
            // types All and None, and for YesWithExceptions only when the code has no outgoing
            // quotations.
            if (target is TagViewModel tagViewModel)
            {
                var tag = tagViewModel.Tag;
                if (tag.IsSmart)
                {
                    allowTagHierarchyModifications = false;
                }
                else
                {
                    allowTagHierarchyModifications = tag.EffectiveType == EffectiveType.All || tag.EffectiveType == EffectiveType.None || (tag.EffectiveType == EffectiveType.YesWithExceptions && !tag.OutgoingQuotations.Any());
                }
            }
            else if (target is TagGroupViewModel groupViewModel)
            {
                // A code group allows hierarchy changes unless the recursion detector reports that
                // the dragged entities would form a cycle.
                var group = groupViewModel.Group as TagGroup;
                if (group != null)
                {
                    var source = e.Data.GetSessionData(Session);
                    if (source.HasItems<Entity>())
                    {
                        var objs = source.GetItems<Entity>();
                        allowTagHierarchyModifications = !RecursionDetector.WillCreateRecursiveTree(group, objs.ToList());
                    }
                }
            }
            else if (target is EntitiesTreeViewModel classification)
            {
                // Dropping on the Codes classification node always allows hierarchy changes.
                if (classification.EntityClassification == Classification.Tags)
                {
                    allowTagHierarchyModifications = true;
                }
            }
            parameters.AllowTagHierarchyModifications = allowTagHierarchyModifications;
            // DefaultDropHelper receives queryOnly through the parameters, so the same path serves
            // both the query and the actual drop.
            return DefaultDropHelper.Execute(Session, parameters);
        }
        #endregion

        #region IDropTarget
        /// <summary>
        /// Scrolls to the first entity among the items under its classification; codes, documents,
        /// memos and network views are handled and other entity types are ignored.
        /// </summary>
        void IDropTarget.DisplayItems(IEnumerable<object>? items, IDragSource? dragSource)
        {
            var item = items?.OfType<Entity>().FirstOrDefault();
            if (item is Tag tag)
            {
                ScrollIntoView(Classification.Tags, tag);
            }
            else if (item is Document document)
            {
                ScrollIntoView(Classification.Documents, document);
            }
            else if (item is Memo memo)
            {
                ScrollIntoView(Classification.Memos, memo);
            }
            else if (item is NetworkView network)
            {
                ScrollIntoView(Classification.NetworkViews, network);
            }
        }
        #endregion

        /// <summary>
        /// Walks from the target up through its parent folders and reports recursion when any of
        /// them, the target included, is being moved; dropping folder A onto A/B/C checks C, B,
        /// then A and returns true.
        /// </summary>
        private static bool WouldCreateFolderRecursion(Folder target, Folder[] sources)
        {
            for (var parent = target; parent != null; parent = parent.Folder)
            {
                if (sources.Contains(parent))
                    return true;
            }

            return false;
        }

        private string GetTextualRepresentation(Entity entity, bool contentOnly)
        {
            var quotation = entity as Quotation;
            // Quotations use the provider's text, other entities their name, and a null entity
            // gives an empty string.
            return quotation != null ? QuotationDragDropDataProvider.GetTextRepresentation(quotation, this.Session, contentOnly) : entity?.Name ?? string.Empty;
        }

        /// <summary>
        /// Summarizes a classification node for the clipboard: a header with the child count
        /// followed by tab-indented child names; documents show number and name, codes only the
        /// count line, and classifications not listed give an empty string.
        /// </summary>
        private static string GetEntitiesName(EntitiesTreeViewModel? model)
        {
            var text = string.Empty;
            if (model == null)
                return text;

            const string DOCUMENT_NUMBER_FORMAT = "Df{0}: {1}";
            var strWriter = new StringWriter();
            switch (model.EntityClassification)
            {
                case Classification.DocumentGroups:
                    WriteEntityModel(model, UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Document_Groups〳Colon〵, strWriter);
                    break;

                case Classification.Documents:
                    strWriter.WriteLine(string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documents〳Colon〵, model.Children.Count));

                    foreach (var child in model.Children)
                    {
                        if (child is DocumentViewModel documentViewModel)
                            strWriter.WriteLine("\t" + DOCUMENT_NUMBER_FORMAT, documentViewModel.Document.Number, documentViewModel.Document.Name);
                    }

                    break;

                case Classification.MemoGroups:
                    WriteEntityModel(model, UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Groups〳Colon〵, strWriter);
                    break;

                case Classification.Memos:
                    WriteEntityModel(model, UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memos〳Colon〵, strWriter);
                    break;

                case Classification.NetworkViewGroups:
                    WriteEntityModel(model, UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Groups〳Colon〵, strWriter);
                    break;

                case Classification.NetworkViews:
                    WriteEntityModel(model, UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks〳Colon〵, strWriter);
                    break;

                case Classification.TagGroups:
                    WriteEntityModel(model, UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Groups〳Colon〵, strWriter);
                    break;

                case Classification.Tags:
                    strWriter.WriteLine(string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Codes〳Colon〵, model.Children.Count));
                    break;
            }

            text = strWriter.ToString();

            return text;
        }

        /// <summary>
        /// Writes the title formatted with the child count, then one tab-indented line per child
        /// name.
        /// </summary>
        private static void WriteEntityModel(EntitiesTreeViewModel model, string title, StringWriter writer)
        {
            writer.WriteLine(string.Format(title, model.Children.Count));

            foreach (var entityModel in model.Children)
                writer.WriteLine("\t" + entityModel.Name);
        }

        /// <summary>
        /// Writes the project name followed by eight tab-indented counts; each uses the singular
        /// text only when the count is exactly 1, so zero uses the plural text.
        /// </summary>
        private static string GetProjectName(ProjectViewModel? model)
        {
            var text = string.Empty;
            if (model == null)
                return text;

            var strWriter = new StringWriter();
            strWriter.WriteLine(model.Name);

            var project = model.Project;
            if (project.Documents.Count == 1)
                strWriter.WriteLine("\t" + string.Format(UiStrings.Global__〳0〵_Document, 1));
            else
                strWriter.WriteLine("\t" + string.Format(UiStrings.Global__〳0〵_Documents_1, project.Documents.Count));

            if (project.DocumentGroups.Count == 1)
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Document_Group, 1));
            else
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documents_Groups, project.DocumentGroups.Count));

            if (project.Tags.Count == 1)
                strWriter.WriteLine("\t" + string.Format(UiStrings.Global__〳0〵_Code, 1));
            else
                strWriter.WriteLine("\t" + string.Format(UiStrings.Global__〳0〵_Codes_1, project.Tags.Count));

            if (project.TagGroups.Count == 1)
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Group, 1));
            else
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Groups, project.TagGroups.Count));

            if (project.Memos.Count == 1)
                strWriter.WriteLine("\t" + string.Format(UiStrings.Global__〳0〵_Memo, 1));
            else
                strWriter.WriteLine("\t" + string.Format(UiStrings.Global__〳0〵_Memos, project.Memos.Count));

            if (project.MemoGroups.Count == 1)
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Group, 1));
            else
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Groups, project.MemoGroups.Count));

            if (project.NetworkViews.Count == 1)
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network, 1));
            else
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks, project.NetworkViews.Count));

            if (project.NetworkViewGroups.Count == 1)
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Group, 1));
            else
                strWriter.WriteLine("\t" + string.Format(UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Groups, project.NetworkViewGroups.Count));

            text = strWriter.ToString();

            return text;
        }

        /// <summary>
        /// Hit-tests the tree at the source element's top-left corner and walks up to a
        /// TreeViewItem, stepping over a Run through its Parent; if nothing is found it walks up
        /// from the source itself, and a null source gives null.
        /// </summary>
        private static TreeViewItem? GetTreeViewItemClicked(FrameworkElement? sender, System.Windows.Controls.TreeView treeView)
        {
            FrameworkElement? source;

            if (sender != null)
            {
                source = sender;
            }
            else
            {
                return null;
            }

            var point = source.TranslatePoint(new Point(0, 0), treeView);
            var tcp = treeView.InputHitTest(point);

            DependencyObject? visualTreeItem = tcp as DependencyObject;

            while (visualTreeItem != null && visualTreeItem is not TreeViewItem)
            {
                if (visualTreeItem is Run run)
                {
                    visualTreeItem = run.Parent;
                }
                else
                {
                    visualTreeItem = VisualTreeHelper.GetParent(visualTreeItem);
                }
            }

            if (visualTreeItem == null)
            {
                visualTreeItem = source;
                while (visualTreeItem != null && visualTreeItem is not TreeViewItem)
                {
                    if (visualTreeItem is Run run)
                    {
                        visualTreeItem = run.Parent;
                    }
                    else
                    {
                        visualTreeItem = VisualTreeHelper.GetParent(visualTreeItem);
                    }
                }
            }

            return visualTreeItem as TreeViewItem;
        }

        /// <summary>
        /// Returns the source if it is a FrameworkElement; otherwise it takes a Run's Parent or the
        /// object itself and walks up the visual tree to the nearest FrameworkElement, giving null
        /// on failure.
        /// </summary>
        private static FrameworkElement? GetFrameworkElement(Object source)
        {
            FrameworkElement? frameworkElement;

            if (source is FrameworkElement)
            {
                frameworkElement = source as FrameworkElement;
                return frameworkElement;
            }

            DependencyObject? visualTreeItem;

            try
            {
                if (source is Run)
                {
                    visualTreeItem = (source as Run)?.Parent;
                }
                else
                {
                    visualTreeItem = source as DependencyObject;
                }

                if (visualTreeItem != null)
                {
                    while (visualTreeItem != null && visualTreeItem is not FrameworkElement)
                    {
                        visualTreeItem = VisualTreeHelper.GetParent(visualTreeItem);
                    }
                }
            }
            catch (Exception)
            {
                visualTreeItem = null;
            }

            frameworkElement = visualTreeItem as FrameworkElement;
            return frameworkElement;
        }

        /// <summary>
        /// Only true if all selected items are folders that contain the same type of entities
        /// or only entities that are of the same type
        /// </summary>
        private bool CanCreateFolderFromSelection
        {
            // Splits the selected entities into folders and the rest; with folders, all must share
            // one content type and the other entities must all have that type, and without folders
            // the entities only need to share one type; an empty selection passes.
            get
            {
                var entities = this.Commands.SelectedEntities;
                var folders = entities.OfType<Folder>().ToList();

                // Ignore folders (Done here to check if it is all entities, even if only folders are selected
                entities = entities.Except(folders).ToList();

                if (folders.Any())
                {
                    if (!this.HaveSameContent(folders))
                    {
                        return false;
                    }

                    if (!this.SameType(entities, folders.First().ContentType))
                    {
                        return false;
                    }

                    return true;
                }

                // We have no folders! check if we have only entities IOW all Codes or all Memos etc
                return this.SameType(entities, EntityType.Unknown);
            }
        }

        /// <summary>
        /// Requires a non-empty list, since the first folder's content type is the reference; the
        /// only caller checks Any first.
        /// </summary>
        private bool HaveSameContent(List<Folder> folders)
        {
            var type = folders.First().ContentType;
            foreach (var folder in folders)
            {
                if (folder.ContentType != type)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// True for an empty list; otherwise all entities must share the first one's type and,
        /// unless contentType is Unknown, that type must equal contentType, so two memos with
        /// Unknown pass.
        /// </summary>
        private bool SameType(List<Entity> entities, EntityType contentType)
        {
            if (entities.Count == 0)
            {
                return true;
            }

            var type = entities.First().EntityType;
            foreach (var entity in entities)
            {
                if (entity.EntityType != type)
                    return false;
            }

            return contentType != EntityType.Unknown ? type == contentType : true;
        }
    }
}
