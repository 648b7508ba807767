/*
 * Debug panel for a DocumentViewerHost whose XAML binds to this control itself. A 100 ms
 * dispatcher timer walks the logical tree and makes every PropertyInspector re-read its binding,
 * so shown values follow the host even without change notifications. The timer runs only while the
 * control is loaded. Buttons call the host's annotation-bounds-changed handler directly with empty
 * arguments, and copy or clear the performance monitor's logs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
	/// <summary>
	/// Interaction logic for DocumentViewerHostDebugger.xaml
	/// </summary>
	public partial class DocumentViewerHostDebugger : UserControl
	{
		private DispatcherTimer UpdateTimer;
		public DocumentViewerHost Host { get; set; }
		public string TransformationString { get; set; }
		public DocumentViewerHostDebugger()
		{
			DataContext = this;
			this.InitializeComponent();

			Init();
		}

		/// <summary>
		/// Host is assigned and tracing is switched on before InitializeComponent, so the XAML
		/// bindings already see the host and the monitor is collecting logs when the panel appears.
		/// </summary>
		public DocumentViewerHostDebugger(DocumentViewerHost host)
		{
			DataContext = this;

			Host = host;
			if (host != null)
			{
				host.PerformanceMonitor.IsTracingEnabled = true;
			}
			this.InitializeComponent();

			Init();
		}

		private void Init()
		{
			// The timer is stopped on unload and restarted on a later load.
			this.Unloaded += OnUnloaded;
			this.Loaded += OnLoaded;

			UpdateTimer = new DispatcherTimer();
			UpdateTimer.Tick += Timer_Tick;
			UpdateTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
			UpdateTimer.Start();
		}

		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			UpdateTimer.Stop();
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			if (!UpdateTimer.IsEnabled)
			{
				UpdateTimer.Start();
			}
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			UpdateBindings(this);
		}

		/// <summary>
		/// Recurses depth-first; children that are not DependencyObjects, such as plain strings,
		/// are skipped.
		/// </summary>
		private static void UpdateBindings(DependencyObject control)
		{
			foreach (object child in LogicalTreeHelper.GetChildren(control))
			{
				if (child is PropertyInspector pi)
				{
					pi.UpdateBindings();
				}

				if (child is DependencyObject {} dependencyObject)
				{
					UpdateBindings(dependencyObject);
				}
			}
		}

		private void Viewer_Raise_AnnotationBoundsChanged_Clicked(object sender, RoutedEventArgs e)
		{
			Host.XDebug_DocumentViewer_AnnotationBoundsChanged(Host.DocumentViewer, new AnnotationBoundsChangedEventArgs());
		}

		private void CopyLogsInformation_Clicked(object sender, RoutedEventArgs e)
		{
			Clipboard.Clear();
			Clipboard.SetText(Host.PerformanceMonitor.LogsInformation);
		}
		private void ClearLogsInformation_Clicked(object sender, RoutedEventArgs e)
		{
			Host.PerformanceMonitor.ClearLogs();
		}
	}
}
