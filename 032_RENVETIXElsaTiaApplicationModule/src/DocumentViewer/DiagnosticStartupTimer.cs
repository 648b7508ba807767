/*
 * Adapts the shared StartupTimer so that each logged event becomes an inspector entry on its
 * owner. The entry carries the prefix, the text, the time and both elapsed durations.
 */
using System;
using System.Windows;

using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{

	public class DiagnosticStartupTimer : StartupTimer
	{
		public readonly IDiagnosticStartupTimerOwner Owner;
		public static IStartupTimer CreateStartupTimer(AnnotationRefreshAndLayoutContext context)
		{
			// The cast throws if the context is not a DiagnosticAnnotationRefreshAndLayoutContext.
			return new DiagnosticStartupTimer((DiagnosticAnnotationRefreshAndLayoutContext)context);
		}

		public DiagnosticStartupTimer(IDiagnosticStartupTimerOwner owner)
		{
			Owner = owner;
		}
		protected override void Log(string prefix, string txt, DateTimeOffset now, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent)
		{
			// With no owner the entry is dropped.
			Owner?.AddEntry(new DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry(prefix, txt, millisecondsSinceFirstEvent, millisecondsSinceLastEvent, now));
		}
	}
}
