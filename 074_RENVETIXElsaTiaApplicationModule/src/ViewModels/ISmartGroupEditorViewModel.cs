using System;
using RENVETIX.ElsaTia.UI;
using yWorks.Controls;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// What a smart group editor view needs of its view model, whatever the group's kind: the
	/// term graph, the adapter to the graph control and the selection of the control.
	/// </summary>
	public interface ISmartGroupEditorViewModel : IDisposable
	{
		/// <summary>
		/// The graph of the query term.
		/// </summary>
		IGraph Graph { get; }

		/// <summary>
		/// The adapter that creates and measures the nodes of the graph control.
		/// </summary>
		GraphInteractionAdapter InteractionAdapter { get; set; }

		/// <summary>
		/// The selection of the graph control.
		/// </summary>
		IGraphSelection GraphSelection { get; set; }

		/// <summary>
		/// Gives the view model the user interface service, read when it is needed.
		/// </summary>
		void SetUiService(Func<IUiService> service);

		/// <summary>
		/// Builds the nodes and edges of the graph from the term view models.
		/// </summary>
		void PopulateGraph();

		/// <summary>
		/// Lays the graph out.
		/// </summary>
		void AutoLayoutViewModels();

		/// <summary>
		/// Rebuilds the graph from the term and selects its root.
		/// </summary>
		void UpdateGraph();
	}
}
