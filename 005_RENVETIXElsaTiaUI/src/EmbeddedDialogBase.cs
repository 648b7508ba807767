/*
 * Implements the open and close life cycle shared by embedded dialogs as a state machine over
 * DialogState, driven by opacity animations. Loaded starts a fade-in from opacity 0, raising
 * DialogOpening before it and DialogOpened after it. Setting DialogResult to a new value starts a
 * fade-out that raises DialogClosing; its completion calls CloseDialog, which raises DialogClosed.
 * States move Initial, Opening, Opened, Closing, Closed, and each step checks the current state so
 * late animation callbacks or repeated close requests do nothing.
 */
namespace RENVETIX.ElsaTia.UI
{
    using System;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using RENVETIX.ElsaTia.Common;

    /// <summary>
    /// Common base class for embedded dialogs and notifications
    /// </summary>
    public abstract class EmbeddedDialogBase : UserControl
    {
        /// <summary>
        /// Validated by IsCornerRadiusValid, so a rejected value makes SetValue throw;
        /// AffectsMeasure and AffectsRender make a new radius trigger layout and redraw.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
           nameof(CornerRadius),
           typeof(CornerRadius),
           typeof(EmbeddedDialogBase),
           new FrameworkPropertyMetadata(
               default(CornerRadius),
               FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender),
           IsCornerRadiusValid);

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        private static bool IsCornerRadiusValid(object value)
        {
            CornerRadius cr = (CornerRadius)value;
            // Any corner that is negative, NaN or infinite rejects the whole value; for example
            // (4,4,-1,4) fails on this first check.
            if (cr.TopLeft < 0
                || cr.TopRight < 0
                || cr.BottomLeft < 0
                || cr.BottomRight < 0)
            {
                return false;
            }

            if (double.IsNaN(cr.TopLeft)
                || double.IsNaN(cr.TopRight)
                || double.IsNaN(cr.BottomLeft)
                || double.IsNaN(cr.BottomRight))
            {
                return false;
            }

            if (double.IsPositiveInfinity(cr.TopLeft)
                || double.IsPositiveInfinity(cr.TopRight)
                || double.IsPositiveInfinity(cr.BottomLeft)
                || double.IsPositiveInfinity(cr.BottomRight))
            {
                return false;
            }

            if (double.IsNegativeInfinity(cr.TopLeft)
                || double.IsNegativeInfinity(cr.TopRight)
                || double.IsNegativeInfinity(cr.BottomLeft)
                || double.IsNegativeInfinity(cr.BottomRight))
            {
                return false;
            }

            return true;
        }

        public IUiService UiService
        {
            get
            {
                // Walks the visual tree upward, starting with the dialog itself, and returns the
                // service of the nearest IUiServiceHost.
                for (DependencyObject element = this; element != null; element = VisualTreeHelper.GetParent(element))
                {
                    var host = element as IUiServiceHost;
                    if (host != null)
                    {
                        return host.UiService;
                    }
                }

                // No host was found: the message lists the type names from the dialog up to the
                // root, each followed by a comma, e.g. EmbeddedDialog,Grid,Border,
                StringBuilder typesHierarchy = new StringBuilder();

                for (DependencyObject element = this; element != null; element = VisualTreeHelper.GetParent(element))
                {
                    typesHierarchy.Append(element.GetType().Name);
                    typesHierarchy.Append(',');
                }

                throw new InvalidOperationException("The UiService is currently not available. Hierarchy: ".NlsNeutral() + typesHierarchy);
            }
        }

        public bool? DialogResult
        {
            get
            {
                // VerifyAccess throws when called from a thread other than the one owning the
                // dialog's Dispatcher.
                this.VerifyAccess();

                return _DialogResult;
            }
            set
            {
                this.VerifyAccess();
                // Only a real change starts the close sequence; any change, even from true to
                // false or back to null, calls OnDialogResultChanged.
                if (_DialogResult != value)
                {
                    _DialogResult = value;
                    OnDialogResultChanged();
                }
            }
        }

