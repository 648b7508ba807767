using RENVETIX.ElsaTia.BusinessFramework.HtmlControls;

namespace RENVETIX.ElsaTia.UI.Framework.Windows {
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;

    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.Settings;
    using RENVETIX.ElsaTia.UI.Internals;

    /// <summary>
    /// Dialog window. It is modal.
    /// </summary>
    internal sealed partial class NormalDialogWindow : AtlasWindow {
        /// <summary>
        /// Shows the specified normal dialog with the given owner window.
        /// </summary>
        /// <param name="dialog">The normal dialog.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="applicationSession">The session object.</param>
        /// <param name="projectSession">The project session object.</param>
        /// <returns>The dialog result.</returns>
        public static bool? ShowDialog(NormalDialog dialog, Window owner = null, ApplicationUiSession applicationSession = null, ProjectUiSession projectSession = null) {
            // ~ requires
            Contract.RequiresNotNull(dialog, nameof(dialog));
            // ~
            return NormalDialogWindow.ShowDialog(dialog, new Point(-1, -1), owner, applicationSession, projectSession);
        }

        /// <summary>
        /// Shows the specified normal dialog with the given owner window.
        /// </summary>
        /// <param name="dialog">The normal dialog.</param>
        /// <param name="mousePosition">Position where the mouse is right now. It is used to display the dialog box near to the given position.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="applicationSession">The session object.</param>
        /// <param name="projectSession">The project session object.</param>
        /// <returns>The dialog result.</returns>
        public static bool? ShowDialog(NormalDialog dialog, Point mousePosition, Window owner = null, ApplicationUiSession applicationSession = null, ProjectUiSession projectSession = null) {
            // ~ requires
            Contract.RequiresNotNull(dialog, nameof(dialog));
            // ~
            var window = new NormalDialogWindow(applicationSession, projectSession);
            // The other overload passes (-1, -1) to mean "no mouse position". Only when both
            // coordinates are non-negative is the window placed by hand. Otherwise WPF's default
            // startup location applies.
            if (mousePosition.X > -1 && mousePosition.Y > -1) {
                var position = DetermineDialogPosition(dialog, mousePosition);
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                // The position is rounded to whole units, for example 100.6 becomes 101.
                window.Left = (int)Math.Round(position.X);
                window.Top = (int)Math.Round(position.Y);
            }
            if (dialog.DefaultDialogHeight != double.NaN) { // If the dialog has an initial height
                window.Height = dialog.DefaultDialogHeight;
            }
            if (dialog.DefaultDialogWidth != double.NaN) { // If the dialog has an initial width
                window.Width = dialog.DefaultDialogWidth;
            }
            // The content must be set first, because the position interface is tested on Content.
            // A restored position is applied after the mouse placement, so it wins over it.
            window.SetContent(dialog, applicationSession, projectSession);
            var rememberPosition = window.Content as IRemembersLastWindowPositionInApplication;
            if (rememberPosition != null) {
                window.RestoreWindowPosition(rememberPosition.Setting, applicationSession, window);
            }
            window.Owner = owner;
            // The flag is set before subscribing and cleared after the modal loop ends. This marks
            // the window during which SetChildDialogResult may apply a raised result.
            window.IsDialogOpened = true;
            dialog.DialogResultChanged += window.DialogResultChanged;
            window.ShowDialog();
            // The subscription is removed once the modal loop returns, so the dialog keeps no
            // reference to this closed window.
            dialog.DialogResultChanged -= window.DialogResultChanged;
            window.IsDialogOpened = false;
            // A result the dialog raised but that was never applied to the window takes priority
            // over the window's own DialogResult. The final value is written back to the dialog so
            // the caller and the dialog agree.
            dialog.DialogResult = window.HasChildDialogResult ? window.ChildDialogResult : window.DialogResult;
            return dialog.DialogResult;
        }

