/*
 * Hosts a project tree in which several items can be selected at once, and connects that tree to
 * mouse, keyboard, context-menu and drag-and-drop input. The constructors store the session and UI
 * service, create a command set, and then build one of several tree view models chosen by the tree
 * type. Selection changes from the tree are copied into that model, and menus, titles and drag
 * data are built from it. When the model reports removed or hidden children, a re-check of the
 * tree selection is queued on the dispatcher, and several reports in a row cause only one check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using RENVETIX.ElsaTia.ApplicationModules.Common.Browsers;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Utils;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Enums;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Extensions;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.UI.UxInterfaces;
using RENVETIX.ElsaTia.UI.Utilities.ApplicationRegisters;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public partial class MultiSelectProjectExplorerControl : IRegisterOnClosing
    {
        /// <summary>
        /// Session passed to the commands, the view models, the drag data and the drop helper;
        /// replacing it through SetSession rebuilds the commands and the model.
        /// </summary>
        public ProjectUiSession Session;
        private IUiService UiService;
        /// <summary>
        /// A negative X means no drag start point has been recorded yet; the first mouse move with
        /// the left button down records the real point.
        /// </summary>
        private Point MouseDownPosition = new Point(-1, -1);
        private RootViewModel Model;
        /// <summary>
        /// Cached selection read by SelectedModel; it is cleared on left button up, when a context
        /// menu closes, and by ResetSelectedModel.
        /// </summary>
        private ObjectExplorerTreeViewModel CurrentSelection;
        /// <summary>
        /// Set whenever a validation is queued and cleared by the first worker that runs, so that
        /// queued workers after it do nothing.
        /// </summary>
        private bool NeedsToValidateSelection;
        /// <summary>
        /// Only the code-tree model receives these tags; they default to an empty list when the
        /// constructor without tags is used.
        /// </summary>
        internal IEnumerable<Tag> Tags = new List<Tag>();

        public AuxiliaryItem MainWindow { get; set; }

        public ObjectExplorerTreeType ExplorerType { get; set; }
        public ObjectExplorerCommands Commands { get; private set; }

        #region Init and properties
        /// <summary>
        /// Leaves Session, UiService and Model unset, so the commands are built with null session
        /// and service and no tree model is created.
        /// </summary>
        public MultiSelectProjectExplorerControl()
        {
            InitializeComponent();

            CreateCommands();
        }

        public MultiSelectProjectExplorerControl([NotNull] ProjectUiSession session, [NotNull] IUiService service, ObjectExplorerTreeType type)
        {
            ExplorerType = type;
            UiService = service;
            Session = session;

            InitializeComponent();

            // Commands must exist before SetupTree, because every view model receives the Commands
            // instance in its constructor.
            CreateCommands();

            SetupTree();
        }

        public MultiSelectProjectExplorerControl([NotNull] ProjectUiSession session, [NotNull] IUiService service, ObjectExplorerTreeType type, [NotNull] IEnumerable<Tag> tags)
        {
            ExplorerType = type;
            Tags = tags;
            UiService = service;
            Session = session;

            InitializeComponent();

            CreateCommands();

            SetupTree();
        }

        /// <summary>
        /// Builds the model that matches ExplorerType and makes it the data context of both the
        /// control and the tree. For any type not listed, Model keeps its previous value, which is
        /// null on first setup, and HookModelEvents then subscribes nothing.
        /// </summary>
        private void SetupTree()
        {
            switch (ExplorerType)
            {
                case ObjectExplorerTreeType.Project:
                    Model = new ObjectExplorerViewModel(Session, UiService, Commands);
                    break;
                case ObjectExplorerTreeType.CodeForest:
                    Model = new CodeForestViewModel(Session, UiService, Commands);
                    break;
                case ObjectExplorerTreeType.CodeTree:
                    Model = new CodeTreeViewModel(Session, UiService, Commands, Tags);
                    break;
                case ObjectExplorerTreeType.CodeCooccurrence:
                    Model = new CodeCooccurrenceViewModel(Session, UiService, Commands);
                    break;
                default:
                    break;
            }

            DataContext = Model;

            ObjectExplorerTree.DataContext = Model;
            HookModelEvents();
        }

        public void SetService(IUiService service)
        {
            UiService = service;
        }

        /// <summary>
        /// A new session builds new commands and a new model. Events stay hooked on the old model
        /// as well.
        /// </summary>
        public void SetSession(ProjectUiSession session)
        {
            Session = session;
            CreateCommands();
            SetupTree();
        }

        /// <summary>
        /// Forwards tags only when the explorer shows a code tree and the model really is a
        /// CodeTreeViewModel; for every other type the call does nothing.
        /// </summary>
        public void UpdateTree(IEnumerable<Tag> tags)
        {
            if (ExplorerType != ObjectExplorerTreeType.CodeTree)
                return;

            if (Model is CodeTreeViewModel model)
                model.UpdateTree(tags);
        }

        /// <summary>
        /// Each binding holds the command object that exists at the moment of the call. Commands
        /// built later by SetSession do not replace the ones these bindings hold.
        /// </summary>
        public void SetupKeyBindings()
        {
            //Add required key bindings
            InputBindings.Add(new KeyBinding(Commands.DeleteEntitiesCommand, Key.Delete, ModifierKeys.None));
            InputBindings.Add(new KeyBinding(Commands.ReturnKeyToDoubleClickCommand, Key.Enter, ModifierKeys.None));
            InputBindings.Add(new KeyBinding(Commands.RenameEntityCommand, Key.F2, ModifierKeys.None));
            InputBindings.Add(new KeyBinding(Commands.CoypToClipboardCommand, Key.C, ModifierKeys.Control));
        }

        public void CreateCommands()
        {
            Commands = new ObjectExplorerCommands(this, Session, UiService);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Falls back to the tree's SelectedItem only while no selection is cached, so a selection
        /// cached from a context menu wins over the tree's own selection.
        /// </summary>
        public ObjectExplorerTreeViewModel SelectedModel
        {
            get
            {
                if (CurrentSelection == null)
                {
                    CurrentSelection = ObjectExplorerTree.SelectedItem as ObjectExplorerTreeViewModel;
                }

                return CurrentSelection;
            }
        }

        public void ResetSelectedModel()
        {
            CurrentSelection = null;
        }

        /// <summary>
        /// Leaves out null entries; the title and drag code rely on this to dereference nodes.
        /// </summary>
        internal IEnumerable<ObjectExplorerTreeViewModel> SelectedNodes => Model.SelectedNodes.Where(n => n != null);

        /// <summary>
        /// Counts the model's raw node list, nulls included, unlike SelectedNodes.
        /// </summary>
        internal bool IsSingleSelection => Model.SelectedNodes.Count() == 1;

        #endregion

        #region Title
        /// <summary>
        /// The title depends on the selection: none gives the first fixed string, one node gives
        /// its own single-select title or a fallback, and several nodes fill the first node's
        /// format string. In that format, {0} receives the node count and {1} receives the entity
        /// names, shortened by CreateEntityTerm to at most 120 characters.
        /// </summary>
        internal string DetermineListTitle()
        {
            if (!SelectedNodes.Any())
                return UiStrings.MultiSelectProjectExplorerControl__DetermineListTitle;

            var firstSelection = SelectedNodes.FirstOrDefault();
            if (firstSelection == null)
                return UiStrings.MultiSelectProjectExplorerControl__DetermineListTitle2;

            if (SelectedNodes.Count() == 1)
            {
                var title = firstSelection.CreateWordListSingleSelectTitle();
                return string.IsNullOrEmpty(title)
                    ? UiStrings.MultiSelectProjectExplorerControl__DetermineListTitle3
                    : title;
            }

            var titleFormat = firstSelection.CreateWordListMultiSelectTitle();
            if (string.IsNullOrEmpty(titleFormat))
            {
                return UiStrings.MultiSelectProjectExplorerControl__DetermineListTitle4;
            }

            var terms = CreateEntityTerm(SelectedNodes, 120);
            return string.Format(titleFormat, SelectedNodes.Count(), terms);
        }

        public void DeRegisterChangedEvents()
        {
            Model.DeRegisterChangedEvents();
        }

        #endregion

        #region Event Callback Handlers

        /// <summary>
        /// Unhooks the model's change events when the hosting item starts closing.
        /// </summary>
        [SuppressMessage("ReSharper", "DelegateSubtraction")]
        public void RegisterForClosingEvent(AuxiliaryItem item)
        {
            item.Closing += ItemsClosing;
        }

        private void ItemsClosing(object sender, FloatableItem.CloseEventArgs e)
        {
            DeRegisterChangedEvents();
        }

        private void TreeViewItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A sender that is not a view model stores null here, and the next read of
            // SelectedModel then takes the tree's selection again.
            CurrentSelection = sender as ObjectExplorerTreeViewModel;
            // Resets the drag start so the next press begins a new drag measurement.
            MouseDownPosition = new Point(-1, -1);
        }

        #region Drag and Drop Support
        /// <summary>
        /// The drag starts only after the pointer has moved beyond the system drag threshold from
        /// the first recorded point. For example, with a horizontal minimum of 4, moving from x=10
        /// to x=15 starts a drag. When the selection is empty, no data is returned and the recorded
        /// point stays in place.
        /// </summary>
        private void TreeViewItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
                return;

            if (MouseDownPosition.X < 0)
            {
                MouseDownPosition = e.GetPosition(this);
                return;
            }

            if (!MouseWasDragged(e.GetPosition(this)))
                return;

            var data = GetDragDataObject();
            if (data == null)
                return;

            // DoDragDrop returns only when the drag operation ends, so the reset that follows
            // takes effect after the drop.
            DragDrop.DoDragDrop(this, data, DragDropEffects.All);
            MouseDownPosition = new Point(-1, -1);
        }

        private void TreeViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a selected item runs its double-click action, so an item that receives the
            // event while it is not selected does nothing.
            if (sender is TreeViewItem treeViewItem && treeViewItem.IsSelected)
            {
                //We need to make sure that we are dealing with a valid type
                if (!(treeViewItem.DataContext is ObjectExplorerTreeViewModel data))
                    return;

                // The action is queued at Background priority, so it runs after the current mouse
                // input has been processed.
                Dispatcher.InvokeAsync(data.PerformDoubleClickAction, System.Windows.Threading.DispatcherPriority.Background);
            }

            // The event is marked handled in every case, even when no action ran.
            e.Handled = true;
        }

        /// <summary>
        /// With exactly one node selected, the menu comes from the item under the click. Otherwise,
        /// including when nothing is selected, the multi-selection menu is used. No menu opens if
        /// either builder returns null.
        /// </summary>
        private void TreeViewItem_MouseRightButtonUp([CanBeNull] object sender, [NotNull] MouseButtonEventArgs e)
        {
            ContextMenu menu;

            if (IsSingleSelection)
            {
                menu = CreateSingleSelectionContextMenu(e.OriginalSource as FrameworkElement);
            }
            else
            {
                menu = CreateMultiSelectionContextMenu();
            }

            if (menu != null)
            {
                menu.Closed += ContextMenuClosed;
                menu.IsOpen = true;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Clears the node cached while building the menu, and the command set's disable reason, so
        /// that neither carries over to the next menu.
        /// </summary>
        private void ContextMenuClosed(object sender, RoutedEventArgs e)
        {
            CurrentSelection = null;
            Commands.ResetDisableReason();
        }

        #region MultiSelectionChangedEvent

        public delegate void MultiSelectionChangedEventDelegate();

        public event MultiSelectionChangedEventDelegate MultiSelectionChangedEvent;

        /// <summary>
        /// The model's selection is updated before subscribers are notified, so handlers that read
        /// SelectedNodes see the new set.
        /// </summary>
        private void ObjectExplorerTree_MultiSelectionChanged(object sender, MultiSelectTreeView.MultiSelectionChangedEventArgs e)
        {
            if (Model != null)
            {
                Model.SelectedNodes = e.SelectedItems.Cast<ObjectExplorerTreeViewModel>().ToArray();
            }

            MultiSelectionChangedEvent?.Invoke();
        }

        #endregion

        #endregion

        #region multi-select support

        /// <summary>
        /// A mixed or empty selection gets the fixed generic menu; a selection of one kind uses the
        /// menu of its first node.
        /// </summary>
        [CanBeNull]
        private ContextMenu CreateMultiSelectionContextMenu()
        {
            if (IsMixedSelection())
            {
                return CreateMixedSelectionContextMenu();
            }

            var firstNode = SelectedNodes.FirstOrDefault();
            if (firstNode == null)
            {
                return null;
            }

            return firstNode.CreateMultiSelectionContextMenu();
        }

        /// <summary>
        /// Stores the clicked node in CurrentSelection, which ContextMenuClosed clears again.
        /// </summary>
        private TitledContextMenu CreateSingleSelectionContextMenu(FrameworkElement originalSource)
        {
            var treeViewItem = GetTreeViewItemClicked(originalSource, ObjectExplorerTree);
            if (treeViewItem == null)
                return null;

            CurrentSelection = treeViewItem.DataContext as ObjectExplorerTreeViewModel;
            if (CurrentSelection == null)
                return null;

            return CurrentSelection.CreateContextMenu();
        }

        /// <summary>
        /// Returns true when nothing is selected. If the first node is an EntitiesTreeViewModel,
        /// every node must be one too. Otherwise every node needs an entity of the same EntityType
        /// as the first node. The loop meets the first node first, so a first node without an
        /// entity returns true before its EntityType is read.
        /// </summary>
        private bool IsMixedSelection()
        {
            var firstNode = SelectedNodes.FirstOrDefault();
            if (firstNode == null)
            {
                return true;
            }

            if (firstNode is EntitiesTreeViewModel)
            {
                foreach (ObjectExplorerTreeViewModel node in SelectedNodes)
                {
                    if (!(node is EntitiesTreeViewModel))
                    {
                        return true;
                    }
                }
            }
            else
            {
                foreach (ObjectExplorerTreeViewModel node in SelectedNodes)
                {
                    if (node.Entity == null)
                    {
                        return true;
                    }

                    if (firstNode.Entity.EntityType != node.Entity.EntityType)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true as soon as any selected node has no entity, reading the model's list
        /// without the null filter.
        /// </summary>
        private bool HasNoneEntityNodes()
        {
            foreach (ObjectExplorerTreeViewModel node in Model.SelectedNodes)
            {
                if (node.Entity == null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the same menu for every mixed selection: expand one level, collapse, copy to
        /// clipboard, open in network view and delete.
        /// </summary>
        [NotNull]
        private ContextMenu CreateMixedSelectionContextMenu()
        {
            var contextMenu = new ContextMenu();
            MenuItem item;

            item = new MenuItem();
            item.Header = UiStrings.ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header;
            item.Command = Commands.ExpandOneLevelCommand;
            contextMenu.Items.Add(item);
            item = new MenuItem();
            item.Header = UiStrings.ObjectExplorerTreeViewModel__AddExpandMenu__item_Header;
            item.Command = Commands.CollapseTreeCommand;
            contextMenu.Items.Add(item);

            contextMenu.Items.Add(new Separator());

            item = new MenuItem();
            item.Header = UiStrings.MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2;
            item.Command = Commands.CoypToClipboardCommand;
            item.SetIcon(ImageLoader.Load("/Images/Small/Copy.png".NlsNeutral()));
            contextMenu.Items.Add(item);

            contextMenu.Items.Add(new Separator());

            item = new MenuItem();
            item.Header = UiStrings.BaseDocumentViewModel__CreateContextMenu8;
            item.Command = Commands.OpenInNetworkViewCommand;
            item.SetIcon(ImageLoader.Load("/Images/Small/NetworkViews/NetworkView.png".NlsNeutral()));
            contextMenu.Items.Add(item);

            item = new MenuItem();
            item.Header = UiStrings.MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header;
            item.Command = Commands.DeleteMixedEntitiesCommand;
            item.SetIcon(ImageLoader.Load("/Images/Small/Delete.png".NlsNeutral()));
            contextMenu.Items.Add(item);

            return contextMenu;
        }
        #endregion
        #endregion

        #region Dragging

        /// <summary>
        /// DragEnter and DragOver both set the effect shown under the pointer from AcceptsDragDrop.
        /// </summary>
        private void TreeView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effects = AcceptsDragDrop(sender, e);
            e.Handled = true;
        }

        private void TreeView_DragOver(object sender, DragEventArgs e)
        {
            e.Effects = AcceptsDragDrop(sender, e);
            e.Handled = true;
        }

        /// <summary>
        /// Runs the drop only over a tree item that has an entity, and reports None when any step
        /// gives no result.
        /// </summary>
        private void TreeView_Drop([CanBeNull] object sender, [NotNull] DragEventArgs e)
        {
            DragDropEffects? result = null;

            if (sender is MultiSelectProjectExplorerControl control)
            {
                var target = GetTarget(control, e.OriginalSource as FrameworkElement);

                if (target != null)
                {
                    var dropSources = GetDropSources(e);

                    if (dropSources != null)
                    {
                        // The final argument here is false, while AcceptsDragDrop passes true; the
                        // two calls are otherwise built the same way.
                        var argument = new DragDropService<Entity>.Parameters(UiService, target, e, false);
                        result = DefaultDropHelper.Execute(Session, argument);
                    }
                }
            }

            if (result == null)
            {
                result = DragDropEffects.None;
            }

            e.Effects = result.Value;
        }

        /// <summary>
        /// Returns None unless the sender is this control type, the pointer is over an item with an
        /// entity, and the helper's CanHandle agrees. After that, the reported effect is the one
        /// returned by Execute with the flag set to true.
        /// </summary>
        private DragDropEffects AcceptsDragDrop(object sender, DragEventArgs e)
        {
            if (!(sender is MultiSelectProjectExplorerControl control))
                return DragDropEffects.None;

            var target = GetTarget(control, e.OriginalSource as FrameworkElement);
            if (target == null)
                return DragDropEffects.None;

            var dropSources = GetDropSources(e);
            if (dropSources == null)
                return DragDropEffects.None;

            var argument = new DragDropService<Entity>.Parameters(UiService, target, e, true);
            bool acceptsDragDrop = DefaultDropHelper.CanHandle(Session, argument);

            if (!acceptsDragDrop)
                return DragDropEffects.None;

            var effects = DefaultDropHelper.Execute(Session, argument);

            return effects ?? DragDropEffects.None;
        }

        /// <summary>
        /// Unlike the context-menu path, which reads the item's DataContext, this reads the clicked
        /// TreeViewItem's Header as the view model.
        /// </summary>
        [CanBeNull]
        private Entity GetTarget([NotNull] MultiSelectProjectExplorerControl control,
            [NotNull] FrameworkElement originalSource)
        {
            var treeView = control.ObjectExplorerTree;

            var treeViewItem = GetTreeViewItemClicked(originalSource, treeView);
            if (treeViewItem == null)
            {
                return null;
            }

            var viewModel = treeViewItem.Header as ObjectExplorerTreeViewModel;
            if (viewModel == null)
            {
                return null;
            }

            return viewModel.Entity;
        }

        /// <summary>
        /// Returns an empty array, not null, when the drag data lacks the expected format, so the
        /// null checks at the callers do not stop such drags.
        /// </summary>
        [CanBeNull]
        private IEnumerable<Entity> GetDropSources([NotNull] DragEventArgs e)
        {
            var data = e.Data.GetData(DragDropFormats.DragDropData) as IDragDropData;
            var items = data?.GetItems<Entity>() ?? Array.Empty<Entity>();

            return items;
        }

        /// <summary>
        /// A drag starts when the pointer moves past either axis threshold; a move exactly equal to
        /// a threshold does not count.
        /// </summary>
        private bool MouseWasDragged(Point point)
        {
            return Math.Abs(MouseDownPosition.X - point.X) > SystemParameters.MinimumHorizontalDragDistance ||
                   Math.Abs(MouseDownPosition.Y - point.Y) > SystemParameters.MinimumVerticalDragDistance;
        }

        [CanBeNull]
        private DataObject GetDragDataObject()
        {
            Contract.RequiresNotNull(Model, nameof(Model));

            var selected = Model.SelectedNodes;
            // An empty selection yields null, which stops TreeViewItem_MouseMove from starting a
            // drag.
            return selected.Any() ? GetDragDataObject(selected) : null;
        }

        /// <summary>
        /// Adds the entity of every selected node that is non-null, has an entity and is visible to
        /// the session drag data, and writes one name per line as plain text. For example, two
        /// visible quotations and one hidden code give two entities and two lines of text. Unicode
        /// text is attached only when at least one non-blank name was written.
        /// </summary>
        internal DataObject GetDragDataObject(IEnumerable<ObjectExplorerTreeViewModel> selected)
        {
            var data = new DataObject();
            var dragData = data.CreateSessionData(Session);

            var sources = new List<Entity>();
            var text = string.Empty;

            using (var writer = new StringWriter())
            {
                foreach (ObjectExplorerTreeViewModel item in selected)
                {
                    if (item == null)
                        continue;

                    if (item.Entity == null)
                        continue;

                    if (!item.IsVisible)
                        continue;

                    dragData.AddItem(item.Entity);

                    //Create text from selected items
                    var name = GetEntityName(item.Entity);
                    if (!string.IsNullOrEmpty(name))
                    {
                        writer.WriteLine(name);
                    }
                }

                text = writer.ToString();
            }

            if (!string.IsNullOrWhiteSpace(text))
            {
                data.SetData(DataFormats.UnicodeText, text);
            }

            return data;
        }

        /// <summary>
        /// Quotations use their display name; an entity marked as a quotation that is not a
        /// Quotation instance gives an empty name, so it is still dragged but adds no line of text.
        /// </summary>
        [NotNull]
        private string GetEntityName([NotNull] Entity entity)
        {
            if (entity.EntityType == EntityType.Quotation)
            {
                if (!(entity is Quotation quotation))
                    return string.Empty;
                
                return quotation.DisplayName;
            }
            
            return entity.Name;
        }

        /// <summary>
        /// Hit-tests the top-left corner of the source element in tree coordinates and then walks
        /// up the visual tree to the nearest TreeViewItem. Null is returned when no TreeViewItem
        /// contains that point.
        /// </summary>
        private TreeViewItem GetTreeViewItemClicked([NotNull] FrameworkElement sender, [NotNull] TreeView treeView)
        {
            var p = sender.TranslatePoint(new Point(), treeView);

            var element = treeView.InputHitTest(p) as DependencyObject;
            while (element != null && !(element is TreeViewItem))
            {
                element = System.Windows.Media.VisualTreeHelper.GetParent(element);
            }

            return element as TreeViewItem;
        }

        /// <summary>
        /// Nodes without an entity are skipped before the names are joined within maxLength
        /// characters.
        /// </summary>
        private string CreateEntityTerm(IEnumerable<ObjectExplorerTreeViewModel> models, int maxLength)
        {
            var entities = models
                .Select(m => m.Entity)
                .Where(e => e != null);

            var result = ManagerHelper.ConcatenateEntityNames(entities.ToArray(), maxLength);
            return result;
        }
        #endregion

        #region validate tree selection

        /// <summary>
        /// Only the current model is subscribed; both events lead to the same selection check.
        /// </summary>
        private void HookModelEvents()
        {
            if (Model == null)
                return;

            Model.ChildRemoved += Model_ChildRemoved;
            Model.ChildHidden += Model_ChildHidden;
        }

        /// <summary>
        /// Model events may come from another thread, so the check runs directly only on the
        /// dispatcher's own thread and is queued there otherwise.
        /// </summary>
        private void Model_ChildRemoved(object sender, EventArgs e)
        {
            if (CheckAccess())
            {
                ValidateTreeSelection();
            }
            else
            {
                Dispatcher.InvokeAsync(ValidateTreeSelection);
            }
        }

        private void Model_ChildHidden(object sender, EventArgs e)
        {
            if (CheckAccess())
            {
                ValidateTreeSelection();
            }
            else
            {
                Dispatcher.InvokeAsync(ValidateTreeSelection);
            }
        }

        /// <summary>
        /// Queues the worker at ContextIdle, after pending layout and input work, so the tree has
        /// applied the change before the selection is checked. For example, three removals in a row
        /// queue three workers, and only the first one validates.
        /// </summary>
        private void ValidateTreeSelection()
        {
            VerifyAccess();

            NeedsToValidateSelection = true;
            Dispatcher.InvokeAsync(ValidateTreeSelectionWorker, System.Windows.Threading.DispatcherPriority.ContextIdle);
        }

        private void ValidateTreeSelectionWorker()
        {
            if (!NeedsToValidateSelection)
                return;

            NeedsToValidateSelection = false;
            ObjectExplorerTree.ValidateMultiSelection();
        }

        /// <summary>
        /// Marking every bring-into-view request handled stops the tree from scrolling by itself
        /// when an item is focused or selected.
        /// </summary>
        private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

    }
}