        public event EventHandler<DialogClosingEventArgs> DialogClosing;
        public event EventHandler DialogClosed;
        public event EventHandler<DialogOpeningEventArgs> DialogOpening;
        public event EventHandler DialogOpened;

        protected DialogState DialogState
        {
            get;
            private set;
        }

        public EmbeddedDialogBase()
        {
            // The dialog starts invisible at opacity 0 and stays so until the fade-in or
            // OnDialogOpened raises it.
            this.DialogState = DialogState.Initial;
            this.Loaded += EmbeddedDialog_Loaded;
            this.IsHitTestVisible = true;
            this.Opacity = 0;
        }

        private void EmbeddedDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // A result set before loading closes the dialog at once with no fade; if CloseDialog
            // already ran at that time, its Closed check makes this call do nothing.
            if (this.DialogResult != null)
            {
                this.CloseDialog();
                return;
            }

            this.DialogState = DialogState.Opening;
            EventHandler<DialogOpeningEventArgs> handler = this.DialogOpening;

            // A Duration without a TimeSpan (Automatic or Forever) or of zero length skips the
            // animation and opens at once; both paths raise DialogOpening first, with zero values
            // on the second.
            if (this.FadeInDuration.HasTimeSpan && (this.FadeInDuration.TimeSpan.Ticks > 0))
            {
                if (handler != null)
                {
                    handler(this, new DialogOpeningEventArgs(this.FadeInDelay, this.FadeInDuration));
                }

                this.DisposeFadeInAnimation();

                // Fades opacity from 0 to 1 after FadeInDelay; with the defaults that is 150 ms
                // starting immediately.
                this.FadeInAnimation = new DoubleAnimation(0d, 1d, this.FadeInDuration);
                this.FadeInAnimation.BeginTime = this.FadeInDelay;
                this.FadeInAnimation.Completed += this.FadeInAnimation_Completed;
                this.BeginAnimation(UIElement.OpacityProperty, this.FadeInAnimation);
            }
            else
            {
                if (handler != null)
                {
                    handler(this, new DialogOpeningEventArgs(TimeSpan.Zero, new Duration(TimeSpan.Zero)));
                }

                this.OnDialogOpened();
            }
        }

        protected virtual void FadeInAnimation_Completed(object sender, EventArgs e)
        {
            this.DisposeFadeInAnimation();

            // If a close already began, the state is no longer Opening and the dialog is not
            // marked opened.
            if (this.DialogState == DialogState.Opening)
            {
                this.OnDialogOpened();
            }
        }

        private void DisposeFadeInAnimation()
        {
            if (this.FadeInAnimation == null)
            {
                return;
            }
            this.FadeInAnimation.Completed -= FadeInAnimation_Completed;
            this.FadeInAnimation = null;
        }

        private void OnDialogOpened()
        {
            this.DisposeFadeInAnimation();

            this.DialogState = DialogState.Opened;
            // Forcing opacity to 1 covers the path where no fade-in ran and the dialog would
            // otherwise stay at 0.
            this.Opacity = 1;

            // A result set during opening turns the open into an animated close, so DialogOpened
            // and OnOpened are skipped for it.
            if (this.DialogResult != null)
            {
                this.CloseDialogAnimated();
                return;
            }

            EventHandler handler = this.DialogOpened;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

            this.OnOpened();
        }

        protected virtual void OnOpened()
        {
        }

        /// <summary>
        /// Derived classes may override the timing; by default it is 150 ms each way with no delay.
        /// </summary>
        protected virtual Duration FadeInDuration
        {
            get { return new Duration(new TimeSpan(0, 0, 0, 0, 150)); }
        }

        protected virtual Duration FadeOutDuration
        {
            get { return new Duration(new TimeSpan(0, 0, 0, 0, 150)); }
        }

        protected virtual TimeSpan FadeInDelay
        {
            get { return TimeSpan.Zero; }
        }

        private void OnDialogResultChanged()
        {
            this.DisposeFadeInAnimation();

            // A dialog still nearly invisible, such as opacity 0 before Loaded or at the very
            // start of its fade-in, closes without a fade-out; otherwise it fades out from where
            // it is.
            if (this.Opacity < 0.01)
            {
                this.CloseDialog();
                return;
            }

            this.CloseDialogAnimated();
        }

        internal void CloseDialog()
        {
            if (this.DialogState == DialogState.Closed)
            {
                return;
            }

            this.DialogState = DialogState.Closed;

            // With no result set, false is written to the field directly, bypassing the setter so
            // that no second close sequence starts.
            if (this._DialogResult == null)
            {
                this._DialogResult = false;
            }

            EventHandler handler = this.DialogClosed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

            this.OnClosed();
        }

        private void CloseDialogAnimated()
        {
            // Repeated close requests during the fade-out or after closing are ignored.
            if ((this.DialogState == DialogState.Closing) || (this.DialogState == DialogState.Closed))
            {
                return;
            }

            this.DialogState = DialogState.Closing;

            EventHandler<DialogClosingEventArgs> handler = this.DialogClosing;
            if (handler != null)
            {
                handler(this, new DialogClosingEventArgs(this.FadeOutDuration));
            }

            this.DisposeFadeOutAnimation();
            // Starts from the current opacity, so a dialog at 0.4 in the middle of its fade-in
            // still takes the full FadeOutDuration to reach 0.
            this.FadeOutAnimation = new DoubleAnimation(this.Opacity, 0, this.FadeOutDuration);
            this.FadeOutAnimation.Completed += this.FadeOutAnimation_Completed;
            this.BeginAnimation(UIElement.OpacityProperty, this.FadeOutAnimation);
        }

        private void FadeOutAnimation_Completed(object sender, EventArgs e)
        {
            this.DisposeFadeInAnimation();

            // CloseDialog runs only if nothing else closed the dialog while the fade-out was
            // running.
            if (this.DialogState == DialogState.Closing)
            {
                this.CloseDialog();
            }
        }

        private void DisposeFadeOutAnimation()
        {
            if (this.FadeOutAnimation == null)
            {
                return;
            }
            this.FadeOutAnimation.Completed -= this.FadeOutAnimation_Completed;
            this.FadeOutAnimation = null;
        }

        protected virtual void OnClosed()
        {
        }

        protected internal virtual bool OnWindowClosing()
        {
            // Treats closing of the hosting window as a cancel: the result becomes false, which
            // starts the close sequence unless a result was already set.
            this.DialogResult = false;

            return true;
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);

            // Runs each time the dialog gets a new visual parent, for its Background and
            // BorderBrush properties.
            this.ReEvaluateFindAncestorBindings(Control.BackgroundProperty, false);
            this.ReEvaluateFindAncestorBindings(Control.BorderBrushProperty, false);
        }

        private bool? _DialogResult;
        /// <summary>
        /// Hold the running animations, or null when none is running, so their Completed handlers
        /// can be detached when a newer step supersedes them.
        /// </summary>
        private DoubleAnimation FadeInAnimation;
        private DoubleAnimation FadeOutAnimation;

        /// <summary>
        /// Carries the FadeOutDuration the dialog is about to animate with.
        /// </summary>
        public class DialogClosingEventArgs : EventArgs
        {
            public Duration FadeOutDuration { get; }

            public DialogClosingEventArgs(Duration fadeOutDuration)
            {
                this.FadeOutDuration = fadeOutDuration;
            }
        }

        /// <summary>
        /// Carries the delay and duration of the fade-in about to start, or zero for both when no
        /// fade-in runs.
        /// </summary>
        public class DialogOpeningEventArgs : EventArgs
        {
            public TimeSpan FadeInDelay { get; }

            public Duration FadeInDuration { get; }

            public DialogOpeningEventArgs(TimeSpan fadeInDelay, Duration fadeInDuration)
            {
                this.FadeInDelay = fadeInDelay;
                this.FadeInDuration = fadeInDuration;
            }
        }
    }
}
