/*
 * Runs the cut-link gesture on a graph control. A CutLinkInputMode hovers nodes. For each hovered
 * node with a view model, the node and the edges of its cut candidates are highlighted, and those
 * edges' link view models are remembered. A left click on that node cuts the remembered links
 * through the editor view model and stops. A click on empty canvas stops without cutting. Start
 * disables the context menu, adds the hover mode, installs the highlight decorations and hooks the
 * click handlers. Stop undoes these and raises the stopped event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;

using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
	internal class CutLinkInteraction : Interaction
	{
		private IEdgeStyle EdgeStyle { get; }

		private INodeStyle NodeStyle { get; }

		private IContextLookupChainLink EdgeHighlightChainLink
		{
			get;
			set;
		}

		private IContextLookupChainLink NodeHighlightChainLink
		{
			get;
			set;
		}

		public CutLinkInputMode InputMode
		{
			get;
			internal set;
		}
		
		private NodeStyleDecorationInstaller NodeDecorationInstaller
		{
			get;
			set;
		}

		private EdgeStyleDecorationInstaller EdgeDecorationInstaller
		{
			get;
			set;
		}

		private NodeVM TargetNodeVM
		{
			get;
			set;
		}

		private List<LinkVM> CutLinkViewModels
		{
			get;
			set;
		}
		
		public Cursor Cursor
		{
			get;
		}

		public CutLinkInteraction(GraphControl control, EditorVM editorViewModel, NodeVM[] sourceViewModels, ResourceDictionary resources) : base(control, editorViewModel)
		{
			InputMode = new CutLinkInputMode(sourceViewModels);
			EdgeStyle = (IEdgeStyle) resources["CutLinkEdgeHighlightStyle".NlsNeutral()];

			NodeStyle = (INodeStyle) resources["CutLinkNodeHighlightStyle".NlsNeutral()];
			// The cursor is read from a FrameworkElement kept in the resources.
			Cursor = ((FrameworkElement) (object) resources["CutLinkCursorContainer".NlsNeutral()]).Cursor;
			// Must follow the two style lookups, because the installers copy EdgeStyle and
			// NodeStyle.
			CreateDecorationInstaller();
		}

		public override void Start()
		{
			if (IsActive)
				return;

			MainInputMode.ContextMenuInputMode.Enabled = false;
			MainInputMode.DefaultCursor = Cursors.Arrow;

			CutLinkViewModels = new List<LinkVM>();
			// Only nodes are hover targets, so edges never become TargetNodeVM.
			InputMode.HoverItems = GraphItemTypes.Node;
			InputMode.HoverCursor = Cursor;
			InputMode.HoveredItemChanged += CutLinkMode_HoveredItemChanged;
			MainInputMode.Add(InputMode);
			
			InstallDecoration();

			MainInputMode.CanvasClicked += MainInputMode_CanvasClicked;
			MainInputMode.ItemLeftClicked += MainInputMode_ItemLeftClicked;

			IsActive = true; 
		}

		public override void Stop()
		{
			if (!IsActive)
				return;

			MainInputMode.Remove(InputMode);
			GraphControl.HighlightIndicatorManager.ClearHighlights();
			UninstallDecoration();

			InputMode.HoveredItemChanged -= CutLinkMode_HoveredItemChanged;

			InputMode = null;
			TargetNodeVM = null;
			CutLinkViewModels.Clear();
			MainInputMode.CanvasClicked -= MainInputMode_CanvasClicked;
			MainInputMode.ItemLeftClicked -= MainInputMode_ItemLeftClicked;

			MainInputMode.ContextMenuInputMode.Enabled = true;

			IsActive = false;
			OnInteractionStopped(EventArgs.Empty);
		}

		private void CutLinkMode_HoveredItemChanged(object sender, HoveredItemChangedEventArgs e)
		{
			// Every hover change first resets highlights, target and remembered links, so moving
			// off a node leaves nothing selected.
			GraphControl.HighlightIndicatorManager.ClearHighlights();
			TargetNodeVM = null;
			CutLinkViewModels.Clear();
			var _ = (CutLinkInputMode) sender;

			if (e.Item is INode node)
			{
				// Make sure the node is a real network node, and not a headline or border node.
				var vm = (NodeVM) node.Tag;
				if (vm != null)
				{
					TargetNodeVM = vm;
					GraphControl.HighlightIndicatorManager.AddHighlight(node);
					// Links without a graph edge are dropped, so CutLinkViewModels holds only
					// links that are shown and highlighted.
					foreach (var edge in InputMode.GetCutLinkCandidates(vm).Select(each => GraphControl.Graph.GetEdge(each)).ExceptNulls())
					{
						GraphControl.HighlightIndicatorManager.AddHighlight(edge);
						CutLinkViewModels.Add((LinkVM) edge.Tag);
					}
				}
				else
				{
					GraphControl.HighlightIndicatorManager.ClearHighlights();
					TargetNodeVM = null;
					CutLinkViewModels.Clear();
				}
			}
		}

		private void CreateDecorationInstaller()
		{
			var installer = new NodeStyleDecorationInstaller
			{
				NodeStyle = NodeStyle,
				Margins = new InsetsD(8),
				ZoomPolicy = StyleDecorationZoomPolicy.WorldCoordinates,
			};
			NodeDecorationInstaller = installer;

			var ei = new EdgeStyleDecorationInstaller
			{
				EdgeStyle = EdgeStyle,
				ZoomPolicy = StyleDecorationZoomPolicy.WorldCoordinates,
			};
			EdgeDecorationInstaller = ei;
		}

		private void InstallDecoration()
		{
			// SetFactory returns the chain links that UninstallDecoration later removes through
			// the ILookupDecorator.
			var decorator = GraphControl.Graph.GetDecorator();

			// Register the decoration installers as the highlight decorations for edges and nodes
			EdgeHighlightChainLink = decorator.EdgeDecorator.HighlightDecorator.SetFactory(edge => EdgeDecorationInstaller);

			NodeHighlightChainLink = decorator.NodeDecorator.HighlightDecorator.SetFactory(node => NodeDecorationInstaller);
		}

		private void UninstallDecoration()
		{
			var decorator = GraphControl.Graph.Lookup<ILookupDecorator>();
			decorator.RemoveLookup(typeof(INode), NodeHighlightChainLink);
			NodeHighlightChainLink = null;
			decorator.RemoveLookup(typeof(IEdge), EdgeHighlightChainLink);
			EdgeHighlightChainLink = null;
		}

		private void MainInputMode_CanvasClicked(object sender, ClickEventArgs e)
		{
			// A click on empty canvas cancels the gesture without cutting anything.
			Stop();
			e.Handled = true;
		}

		private void MainInputMode_ItemLeftClicked(object sender, ItemClickedEventArgs<IModelItem> e)
		{
			e.Handled = true;
			// Only a click on the currently hovered target cuts; clicks on other items are
			// swallowed with no effect.
			if (e.Item.Tag != null && e.Item.Tag == TargetNodeVM)
			{
				// CutLinks runs before Stop clears CutLinkViewModels.
				CutLinks();
				Stop();
			}
		}

		private void CutLinks()
		{
			EditorViewModel.CutLinks(CutLinkViewModels);
		}
	}
}
