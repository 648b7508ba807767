/*
 * Connects a yWorks GraphControl to the network editor view model. The constructor builds one
 * GraphEditorInputMode (Ctrl multi-select, a snap context, moving of unselected items), installs
 * it on the control and subscribes to its events. Editing interactions (selecting, creating links,
 * cutting links) run one at a time through ExecuteInteraction; when one stops, a selection
 * interaction takes over. Right-clicks go to PopulateItemContextMenu, which picks a builder from
 * the clicked item's tag. Most node builders merge items from CreateContextMenuService with local
 * items. When a drag finishes, the handlers apply routing and write node bounds back to the view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Custom;
using static RENVETIX.ElsaTia.UI.Services.CreateContextMenuService;
using RENVETIX.ElsaTia.UI.Resources;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Input;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using Size = RENVETIX.ElsaTia.UI.Resources.Size;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
    public partial class EditorInputManager
    {
        #region Properties

        /// <summary>
        /// Holds the node selection, commands, styles and session that every menu builder and drag
        /// handler reads. The setter is public, but the snap context keeps the IsSnapActivated
        /// value read in the constructor.
        /// </summary>
        public EditorVM EditorViewModel { get; set; }

        /// <summary>
        /// Passed on to the create-link and cut-link interactions; nothing else here reads it.
        /// </summary>
        public ResourceDictionary Resources { get; }

        /// <summary>
        /// The only input mode this class creates. It is installed on GraphControl, and all event
        /// subscriptions are made on it and its sub-modes.
        /// </summary>
        public GraphEditorInputMode InputMode { get; }

        public MoveUnselectedInputMode MoveUnselectedInputMode { get; }

        public GraphControl GraphControl { get; }

        /// <summary>
        /// Style given to the preview edge when the default create-edge mode starts drawing an
        /// edge. It has no initializer here, so it is null until someone assigns it.
        /// </summary>
        public IEdgeStyle DefaultEdgeStyle { get; set; }

        /// <summary>
        /// The interaction now running. ExecuteInteraction replaces it and detaches the old one; it
        /// is null before the first interaction starts.
        /// </summary>
        private Interaction CurrentInteraction { get; set; }

        #endregion Properties

        #region Public Methods and Operators

        /// <summary>
        /// Order matters: EditorViewModel must be assigned before InitializeGraphEditorInputMode
        /// reads IsSnapActivated, and the mode must exist before RegisterEventHandler subscribes to
        /// its sub-modes. No interaction is started here.
        /// </summary>
        public EditorInputManager(GraphControl control, EditorVM viewModel, ResourceDictionary resource)
        {
            GraphControl = control;
            EditorViewModel = viewModel;
            Resources = resource;
            
            // With Ctrl as the multi-selection recognizer, Ctrl-click adds to the selection
            // instead of replacing it.
            InputMode = new GraphEditorInputMode
            {
                MultiSelectionRecognizer = MultiSelectionRecognizers.Ctrl
            };
            InitializeGraphEditorInputMode(InputMode);
            InitializeMoveUnselectedInputMode(InputMode);
            // Installing the mode on the control is what routes the control's mouse and keyboard
            // input to it.
            GraphControl.InputMode = InputMode;
            RegisterEventHandler();
        }

        /// <summary>
        /// Selection is the resting state: CurrentInteraction_InteractionStopped calls this
        /// whenever an interaction stops, so after a link is made or cut the editor returns to
        /// selecting.
        /// </summary>
        public void StartSelectionInteraction()
        {
            // A factory is passed instead of an instance, so ExecuteInteraction can stop the old
            // interaction before the new one is built.
            ExecuteInteraction(() => new SelectingInteraction(GraphControl, EditorViewModel, EditorViewModel.RemoveNodesCommand));
        }

        /// <summary>
        /// The entities are mapped to node view models inside the factory, so the mapping runs only
        /// after the previous interaction has been stopped. The command is handed to the
        /// interaction unchanged.
        /// </summary>
        internal void StartCreateLinkInteraction(Entity[] sourceEntities, ICommand command)
        {
            ExecuteInteraction(() =>  
            {
                // One entry per entity, in input order; whatever GetNodeViewModel returns for an
                // entity goes into the array as is.
                var sources = sourceEntities.Select(each => EditorViewModel.GetNodeViewModel(each)).ToArray();
                return new CreateLinkInteraction(GraphControl, EditorViewModel, sources, Resources, command);
            });
        }

        /// <summary>
        /// Works like StartCreateLinkInteraction but builds a CutLinkInteraction, which gets the
        /// control, view model, sources and resources, and no command.
        /// </summary>
        internal void StartCutLinkInteraction(Entity[] sourceEntities)
        {
            ExecuteInteraction(() =>
            {
                var sources = sourceEntities.Select(each => EditorViewModel.GetNodeViewModel(each)).ToArray();
                var linkStyle = EditorViewModel.StyleRepository.DefaultStylePolicy.CutLinkEdgeStyle;
                var nodeStyle = EditorViewModel.StyleRepository.DefaultStylePolicy.CutLinkNodeStyle;
                return new CutLinkInteraction(GraphControl, EditorViewModel, sources, Resources);
            });
        }

        /// <summary>
        /// Flips the flag on the snap context set in InitializeGraphEditorInputMode and returns the
        /// new state: false becomes true and true is returned. The cast expects a SnapContext,
        /// which the GraphSnapContext assigned there is. Only the context is changed here.
        /// </summary>
        public bool ToggleSnapContext()
        {
            var context = (SnapContext)InputMode.SnapContext;
            context.Enabled = !context.Enabled;
            return context.Enabled;
        }

        #endregion Public Methods and Operators

        #region Methods

        /// <summary>
        /// Builds a graph snap context with both snapping and grid snapping switched off.
        /// </summary>
        private static GraphSnapContext CreateSnapContext()
        {
            var snapContext = new GraphSnapContext();
            snapContext.Enabled = false;
            snapContext.GridSnapEnabled = false;
            return snapContext;
        }

        /// <summary>
        /// Gives the mode the graph snap context that snapping and the grid work with (the snap
        /// toggle and the grid read it back); snapping starts as the view model stores it.
        /// </summary>
        private void InitializeGraphEditorInputMode(GraphEditorInputMode mode)
        {
            // Only Enabled is set; grid snapping and the other GraphSnapContext settings keep
            // their library defaults.
            mode.SnapContext = new GraphSnapContext { Enabled = EditorViewModel.IsSnapActivated };
        }

        /// <summary>
        /// Lets a drag on an unselected item move it without selecting it first. The end of such a
        /// drag is handled in MoveUnselectedInputMode_DragFinished.
        /// </summary>
        private static void InitializeMoveUnselectedInputMode(GraphEditorInputMode mode)
        {
            mode.MoveUnselectedInputMode.Enabled = true;
        }

        /// <summary>
        /// Fills the menu yWorks is about to show. A click on the background (no item) gets the
        /// paste menu. A link gets the link menu, which can veto showing. A node gets either the
        /// mixed-selection menu or a menu chosen by its view-model type. An item whose tag is
        /// neither LinkVM nor NodeVM leaves ShowMenu untouched.
        /// </summary>
        private void Mode_PopulateItemContextMenu(object sender, PopulateItemContextMenuEventArgs<IModelItem> e)
        {
            ContextMenu contextMenu = e.MenuContextElement;
            if (e.Item == null)
            {
                AddBackgroundMenu(contextMenu);
                e.ShowMenu = true;
                return;
            }
            // Labels carry their own tags; GetNodeTag falls back to the owning edge's tag, so a
            // right-click on a link label acts like a right-click on the link.
            var item = GetNodeTag(e.Item);
            if (item is LinkVM linkViewModel)
            {
                // AddLinkMenu returns false for links that cannot be cut, and then no menu is
                // shown.
                e.ShowMenu = AddLinkMenu(contextMenu, linkViewModel);
            }
            else if (item is NodeVM nodeViewModel)
            {
                // When the selection holds nodes of several kinds, the type-specific service menus
                // are skipped and only commands that apply to any NodeVM are offered.
                if (EditorViewModel.HasMixedNodeTypeSelection)
                {
                    AddMixedSelectionMenu(contextMenu, nodeViewModel);
                }
                else
                {
                    if (item is DocumentVM documentViewModel)
                    {
                        AddDocumentMenu(contextMenu, documentViewModel);
                    }
                    if (item is DocumentGroupVM documentGroupViewModel)
                    {
                        AddDocumentGroupMenu(contextMenu, documentGroupViewModel);
                    }
                    else if (item is CodeVM codeViewModel)
                    {
                        AddTagMenu(contextMenu, codeViewModel);
                    }
                    else if (item is CodeGroupVM codeGroupViewModel)
                    {
                        AddTagGroupMenu(contextMenu, codeGroupViewModel);
                    }
                    else if (item is MemoVM memoViewModel)
                    {
                        AddMemoMenu(contextMenu, memoViewModel);
                    }
                    else if (item is MemoGroupVM memoGroupViewModel)
                    {
                        AddMemoGroupMenu(contextMenu, memoGroupViewModel);
                    }
                    else if (item is NetworkViewVM networkViewModel)
                    {
                        AddNetworkMenu(contextMenu, networkViewModel);
                    }
                    else if (item is NetworkViewGroupVM networkGroupViewModel)
                    {
                        AddNetworkGroupMenu(contextMenu, networkGroupViewModel);
                    }
                    else if (item is QuotationVM quotationViewModel)
                    {
                        AddQuotationMenu(contextMenu, quotationViewModel);
                    }
                    else if (item is FolderVM folderViewModel)
                    {
                        AddFolderMenu(contextMenu, folderViewModel);
                    }
                }
                // Set for every NodeVM, even one that matched no branch; such a node shows
                // whatever the menu already holds.
                e.ShowMenu = true;
            }
        }

        /// <summary>
        /// Offers one Paste item. The command parameter tells PasteFromClipboardCommand that the
        /// paste was started from the context menu.
        /// </summary>
        private void AddBackgroundMenu(ContextMenu menu)
        {
            var vm = EditorViewModel;
            var menuItem = new MenuItem
            {
                Header = Global__Paste.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Common/Paste".NlsNeutral()),
                Command = vm.PasteFromClipboardCommand,
                CommandParameter = "ContextMenu".NlsNeutral()
            };

            menu.Items.Add(menuItem);
        }

        /// <summary>
        /// Builds the link menu and returns whether it should be shown. The source node's cut
        /// strategy is checked first, and NotCuttable returns false before anything is added. The
        /// relation category then adds extra items and picks the cut item's header. Finally,
        /// relations that are neither internal nor virtual get a Change Relation submenu.
        /// </summary>
        private bool AddLinkMenu(ContextMenu menu, LinkVM linkViewModel)
        {
            // Default header, replaced below for coding links and for some cut strategies.
            string header = Global__Unlink.UiString();
            // The source node decides how this link is cut; the result drives both the early exit
            // and the header chosen below.
            CutLinkStrategy cutLinkStrategy = linkViewModel.Source.GetCutLinkStrategy(linkViewModel);

            if (cutLinkStrategy == CutLinkStrategy.NotCuttable)
            {
                return false;
            }
            // Null when the link has no relation type view model. The switch then matches no case,
            // the header test below fails, and the cut item keeps the Unlink header.
            var category = linkViewModel.RelationTypeVM?.Category;
            switch (category)
            {
                // Code and free relations get Show in Network, Edit Comment and Reverse Link
                // before the cut item, with separators between them.
                case RelationCategory.Code:
                case RelationCategory.Free:
                    {
                        menu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(linkViewModel.OpenNetworkCommand));
                        menu.Items.Add(new Separator());
                        menu.Items.Add(MenuItemHelper.EditCommentMenuItem(linkViewModel.EditCommentCommand));
                        menu.Items.Add(new Separator());
                        menu.Items.Add(new MenuItem
                        {
                            Header = Global__Reverse_Link.UiString(),
                            Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Links/ReverseLink".NlsNeutral()),
                            Command = linkViewModel.FlipLinkCommand
                        });
                    }
                    break;

                // Coding links only get a different header; the strategy-based headers below skip
                // this category.
                case RelationCategory.Coding:
                    header = Global__Remove_Coding.UiString();
                    break;
            }
            // Example: for a code-category link with strategy Reparent, a Tag source gives Remove
            // from Parent, a Folder source gives Remove from Folder, and any other source keeps
            // Unlink. RemoveItem gives Remove from Group for any category except coding.
            if (category.HasValue && category != RelationCategory.Coding)
            {
                if (cutLinkStrategy == CutLinkStrategy.RemoveItem)
                {
                    header = Global__Remove_from_Group.UiString();
                }
                else if (cutLinkStrategy == CutLinkStrategy.Reparent)
                {
                    if (linkViewModel.Source.Entity is Tag)
                    {
                        header = EditorInputManager__Remove_from_Parent.UiString();
                    }
                    else if (linkViewModel.Source.Entity is Folder)
                    {
                        header = EditorInputManager__Remove_from_Folder.UiString();
                    }
                }
            }
            // Once past the early exit, the cut item is always added. Every header runs the same
            // CutLinkCommand.
            menu.Items.Add(new MenuItem
            {
                Header = header,
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Links/Unlink".NlsNeutral()),
                Command = linkViewModel.CutLinkCommand
            });

            // Internal and virtual relations get no Change Relation submenu. Links without a
            // relation type view model get none either.
            if (linkViewModel.RelationTypeVM != null && linkViewModel.RelationTypeVM.IsInternal() == false && linkViewModel.RelationTypeVM.IsVirtual() == false)
            {
                // When the relation cannot be changed, the submenu is still added but disabled, so
                // the user sees it greyed out.
                var changeRelationMenuItem = new MenuItem
                {
                    Header = Global__Change_Relation.UiString(),
                    IsEnabled = linkViewModel.CanChangeRelation
                };
                // One checkable entry per candidate relation. The current relation is checked, and
                // each entry carries its own command and parameters.
                foreach (var each in linkViewModel.ChangeRelationItems)
                {
                    changeRelationMenuItem.Items.Add(new RelationTypeMenuItem(each.Relation.Model)
                    {
                        IsChecked = each.IsCurrentRelation,
                        Command = each.Command,
                        CommandParameter = each.CommandParameters
                    });
                }
                // After the candidates come a separator and an entry that creates a new relation
                // type and links with it.
                changeRelationMenuItem.Items.Add(new Separator());
                var createRelationTypeAndLink = new MenuItem
                {
                    Header = Global__Create_Relation.UiString(),
                    Command = linkViewModel.CreateRealtionTypeAndLinkCommand,
                };
                changeRelationMenuItem.Items.Add(createRelationTypeAndLink);

                menu.Items.Add(changeRelationMenuItem);
            }
            // Reached for every cuttable link, so its menu is always shown.
            return true;
        }

        /// <summary>
        /// Used when the selection mixes node kinds. It has only items that suit any NodeVM, all
        /// built from the clicked node's commands: no service items and no comment or preview
        /// toggles.
        /// </summary>
        private void AddMixedSelectionMenu(ContextMenu menu, NodeVM nodeViewModel)
        {
            menu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(nodeViewModel.OpenNetworkCommand));
            menu.Items.Add(new Separator());
            AddNeighborsMenu(menu, nodeViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, nodeViewModel);
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.CopyMenuItem(nodeViewModel.CopyToClipboardCommand));
            AddRemoveFromNetworkMenuItem(menu, nodeViewModel);
        }

        /// <summary>
        /// Every node-type menu builds its service request here, so Remove Coding is asked for in
        /// all of them. Callers may set more fields afterwards, as AddTagMenu does with
        /// ShowEntities.
        /// </summary>
        private CreateContextMenuService.Parameters GetContextMenuParameters(List<object> items)
        {
            var p = new CreateContextMenuService.Parameters(EditorViewModel.UiService, items, null)
            {
                HasRemoveCoding = true,
            };
            return p;
        }

        #region NodeVMs

        /// <summary>
        /// Collects the Document entities of every selected node whose tag is a DocumentVM, not
        /// just the clicked one, so service commands act on the whole document selection. Service
        /// items come first, then a separator if anything precedes it. Then come the comment and
        /// preview toggles, neighbors, alignment and Remove from Network.
        /// </summary>
        private void AddDocumentMenu(ContextMenu menu, DocumentVM documentViewModel)
        {
            // A node whose entity is not a Document becomes null in the cast and is dropped by
            // ExceptNulls.
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is DocumentVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity as Document)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            // A null result only means there are no service items; the local items below are still
            // added.
            if (contextMenu is not null)
            {
                // The items are copied to a list and the service menu is emptied before they move,
                // because a WPF element can belong to only one items control. Adding them while
                // they are still in the service menu's Items would fail.
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }            

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                // Added only when earlier items exist, so an empty service result does not leave
                // the menu starting with a separator.
                menu.Items.Add(new Separator());
            }

            // Comment toggle and preview toggle both reflect the whole selection, not just the
            // clicked node; see their helpers.
            AddShowCommentMenuItem(menu, documentViewModel);
            AddPreviewMenuItem(menu, documentViewModel);
            AddNeighborsMenu(menu, documentViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, documentViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, documentViewModel);            
        }

        /// <summary>
        /// Same pattern as documents, but it takes the entity of every selected DocumentGroupVM
        /// without a type cast and adds no preview item.
        /// </summary>
        private void AddDocumentGroupMenu(ContextMenu menu, DocumentGroupVM documentGroupViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is DocumentGroupVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }

            AddShowCommentMenuItem(menu, documentGroupViewModel);

            AddNeighborsMenu(menu, documentGroupViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, documentGroupViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, documentGroupViewModel);
        }

        /// <summary>
        /// The only node menu that passes ShowEntities to the service and adds the groundedness,
        /// density and co-occurring-codes items. It collects the Tag entities of every selected
        /// CodeVM node.
        /// </summary>
        private void AddTagMenu(ContextMenu menu, CodeVM codeViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is CodeVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity as Tag)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            // Only the code menu sets this, so other node kinds send the request with ShowEntities
            // at its default.
            p.ShowEntities = EditorViewModel.ShowEntities;
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }

            // Groundedness and density come first among the local items, ahead of the comment
            // toggle; they reflect the whole selection.
            AddGroundednessMenuItem(menu, codeViewModel);
            AddDensityMenuItem(menu, codeViewModel);
            AddShowCommentMenuItem(menu, codeViewModel);
            AddNeighborsMenu(menu, codeViewModel);
            AddCoOccurringCodesMenu(menu, codeViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, codeViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, codeViewModel);
        }

        /// <summary>
        /// Code-group menu: it takes the entities of every selected CodeGroupVM without a cast,
        /// then adds comment toggle, neighbors, alignment and remove, with no preview.
        /// </summary>
        private void AddTagGroupMenu(ContextMenu menu, CodeGroupVM tagGroupViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is CodeGroupVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }
            
            AddShowCommentMenuItem(menu, tagGroupViewModel);
            AddNeighborsMenu(menu, tagGroupViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, tagGroupViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, tagGroupViewModel);
        }

        /// <summary>
        /// Memo menu: it collects the Memo entities of selected MemoVM nodes and, like documents
        /// and quotations, includes the preview toggle.
        /// </summary>
        private void AddMemoMenu(ContextMenu menu, MemoVM memoViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is MemoVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity as Memo)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }

            AddShowCommentMenuItem(menu, memoViewModel);
            AddPreviewMenuItem(menu, memoViewModel);
            AddNeighborsMenu(menu, memoViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, memoViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, memoViewModel);
        }

        /// <summary>
        /// Memo-group menu: same shape as the other group menus, with entities taken uncast from
        /// selected MemoGroupVM nodes and no preview.
        /// </summary>
        private void AddMemoGroupMenu(ContextMenu menu, MemoGroupVM memoGroupViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is MemoGroupVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }
            
            AddShowCommentMenuItem(menu, memoGroupViewModel);
            AddNeighborsMenu(menu, memoGroupViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, memoGroupViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, memoGroupViewModel);
        }

        /// <summary>
        /// Network menu: it collects the NetworkView entities of selected NetworkViewVM nodes. For
        /// such nodes the neighbors submenu offers only the DynamicFolders entry, as decided in
        /// PopulateNeighborsMenuItems.
        /// </summary>
        private void AddNetworkMenu(ContextMenu menu, NetworkViewVM networkViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is NetworkViewVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity as NetworkView)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }
            
            AddShowCommentMenuItem(menu, networkViewModel);
            AddNeighborsMenu(menu, networkViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, networkViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, networkViewModel);
        }

        /// <summary>
        /// Network-group menu: entities are taken uncast from selected NetworkViewGroupVM nodes;
        /// there is no preview.
        /// </summary>
        private void AddNetworkGroupMenu(ContextMenu menu, NetworkViewGroupVM networkGroupViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is NetworkViewGroupVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }

            AddShowCommentMenuItem(menu, networkGroupViewModel);
            AddNeighborsMenu(menu, networkGroupViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, networkGroupViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, networkGroupViewModel);
        }

        /// <summary>
        /// Quotation menu: entities are not cast, so any non-null entity of a selected QuotationVM
        /// node is sent to the service. This menu includes the preview toggle.
        /// </summary>
        private void AddQuotationMenu(ContextMenu menu, QuotationVM quotationViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is QuotationVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }

            AddShowCommentMenuItem(menu, quotationViewModel);
            AddPreviewMenuItem(menu, quotationViewModel);
            AddNeighborsMenu(menu, quotationViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, quotationViewModel);
            menu.Items.Add(new Separator());
            AddRemoveFromNetworkMenuItem(menu, quotationViewModel);
        }

        /// <summary>
        /// Folder menu: only Folder entities are collected; nodes with other entities drop out
        /// through the cast and ExceptNulls.
        /// </summary>
        private void AddFolderMenu(ContextMenu menu, FolderVM folderViewModel)
        {
            var entities = EditorViewModel.NodeSelection
                .Where(n => n.Tag is FolderVM)
                .Select(n => n.GetNetworkViewNodeVM().Entity as Folder)
                .ExceptNulls()
                .ToList();

            // Get and apply context menu from the service
            var p = GetContextMenuParameters(entities.Cast<object>().ToList());
            var contextMenu = EditorViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(p).Result;
            if (contextMenu is not null)
            {
                var contextMenuItems = new List<object>();
                RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(contextMenuItems, contextMenu.Items);
                contextMenu.Items.Clear();
                menu.Items.AddRange(contextMenuItems);
            }

            // Add remaining custom items from here...
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new Separator());
            }
            
            AddShowCommentMenuItem(menu, folderViewModel);
            AddNeighborsMenu(menu, folderViewModel);
            menu.Items.Add(new Separator());
            AddAlignmentMenu(menu, folderViewModel);
            menu.Items.Add(new Separator());            
            AddRemoveFromNetworkMenuItem(menu, folderViewModel);
        }

        #endregion NodeVMs

        /// <summary>
        /// Wraps the neighbor options of this single node in an Add Neighbors submenu that runs the
        /// node's ImportNeighborsCommand.
        /// </summary>
        private void AddNeighborsMenu(ContextMenu menu, NodeVM nodeViewModel)
        {
            var mainMenuItem = new MenuItem
            {
                Header = Global__Add_Neighbors.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Analysis/ImportNeighbors".NlsNeutral()),
            };            
            // If the node offers no options, the submenu is still added, with no children.
            PopulateNeighborsMenuItems(mainMenuItem.Items, new[] { nodeViewModel }, nodeViewModel.ImportNeighborsCommand);
            menu.Items.Add(mainMenuItem);
        }

        /// <summary>
        /// Adds one entry per neighbor option the nodes offer; each entry runs the command with its
        /// NeighborhoodOption as parameter. The options are the union of all nodes'
        /// ImportNeighborsOptions. If any node is a network view or a network folder, only
        /// DynamicFolders is kept. Entries follow enum value order, with a separator placed before
        /// the dynamic kinds.
        /// </summary>
        internal void PopulateNeighborsMenuItems(ItemCollection items, NodeVM[] nodes, ICommand command)
        {
            // Starts empty and ORs in each node's flags; with no nodes, nothing is added.
            var options = NeighborhoodOption.None;
            foreach (var node in nodes)
            {
                options |= node.ImportNeighborsOptions;
            }
            // Example: selecting a code together with a network view leaves only the
            // DynamicFolders entry, even though the code alone would offer more.
            if (nodes.Any(n => n.Entity is Folder { ContentType: EntityType.Network } || n.Entity is NetworkView))
            {
                options = NeighborhoodOption.DynamicFolders;
            }
            
            // Enum.GetValues returns values in ascending order and lists aliased members more than
            // once, which Distinct removes. When every node is a quotation folder, AllQuotations
            // is taken out and put back just before AllCodes, so its entry moves to that position.
            var enabledCustom = !nodes.All(n => n.Entity is Folder { ContentType: EntityType.Quotation })
                ? Enum.GetValues<NeighborhoodOption>().Distinct()
                : Enum.GetValues<NeighborhoodOption>().Distinct()
                    .Where(o => o != NeighborhoodOption.AllQuotations)
                    .SelectMany(o => o == NeighborhoodOption.AllCodes ? new[] { NeighborhoodOption.AllQuotations, o } : new[] { o });
            
            // Records whether a linked-kind entry was added since the last separator. The dynamic
            // kinds below reset it, so back-to-back dynamic entries share one group. Example:
            // Codes, DynamicCodes, AllGroups gives Codes, separator, DynamicCodes, AllGroups.
            var finishGroup = false;
            foreach (NeighborhoodOption neighborhoodOption in enabledCustom)
            {
                // None is skipped explicitly because HasFlag(None) is always true. Options the
                // nodes did not offer are skipped too.
                if (neighborhoodOption == NeighborhoodOption.None || !options.HasFlag(neighborhoodOption))
                {
                    continue;
                }
                switch (neighborhoodOption)
                {
                    case NeighborhoodOption.Codes:
                        // The label is Linked Codes when every node offering Codes is a document
                        // group or a quotation; otherwise it is Codes.
                        bool onlyLinkedCodes = nodes.Where(n => n.ImportNeighborsOptions.HasFlag(NeighborhoodOption.Codes)).All(n => n.Entity.EntityType is EntityType.DocumentGroup or EntityType.Quotation);
                        AddNeighborsMenuItem(items, command, neighborhoodOption, onlyLinkedCodes ? Global__Linked_Codes.UiString() : Global__Codes.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/Code".NlsNeutral()));
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.Memos:
                        AddNeighborsMenuItem(items, command, neighborhoodOption, TEMP__Linked_Memos.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/Memo".NlsNeutral()));
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.GroupQuotations:
                        AddNeighborsMenuItem(items, command, neighborhoodOption, Global__Linked_Quotations.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/GenericQuotation".NlsNeutral()));
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.Documents:
                        // The label is Linked Documents only when every node offering Documents is
                        // a document group.
                        bool onlyLinkedDocs = nodes.Where(n => n.ImportNeighborsOptions.HasFlag(NeighborhoodOption.Documents)).All(n => n.Entity.EntityType is EntityType.DocumentGroup);
                        AddNeighborsMenuItem(items, command, neighborhoodOption, onlyLinkedDocs ? TEMP__Linked_Documents.UiString() : Global__Documents.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/GenericDocument".NlsNeutral()));
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.DocumentMemos:
                        AddNeighborsMenuItem(items, command, neighborhoodOption, TEMP__Document_Memo.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/GenericDocument".NlsNeutral()));
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.Comments:
                        AddNeighborsMenuItem(items, command, neighborhoodOption, Global__Memos.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/Memo".NlsNeutral()));
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.Networks:
                        AddNeighborsMenuItem(items, command, neighborhoodOption, TEMP__Linked_Networks.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/Network".NlsNeutral()));
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.FolderMembers:
                        AddNeighborsMenuItem(items, command, neighborhoodOption, Global__Folder.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/CodeFolder".NlsNeutral()));
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.NetworkGroups:
                        // Like the next entry, this one is added with no icon.
                        AddNeighborsMenuItem(items, command, neighborhoodOption, NetworkViewEditor__Linked_Groups.UiString());
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.AllCodes:
                        AddNeighborsMenuItem(items, command, neighborhoodOption, Global__All_1.UiString());
                        finishGroup = true;
                        break;

                    case NeighborhoodOption.DynamicCodes:
                        // The dynamic kinds open a new group: a separator goes in only if a
                        // linked-kind entry came just before.
                        if (finishGroup) items.Add(new Separator());
                        AddNeighborsMenuItem(items, command, neighborhoodOption, Global__Codes.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/Code".NlsNeutral()));
                        finishGroup = false;
                        break;

                    case NeighborhoodOption.AllQuotations:
                        if (finishGroup) items.Add(new Separator());
                        AddNeighborsMenuItem(items, command, neighborhoodOption, Global__Quotations.UiString(), IconLoader.GetImage(Size.Size16, "UI/Entities/GenericQuotation".NlsNeutral()));
                        finishGroup = false;
                        break;

                    case NeighborhoodOption.AllGroups:
                        if (finishGroup) items.Add(new Separator());
                        AddNeighborsMenuItem(items, command, neighborhoodOption, Global__Groups.UiString());
                        finishGroup = false;
                        break;

                    case NeighborhoodOption.DynamicFolders:
                        if (finishGroup) items.Add(new Separator());
                        AddNeighborsMenuItem(items, command, neighborhoodOption, NetworkViewEditor__Members.UiString());
                        finishGroup = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Adds one entry that runs the command with the option as parameter; the icon is set only
        /// when given.
        /// </summary>
        private void AddNeighborsMenuItem(ItemCollection items, ICommand command, NeighborhoodOption option, string header, Image icon = null)
        {
            var menuItem = new MenuItem
            {
                Header = header,
                Command = command,
                CommandParameter = option
            };
            if (icon != null)
            {
                menuItem.Icon = icon;
            }
            items.Add(menuItem);
        }

        /// <summary>
        /// The clicked node only supplies ParentViewModel. Every entry runs a command on it: the
        /// align and distribute entries pass an Alignment value, while the front, back and
        /// reset-size entries pass no parameter. Groups are split by separators.
        /// </summary>
        private void AddAlignmentMenu(ContextMenu menu, NodeVM nodeViewModel)
        {
            var mainMenu = new MenuItem
            {
                Header = EditorInputManager__Align.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Horizontal_Left".NlsNeutral()),
            };
            MenuItem child = new MenuItem
            {
                Header = Global__Left.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Horizontal_Left".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.AlignCommand,
                CommandParameter = Alignment.HorizontalAlignLeft,
                ToolTip = Global__Align_selected_nodes_to_the_left_boundary_of_the.UiString()
            };
            mainMenu.Items.Add(child);
            child = new MenuItem
            {
                Header = Global__Center.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Horizontal_Center".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.AlignCommand,
                CommandParameter = Alignment.HorizontalAlignCenter,
                ToolTip = Global__Align_selected_nodes_horizontally_to_the_center_of_the.UiString()
            };
            mainMenu.Items.Add(child);
            child = new MenuItem
            {
                Header = Global__Right.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Horizontal_Right".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.AlignCommand,
                CommandParameter = Alignment.HorizontalAlignRight,
                ToolTip = Global__Align_selected_nodes_to_the_right_boundary_of_the.UiString()
            };
            mainMenu.Items.Add(child);
            mainMenu.Items.Add(new Separator());
            child = new MenuItem
            {
                Header = EditorInputManager__Top.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Vertical_Top".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.AlignCommand,
                CommandParameter = Alignment.VerticalAlignTop,
                ToolTip = Global__Align_selected_nodes_to_the_top_boundary_of_the.UiString()
            };
            mainMenu.Items.Add(child);
            child = new MenuItem
            {
                Header = Global__Center.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Vertical_Center".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.AlignCommand,
                CommandParameter = Alignment.VerticalAlignCenter,
                ToolTip = Global__Align_selected_nodes_vertically_to_the_center_of_the.UiString()
            };
            mainMenu.Items.Add(child);
            child = new MenuItem
            {
                Header = EditorInputManager__Bottom.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Vertical_Bottom".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.AlignCommand,
                CommandParameter = Alignment.VerticalAlignBottom,
                ToolTip = Global__Align_selected_nodes_to_the_bottom_boundary_of_the.UiString()
            };
            mainMenu.Items.Add(child);
            mainMenu.Items.Add(new Separator());
            
            child = new MenuItem
            {
                Header = EditorInputManager__Distribute_horizontally.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Horizontal_Distribute".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.AlignCommand,
                CommandParameter = Alignment.HorizontalAlignDistribute,
                ToolTip = Global__Distribute_the_selected_nodes_so_that_the_horizontal_space.UiString()
            };
            mainMenu.Items.Add(child);
            child = new MenuItem
            {
                Header = EditorInputManager__Distribute_vertically.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Networks/Align_Vertical_Distribute".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.AlignCommand,
                CommandParameter = Alignment.VerticalAlignDistribute,
                ToolTip = Global__Distribute_the_selected_nodes_so_that_the_vertical_space.UiString()
            };
            mainMenu.Items.Add(child);
            mainMenu.Items.Add(new Separator());
            
            child = new MenuItem
            {
                Header = NetworkViewEditor__Bring_to_Front.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Analysis/Front".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.MoveToFrontCommand,
                ToolTip = NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network.UiString()
            };
            mainMenu.Items.Add(child);
            child = new MenuItem
            {
                Header = NetworkViewEditor__Send_to_Back.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Analysis/Back".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.MoveToBackCommand,
                ToolTip = NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network〳Period〵.UiString()
            };
            mainMenu.Items.Add(child);
            mainMenu.Items.Add(new Separator());
            child = new MenuItem
            {
                Header = NetworkViewEditor__Reset_Node_Sizes.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Analysis/Resize_Delete".NlsNeutral()),
                Command = nodeViewModel.ParentViewModel.ResetNodeSizeCommand,
                ToolTip = NetworkViewEditor__Resize_all_nodes_to_the_default_size〳Period〵.UiString()
            };
            mainMenu.Items.Add(child);
            menu.Items.Add(mainMenu);
        }
        
        /// <summary>
        /// Passes NeighborhoodOption.Codes to the node's co-occurring-codes command; only the code
        /// menu adds this item.
        /// </summary>
        private void AddCoOccurringCodesMenu(ContextMenu menu, NodeVM nodeViewModel)
        {
            var menuItem = new MenuItem
            {
                Header = Global__Add_Co〳Hyphen〵Occurring_Codes.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Commands/Analysis/ImportCooccurringCodes".NlsNeutral()),
                Command = nodeViewModel.ImportCooccurringCodesCommand,
                CommandParameter = NeighborhoodOption.Codes
            };
            menu.Items.Add(menuItem);
        }

        /// <summary>
        /// Runs the clicked node's RemoveFromViewCommand without a parameter. Every node menu ends
        /// with it.
        /// </summary>
        private void AddRemoveFromNetworkMenuItem(ContextMenu menu, NodeVM nodeViewModel)
        {
            var menuItem = new MenuItem
            {
                Header = EditorInputManager__Remove_from_Network.UiString(),
                Icon = IconLoader.GetImage(Size.Size16, "UI/Common/Delete".NlsNeutral()),
                Command = nodeViewModel.RemoveFromViewCommand
            };
            menu.Items.Add(menuItem);
        }

        /// <summary>
        /// Checked only when at least one selected node supports preview and all such nodes show
        /// it. The parameter is the opposite state. Example: two supporting nodes, one visible,
        /// gives an unchecked item and parameter true, so clicking shows both.
        /// </summary>
        private void AddPreviewMenuItem(ContextMenu menu, NodeVM nodeViewModel)
        {
            // The query is deferred: Any and All below each enumerate the selection again.
            var selected = EditorViewModel.NodeSelection.Select(n => n.Tag).OfType<NodeVM>().ExceptNulls();
            selected = selected.Where(vm => vm.IsPreviewSupported);
            var allChecked = selected.Any() && selected.All(vm => vm.IsPreviewVisible);
            var items = menu.Items;
            items.Add(new MenuItem
            {
                Header = EditorInputManager__Show_Preview.UiString(),
                IsChecked = allChecked,
                Command = nodeViewModel.TogglePreviewCommand,
                CommandParameter = !allChecked
            });
        }

        /// <summary>
        /// Nodes without Frequencies are ignored. The item is checked only when at least one
        /// remaining node exists and all of them show groundedness; the parameter asks for the
        /// opposite.
        /// </summary>
        private void AddGroundednessMenuItem(ContextMenu menu, CodeVM nodeViewModel)
        {
            var selected = EditorViewModel.NodeSelection.Select(n => n.Tag).OfType<NodeVM>().ExceptNulls();
            selected = selected.Where(vm => vm.Frequencies is not null);
            var allChecked = selected.Any() && selected.All(vm => vm.Frequencies.HasGroundedness);
            var items = menu.Items;
            items.Add(new MenuItem
            {
                Header = NetworkViewEditor__Show_Groundedness.UiString(),
                IsChecked = allChecked,
                Command = nodeViewModel.ToggleGroundednessCommand,
                CommandParameter = !allChecked
            });
        }

        /// <summary>
        /// Same rule as groundedness, but it reads HasDensity and runs the node's
        /// ToggleDensityCommand.
        /// </summary>
        private void AddDensityMenuItem(ContextMenu menu, CodeVM nodeViewModel)
        {
            var selected = EditorViewModel.NodeSelection.Select(n => n.Tag).OfType<NodeVM>().ExceptNulls();
            selected = selected.Where(vm => vm.Frequencies is not null);
            var allChecked = selected.Any() && selected.All(vm => vm.Frequencies.HasDensity);
            var items = menu.Items;
            items.Add(new MenuItem
            {
                Header = NetworkViewEditor__Show_Density.UiString(),
                IsChecked = allChecked,
                Command = nodeViewModel.ToggleDensityCommand,
                CommandParameter = !allChecked
            });
        }

        /// <summary>
        /// Unlike preview, every selected NodeVM counts here. With no selected NodeVM, the item is
        /// unchecked and its parameter is true.
        /// </summary>
        private void AddShowCommentMenuItem(ContextMenu menu, NodeVM nodeViewModel)
        {
            var selected = EditorViewModel.NodeSelection.Select(n => n.Tag).OfType<NodeVM>().ExceptNulls();
            var allChecked = selected.Any() && selected.All(vm => vm.IsCommentVisible);
            var items = menu.Items;
            items.Add(new MenuItem
            {
                Header = EditorInputManager__Show_Comments.UiString(),
                IsChecked = allChecked,
                Command = nodeViewModel.ToggleCommentCommand,
                CommandParameter = !allChecked
            });
        }

        /// <summary>
        /// Detaches and stops the current interaction before the factory runs, then hooks up and
        /// starts the new one. The handler is removed before Stop so that a stop event raised by
        /// Stop cannot start a selection interaction in the middle of this switch.
        /// </summary>
        private void ExecuteInteraction(Func<Interaction> interaction)
        {
            if (CurrentInteraction != null)
            {
                CurrentInteraction.InteractionStopped -= CurrentInteraction_InteractionStopped;
                CurrentInteraction.Stop();
            }
            // The factory's result is used directly, so it has to return an interaction.
            CurrentInteraction = interaction.Invoke();
            CurrentInteraction.InteractionStopped += CurrentInteraction_InteractionStopped;
            CurrentInteraction.Start();
        }

        /// <summary>
        /// Called once, from the constructor, after the input mode and its sub-modes exist.
        /// </summary>
        private void RegisterEventHandler()
        {
            InputMode.MoveUnselectedInputMode.DragFinished += MoveUnselectedInputMode_DragFinished;
            InputMode.MoveInputMode.DragFinished += MoveInputMode_DragFinished;
            GraphControl.ContextMenuOpening += GraphControl_ContextMenuOpening;
            InputMode.HandleInputMode.DraggingHandle += HandleInputMode_Dragging;
            InputMode.HandleInputMode.DragFinished += HandleInputMode_DragFinished;
            InputMode.PopulateItemContextMenu += Mode_PopulateItemContextMenu;
            InputMode.CreateEdgeInputMode.EdgeCreationStarted += CreateEdgeInputMode_EdgeCreationStarted;
        }

        /// <summary>
        /// Gives the edge preview shown during creation the DefaultEdgeStyle instead of the mode's
        /// own default.
        /// </summary>
        private void CreateEdgeInputMode_EdgeCreationStarted(object sender, EdgeCreationStartEventArgs e)
        {
            (sender as CreateEdgeInputMode).PreviewGraph.SetStyle(e.Item, DefaultEdgeStyle);
        }

        /// <summary>
        /// Converts the right-click cursor position from view to world coordinates and stores it on
        /// the view model, so commands started from the menu can work with the graph position of
        /// the click.
        /// </summary>
        private void GraphControl_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            double x = e.CursorLeft;
            double y = e.CursorTop;
            PointD mouseViewCoordinates = new PointD(x, y);
            PointD mouseWorldCoordinates = GraphControl.ToWorldCoordinates(mouseViewCoordinates);
            EditorViewModel.LastRightClickLocation = mouseWorldCoordinates;
        }

        /// <summary>
        /// Returns the item's tag. For a label whose tag is null or a RelationTypeVM and whose
        /// owner is an edge, it returns the edge's tag instead. A null item gives null.
        /// </summary>
        private object GetNodeTag(IModelItem item)
        {
            object tag = item?.Tag;
            if (tag == null || tag is RelationTypeVM)
            {
                if (item is ILabel label && label.Owner is IEdge edge)
                {
                    tag = edge.Tag;
                }
            }
            return tag;
        }

        /// <summary>
        /// Whichever interaction stopped, the next one is a new selection interaction.
        /// </summary>
        private void CurrentInteraction_InteractionStopped(object sender, EventArgs e)
        {
            StartSelectionInteraction();
        }

        /// <summary>
        /// Runs on every step of a handle drag, so the view model's bounds follow the resize as it
        /// happens.
        /// </summary>
        private void HandleInputMode_Dragging(object sender, InputModeEventArgs e)
        {
            EditorViewModel.UpdateViewModelBoundsFromSelection();
        }

        /// <summary>
        /// Routing is applied first, then the bounds of the selected nodes are saved to the model.
        /// </summary>
        private void MoveInputMode_DragFinished(object sender, InputModeEventArgs e)
        {
            EditorViewModel.ApplyLastUsedRouting();
            EditorViewModel.SaveModelBoundsFromSelection();
        }

        /// <summary>
        /// Routing is always applied, but bounds are saved only for nodes among the moved items.
        /// With no nodes, nothing is saved.
        /// </summary>
        private void MoveUnselectedInputMode_DragFinished(object sender, InputModeEventArgs e)
        {
            EditorViewModel.ApplyLastUsedRouting();            

            // If the sender is not a MoveUnselectedInputMode, the cast gives null and no bounds
            // are saved.
            var mode = sender as MoveUnselectedInputMode;
            if (mode is not null)
            {
                var items = mode.Items;
                if (items.Any(item => item is INode))
                {
                    EditorViewModel.SaveModelBounds(items.Where(item => item is INode).Select(item => item as INode));
                }
            }
        }

        /// <summary>
        /// After a handle drag, routing is applied and the extent of the selected graph nodes is
        /// saved to the model.
        /// </summary>
        private void HandleInputMode_DragFinished(object sender, InputModeEventArgs e)
        {
            EditorViewModel.ApplyLastUsedRouting();
            EditorViewModel.SaveModelExtentFromSelectedGraphNodes();
        }

        #endregion Methods
    }
}
