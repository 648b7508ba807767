using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.Margin;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
	/// <summary>
	/// One pass of refreshing and laying out the annotations of a document: why it runs, which
	/// annotation groups need new bounds, and the timer that measures its steps. Contexts are made by
	/// the factory of the host (<see cref="DocumentViewerHost.AnnotationRefreshAndLayoutContextFactory"/>)
	/// when it has one.
	/// </summary>
	public class AnnotationRefreshAndLayoutContext
	{
		/// <summary>
		/// A context for <paramref name="reason"/> whose timer is made by <paramref name="startupTimerFactory"/>.
		/// </summary>
		protected AnnotationRefreshAndLayoutContext(Func<AnnotationRefreshAndLayoutContext, IStartupTimer> startupTimerFactory, AnnotationRefreshAndLayoutReason reason)
		{
			LayoutReason = reason;
			StartupTimer = startupTimerFactory?.Invoke(this) ?? NullStartupTimer.Default;
		}

		/// <summary>
		/// A context for a refresh of the annotation contents.
		/// </summary>
		protected AnnotationRefreshAndLayoutContext(Func<AnnotationRefreshAndLayoutContext, IStartupTimer> startupTimerFactory, RefreshContentsEventArgs refreshContentsEventArgs)
			: this(startupTimerFactory, AnnotationRefreshAndLayoutReason.RefreshContents)
		{
			RefreshContentsEventArgs = refreshContentsEventArgs;
		}

		/// <summary>
		/// A context for changed annotation bounds reported by the viewer.
		/// </summary>
		protected AnnotationRefreshAndLayoutContext(Func<AnnotationRefreshAndLayoutContext, IStartupTimer> startupTimerFactory, AnnotationBoundsChangedEventArgs annotationBoundsChangedEventArgs)
			: this(startupTimerFactory, AnnotationRefreshAndLayoutReason.AnnotationBoundsChanged)
		{
			AnnotationBoundsChangedEventArgs = annotationBoundsChangedEventArgs;
		}

		/// <summary>
		/// Why the pass runs.
		/// </summary>
		public AnnotationRefreshAndLayoutReason LayoutReason { get; }

		/// <summary>
		/// Measures the steps of the pass; records nothing unless a factory made a real timer.
		/// </summary>
		public IStartupTimer StartupTimer { get; }

		/// <summary>
		/// The refresh that started the pass; null for other reasons.
		/// </summary>
		public RefreshContentsEventArgs RefreshContentsEventArgs { get; }

		/// <summary>
		/// The bounds change that started the pass; null for other reasons.
		/// </summary>
		public AnnotationBoundsChangedEventArgs AnnotationBoundsChangedEventArgs { get; }

		/// <summary>
		/// Text naming the pass in diagnostics.
		/// </summary>
		public virtual string DiagnosticPurpose
		{
			get
			{
				string detail = AnnotationBoundsChangedEventArgs?.DiagnosticPurpose ?? RefreshContentsEventArgs?.DiagnosticPurpose;
				return string.IsNullOrEmpty(detail) ? LayoutReason.ToString() : LayoutReason + ": ".NlsNeutral() + detail;
			}
		}

		/// <summary>
		/// Whether the pass must compute new bounds for <paramref name="annotationGroup"/> whatever its
		/// own state: for a bounds change, when the change says so or lists the group (a change that
		/// lists no groups concerns all of them).
		/// </summary>
		public virtual bool ShouldCalculateAnnotationGroupBounds(AnnotationGroup annotationGroup)
		{
			AnnotationBoundsChangedEventArgs args = AnnotationBoundsChangedEventArgs;
			if (args == null)
			{
				return false;
			}
			return args.ShouldCalculateAnnotationGroupBounds(annotationGroup)
				?? (args.ChangedAnnotationGroups == null || args.ChangedAnnotationGroups.Contains(annotationGroup));
		}

		/// <summary>
		/// Measures a step of the pass with <see cref="StartupTimer"/> until the result is disposed.
		/// </summary>
		public IDisposable CreatePerformanceParameter(string name)
		{
			StartupTimer.Enter(nameof(AnnotationRefreshAndLayoutContext), name);
			return new StepMeasurement(StartupTimer, name);
		}

		private sealed class StepMeasurement : IDisposable
		{
			private readonly IStartupTimer Timer;
			private readonly string Name;
			private bool Disposed;

			public StepMeasurement(IStartupTimer timer, string name)
			{
				Timer = timer;
				Name = name;
			}

			public void Dispose()
			{
				if (Disposed)
				{
					return;
				}
				Disposed = true;
				Timer.Completed(nameof(AnnotationRefreshAndLayoutContext), Name, string.Empty);
			}
		}

		#region Factories

		/// <summary>
		/// A context of <paramref name="host"/> for <paramref name="reason"/>.
		/// </summary>
		public static AnnotationRefreshAndLayoutContext Create(DocumentViewerHost host, AnnotationRefreshAndLayoutReason reason)
		{
			return host?.AnnotationRefreshAndLayoutContextFactory?.Create(host, reason)
				?? new AnnotationRefreshAndLayoutContext(null, reason);
		}

		/// <summary>
		/// A context of <paramref name="host"/> for a refresh of the annotation contents.
		/// </summary>
		public static AnnotationRefreshAndLayoutContext Create(DocumentViewerHost host, RefreshContentsEventArgs e)
		{
			return host?.AnnotationRefreshAndLayoutContextFactory?.Create(host, e)
				?? new AnnotationRefreshAndLayoutContext(null, e);
		}

		/// <summary>
		/// A context of <paramref name="host"/> for changed annotation bounds.
		/// </summary>
		public static AnnotationRefreshAndLayoutContext Create(DocumentViewerHost host, AnnotationBoundsChangedEventArgs e)
		{
			return host?.AnnotationRefreshAndLayoutContextFactory?.Create(host, e)
				?? new AnnotationRefreshAndLayoutContext(null, e);
		}

		/// <summary>
		/// A context of the host of an annotation manager for <paramref name="reason"/>.
		/// </summary>
		public static AnnotationRefreshAndLayoutContext Create(IAnnotationManagerHost host, AnnotationRefreshAndLayoutReason reason)
			=> Create(host as DocumentViewerHost, reason);

		/// <summary>
		/// A context of the host of an annotation manager for a refresh of the annotation contents.
		/// </summary>
		public static AnnotationRefreshAndLayoutContext Create(IAnnotationManagerHost host, RefreshContentsEventArgs e)
			=> Create(host as DocumentViewerHost, e);

		/// <summary>
		/// A context of the host of an annotation manager for changed annotation bounds.
		/// </summary>
		public static AnnotationRefreshAndLayoutContext Create(IAnnotationManagerHost host, AnnotationBoundsChangedEventArgs e)
			=> Create(host as DocumentViewerHost, e);

		/// <summary>
		/// A context of the host of a margin for <paramref name="reason"/>.
		/// </summary>
		public static AnnotationRefreshAndLayoutContext Create(IDocumentMarginHost host, AnnotationRefreshAndLayoutReason reason)
			=> Create(host as DocumentViewerHost, reason);

		#endregion
	}

	/// <summary>
	/// Event data naming the context of a refresh or layout pass.
	/// </summary>
	public class AnnotationRefreshAndLayoutContextEventArgs : EventArgs
	{
		public AnnotationRefreshAndLayoutContext Context { get; }

		public AnnotationRefreshAndLayoutContextEventArgs(AnnotationRefreshAndLayoutContext context)
		{
			Contract.RequiresNotNull(context, nameof(context));
			Context = context;
		}
	}
}