        /// <summary>
        /// Determines the dialog position using mouse coordinates given by <paramref name="mousePosition"/>.
        /// </summary>
        /// <param name="dialog">The dialog to position usign the mouse position.<see cref="NormalDialog"/></param>
        /// <param name="mousePosition"><see cref="Point" /> containing the mouse coordinates.</param>
        /// <returns><see cref="Point" /> containing the window coordinates.</returns>
        private static Point DetermineDialogPosition(NormalDialog dialog, Point mousePosition) {
            var screenWidth = SystemParameters.VirtualScreenWidth; // looks like logical units (96/inch)
            var screenHeight = SystemParameters.VirtualScreenHeight; // looks like logical units (96/inch)
            var quasiMaximizedPrimaryScreenHeight = SystemParameters.MaximizedPrimaryScreenHeight; // for a maximized window -Height doesn't cover the taskbar
            var workArea = SystemParameters.WorkArea;

            // discovered quasi maximixed (see above) area may cover more than the real workArea - correct it
            screenHeight -= quasiMaximizedPrimaryScreenHeight - workArea.Height;

            var dialogPositionX = mousePosition.X;
            // If the dialog would run past the right edge, it is pulled left so that its right
            // side meets the screen edge. Example: width 1920, mouse at 1700, dialog 400 gives
            // 1520.
            if (mousePosition.X + dialog.DefaultDialogWidth > screenWidth) {
                // position the right side of the dialog where the mouse is:
                dialogPositionX = screenWidth - dialog.DefaultDialogWidth;
            }

            var dialogPositionY = mousePosition.Y;
            // The same rule applies to the bottom edge, lifted by a further 24. Example: height
            // 1064, mouse at 900, dialog 300 gives 740.
            if (mousePosition.Y + dialog.DefaultDialogHeight > screenHeight) {
                // move up by the border-height of the window (24):
                dialogPositionY = screenHeight - dialog.DefaultDialogHeight - 24;
            }

            return new Point(dialogPositionX, dialogPositionY);
        }

