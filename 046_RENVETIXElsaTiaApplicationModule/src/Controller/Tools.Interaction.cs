/*
 * Turns a yWorks GraphControl into the editor's selecting mode and turns that mode off again.
 * Interaction holds the control, the editor view model and the control's input mode, and raises
 * InteractionStopped. SelectingInteraction.Start sets up the built-in edge creation, adds its own
 * CreateLinkInputMode and subscribes click handlers. Stop unsubscribes those handlers, removes the
 * added mode and raises the event. Clicks and link gestures drop the premature edges held by the
 * view model. EdgeCreator draws an edge between two nodes and asks the view model for the matching
 * link. IsActive guards Start and Stop, so a repeated call does nothing.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
	using System.Collections.Generic;
	using System.Linq;
	using RENVETIX.ElsaTia.Model.CoreModel;
	using RENVETIX.ElsaTia.UI;
	using RENVETIX.ElsaTia.UI.ViewModels;

	internal abstract class Interaction
	{
		/// <summary>
		/// Only subclasses set this, so Start and Stop can check it and skip work they have already
		/// done.
		/// </summary>
		public bool IsActive { get; protected set; }
		public GraphControl GraphControl { get; }
		protected GraphEditorInputMode MainInputMode { get; }
		public EditorVM EditorViewModel { get; }

		/// <summary>
		/// SelectingInteraction raises this only when Stop actually switches an active interaction
		/// off.
		/// </summary>
		public event EventHandler<EventArgs> InteractionStopped;

		public Interaction(GraphControl control, EditorVM editorViewModel)
		{
			GraphControl = control;
			EditorViewModel = editorViewModel;
			// The control's input mode must be a GraphEditorInputMode; any other mode makes this
			// cast throw when the interaction is constructed.
			MainInputMode = (GraphEditorInputMode)control.InputMode;
		}

		public abstract void Start();
		public abstract void Stop();

		protected virtual void OnInteractionStopped(EventArgs e)
		{
			InteractionStopped?.Invoke(this, e);
		}
	}

	internal partial class SelectingInteraction : Interaction
	{
		/// <summary>
		/// Keeps the instance added in Start, so Stop can unsubscribe from and remove that same
		/// mode; each Start creates a new one.
		/// </summary>
		private CreateLinkInputMode CreateLinkInputMode;
		/// <summary>
		/// Read from the style repository on every access, so a changed default applies to edges
		/// created afterwards.
		/// </summary>
		public IEdgeStyle EdgeStyle => EditorViewModel.StyleRepository.DefaultEdgeStyle;

		public SelectingInteraction(GraphControl control, EditorVM editorViewModel, ICommand removeNodesCommand) : base(control, editorViewModel)
		{ }

		private bool RecognizeLinkButtonEvent(object eventSource, EventArgs eventArg)
		{
			var ie = eventArg as InputModeEventArgs;
			(eventSource as GraphControl).Invalidate(ie.Context);

			var selectedNodeItems = EditorViewModel.Selection.SelectedNodes;
			if (!selectedNodeItems.Any())
			{
				return false;
			}

			var element = selectedNodeItems.First();
			var lastElementLayoutCenterX = element.Layout.X;

			return true;
		}

		public override void Start()
		{
			if (IsActive)
			{
				return;
			}

			// The built-in edge creation gets the same EdgeCreator and hidden port visuals, so
			// edges come out the same whichever mode handles the drag.
			MainInputMode.CreateEdgeInputMode.EdgeCreator = EdgeCreator;
			MainInputMode.CreateEdgeInputMode.ShowPortCandidate = false;
			MainInputMode.CreateEdgeInputMode.MouseOverPorts = false;
			MainInputMode.CreateEdgeInputMode.ShowHandleItems = false;
			MainInputMode.CreateEdgeInputMode.ShowPortCandidates = ShowPortCandidates.None;


			var createLinkInputMode = new CreateLinkInputMode(OffsetHitTestable.DefaultOffset, OffsetHitTestable.DefaultHitTestRadius)
			{
				HitTestable = new OffsetHitTestable()
			};

			this.MainInputMode.Add(createLinkInputMode);

			createLinkInputMode.ShowPortCandidate = false;
			createLinkInputMode.MouseOverPorts = false;
			createLinkInputMode.ShowHandleItems = false;
			createLinkInputMode.ShowPortCandidates = ShowPortCandidates.None;
			createLinkInputMode.AllowExistingEdgeReconnection = true;
			// One below the move mode's priority, which places this mode just ahead of
			// MoveInputMode in the input mode order.
			createLinkInputMode.Priority = MainInputMode.MoveInputMode.Priority - 1;
			createLinkInputMode.EdgeCreator = EdgeCreator;
			// The preview edge gets the default style once a drag begins; GestureStarting drops
			// leftover premature edges first.
			createLinkInputMode.EdgeCreationStarted += Mode_EdgeCreationStarted;
			createLinkInputMode.GestureStarting += Mode_GestureStarting;

			this.CreateLinkInputMode = createLinkInputMode;


			MainInputMode.DefaultCursor = Cursors.Arrow;

			MainInputMode.Initialize();
			MainInputMode.ClickInputMode.RightClicked += ClickInputMode_RightClicked;
			MainInputMode.ClickInputMode.DoubleClicked += ClickInputMode_DoubleClicked;

			MainInputMode.ItemLeftClicked += InputMode_ItemLeftClicked;
			MainInputMode.CanvasClicked += InputMode_CanvasClicked;

			// Set last, so IsActive only reports true once every handler is attached.
			IsActive = true;
		}

		private void Mode_EdgeCreationStarted(object sender, EdgeEventArgs e)
		{
			// With no default edge style in the repository, the preview edge keeps whatever style
			// it already had.
			if (EdgeStyle != null)
				CreateLinkInputMode.PreviewGraph.SetStyle(e.Item, EdgeStyle);
		}

		public override void Stop()
		{
			if (!IsActive)
			{
				return;
			}
			MainInputMode.ItemLeftClicked -= InputMode_ItemLeftClicked;
			MainInputMode.CanvasClicked -= InputMode_CanvasClicked;
			MainInputMode.ClickInputMode.RightClicked -= ClickInputMode_RightClicked;
			MainInputMode.ClickInputMode.DoubleClicked -= ClickInputMode_DoubleClicked;

			this.CreateLinkInputMode.EdgeCreationStarted -= Mode_EdgeCreationStarted;
			this.CreateLinkInputMode.GestureStarting -= Mode_GestureStarting;
			// Removing the mode lets the next Start add a fresh one without stacking a second
			// instance.
			this.MainInputMode.Remove(this.CreateLinkInputMode);

			IsActive = false;
			// The event is raised after IsActive is false, so handlers see the interaction as
			// already stopped.
			OnInteractionStopped(EventArgs.Empty);
		}

		/// <summary>
		/// A link gesture drops edges still waiting to become links, as clicks do.
		/// </summary>
		private void Mode_GestureStarting(object sender, InputModeEventArgs e)
		{
			EditorViewModel.RemovePrematureEdges();
		}

		/// <summary>
		/// A right click drops edges still waiting to become links before the context menu opens.
		/// </summary>
		private void ClickInputMode_RightClicked(object sender, ClickEventArgs e)
		{
			EditorViewModel.RemovePrematureEdges();
		}

		private void InputMode_CanvasClicked(object sender, ClickEventArgs e)
		{
			// An empty-canvas click clears the whole selection and then drops premature edges.
			GraphControl.Selection.Clear();
			EditorViewModel.RemovePrematureEdges();
		}

		/// <summary>
		/// Only nodes open on double-click; a node whose tag is not a NodeVM fails on the open
		/// command.
		/// </summary>
		private void ClickInputMode_DoubleClicked(object sender, ClickEventArgs e)
		{
			var currentItem = GraphControl.CurrentItem;
			if (currentItem is INode node)
			{
				var nodeVM = node.Tag as NodeVM;
				((ICommand)nodeVM.OpenCommand).Execute(null);
			}
		}

		private void InputMode_ItemLeftClicked(object sender, ItemClickedEventArgs<IModelItem> e)
		{
			EditorViewModel.RemovePrematureEdges();
			// A label click is marked handled and selects the label's owning edge; a label not
			// owned by an edge gives null, which clears the selection.
			if (e.Item is ILabel label)
			{
				e.Handled = true;
				UpdateEdgeSelection(label.Owner as IEdge);
			}
			else if (e.Item is IEdge syntheticEdge)
			{
				UpdateEdgeSelection(syntheticEdge);
			}
		}

		private void PopulateItemContextMenu(object sender, PopulateItemContextMenuEventArgs<IModelItem> e)
		{
			if (e.Handled)
			{
				return;
			}

			if (e.Item is INode node)
			{
				e.Menu.DataContext = node.Tag as NodeVM;
				e.ShowMenu = true;
				e.Handled = true;
				return;
			}

			bool multiSelect = GraphControl.Selection.SelectedEdges.Count > 1;

			IEdge edge = e.Item as IEdge;

			if (e.Item is ILabel edgeLabel)
			{
				edge = edgeLabel.Owner as IEdge;
				e.ShowMenu = !multiSelect;
				return;
			}

			if (edge != null)
			{
				e.ShowMenu = !multiSelect;
				e.Handled = true;
			}
			else
			{
				e.ShowMenu = false;
				e.Handled = true;
			}
		}

		private void UpdateNodeSelection(INode node)
		{
			if (node == null)
			{
				GraphControl.Selection.Clear();
				return;
			}

			if (!GraphControl.Selection.SelectedNodes.IsSelected(node))
			{
				GraphControl.Selection.Clear();
				GraphControl.Selection.SelectedNodes.SetSelected(node, true);
				GraphControl.CurrentItem = node;
			}
		}

		/// <summary>
		/// Selected nodes are always cleared. If the edge is already selected, other selected edges
		/// stay, so with edges A and B selected a click on A keeps both. Otherwise the selection is
		/// replaced by this edge alone, which also becomes the current item.
		/// </summary>
		private void UpdateEdgeSelection(IEdge edge)
		{
			if (edge == null)
			{
				GraphControl.Selection.Clear();
				return;
			}

			GraphControl.Selection.SelectedNodes.Clear();
			if (!GraphControl.Selection.SelectedEdges.IsSelected(edge))
			{
				GraphControl.Selection.Clear();
				GraphControl.Selection.SelectedEdges.SetSelected(edge, true);
				GraphControl.CurrentItem = edge;

			}
		}

		/// <summary>
		/// Returns null when the drag ends without a target candidate, or when GetNode finds no
		/// node for either owner's tag; in those cases no edge or link is made.
		/// </summary>
		private IEdge EdgeCreator(IInputModeContext context, IGraph graph, IPortCandidate sourceCandidate, IPortCandidate targetCandidate, IEdge templateEdge)
		{
			if (targetCandidate == null)
				return null;

			var sourceNodeVM = sourceCandidate.Owner.Tag as NodeVM;
			var targetNodeVM = targetCandidate.Owner.Tag as NodeVM;

			var sourceNode = graph.GetNode(sourceNodeVM);
			var targetNode = graph.GetNode(targetNodeVM);

			if (sourceNode == null || targetNode == null)
				return null;

			// CreateLinks takes a collection of source entities, so the single source is wrapped
			// in a one-element array.
			var srcEntities = new Model.CoreModel.Entity[1] { sourceNodeVM.Entity };
			var trgEntity = targetNodeVM.Entity;

			// An existing port on a candidate is reused; otherwise the candidate creates one in
			// the current input context.
			var srcPort = sourceCandidate.Port ??
						  sourceCandidate.CreatePort(context);
			var tgtPort = targetCandidate.Port ??
							targetCandidate.CreatePort(context);

			var newEdge = graph.CreateEdge(srcPort, tgtPort);
			graph.SetStyle(newEdge, EdgeStyle);

			// The edge is registered as premature before the link is requested;
			// RemovePrematureEdges, called on later clicks and gestures, drops such edges.
			EditorViewModel.PrematureEdges.Add(newEdge);
			EditorViewModel.CreateLinks(srcEntities, trgEntity);

			// After CreateLinks, an edge that no longer has both ports is reported as not created
			// by returning null.
			if (newEdge.SourcePort == null || newEdge.TargetPort == null)
			{
				return null;
			}

			return newEdge;
		}
	}
}
