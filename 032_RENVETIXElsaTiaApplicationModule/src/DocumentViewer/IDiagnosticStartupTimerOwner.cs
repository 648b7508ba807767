namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer;
/// <summary>
/// Owner that collects diagnostic inspector entries.
/// </summary>
public interface IDiagnosticStartupTimerOwner
{
    /// <summary>
    /// Receives a diagnostic inspector entry.
    /// </summary>
    void AddEntry(DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry entry);
}
