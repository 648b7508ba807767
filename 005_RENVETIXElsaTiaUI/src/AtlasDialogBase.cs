/*
 * Shows modal dialogs that are sized for the accessibility zoom factor and placed at a saved
 * position, at the mouse, or in the screen centre. The static ShowDialog method picks the
 * placement. It attaches the application session, then blocks while the dialog runs. When a dialog
 * closes, OnClosing writes its position back to the same session setting that ShowDialog reads on
 * the next open. The dialog's text, buttons and image live in dependency properties, and the
 * constructor makes the window its own DataContext so that XAML bound to the window resolves to
 * them.
 */
namespace RENVETIX.ElsaTia.UI
{
	using System.Diagnostics;
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using Common;
	using Model;
	using Model.Settings;

	public class AtlasDialogBase : Window, IUiServiceHost
	{
		/// <summary>
		/// Static lock held for the whole modal run. A second thread calling ShowDialog waits until
		/// the open dialog closes, while nested dialogs on the same thread re-enter because C#
		/// locks are reentrant.
		/// </summary>
		private static readonly object ShowDialogLock = new object();

		public static readonly DependencyProperty IsModalProperty =
			DependencyProperty.Register(nameof(DialogType), typeof(AtlasDialogType), typeof(AtlasDialogBase), new PropertyMetadata(AtlasDialogType.Modal));

		public static readonly DependencyProperty WindowsTitleProperty =
			DependencyProperty.Register(nameof(WindowsTitle), typeof(object), typeof(AtlasDialogBase), new PropertyMetadata(null));

		public static readonly DependencyProperty DescriptionProperty =
			DependencyProperty.Register(nameof(Description), typeof(object), typeof(AtlasDialogBase), new PropertyMetadata(null));

		public static readonly DependencyProperty SubTitleProperty =
			DependencyProperty.Register(nameof(SubTitle), typeof(object), typeof(AtlasDialogBase), new PropertyMetadata(null));

		public static readonly DependencyProperty InstructionsProperty =
			DependencyProperty.Register(nameof(Instructions), typeof(object), typeof(AtlasDialogBase), new PropertyMetadata(null));

		public static readonly DependencyProperty ButtonsProperty =
			DependencyProperty.Register(nameof(Buttons), typeof(object), typeof(AtlasDialogBase), new PropertyMetadata(null));

		public static readonly DependencyProperty FooterProperty =
			DependencyProperty.Register(nameof(Footer), typeof(object), typeof(AtlasDialogBase), new PropertyMetadata(null));

		public static readonly DependencyProperty DialogImageProperty =
			DependencyProperty.Register(nameof(DialogImage), typeof(ImageSource), typeof(AtlasDialogBase), new PropertyMetadata(null));

		public static readonly DependencyProperty MeasureTimeProperty =
			DependencyProperty.Register(nameof(MeasureTime), typeof(bool), typeof(AtlasDialogBase), new PropertyMetadata(false));

		/// <summary>
		/// Comes from the owner when the owner is an IUiServiceHost; otherwise it is null.
		/// </summary>
		public IUiService UiService => (this.Owner as IUiServiceHost)?.UiService;

