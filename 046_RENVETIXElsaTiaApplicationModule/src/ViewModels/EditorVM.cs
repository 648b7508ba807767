/*
 * Creates the network view editor's commands and handles several of them: renaming, comment
 * editing, z-order moves, export, print and image export. Each command is built either as a plain
 * GenericCommand or from the collection or property its enabled state is computed from:
 * NodeSelection, EdgeSelection, NodeViewModels, or a property path on the view model.
 * CreateCommands must run before anything reads these command properties, because until then they
 * hold null. Handlers that act on "the selected node" treat an empty node selection as acting on
 * the network view itself, and their CanExecute checks allow at most one selected node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Labels;
using yWorks.Graph.Styles;
using yWorks.Utils;
using static RENVETIX.ElsaTia.UI.ObserverCommand;
using MenuItem = System.Windows.Controls.MenuItem;


namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public partial class EditorVM : ViewModel
	{
		private bool IsViewCommandInProcess;

		private bool _HasEmptyNodeSelection;

		private bool _HasGroupableSelection;

		private Func<IUiService> UiServiceAction;

		private ProjectSession _Session;

		private RelationType _SelectedLinkRelationType;

		private ViewModel _SingleSelectionViewModel;

		private bool _CanChangeRelationOfSelectedLink;

		private bool _IsChangeColorEnabled;

		private bool _ShowSingleSelectionDetails;


		private bool _IsDocumentPreviewVisible;

		private bool _IsDocumentPreviewIntermediate;


		private bool _IsMemoPreviewVisible;

		private bool _IsMemoPreviewIntermediate;


		private bool _IsQuotationPreviewVisible;

		private bool _IsQuotationPreviewIntermediate;

		private bool UndoRedo;

		private Rect BoundingRectangle;

		#region ICommands

		#region Commands IViewModel

		public GenericCommand CloseOverviewCommand { get; private set; }


		public CollectionObserverCommand ExportImageCommand { get; private set; }

		public CollectionObserverCommand ExportPDFCommand { get; private set; }

		public CollectionObserverCommand PrintCommand { get; private set; }

		public CollectionObserverCommand EditEntityCommentCommand { get; set; }

		public CollectionObserverCommand MoveToFrontCommand { get; set; }

		public CollectionObserverCommand MoveToBackCommand { get; set; }

		#endregion

		#region Commands INetworkView

		public GenericCommand<CreateLinksCommandParameters> CreateLinksCommand { get; private set; }

		public CollectionObserverCommand MergeTagsInteractionCommand { get; set; }

		public PropertyObserverCommand SaveCommand { get; private set; }

		public CollectionObserverCommand ResetNodeSizeCommand { get; private set; }

		public CollectionObserverCommand RemoveNodesCommand { get; private set; }

		public CollectionObserverCommand CanImportNeighborsCommand { get; private set; }

		public CollectionObserverCommand AlignCommand { get; private set; }

		public CollectionObserverCommand RoutingCommand { get; private set; }

		public CollectionObserverCommand LayoutCommand { get; private set; }


		public CollectionObserverCommand ImportSpecificNeighborsCommand { get; private set; }

		public CollectionObserverCommand ImportCooccurringCodesCommand { get; private set; }

		public CollectionObserverCommand SelectNeigborsCommand { get; private set; }

		public CollectionObserverCommand InvertSelectionCommand { get; private set; }

		public CollectionObserverCommand SelectAllCommand { get; private set; }


		public CollectionObserverCommand CreateCodeCommand { get; private set; }

		public CollectionObserverCommand  FlipLinkCommand { get; private set; }

		public CollectionObserverCommand CreateGroupFromSelectedCommand { get; private set; }

		public GenericCommand<IDataObject> EmptyStateFileDropCommand { get; private set; }

		public GenericCommand<object[]> EmptyStateHelpLinkCommand { get; private set; }

		#endregion

		#endregion

		#region Command Helper Methods

		public CompoundCommand DeleteCommand { get; private set; }


		/// <summary>
		/// Assigns the command properties in one pass. Commands built on NodeSelection or
		/// EdgeSelection follow the current selection, while those built on NodeViewModels follow
		/// whether the canvas holds any nodes at all.
		/// </summary>
		private void CreateCommands()
		{
			CloseOverviewCommand = new GenericCommand(CloseOverview_Execute);

			TogglePreviewCommand = new GenericCommand<EntityType>(TogglePreviewCommand_CanExecute, TogglePreviewCommand_Execute);
			ToggleCommentCommand = new GenericCommand<EntityType>(ToggleCommentCommand_CanExecute, ToggleCommentCommand_Execute);

			ShowDensityCommand = new GenericCommand(ShowDensityCommand_CanExecute, ShowDensityCommand_Execute);
			ShowGroundednessCommand = new GenericCommand(ShowGroundednessCommand_CanExecute, ShowGroundednessCommand_Execute);
			ShowLinkLabelCommand = new GenericCommand(ShowLinkLabelCommand_Execute);
			ShowIconsCommand = new GenericCommand(ShowIconsCommand_Execute);

			ShowOverviewCommand = new GenericCommand(ShowOverviewCommand_Execute);
			OverviewEnabledCommand = new GenericCommand(OverviewEnabledCommand_Execute);

			FitToWindowCommand = new GenericCommand(FitToWindowCommand_Execute);

			// Observes the Selection property, so the enabled state is re-checked when the
			// selection changes. It is enabled for zero or one selected node, matching the two
			// branches of RenameCommand_Execute.
			RenameCommand = this.CreatePropertyObserverCommand(
				RenameCommand_CanExedute,
				RenameCommand_Execute,
				subject => subject.Selection
			);

			// Move to front and move to back share the same rule: they are enabled whenever at
			// least one node is selected.
			MoveToFrontCommand = NodeSelection.CreateCollectionObserverCommand(
				MoveToFrontCommand_CanExecute,
				MoveToFrontCommand_Execute
			);

			MoveToBackCommand = NodeSelection.CreateCollectionObserverCommand(
				MoveToBackCommand_CanExecute,
				MoveToBackCommand_Execute
			);

			ImportSpecificNeighborsCommand = NodeSelection.CreateCollectionObserverCommand(
				ImportSpecificNeighborsCommand_CanExecute,
				ImportSpecificNeighborsCommand_Execute
			);

			ImportCooccurringCodesCommand = NodeSelection.CreateCollectionObserverCommand(
				ImportCooccurringCodesCommand_CanExecute,
				ImportCooccurringCodesCommand_Execute
			);

			EditCommentCommand = this.CreatePropertyObserverCommand(
				EditCommentCommand_CanExecute,
				EditCommentCommand_Execute,
				subject => subject.Selection
			);

			// Enabled for zero or one selected node; with an empty selection the execute handler
			// edits the network view's comment.
			EditEntityCommentCommand = NodeSelection.CreateCollectionObserverCommand(
				(sender, e) => { e.CanExecute = NodeSelection.Count < 2; },
				EditEntityCommentCommand_Execute);

			// Export, PDF export and print are built on NodeViewModels rather than the selection.
			// They are enabled as soon as the canvas has any node, whatever is selected.
			ExportImageCommand = NodeViewModels.CreateCollectionObserverCommand(
				ExportImageCommand_CanExecute,
				ExportImageCommand_Execute
			);

			ExportPDFCommand = NodeViewModels.CreateCollectionObserverCommand(
				ExportPDFCommand_CanExecute,
				ExportPDFCommand_Execute
			);
			
			PrintCommand = NodeViewModels.CreateCollectionObserverCommand(
				PrintCommand_CanExecute,
				PrintCommand_Execute
			);
			
			CreateLinksCommand = new GenericCommand<CreateLinksCommandParameters>(CreateLinks_CanExecute, CreateLinks_Execute);

			CreateCodeCommand = NodeSelection.CreateCollectionObserverCommand(
				CreateCodeCommand_CanExecute, 
				CreateCodeCommand_Execute
			);

			CreateMemoCommand = new GenericCommand(CreateMemoCommand_Execute);

			// Observes the IsDirty property reached through NetworkView, so Save_CanExecute is
			// re-evaluated when the view becomes dirty or clean.
			SaveCommand = this.CreatePropertyObserverCommand(
				Save_CanExecute,
				Save_Execute,
				source => source.NetworkView,
				subject => subject.IsDirty
			);

			// Resetting sizes only makes sense for selected nodes, so an empty selection disables
			// the command.
			ResetNodeSizeCommand = NodeSelection.CreateCollectionObserverCommand(
				(sender, e) => {e.CanExecute = NodeSelection.Count > 0; }, 
				ResetNodeSizes_Execute
			);

			RemoveNodesCommand = NodeSelection.CreateCollectionObserverCommand(
				RemoveNodesCommand_CanExecute,
				RemoveNodes_Execute
			);

			AlignCommand = NodeSelection.CreateCollectionObserverCommand(
				Align_CanExecute,
				Align_Execute
			);
			
			RoutingCommand = NodeViewModels.CreateCollectionObserverCommand(
				RoutingCommand_CanExecute,
				RoutingCommand_Execute
			);
			
			LayoutCommand = NodeViewModels.CreateCollectionObserverCommand(
				LayoutCommand_CanExecute,
				LayoutCommand_Execute
			);
			
			SelectNeigborsCommand = NodeSelection.CreateCollectionObserverCommand(
				SelectNeigborsCommand_CanExecute, 
				SelectNeigborsCommand_Execute
			);

			InvertSelectionCommand = NodeViewModels.CreateCollectionObserverCommand(
				(sender, e) => {e.CanExecute = NodeViewModels.Count > 0; }, 
				InvertSelectionCommand_Execute
			);

			SelectAllCommand = NodeViewModels.CreateCollectionObserverCommand(
				 (sender, e) => {e.CanExecute = NodeViewModels.Count > 0; }, 
				SelectAllCommand_Execute
			);

			FlipLinkCommand = EdgeSelection.CreateCollectionObserverCommand(
				FlipLinkCommand_CanExecute, 
				FlipLinkCommand_Execute
			);

			// Observes two values, the clipboard sequence number and the node count, so either a
			// clipboard change or a node being added or removed re-evaluates the command. Reading
			// the sequence number requires Session to be a ProjectUiSession, because the as-cast
			// would otherwise yield null before ApplicationUiSession is read.
			PasteFromClipboardCommand = this.CreateBindingObserverCommand(
				PasteFromClipboardCommand_CanExecute,
				PasteFromClipboardCommand_Execute,
				source1 => (source1.Session as ProjectUiSession).ApplicationUiSession.ClipboardSequenceNumber,
				source2 => source2.NodeViewModels.Count
			);

			CopyToClipboardCommand = NodeSelection.CreateCollectionObserverCommand(
				CopyToClipboardCommand_CanExecute,
				CopyToClipboardCommand_Execute
			);
			
			CutToClipboardCommand = NodeSelection.CreateCollectionObserverCommand(
				CutToClipboardCommand_CanExecute,
				CutToClipboardCommand_Execute
			);
			
			CreateGroupFromSelectedCommand = NodeSelection.CreateCollectionObserverCommand(
				CreateGroupFromSelectedCommand_CanExecute,
				CreateGroupFromSelectedCommand_Execute
			);
			
			EmptyStateFileDropCommand = new GenericCommand<IDataObject>(FileDropCommand_CanExecute, FileDropCommand_Execute);
			EmptyStateHelpLinkCommand = new GenericCommand<object[]>(EmptyStatesHelp_Execute);

			// The edge-removal command is added before the node-removal command. The compound runs
			// its children under the All can-execute behavior and the UntilSuccess execute
			// behavior, so the order of these two Add calls matters.
			DeleteCommand = new CompoundCommand()
			{
				CanExecuteBehavior = CompoundCommand.CanExecuteBehaviorEnum.All,
				ExecuteBehavior = CompoundCommand.ExecuteBehaviorEnum.UntilSuccess
			};
			DeleteCommand.Commands.Add(EdgeSelection.CreateCollectionObserverCommand(RemoveEdgeCommand_CanExecute, RemoveEdgeCommand_Execute));
			DeleteCommand.Commands.Add(NodeSelection.CreateCollectionObserverCommand(RemoveNodesCommand_CanExecute, RemoveNodes_Execute));

			ShowCodeDocumentLinksCommand = new GenericCommand(ShowCodeDocumentLinksCommand_Execute);
			// Built with a null execute handler, so this command only carries an enabled state
			// derived from the node selection.
			CanImportNeighborsCommand = NodeSelection.CreateCollectionObserverCommand(CanImportNeighborsCommand_CanExecute, null);
		}

		/// <summary>
		/// Closing the overview only clears OverviewEnabled; anything bound to that flag reacts to
		/// the change.
		/// </summary>
		private void CloseOverview_Execute()
		{
			OverviewEnabled = false;
		}

		public PropertyObserverCommand RenameCommand { get; private set; }

		/// <summary>
		/// Zero selected nodes renames the network view itself, and exactly one renames that node's
		/// entity. Two or more do nothing, which the CanExecute handler already prevents.
		/// </summary>
		private void RenameCommand_Execute(object sender, ExecuteEventArgs e)
		{
			if (NodeSelection.Count == 0)
			{
				CommonCommands.RenameEntity(Session as ProjectUiSession, UiService, NetworkView);
			}
			else if (NodeSelection.Count == 1)
			{
				var node = GetSelectedNodeViewModels().FirstOrDefault();
				// A selected node view model without an entity is silently ignored, with no rename
				// dialog shown.
				if (node?.Entity == null)
				{
					return;
				}

				CommonCommands.RenameEntity(Session as ProjectUiSession, UiService, node.Entity);
			}
		}

		private void RenameCommand_CanExedute(object sender, CanExecuteEventArgs e)
		{
			e.CanExecute = NodeSelection.Count < 2;
		}
		
		public PropertyObserverCommand EditCommentCommand { get; private set; }

		private void EditCommentCommand_CanExecute(object sender, CanExecuteEventArgs e)
		{
			e.CanExecute = NodeSelection.Count < 2;
		}

		/// <summary>
		/// With exactly one node selected, FirstOrDefault cannot return null, so GetEntity is
		/// called on a real node.
		/// </summary>
		private void EditCommentCommand_Execute(object sender, ExecuteEventArgs e)
		{
			if (NodeSelection.Count == 0)
			{
				EditEntityComment(NetworkView);
			}
			else if (NodeSelection.Count == 1)
			{
				EditEntityComment(NodeSelection.FirstOrDefault().GetEntity());
			}
		}

		/// <summary>
		/// Branches on whether a first node exists instead of on the count. With zero nodes it
		/// edits the network view's comment, otherwise the first selected node's entity. Its
		/// CanExecute limits the selection to at most one node, so "first" is the only node.
		/// </summary>
		private void EditEntityCommentCommand_Execute(object sender, ExecuteEventArgs e)
		{
			var node = NodeSelection.FirstOrDefault();
			if (node == null)
			{
				EditEntityComment(NetworkView);
				return;
			}
			EditEntityComment(node.GetEntity());
		}

		private void MoveToFrontCommand_Execute(object sender, ExecuteEventArgs e)
		{
			var networkView = this.NetworkView;
			// Each selected graph node's Tag is cast to NodeVM to reach its NetworkViewNode; a Tag
			// of any other type throws here. The HashSet keeps each NetworkViewNode once even if
			// it is reached twice.
			var selection = new HashSet<NetworkViewNode>();
			foreach (INode node in NodeSelection)
			{
				NodeVM networkNode = (NodeVM)node.Tag;
				selection.Add(networkNode.NetworkViewNode);
			}

			// The node set and networkView are captured before the work starts, so the action runs
			// on that snapshot even if the selection changes meanwhile. The work unit reports
			// Completed once action.Execute returns.
			UiService.ExecuteWork(false, UiStrings.EditorVM__Move_Nodes_to_Background.UiString(), wu =>
			{
				var action = new NetworkNodesMoveToFrontAction(Session, selection, networkView);
				action.Execute(wu);

				return WorkUnit.WorkOutcome.Completed;
			});
		}

		private void MoveToFrontCommand_CanExecute(object sender, CanExecuteEventArgs e)
		{
			e.CanExecute = NodeSelection.Any();
		}

		/// <summary>
		/// Mirrors MoveToFrontCommand_Execute, building the same snapshot of NetworkViewNodes, but
		/// runs NetworkNodesMoveToBackAction.
		/// </summary>
		private void MoveToBackCommand_Execute(object sender, ExecuteEventArgs e)
		{
			var networkView = this.NetworkView;
			var selection = new HashSet<NetworkViewNode>();
			foreach (INode node in NodeSelection)
			{
				NodeVM networkNode = (NodeVM)node.Tag;
				selection.Add(networkNode.NetworkViewNode);
			}

			UiService.ExecuteWork(false, UiStrings.EditorVM__Move_Nodes_to_Background.UiString(), wu =>
			{
				var action = new NetworkNodesMoveToBackAction(Session, selection, networkView);
				action.Execute(wu);

				return WorkUnit.WorkOutcome.Completed;
			});
		}

		private void MoveToBackCommand_CanExecute(object sender, CanExecuteEventArgs e)
		{
			e.CanExecute = NodeSelection.Any();
		}

		private void ExportPDFCommand_CanExecute(object sender, CanExecuteEventArgs e)
		{
			e.CanExecute = NodeViewModels.Any();
		}

		/// <summary>
		/// Uses the view's name as the export name and the NetworkViewEditorBackground style,
		/// whereas image export uses StyleRepository.Background.
		/// </summary>
		private void ExportPDFCommand_Execute(object sender, ExecuteEventArgs e)
		{
			this.InteractionProvider.ExportAsPDF(this.NetworkView.Name, this.StyleRepository.NetworkViewEditorBackground);
		}

		private void PrintCommand_CanExecute(object sender, CanExecuteEventArgs e)
		{
			e.CanExecute = NodeViewModels.Any();
		}

		/// <summary>
		/// A failure while printing is caught here and does not leave the handler. It is recorded
		/// through both ExceptionLogger and the NLog logger, then shown as an error dialog, and the
		/// editor stays open.
		/// </summary>
		private void PrintCommand_Execute(object sender, ExecuteEventArgs e)
		{
			try
			{
				this.InteractionProvider.PrintNetworkView(this.NetworkView.Name);
			}
			catch (Exception ex)
			{
				// Printing can fail with an exception. Log the error and then
				// display an error message to inform the user that they can try again.
				ExceptionLogger.Current.LogException(ex, false, true);
				Log.Error(ex);
				UiService.Error(UiStrings.EditorVM__Something_went_wrong〳Period〵_Please_check_your_printer_and_try.UiString(), UiStrings.Global__Printing_error.UiString());
			}
		}
		
		#endregion

		private void ExportImageCommand_Execute(object sender, ExecuteEventArgs e)
		{
			// Passes the view's name and a fixed 10000 by 10000 size to the interaction provider
			// together with the general background style.
			this.InteractionProvider.ExportImage(this.NetworkView.Name, new Size(10000, 10000), this.StyleRepository.Background);
		}

		/// <summary>
		/// Enabled whenever the canvas has at least one node; with an empty canvas there is nothing
		/// to export.
		/// </summary>
		private void ExportImageCommand_CanExecute(object sender, CanExecuteEventArgs e)
		{
			e.CanExecute = NodeViewModels.Any();
		}
	}
}
