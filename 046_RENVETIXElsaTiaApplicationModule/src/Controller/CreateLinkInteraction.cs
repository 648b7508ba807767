/*
 * Runs a link-creation gesture on a yWorks graph control. Start adds one CreateEdgeInputMode for
 * each source node that offers a source port candidate, and starts edge creation from all of them
 * at once. When every creation has finished, the edges produced are stored as the editor's
 * premature edges. They are then passed as a single CreateLinks call with all their source
 * entities and one target entity. Stop is queued on the dispatcher after that call. It removes the
 * node decoration, the click handler and the added input modes. While the gesture is active, left
 * clicks on items are marked handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel;

using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Geometry;

using Task = System.Threading.Tasks.Task;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
	internal class CreateLinkInteraction : Interaction
	{
		public NodeVM[] SourceViewModels { get; }

		private IContextLookupChainLink NodeHighlightChainLink
		{
			get;
			set;
		}

		public NodeStyleDecorationInstaller NodeDecorationInstaller
		{
			get;
			private set;
		}

		public INodeStyle NodeStyle { get; }

		/// <summary>
		/// Read from the style repository on every access; it is applied to each dummy edge as its
		/// creation starts.
		/// </summary>
		public IEdgeStyle EdgeStyle { get { return EditorViewModel.StyleRepository.DefaultEdgeStyle; } }

		private List<CreateEdgeInputMode> InputModes;

		private readonly Dictionary<EntityType, List<NodeVM>> SourceViewModelGroups = new Dictionary<EntityType, List<NodeVM>> ();

		/// <summary>
		/// Initializes an instance of the <see cref="CreateLinkInteraction" />.
		/// </summary>
		/// <param name="control">The <see cref="GraphControl"/> to attach to.</param>
		public CreateLinkInteraction(
			GraphControl control,
			EditorVM editorViewModel,
			NodeVM[] sourceViewModels,
			ResourceDictionary resources,
			ICommand command)
			: base(control, editorViewModel)
		{
			SourceViewModels = sourceViewModels;

			// The resource must be an INodeStyle or the cast throws; it has to be set before
			// CreateDecorationInstaller runs, since the installer copies NodeStyle.
			NodeStyle = (INodeStyle) resources["CreateLinkNodeHighlightStyle".NlsNeutral()];

			CreateDecorationInstaller();
		}

		public override void Start()
		{
			// A second Start while active does nothing, so handlers and input modes are never
			// added twice.
			if (IsActive)
				return;

			MainInputMode.ItemLeftClicked += MainInputMode_ItemLeftClicked;

			InstallDecoration();

			IsActive = true;
			// The capacity is the number of source view models, but only nodes that yield a source
			// port candidate get an input mode.
			InputModes = new List<CreateEdgeInputMode>(SourceViewModels.Count());

			var nodes = SourceViewModels.Select(each => GraphControl.Graph.GetNode(each));
			var tasks = new List<Tuple<CreateEdgeInputMode, IPortCandidate>>();
			foreach (var node in nodes)
			{
				// Edge creation starts at the first source port candidate of the node.
				if ((node.Lookup(typeof(IPortCandidateProvider)) as IPortCandidateProvider)?.GetSourcePortCandidates(
						MainInputMode.InputModeContext
					).FirstOrDefault() is { } sourceCandidate)
				{
					var inputMode = new CreateEdgeInputMode();
					InputModes.Add(inputMode);
					inputMode.ShowPortCandidates = ShowPortCandidates.None;
					inputMode.AllowCreateBend = false;
					inputMode.AllowSelfloops = false;
					inputMode.AllowEdgeToEdgeConnections = false;
					inputMode.CancelGestureOnInvalidTarget = true;
					inputMode.SnapToTargetCandidate = false;
					inputMode.EdgeCreationStarted += NewInputMode_EdgeCreationStarted;
					// Only the first input mode keeps its default snapping; every later one gets a
					// disabled snap context.
					if (InputModes.Count > 1)
					{
						inputMode.SnapContext = new GraphSnapContext { Enabled = false };
					}
					MainInputMode.Add(inputMode);
					tasks.Add(new(inputMode, sourceCandidate));
				}
			}

			// WhenAll yields one result per input mode, in order; null entries are dropped, and
			// the last remaining edge decides the single target.
			Task.WhenAll(tasks.Select(t => t.Item1.StartEdgeCreationAsync(
				t.Item2,
				null)))
				.ContinueWith(_ =>
				{
					var edges = _.Result.ExceptNulls().ToArray();

					var list = new List<Entity>();
					// With no edges nothing is created, but Stop is still dispatched below so the
					// gesture always ends.
					if (edges.Length > 0)
					{
						// The link target is taken from the last edge's target node while each
						// edge's source node is collected into the list, so CreateLinks receives
						// those nodes as sources and this one node as target.
						NodeVM targetVm = null;
						foreach (var edge in edges)
						{
							var sourceVm = edge.GetSourceNode().Tag as NodeVM;
							list.Add(sourceVm.Entity);
							targetVm = edge.GetTargetNode().Tag as NodeVM;
						}
						// The premature edges are replaced before CreateLinks is queued, so they
						// are already set when the editor creates the links.
						EditorViewModel.PrematureEdges.Clear();
						EditorViewModel.PrematureEdges.AddRange(edges);
						CreateLinks(list, targetVm!.Entity);
					}

					// Stop is queued at Background priority, below the Normal priority of the
					// CreateLinks call queued just before, so the links are created before the
					// input modes are removed.
					DispatchStop();
				});
		}

		private void NewInputMode_EdgeCreationStarted(object sender, EdgeEventArgs e)
		{
			(sender as CreateEdgeInputMode).DummyEdgeGraph.SetStyle(e.Item, EdgeStyle);
		}

		private void CreateLinks(IEnumerable<Entity> sources, Entity target)
		{
			// Runs on the control's dispatcher thread, because the caller is a task continuation
			// that is not bound to the UI thread.
			GraphControl.Dispatcher.InvokeAsync(
				() =>
				{
					EditorViewModel.CreateLinks(sources.ToArray(), target);
				},
				System.Windows.Threading.DispatcherPriority.Normal);
		}

		public override void Stop()
		{
			if (!IsActive)
				return;

			// Teardown order: clear highlights, remove decoration, unhook the click handler, then
			// disable, unhook and remove each input mode before resetting IsActive.
			GraphControl.HighlightIndicatorManager.ClearHighlights();
			UninstallDecoration();

			MainInputMode.ItemLeftClicked -= MainInputMode_ItemLeftClicked;
			foreach (var inputMode in InputModes)
			{
				inputMode.Enabled = false;
				inputMode.EdgeCreationStarted -= NewInputMode_EdgeCreationStarted;
				MainInputMode.Remove(inputMode);
			}
			InputModes.Clear();

			IsActive = false;

			// Raised only after all state is reset, so listeners see an inactive interaction.
			OnInteractionStopped(EventArgs.Empty);
		}

		private void DispatchStop()
		{
			GraphControl.Dispatcher.InvokeAsync(
				Stop, 
				System.Windows.Threading.DispatcherPriority.Background);
		}

		private void CreateDecorationInstaller()
		{
			// An 8-unit margin in world coordinates makes the highlight grow and shrink with the
			// zoom.
			var installer = new NodeStyleDecorationInstaller
			{
				NodeStyle = NodeStyle,
				Margins = new InsetsD(8),
				ZoomPolicy = StyleDecorationZoomPolicy.WorldCoordinates,
			};
			NodeDecorationInstaller = installer;
		}

		private void InstallDecoration()
		{
			// register the decoration installer with the graph's lookup
			var graph = GraphControl.Graph;
			var decorator = graph.Lookup<ILookupDecorator>();
			// Every INode lookup now returns this one installer; the returned chain link is kept
			// so UninstallDecoration can remove exactly this entry.
			NodeHighlightChainLink = decorator.Add<INode, NodeStyleDecorationInstaller>(node => NodeDecorationInstaller, true);
		}

		private void UninstallDecoration()
		{
			var decorator = GraphControl.Graph.Lookup<ILookupDecorator>();
			decorator.RemoveLookup(typeof(INode), NodeHighlightChainLink);
			NodeHighlightChainLink = null;
		}

		private void MainInputMode_ItemLeftClicked(object sender, ItemClickedEventArgs<IModelItem> e)
		{
			// Marking clicks handled keeps the main input mode from acting on item clicks while
			// links are being drawn.
			e.Handled = true;
		}
	}
}
