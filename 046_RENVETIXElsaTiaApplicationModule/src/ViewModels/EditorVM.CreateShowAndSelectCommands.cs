/*
 * Implements the editor's commands for creating links, flipping links, adding new codes and memos
 * to the network as nodes, handling file drops, and switching view options such as previews,
 * comments, density, groundedness, icons, labels and the overview. Link creation builds a
 * LinkAction in CanExecute to check rules and record errors on the parameters, then builds it
 * again in Execute and runs it inside a UiService work unit. New entities reach the canvas through
 * ShowEntities, which works out insert positions from the selected node or the viewport and adds
 * every node in one undoable AddNodesToNetworkViewAction. The creating commands defer this to the
 * dispatcher at ContextIdle and then select the new nodes. The view toggles share
 * IsViewCommandInProcess as a reentrancy guard, and RaiseCanExecute refreshes the four commands
 * that read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Tags;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Services;
using yWorks.Graph;
using System.Windows;
using RENVETIX.ElsaTia.Model.Core;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public partial class EditorVM : ViewModel
	{
		#region command - createlinks

		/// <summary>
		/// Uses the relation-type constructor only when a relation type is given. It returns
		/// without changing anything if the rules fail, so an enabled command can still do nothing
		/// if the state changed since CanExecute ran.
		/// </summary>
		private void CreateLinks_Execute(CreateLinksCommandParameters parameters)
		{
			LinkAction linkAction;
			if (parameters.RelationType != null)
			{
				linkAction = new LinkAction(Session, parameters.RelationType, parameters.Sources, parameters.Target);
			}
			else
			{
				linkAction = new LinkAction(Session, parameters.Sources, parameters.Target);
			}

			if (!linkAction.CheckRules())
			{
				return;
			}

			// Execution stops when any validation error is reported; a single error
			// blocks the link from being created.
			if (linkAction.GetValidationErrors().Any())
			{
				return;
			}

			// The action's own undo title names the work unit, and the unit commits whenever
			// Execute returns.
			UiService.ExecuteWork(false, linkAction.UndoTitle, wu =>
			{
				linkAction.Execute(wu);
				return WorkUnit.WorkOutcome.Commit;
			});
		}

		/// <summary>
		/// Builds a throwaway LinkAction only to evaluate it, so nothing is executed here. Null
		/// parameters disable the command.
		/// </summary>
		private bool CreateLinks_CanExecute(CreateLinksCommandParameters parameters)
		{
			if (parameters == null)
			{
				return false;
			}

			LinkAction linkAction;
			if (parameters.RelationType == null)
			{
				linkAction = new LinkAction(Session, parameters.Sources, parameters.Target);
			}
			else
			{
				linkAction = new LinkAction(Session, parameters.RelationType, parameters.Sources, parameters.Target);
			}

			bool result = linkAction.CheckRules();
			// The errors are stored whatever the rule result is, so the caller can show them.
			// Execute still refuses when any error exists, even if CheckRules passed.
			parameters.Errors = linkAction.GetValidationErrors();
			return result;
		}

		#endregion

        #region command - flip link

        private void FlipLinkCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
	        Flip(GetSelectedFlippableLinkViewModels());
        }

        private void FlipLinkCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
	        // The command is enabled as soon as one selected link reports that it can flip.
	        e.CanExecute = GetSelectedFlippableLinkViewModels().Any();
        }

        private IEnumerable<LinkVM> GetSelectedFlippableLinkViewModels()
        {
	        // Every selected edge's Tag is cast to LinkVM, so an edge tagged with anything else
	        // throws InvalidCastException. The query is lazy and reads EdgeSelection again each
	        // time it is enumerated.
	        return EdgeSelection
		        .Select(each => (LinkVM)each.Tag)
		        .Where(lvm => lvm.CanFlip());
        }

        private IEnumerable<LinkVM> GetSelectedRealLinkViewModels()
        {
	        // Keeps only links that are neither virtual nor internal, casting the tag once to
	        // filter and again to project.
	        return EdgeSelection.Where(each =>
	        {
		        var linkVm = (LinkVM)each.Tag;
		        return !linkVm.IsVirtual() && !linkVm.IsInternal();
	        }).Select(each => (LinkVM)each.Tag);
        }
        #endregion

        #region create code

        private void CreateCodeCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
	        e.CanExecute = true;
        }

        private void CreateCodeCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
        }

        public string[] CreateFreeCodes()
        {
	        // TagHelper shows the prompt through PromptEnterFreeCodes and returns the tags it
	        // created, which may be an empty list.
	        IReadOnlyList<Tag> createdTags = TagHelper.CreateCodes(
		        Session, UiService,
		        PromptEnterFreeCodes, null, null);

	        if (createdTags.Any())
	        {
		        // Placing and selecting the nodes waits until the dispatcher is idle. The
		        // selection is cleared first so that only the new nodes end up selected. A tag
		        // without a graph node, for example when there is no network view, is skipped.
		        Dispatcher.InvokeAsync(() =>
			        {
				        ShowEntities(createdTags, null);
				        Selection.Clear();
				        foreach (Tag t in createdTags)
				        {
					        INode n = Graph.GetNode(t);
					        if (n != null)
					        {
						        Selection.SetSelected(n, true);
					        }
				        }
			        }, priority: DispatcherPriority.ContextIdle);
	        }

	        // The names are returned even when there is nothing to place on the canvas; no created
	        // tags gives an empty array.
	        return createdTags.Select(t => t.Name).ToArray();
        }

        /// <summary>
        /// Callback handed to TagHelper.CreateCodes; the dialog returns the code names the user
        /// entered.
        /// </summary>
        private string[] PromptEnterFreeCodes(CreateFreeCodesValidationService validationService, Tag parentTag)
        {
	        return CreateFreeCodesDialog.PromptCodes(UiService, validationService, parentTag);
        }

        /// <summary>
        /// With no selected list, all entities start from one point and step 20,20 apart. For a
        /// parent at (80,10), three entities land at (110,70), (130,90) and (150,110). With a
        /// selected list, created[i] is placed 30,60 from the selected node showing selected[i]. An
        /// empty created list or a missing network view means nothing happens.
        /// </summary>
        public void ShowEntities(IReadOnlyList<Entity> created, IReadOnlyList<Entity> selected = null)
        {
	        if (!created.Any())
	        {
		        return;
	        }

	        NetworkView networkView = NetworkView;
	        if (networkView == null)
	        {
		        return;
	        }

	        var newNodeDescriptions = new List<NetworkViewNodeDescription>();

	        UiString undoTitle = UiString.Empty;

	        // Starts from the first selected node. With no node selected, GetInsertionPoint falls
	        // back to the top-left of the viewport.
	        INode parentNode = NodeSelection.FirstOrDefault();
	        Point insertPosition = GetInsertionPoint(parentNode);

	        for (int i = 0; i < created.Count; i++)
	        {
		        if (selected != null && selected.Any())
		        {
			        if (selected.Count > i)
			        {
				        // Entities are paired by index: only a selected node whose NodeVM entity
				        // equals selected[i] becomes the parent. If none matches, parentNode is
				        // null and the viewport point is used. Created entries beyond the length
				        // of selected use the first selected node.
				        parentNode = NodeSelection.FirstOrDefault(m => m.Tag is NodeVM nvm && nvm.Entity == selected[i]);
			        }
			        else
			        {
				        parentNode = NodeSelection.FirstOrDefault();
			        }

			        insertPosition = GetInsertionPoint(parentNode);
		        }

		        // The pre-increment gives each description a new order number above the current
		        // maximum. HighwaterOrderNumber advances before the work unit runs.
		        newNodeDescriptions.Add(new NetworkViewNodeDescription(created[i], insertPosition.ToModel(), ++HighwaterOrderNumber));
		        
		        if (selected == null || !selected.Any())
		        {
			        // Staggering applies only when no selected list is given; duplicates take
			        // their offset from their own parent instead.
			        insertPosition.Offset(20, 20);
		        }
	        }

	        if (selected == null || !selected.Any())
	        {
		        undoTitle = UiStrings.EditorVM_CreateLinksCommandParameters__Add_New_Codes_to_Network.UiString();
	        }
	        else
	        {
		        // In duplicate mode the undo title comes from the first created entity's type
		        // alone. A mixed list still gets the title of its first entry.
		        var first = created.FirstOrDefault();
		        switch (first.EntityType)
		        {
			        case EntityType.Code:
				        undoTitle = UiStrings.Global__Add_Duplicated_Codes_to_Network.UiString();
				        break;
			        case EntityType.Document:
				        undoTitle = UiStrings.Global__Add_Duplicated_Documents_to_Network.UiString();
				        break;
			        case EntityType.Memo:
				        undoTitle = UiStrings.Global__Add_Duplicated_Memos_to_Network.UiString();
				        break;
			        case EntityType.Network:
				        undoTitle = UiStrings.Global__Add_Duplicated_Networks_to_Network.UiString();
				        break;
			        case EntityType.Group:
				        // Groups get a title chosen by their EntryType. A group whose entry type
				        // is not listed gets the generic group title.
				        var firstGroup = first as Group;
				        switch (firstGroup.EntryType)
				        {
					        case EntityType.Code:
						        undoTitle = UiStrings.Global__Add_Duplicated_Code_Groups_to_Network.UiString();
						        break;
					        case EntityType.Document:
						        undoTitle = UiStrings.Global__Add_Duplicated_Document_Groups_to_Network.UiString();
						        break;
					        case EntityType.Memo:
						        undoTitle = UiStrings.Global__Add_Duplicated_Memo_Groups_to_Network.UiString();
						        break;
					        case EntityType.Network:
						        undoTitle = UiStrings.Global__Add_Duplicated_Network_Groups_to_Network.UiString();
						        break;
					        default:
						        undoTitle = UiStrings.Global__Add_Duplicated_Groups_to_Network.UiString();
						        break;
				        }
				        break;
			        default:
				        undoTitle = UiStrings.Global__Add_Duplicated_Nodes_to_Network.UiString();
				        break;
		        }
	        }

			// All descriptions go into a single action in one committed work unit, so the whole
			// batch is undone as one step. The view is then marked dirty.
			UiService.ExecuteWork(false, undoTitle, workUnit =>
			{
				new AddNodesToNetworkViewAction(Session, networkView) { NodeDescriptions = newNodeDescriptions }.Execute(workUnit);
		        networkView.BeDirty();

				return WorkUnit.WorkOutcome.Commit;
	        });
        }

	    /// <summary>
	    /// With a parent node, returns its view-model position moved 30 right and 60 down. Point is
	    /// a value type, so Offset changes only this copy and not the node's stored position.
	    /// </summary>
	    private Point GetInsertionPoint(INode parentNode)
	    {
			Point point = new Point();

		    if (parentNode == null)
		    {
			    point = GetInsertPosition(null);
		    }
		    else
		    {
			    point = parentNode.GetNetworkViewNodeVM().Position;

				point.Offset(30, 60);
			}

		    return point;
	    }

		/// <summary>
		/// Returns the point 10 units inside the top-left corner of the current viewport; a
		/// viewport at (200,50) gives (210,60).
		/// </summary>
		private Point GetInsertPosition(string param)
	    {
		    Rect viewport = RenderContext.CanvasControl.Viewport.ToRect();
		    double offset = 10;
		    return new Point(viewport.X + offset, viewport.Y + offset);
	    }
		#endregion

		#region command - create memo

		public GenericCommand CreateMemoCommand { get; private set; }

	    /// <summary>
	    /// NewMemoService creates the memo. When it yields no memo, nothing is shown or selected.
	    /// </summary>
	    private void CreateMemoCommand_Execute()
	    {
			ServiceResult<NewMemoService, Memo> result = Session.ExecuteService<NewMemoService, NewMemoService.Parameters, Memo>(
				new NewMemoService.Parameters(UiService));

			Memo newMemo = result.Result;
			if (newMemo != null)
		    {
				// Follows the same deferred show-and-select sequence as CreateFreeCodes, but for a
				// single memo.
				Dispatcher.InvokeAsync(() =>
				{
					ShowEntities(new Memo[] {newMemo});
					Selection.Clear();
					INode n = Graph.GetNode(newMemo);
					if (n != null)
					{
						Selection.SetSelected(n, true);
					}
				}, priority: DispatcherPriority.ContextIdle);
			}
		    
		}
	    #endregion


		#region command - file drop

	    /// <summary>
	    /// A null data object is ignored. Otherwise the stored empty-state drop position is
	    /// converted to graph world coordinates before PerformDrop handles the data.
	    /// </summary>
	    private void FileDropCommand_Execute(IDataObject obj)
	    {
		    if (obj == null)
		    {
			    return;
		    }

		    Point worldPosition = InteractionProvider.GetGraphWorldCoordinates(EmptyStateDropPosition);
		    
		    PerformDrop(worldPosition, obj);
	    }

	    /// <summary>
	    /// Opens the help page of the empty state; the first parameter names the page.
	    /// </summary>
	    private void EmptyStatesHelp_Execute(object[] parameters)
	    {
		    // The helper reads the parameters and calls back with a main topic and a subtopic,
		    // which are passed to the context help for this session.
		    HelpIdHelper.PerformRequestHelpWith(parameters, (mainTopic, subTopic) => ContextHelpHelper.RequestHelp(Session, mainTopic, subTopic));
	    }

	    private bool FileDropCommand_CanExecute(IDataObject obj)
	    {
		    if (obj == null)
		    {
			    return false;
		    }

		    // Asks QueryDrop at the origin whether the data would be accepted. Both a null answer
		    // and zero count as a refusal, through GetValueOrDefault.
		    return QueryDrop(default(Point), obj).GetValueOrDefault() != 0;
	    }


		#endregion

		#region show codedoc links

		public GenericCommand ShowCodeDocumentLinksCommand { get; private set; }

		/// <summary>
		/// Has no CanExecute, so it toggles virtual link display even while another view command is
		/// running.
		/// </summary>
		private void ShowCodeDocumentLinksCommand_Execute()
		{
			IsVirtualLinkDisplayEnabled = !IsVirtualLinkDisplayEnabled;
		}

		#endregion

		#region command - toggle preview

		public GenericCommand<EntityType> TogglePreviewCommand { get; private set; }

		private bool TogglePreviewCommand_CanExecute(EntityType param)
		{
			return !IsViewCommandInProcess;
		}

		/// <summary>
		/// Sets the guard and refreshes the guarded commands so that they are disabled while the
		/// preview loads or unloads. Each case flips visibility, clears its intermediate flag and
		/// then loads or unloads. Model bounds are saved after every call, even for entity types
		/// with no case. The finally block clears the guard so a failing load cannot leave the
		/// commands disabled.
		/// </summary>
		private void TogglePreviewCommand_Execute(EntityType entityType)
		{
			if (IsViewCommandInProcess)
			{
				return;
			}

			try
			{
				IsViewCommandInProcess = true;

				RaiseCanExecute();

				switch (entityType)
				{
					case EntityType.Document:
					{
						IsDocumentPreviewVisible = !IsDocumentPreviewVisible;
						IsDocumentPreviewIntermediate = false;

						if (IsDocumentPreviewVisible)
						{
							LoadPreview(EntityType.Document);
						}
						else
						{
							UnloadPreview(EntityType.Document);
						}

						break;
					}

					case EntityType.Memo:
					{
						IsMemoPreviewVisible = !IsMemoPreviewVisible;
						IsMemoPreviewIntermediate = false;

						if (IsMemoPreviewVisible)
						{
							LoadPreview(EntityType.Memo);
						}
						else
						{
							UnloadPreview(EntityType.Memo);
						}

						break;
					}

					case EntityType.Quotation:
					{
						IsQuotationPreviewVisible = !IsQuotationPreviewVisible;
						IsQuotationPreviewIntermediate = false;

						if (IsQuotationPreviewVisible)
						{
							LoadPreview(EntityType.Quotation);
						}
						else
						{
							UnloadPreview(EntityType.Quotation);
						}

						break;
					}
				}

				SaveModelBounds();
			}
			finally
			{
				IsViewCommandInProcess = false;

				RaiseCanExecute();
			}
		}

		#endregion

		#region command - toggle comment

		private bool ToggleCommentCommand_CanExecute(EntityType param)
		{
			return !IsViewCommandInProcess;
		}

		public GenericCommand<EntityType> ToggleCommentCommand { get; private set; }

		/// <summary>
		/// Follows the same guarded pattern as TogglePreviewCommand_Execute for six entity types,
		/// each with its own enabled and intermediate flags. Any other type changes nothing but
		/// still saves the model bounds.
		/// </summary>
		private void ToggleCommentCommand_Execute(EntityType entityType)
		{
			if (IsViewCommandInProcess)
			{
				return;
			}

			try
			{
				IsViewCommandInProcess = true;

				RaiseCanExecute();

				switch (entityType)
				{
					case EntityType.Document:
					{
						IsShowDocumentCommentsEnabled = !IsShowDocumentCommentsEnabled;
						IsShowDocumentCommentsIntermediate = false;

						if (IsShowDocumentCommentsEnabled)
						{
							ShowComments(EntityType.Document);
						}
						else
						{
							HideComments(EntityType.Document);
						}

						break;
					}
					case EntityType.Code:
					{
						IsShowCodeCommentsEnabled = !IsShowCodeCommentsEnabled;
						IsShowCodeCommentsIntermediate = false;

						if (IsShowCodeCommentsEnabled)
						{
							ShowComments(EntityType.Code);
						}
						else
						{
							HideComments(EntityType.Code);
						}

						break;
					}
					case EntityType.Memo:
					{
						IsShowMemoCommentsEnabled = !IsShowMemoCommentsEnabled;
						IsShowMemoCommentsIntermediate = false;

						if (IsShowMemoCommentsEnabled)
						{
							ShowComments(EntityType.Memo);
						}
						else
						{
							HideComments(EntityType.Memo);
						}

						break;
					}
					case EntityType.Quotation:
					{
						IsShowQuotationCommentsEnabled = !IsShowQuotationCommentsEnabled;
						IsShowQuotationCommentsIntermediate = false;

						if (IsShowQuotationCommentsEnabled)
						{
							ShowComments(EntityType.Quotation);
						}
						else
						{
							HideComments(EntityType.Quotation);
						}

						break;
			        }
					case EntityType.Network:
					{
						IsShowNetworkCommentsEnabled = !IsShowNetworkCommentsEnabled;
						IsShowNetworkCommentsIntermediate = false;

						if (IsShowNetworkCommentsEnabled)
						{
							ShowComments(EntityType.Network);
						}
						else
						{
							HideComments(EntityType.Network);
						}

						break;
					}
					case EntityType.Group:
					{
						IsShowGroupCommentsEnabled = !IsShowGroupCommentsEnabled;
						IsShowGroupCommentsIntermediate = false;

						if (IsShowGroupCommentsEnabled)
						{
							ShowComments(EntityType.Group);
						}
						else
						{
							HideComments(EntityType.Group);
						}

						break;
					}
				}

				SaveModelBounds();
			}
			finally
			{
				IsViewCommandInProcess = false;

				RaiseCanExecute();
			}
		}

		/// <summary>
		/// The nodes query is deferred and is evaluated again in the second loop. Comments are
		/// shown on every matching node first, then the layout is computed once, and only then does
		/// each node check its height against the new layout. Nodes without an entity are skipped.
		/// </summary>
		private void ShowComments(EntityType entityType)
		{
			IEnumerable<NodeVM> nodes = NodeViewModels.Where(n => n.Entity != null && n.Entity.EntityType == entityType);

			foreach (NodeVM node in nodes)
			{
				node.ShowComment();
			}

			ComputeNodeLayout();

			foreach (NodeVM node in nodes)
			{
				node.CheckNodeHeight();
			}
		}

		/// <summary>
		/// Mirrors ShowComments, but after the layout each node updates its layout and extent
		/// instead of checking its height.
		/// </summary>
		private void HideComments(EntityType entityType)
		{
			IEnumerable<NodeVM> nodes = NodeViewModels.Where(n => n.Entity != null && n.Entity.EntityType == entityType);

			foreach (NodeVM node in nodes)
			{
				node.HideComment();
			}

			ComputeNodeLayout();

			foreach (NodeVM node in nodes)
			{
				node.UpdateLayoutAndExtent();
			}
		}

		#endregion

		#region command - show density/groundedness

		public GenericCommand ShowDensityCommand { get; private set; }

		private bool ShowDensityCommand_CanExecute()
		{
			return !IsViewCommandInProcess;
		}

		/// <summary>
		/// The new density flag is pushed to every node that has frequencies; nodes without
		/// frequencies are skipped. After a single layout pass, nodes check their height when
		/// density was turned on, or update layout and extent when it was turned off.
		/// </summary>
		private void ShowDensityCommand_Execute()
		{
			if (IsViewCommandInProcess)
			{
				return;
			}

			try
			{
				IsViewCommandInProcess = true;

				RaiseCanExecute();

				IsShowDensityEnabled = !IsShowDensityEnabled;

				foreach (NodeVM node in NodeViewModels)
				{
					FrequenciesVM frequencies = node.Frequencies;

					if (frequencies != null)
					{
						frequencies.HasDensity = IsShowDensityEnabled;
					}
				}

				ComputeNodeLayout();

				foreach (NodeVM node in NodeViewModels)
				{
					if (IsShowDensityEnabled)
					{
						node.CheckNodeHeight();
					}
					else
					{
						node.UpdateLayoutAndExtent();
					}
				}

				SaveModelBounds();
			}
			finally
			{
				IsViewCommandInProcess = false;

				RaiseCanExecute();
			}
		}

		public GenericCommand ShowGroundednessCommand { get; private set; }

		private bool ShowGroundednessCommand_CanExecute()
		{
			return !IsViewCommandInProcess;
		}

		/// <summary>
		/// Same sequence as ShowDensityCommand_Execute, applied to the groundedness flag.
		/// </summary>
		private void ShowGroundednessCommand_Execute()
		{
			if (IsViewCommandInProcess)
			{
				return;
			}

			try
			{
				IsViewCommandInProcess = true;

				RaiseCanExecute();

				IsShowGroundednessEnabled = !IsShowGroundednessEnabled;

				foreach (NodeVM node in NodeViewModels)
				{
					FrequenciesVM frequencies = node.Frequencies;
					if (frequencies != null)
					{
						frequencies.HasGroundedness = IsShowGroundednessEnabled;
					}
				}

				ComputeNodeLayout();

				foreach (NodeVM node in NodeViewModels)
				{
					if (IsShowGroundednessEnabled)
					{
						node.CheckNodeHeight();
					}
					else
					{
						node.UpdateLayoutAndExtent();
					}
				}

				SaveModelBounds();
			}
			finally
			{
				IsViewCommandInProcess = false;

				RaiseCanExecute();
			}
		}
		#endregion

		#region command - show icons

		public GenericCommand ShowIconsCommand { get; private set; }

		private void ShowIconsCommand_Execute()
		{
			IsShowIconEnabled = !IsShowIconEnabled;
		}

        #endregion

        #region command - show link label

        public GenericCommand ShowLinkLabelCommand { get; private set; }

		private void ShowLinkLabelCommand_Execute()
		{
			// The edge labels are updated at once so the graph reflects the new visibility.
			IsLinkLabelVisible = !IsLinkLabelVisible;

			UpdateEdgeLabels();
		}

		#endregion

		#region command - show overview

		public GenericCommand ShowOverviewCommand { get; private set; }

		private void ShowOverviewCommand_Execute()
		{
			// Toggles the same flag as OverviewEnabledCommand, so either command reverses the
			// other.
			OverviewEnabled = !OverviewEnabled;
		}
		#endregion

		#region command - OverviewEnabled

		public GenericCommand OverviewEnabledCommand { get; private set; }

		private void OverviewEnabledCommand_Execute()
		{
			OverviewEnabled = !OverviewEnabled;
		}
		#endregion

		#region command - FitToWindow
		
		public GenericCommand FitToWindowCommand { get; private set; }

	    private void FitToWindowCommand_Execute()
		{
			// Delegates to ApplyFitToWindow.
			ApplyFitToWindow();
		}

		#endregion

		#region raise can execute

		/// <summary>
		/// Only these four commands read IsViewCommandInProcess, so only they need refreshing when
		/// the guard changes.
		/// </summary>
		private void RaiseCanExecute()
		{
			TogglePreviewCommand.OnCanExecuteChanged();
			ToggleCommentCommand.OnCanExecuteChanged();
			ShowDensityCommand.OnCanExecuteChanged();
			ShowGroundednessCommand.OnCanExecuteChanged();
		}

		#endregion

		private void InvertSelectionCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			InvertSelection();
		}

		private void SelectNeigborsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			SelectNeighbors();
		}

		private void SelectNeigborsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			int selectedNodes = this.NodeSelection.Count;
			// Enabled only while some but not all nodes of the network view are selected; 3 of 10
			// enables it, 10 of 10 disables it.
			e.CanExecute = selectedNodes > 0 && selectedNodes < this.NetworkView.Nodes.Count;
		}

		private void SelectAllCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			// Only unselected nodes are marked, so nodes that are already selected are left as
			// they are and edges are not touched.
			var notSelectedNodes = from INode n in this.Graph.Nodes
								   where !this.Selection.Contains(n)
								   select n;

			foreach (INode n in notSelectedNodes)
			{
				this.Selection.SetSelected(n, true);
			}
		}

		private void CanImportNeighborsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			int selectedNodes = this.NodeSelection.Count;
			// Enabled whenever at least one node is selected, with no upper limit, unlike
			// SelectNeigborsCommand_CanExecute.
			e.CanExecute = (selectedNodes > 0);
		}
	}
}
