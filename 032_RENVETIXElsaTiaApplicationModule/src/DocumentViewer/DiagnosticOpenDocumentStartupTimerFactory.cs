/*
 * Wires diagnostic startup timers into the document opening flow of OpenDocumentService. Create
 * returns a timer whose logged events go into an "Open Document" group. When a viewer host is
 * created, a second timer with a "Document Events" group is attached to the host, and that group
 * goes to the head of the host's diagnostic collection. When the startup timer completes, its
 * group is also put at the head. If that happens after the host was created, "Open Document" ends
 * up above "Document Events".
 */
using System.Collections.ObjectModel;

using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.UI.Services.OpenDocumentService;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
	public class DiagnosticOpenDocumentStartupTimerFactory : OpenDocumentService.IStartupTimerFactory
	{
		public static readonly DiagnosticOpenDocumentStartupTimerFactory Default = new DiagnosticOpenDocumentStartupTimerFactory();

		public IStartupTimer Create(OpenDocumentService service, Parameters parameters)
		{
			return new DiagnosticStartupTimer(
				new DiagnosticAnnotationRefreshAndLayoutContextInspectorGroup("Open Document"));
		}
		public void DocumentViewerHostCreated(OpenDocumentService service, Parameters parameters, DocumentViewerHost documentViewerHost)
		{
			if (documentViewerHost == null)
				return;
			DiagnosticAnnotationRefreshAndLayoutContextInspectorGroup group =
				new DiagnosticAnnotationRefreshAndLayoutContextInspectorGroup("Document Events");
			documentViewerHost.DiagnosticsTimer = new DiagnosticStartupTimer(group);
			// prepend this group to the diagnostics collection in the host
			ObservableCollection<IAnnotationRefreshAndLayoutContextInspectorGroup> diagnosticCollection =
				DiagnosticAnnotationRefreshAndLayoutContextFactory.GetDiagnosticCollection(documentViewerHost);
			diagnosticCollection.Insert(0, group);
		}
		public bool StartupTimerCompleted(
			OpenDocumentService service,
			Parameters parameters,
			IStartupTimer timer,
			DocumentViewerHost host)
		{
			// A timer of another type, or one whose owner is not a group, yields null and nothing
			// is added.
			IAnnotationRefreshAndLayoutContextInspectorGroup group = (timer as DiagnosticStartupTimer)?.Owner as IAnnotationRefreshAndLayoutContextInspectorGroup;
			ObservableCollection<IAnnotationRefreshAndLayoutContextInspectorGroup> diagnosticCollection =
				DiagnosticAnnotationRefreshAndLayoutContextFactory.GetDiagnosticCollection(host);
			if (group != null && diagnosticCollection != null)
			{
				diagnosticCollection.Insert(0, group);
			}
			return true;
		}
	}
}
