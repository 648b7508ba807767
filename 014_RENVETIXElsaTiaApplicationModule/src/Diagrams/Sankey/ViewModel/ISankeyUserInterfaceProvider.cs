namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;

/// <summary>
/// Provides a foundation for implementing user interface specific operations in the context of a Sankey diagram
/// </summary>
public interface ISankeyUserInterfaceProvider
{
  /// <summary>
  /// RunLayout and ApplyLayout are separate hooks, so the view can compute a layout and apply it in
  /// two steps.
  /// </summary>
  void RunLayout();

  void ApplyLayout();

  void SetFitToWindow();

  void SetLinkSelection(LinkViewModel viewModel);

  void SetNodeSelection(EntityNodeViewModel viewModel);

  /// <summary>
  /// Only links have a clearing hook. Node selection has no matching clear call.
  /// </summary>
  void ClearLinkSelection();
}