        private ApplicationUiSession Session;
        private bool IsDialogOpened;
        private bool? ChildDialogResult;
        private bool HasChildDialogResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="NormalDialogWindow"/> class.
        /// </summary>
        public NormalDialogWindow(ApplicationUiSession applicationSession = null, ProjectUiSession projectSession = null) {
            // The application session takes priority. The project session is used only to reach
            // its application session, and Session stays null when both are null.
            if (applicationSession != null) {
                this.Session = applicationSession;
            }
            else if (projectSession != null) {
                this.Session = projectSession.ApplicationUiSession;
            }
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the newContent, that will be <see cref="Window.Content"/>.
        /// </summary>
        /// <param name="dialog">New Content NormalDialog</param>
        /// <param name="projectSession">Current Session</param>
        internal void SetContent(NormalDialog dialog, ApplicationUiSession applicationSession, ProjectUiSession projectSession) {
            // ~ requires
            Contract.RequiresNotNull(dialog, nameof(dialog));
            // Only a WorkNormalDialog may be shown without an application session.
            if (!(dialog is WorkNormalDialog)) {
                Contract.RequiresNotNull(applicationSession, nameof(applicationSession));
            }
            // ~
            this.Content = dialog;
            dialog.RegisterForClose(this);
            this.SetSessions(applicationSession, projectSession);
        }

        /// <summary>
        /// Gets this window as the ribbon host.
        /// </summary>
        public NormalDialogWindow Ribbon {
            // The window acts as its own ribbon host.
            get {
                return this;
            }
        }

        internal void DialogResultChanged(object sender, System.EventArgs e) {
            // This throws if the event is raised off this window's dispatcher thread.
            this.VerifyAccess();
            // A null sender gives a null result, but the flag still marks a result as pending.
            this.ChildDialogResult = ((NormalDialog)sender)?.DialogResult;
            this.HasChildDialogResult = true;
            this.SetChildDialogResult();
        }

        /// <summary>
        /// Setting DialogResult closes the window, and WPF accepts it only on a window shown with
        /// ShowDialog. Until the window is visible, the attempt is re-queued at Background priority
        /// and retried.
        /// </summary>
        private void SetChildDialogResult() {
            // Once the modal loop has returned, a result raised late is dropped. This keeps it
            // from overriding the result already taken.
            if (!this.IsDialogOpened) { // The Window was closed by using the Close Button
                this.HasChildDialogResult = false;
                return;
            }
            if (this.IsVisible) {
                this.HasChildDialogResult = false;
                this.DialogResult = this.ChildDialogResult;
                return;
            }
            this.Dispatcher.InvokeAsync(new Action(this.SetChildDialogResult), DispatcherPriority.Background);
        }

        /// <summary>
        /// Hides the minimize and maximize buttons, and the close button if the dialog asks for it.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event Args</param>
        private void WindowCommands_Loaded(object sender, RoutedEventArgs e) {
            // The template may not be applied yet, in which case no buttons are hidden.
            if (this.WindowCommands.Template != null) {
                UIElement min = this.WindowCommands.Template.FindName("PART_Min".NlsNeutral(), this.WindowCommands) as UIElement;
                if (min != null) {
                    min.Visibility = Visibility.Hidden;
                }
                UIElement max = this.WindowCommands.Template.FindName("PART_Max".NlsNeutral(), this.WindowCommands) as UIElement;
                if (max != null) {
                    max.Visibility = Visibility.Hidden;
                }
                // The comparison with false hides the close button only when the dialog explicitly
                // asks for it. Null content or another content type keeps it visible.
                if ((this.Content as NormalDialog)?.ShowCloseButton == false) {
                    UIElement close = this.WindowCommands.Template.FindName("PART_Close".NlsNeutral(), this.WindowCommands) as UIElement;
                    if (close != null) {
                        close.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the last window position.
        /// </summary>
        /// <param name="e">The source.</param>
        protected override void OnClosing(CancelEventArgs e) {
            // The position is saved before the base handler runs. It is saved even if a Closing
            // handler later cancels the close.
            var rememberPosition = this.Content as IRemembersLastWindowPositionInApplication;
            if (rememberPosition != null) {
                this.SaveWindowPosition(rememberPosition.Setting);
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Saves the window position in application setting.
        /// </summary>
        /// <param name="setting">The setting.</param>
        private void SaveWindowPosition(ApplicationSetting<SimpleValueDictionary> setting) {
            // ~ requires
            Contract.RequiresNotNull(this.ApplicationUiSession, $"{nameof(this.ApplicationUiSession)}");
            Contract.RequiresNotNull(setting, nameof(setting));
            // ~
            var windowPosition = FloatingPosition.FromWindow(this);
            SimpleValueDictionary currentWindowSetting = windowPosition.SavePosition();
            this.ApplicationUiSession.SetSetting(setting, currentWindowSetting);
        }

        /// <summary>
        /// Restores the window position from application setting.
        /// </summary>
        /// <param name="setting">The setting.</param>
        /// <param name="session">The session.</param>
        /// <param name="dlgWindow">The dialog window.</param>
        private void RestoreWindowPosition(ApplicationSetting<SimpleValueDictionary> setting, ApplicationUiSession session, NormalDialogWindow dlgWindow) {
            // ~ requires
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(setting, nameof(setting));
            Contract.RequiresNotNull(dlgWindow, nameof(dlgWindow));
            // ~
            var savedSetting = session.GetSetting(setting) as SimpleValueDictionary;
            // Content that is not a NormalDialog gives a 0 x 0 default size. Convert.ToInt32
            // rounds to the nearest integer, with halves going to the even value.
            var dialogWidth = (dlgWindow.Content is NormalDialog) ? (dlgWindow.Content as NormalDialog).DefaultDialogWidth : 0;
            var dialogHeight = (dlgWindow.Content is NormalDialog) ? (dlgWindow.Content as NormalDialog).DefaultDialogHeight : 0;
            var width = Convert.ToInt32(double.IsNaN(dialogWidth) ? 0 : dialogWidth);
            var height = Convert.ToInt32(double.IsNaN(dialogHeight) ? 0 : dialogHeight);
            var defaultDialogPosition = FloatingPosition.FromWpfSize(width, height);
            // The saved setting may be absent, and then the default size built above is passed in
            // its place.
            var fp = FloatingPosition.FromSavedPosition(savedSetting, defaultDialogPosition);
            this.SetPosition(fp);
        }

        private void Help_Executed(object sender, ExecutedRoutedEventArgs e) {
            // Help is ignored when the window was created without any session.
            if (this.Session == null) {
                return;
            }
            // Only a non-null, non-empty topic from content that offers help is forwarded.
            if ((this.Content as IItemWithHelp)?.GetHelpTopic() is string helpTopic && !string.IsNullOrEmpty(helpTopic)) {
                this.Session.RequestHelp(helpTopic);
            }
        }
    }
}
