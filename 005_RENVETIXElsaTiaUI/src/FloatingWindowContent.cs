/*
 * Base control for content shown in a floating window. Its dependency properties carry the
 * window's title, icon, startup placement, default size and an undo flag, and its virtual hooks
 * let subclasses react when the host is attached and when the window closes. A host passes itself
 * in through SetMainWindow, which then calls MainWindowsInitialized, and it can subscribe to
 * BringToFrontEvent to act on BringToTop. Every dependency property change is also raised through
 * INotifyPropertyChanged under the property's name.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.UI
{
	public class FloatingWindowContent : UserControl, INotifyPropertyChanged
	{
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(FloatingWindowContent), new PropertyMetadata(string.Empty));
		public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(BitmapSource), typeof(FloatingWindowContent), new PropertyMetadata(null));
		public static readonly DependencyProperty StartupLocationProperty = DependencyProperty.Register(nameof(StartupLocation), typeof(WindowStartupLocation), typeof(FloatingWindowContent), new PropertyMetadata(WindowStartupLocation.Manual));
		public static readonly DependencyProperty DefaultWidthProperty = DependencyProperty.Register(nameof(DefaultWidth), typeof(double), typeof(FloatingWindowContent), new PropertyMetadata(0.0));
		public static readonly DependencyProperty DefaultHeightProperty = DependencyProperty.Register(nameof(DefaultHeight), typeof(double), typeof(FloatingWindowContent), new PropertyMetadata(0.0));
		public static readonly DependencyProperty RequiresUndoProperty = DependencyProperty.Register(nameof(RequiresUndo), typeof(bool), typeof(FloatingWindowContent), new PropertyMetadata(true));

		/// <summary>
		/// Null until SetMainWindow runs, and UiService reads through it, so UiService can't be
		/// used before that.
		/// </summary>
		public IFloatingWindowServiceInterface MainWindow;
		public bool RestoreWindowDimensions { get; protected set; } = true;
		public bool ResizeWindow { get; protected set; } = true;

		public FloatingWindowContent() { }

		/// <summary>
		/// Sets StartupLocation as a local value even though the metadata default is already
		/// Manual, and a local value outranks style setters. The parameterless constructor leaves
		/// Session null.
		/// </summary>
		public FloatingWindowContent(ProjectUiSession session)
		{
			StartupLocation = WindowStartupLocation.Manual;
			Session = session;
		}

		public void SetMainWindow(IFloatingWindowServiceInterface main)
		{
			MainWindow = main;
			// The hook runs after MainWindow is assigned, so overrides can already use MainWindow
			// and UiService.
			MainWindowsInitialized();
		}

		protected virtual void MainWindowsInitialized() { }

		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		public BitmapSource Icon
		{
			get { return (BitmapSource)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

		public WindowStartupLocation StartupLocation
		{
			get { return (WindowStartupLocation)GetValue(StartupLocationProperty); }
			set { SetValue(StartupLocationProperty, value); }
		}

		public double DefaultWidth
		{
			get { return (double)GetValue(DefaultWidthProperty); }
			set { SetValue(DefaultWidthProperty, value); }
		}

		public double DefaultHeight
		{
			get { return (double)GetValue(DefaultHeightProperty); }
			set { SetValue(DefaultHeightProperty, value); }
		}

		public bool RequiresUndo
		{
			get { return (bool)GetValue(RequiresUndoProperty); }
			set { SetValue(RequiresUndoProperty, value); }
		}

		public IUiService UiService => MainWindow.UiService;

		public ProjectUiSession Session { get; private set; }

		public delegate void BringToFrontDelegate();
		public event BringToFrontDelegate BringToFrontEvent;

		public void BringToTop()
		{
			if (BringToFrontEvent != null)
			{
				BringToFrontEvent.Invoke();
			}
		}

		public virtual void OnClosed() { }
		/// <summary>
		/// Subclasses override these close hooks; the base OnClosing returns true.
		/// </summary>
		public virtual bool OnClosing() { return true; }

		public event PropertyChangedEventHandler PropertyChanged;

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// Forwards every dependency property change, including those inherited from
			// UserControl, so bindings through INotifyPropertyChanged see changes such as a new
			// Title.
			OnPropertyChanged(e.Property.Name);
		}

		protected void OnPropertyChanged(string propertyName)
		{
			// Reading the delegate once into a local means an unsubscribe on another thread can't
			// null it between the check and the call.
			PropertyChangedEventHandler handler = System.Threading.Volatile.Read(ref PropertyChanged);
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