		public static bool? ShowDialog(
			AtlasDialogBase dialog,
			Point mousePosition,
			Window owner = null,
			ApplicationUiSession applicationSession = null,
			ProjectUiSession projectSession = null)
		{
			Contract.RequiresNotNull(dialog, nameof(dialog));

			// The project session is only a fallback. It is used when no application session is
			// passed and its ApplicationSession is an ApplicationUiSession.
			var session = applicationSession ??
						  (projectSession?.ApplicationSession as ApplicationUiSession);

			var stepSize = AccessibilityZoomManager.Current.CurrentZoomFactor;

			// A positive height switches to manual sizing so that the zoom scaling below is not
			// overridden by sizing to content.
			if (dialog.Height > 0)
				dialog.SizeToContent = SizeToContent.Manual;

			// (-1, -1) means there is no click position, so the dialog is centred on the screen.
			// Any point with both coordinates above -1 anchors the dialog at the mouse.
			var mouseClicked = mousePosition.X > -1 && mousePosition.Y > -1;

			if (session == null)
			{
				// Scales the designed size by the zoom factor; for example, 400 x 300 at a factor
				// of 1.25 becomes 500 x 375.
				dialog.Width *= stepSize;
				dialog.Height *= stepSize;
				if (mouseClicked)
				{
					var pos = DetermineDialogPosition(dialog, mousePosition);
					dialog.WindowStartupLocation = WindowStartupLocation.Manual;
					dialog.Left = (int)Math.Round(pos.X);
					dialog.Top = (int)Math.Round(pos.Y);
				}
				else
					dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			}
			else
			{
				var setting = dialog.Content as IRemembersLastWindowPositionInApplication;
				// A saved position replaces both the zoom scaling and the mouse placement.
				// RestoreWindowPosition applies the zoom itself when the dialog is not resizable.
				if (setting != null && session.HasSetting(setting.Setting))
				{
					RestoreWindowPosition(setting.Setting, session, dialog);
				}
				else
				{
					dialog.Width *= stepSize;
					dialog.Height *= stepSize;
					if (mouseClicked)
					{
						var pos = DetermineDialogPosition(dialog, mousePosition);
						dialog.WindowStartupLocation = WindowStartupLocation.Manual;
						dialog.Left = (int)Math.Round(pos.X);
						dialog.Top = (int)Math.Round(pos.Y);
					}
					else
						dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				}
			}

			lock (ShowDialogLock)
			{
				var closeAwareWindow = owner as ICloseAwareWindow;
				// With no owner, or an owner that is closed or not close-aware, the dialog is not
				// shown and false is returned. The exception is an owner that is an
				// AtlasDialogBase with IsModalBehaviorChained set.
				if (closeAwareWindow == null || closeAwareWindow.IsClosed)
				{
					var atlasDialog = owner as AtlasDialogBase;
					if (atlasDialog == null || atlasDialog.IsModalBehaviorChained == false)
						return false;
				}

				// Session must be set before the dialog is shown, because SaveWindowPosition reads
				// it during closing.
				dialog.Session = session;
				dialog.Owner = owner;
				var result = dialog.ShowDialog();

				// All Dialogs are closed per other control. Do not show the previous dialog result and close the dialogs.
				if (dialog.Result == MessageResult.Cancel)
					return null;

				// Result starts as Cancel, so a dialog closed without anything setting Result
				// yields null. Otherwise a null WPF result becomes false.
				return result ?? default(bool);
			}

		}



		public static void RestoreWindowPosition(ApplicationSetting<SimpleValueDictionary> setting, ApplicationUiSession session, AtlasDialogBase dialog)
		{
			Contract.RequiresNotNull(session, nameof(session));
			Contract.RequiresNotNull(setting, nameof(setting));
			Contract.RequiresNotNull(dialog, nameof(dialog));

			// Only the width of a fixed-size dialog is scaled after restoring. Resizable dialogs
			// keep the saved size as it is.
			bool resizeable = dialog.ResizeMode == ResizeMode.CanResize || dialog.ResizeMode == ResizeMode.CanResizeWithGrip;

			var position = FloatingPosition.FromSavedPosition(session.GetSetting(setting), resizeable);
			position.SetDialogPosition(dialog, resizeable);

			if (!resizeable)
			{
				var stepSize = AccessibilityZoomManager.Current.CurrentZoomFactor;
				dialog.Width *= stepSize;
			}
		}

		private static Point DetermineDialogPosition(AtlasDialogBase dialog, Point mousePosition)
		{
			var virtualScreenWidth = SystemParameters.VirtualScreenWidth;
			var virtualScreenHeight = SystemParameters.VirtualScreenHeight;
			var maximizedPrimaryScreenHeight = SystemParameters.MaximizedPrimaryScreenHeight;
			var workArea = SystemParameters.WorkArea;
			// Reduces the usable height by the part of the primary screen outside the work area.
			virtualScreenHeight -= maximizedPrimaryScreenHeight - workArea.Height;

			var left = mousePosition.X;
			// Clamps to the right edge; for example, a screen width of 1920, mouse X 1700 and
			// width 400 give 2100, so left becomes 1520.
			if ((mousePosition.X + dialog.Width) > virtualScreenWidth)
				left = virtualScreenWidth - dialog.Width;
			var top = mousePosition.Y;
			// On bottom overflow the dialog is lifted so that its bottom sits 24 units above the
			// reduced screen height.
			if ((mousePosition.Y + dialog.Height) > virtualScreenHeight)
				top = virtualScreenHeight - dialog.Height - 24;

			return new Point(left, top);
		}

		protected ApplicationUiSession Session { get; set; }

		public double MeasuredTime { get; set; }

		protected Stopwatch Stopwatch { get; private set; } = new Stopwatch();
		public MessageResult Result { get; set; }

		protected AtlasDialogBase(AtlasDialogType dialogType, object content, object title, string description)
		{
			DataContext = this;
			Focusable = true;
			// SetContent is virtual and runs here, inside the base constructor, before any derived
			// constructor body has run.
			this.TryToSetFocus();

			this.DialogType = dialogType;
			this.SetContent(content);
			this.WindowsTitle = title;
			this.Description = description;
			// Cancel is the default result; ShowDialog maps it to null unless something changes
			// Result before closing.
			this.Result = MessageResult.Cancel;

			this.Loaded += AtlasDialog_Loaded;
			this.IsVisibleChanged += AtlasDialogBase_IsVisibleChanged;
		}

