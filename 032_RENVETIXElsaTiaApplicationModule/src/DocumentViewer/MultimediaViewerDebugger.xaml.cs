/*
 * Debug panel for the document viewer of a DocumentViewerHost, refreshed like the host debugger. A
 * 100 ms dispatcher timer, stopped on unload and started on load, walks the logical tree and makes
 * each PropertyInspector re-read its binding.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
	/// <summary>
	/// Interaction logic for MultimediaViewerDebugger.xaml
	/// </summary>
	public partial class MultimediaViewerDebugger : UserControl
	{
		private DispatcherTimer UpdateTimer;
		public MultimediaViewerDebugger()
		{
			DataContext = this;
			this.InitializeComponent();

			Init();
		}
		public MultimediaViewerDebugger(DocumentViewerHost documentViewerHost)
		{
			// DataContext is bound to the host's DocumentViewer, so the XAML bindings resolve
			// against the viewer rather than this control. It is set before InitializeComponent so
			// they resolve from the start.
			this.Bind(DataContextProperty, documentViewerHost, source => source.DocumentViewer);
			this.InitializeComponent();

			Init();
		}

		private void Init()
		{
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
			UpdateTimer.Start();
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			UpdateBindings(this);
		}

		private static void UpdateBindings(DependencyObject control)
		{
			foreach (object child in LogicalTreeHelper.GetChildren(control))
			{
				if (child is PropertyInspector pi)
				{
					pi.UpdateBindings();
				}

				if (child is DependencyObject { } dependencyObject)
				{
					UpdateBindings(dependencyObject);
				}
			}
		}
	}
}