		private void AtlasDialogBase_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Does nothing unless MeasureTime is set. Showing the dialog starts the stopwatch;
			// hiding it stores the elapsed seconds and resets, so each showing is timed from zero.
			if (!MeasureTime || e.OldValue == null || e.NewValue == null)
				return;
			if (Convert.ToBoolean(e.NewValue))
			{
				Stopwatch.Start();
			}
			else
			{
				Stopwatch.Stop();
				MeasuredTime = Stopwatch.Elapsed.TotalSeconds;
				Stopwatch.Reset();
			}
		}

		public virtual void AtlasDialog_Loaded(object sender, RoutedEventArgs e)
		{
			// Detaches itself so that the base handling runs once per dialog.
			this.Loaded -= AtlasDialog_Loaded;
		}

		public AtlasDialogBase(AtlasDialogType dialogType, object content, object title, object buttons)
			: this(dialogType, content, title, string.Empty, buttons)
		{
		}

		public AtlasDialogBase(AtlasDialogType dialogType, object content, object title, string description, object buttons)
			: this(dialogType, content, title, description)
		{
			this.Buttons = buttons;

			// Only the overloads that take buttons call RegisterEvents; the protected constructor
			// does not.
			this.RegisterEvents();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Saves the position before base.OnClosing raises Closing, so it is written even if a
			// Closing handler then cancels the close.
			this.SaveWindowPosition();

			base.OnClosing(e);
		}

		virtual protected void SetContent(object content)
		{
		}

		virtual protected void RegisterEvents()
		{
		}

		virtual protected void DeRegisterEvents()
		{
		}

		virtual protected void Model_ButtonClicked(object sender, MessageResult result) { }

		/// <summary>
		/// Saves only when a session exists and the content implements
		/// IRemembersLastWindowPositionInApplication.
		/// </summary>
		private void SaveWindowPosition()
		{
			if (this.Session == null)
				return;

			var setting = this.Content as IRemembersLastWindowPositionInApplication;

			if (setting != null)
			{
				var position = FloatingPosition.FromWindow(this);
				var data = position.SavePosition();
				var resizeable = this.ResizeMode == ResizeMode.CanResize || this.ResizeMode == ResizeMode.CanResizeWithGrip;

				if (!resizeable)
				{
					var stepSize = AccessibilityZoomManager.Current.CurrentZoomFactor;
					// Divides the width by the zoom factor so that the stored width is unscaled.
					// For example, 500 at 1.25 is stored as 400 and scaled back on restore.
					data.SetInt32("Width".NlsNeutral(), (int)Math.Round(data.GetInt32("Width".NlsNeutral()) / stepSize));
				}

				this.Session.SetSetting(setting.Setting, data);
			}
		}

		public AtlasDialogType DialogType
		{
			get { return (AtlasDialogType)base.GetValue(IsModalProperty); }
			set { base.SetValue(IsModalProperty, value); }
		}

		public object WindowsTitle
		{
			get { return base.GetValue(WindowsTitleProperty); }
			set { base.SetValue(WindowsTitleProperty, value); }
		}

		public object Description
		{
			get { return base.GetValue(DescriptionProperty); }
			set { base.SetValue(DescriptionProperty, value); }
		}

		public object SubTitle
		{
			get { return base.GetValue(SubTitleProperty); }
			set { base.SetValue(SubTitleProperty, value); }
		}

		public object Instructions
		{
			get { return base.GetValue(InstructionsProperty); }
			set { base.SetValue(InstructionsProperty, value); }
		}

		public object Buttons
		{
			get { return base.GetValue(ButtonsProperty); }
			set { base.SetValue(ButtonsProperty, value); }
		}

		public object Footer
		{
			get { return base.GetValue(FooterProperty); }
			set { base.SetValue(FooterProperty, value); }
		}

		public ImageSource DialogImage
		{
			get { return (ImageSource)base.GetValue(DialogImageProperty); }
			set { base.SetValue(DialogImageProperty, value); }
		}

		public bool MeasureTime
		{
			get { return (bool)base.GetValue(MeasureTimeProperty); }
			set { base.SetValue(MeasureTimeProperty, value); }
		}

		private bool _IsModalBehaviorChained = default;
		/// <summary>
		/// Read by ShowDialog: when this dialog is the owner, it allows a child dialog to open even
		/// though this dialog is not close-aware.
		/// </summary>
		public bool IsModalBehaviorChained
		{
			get { return _IsModalBehaviorChained; }
			set
			{
				if (_IsModalBehaviorChained == value)
					return;

				_IsModalBehaviorChained = value;
			}
		}
	}
}
