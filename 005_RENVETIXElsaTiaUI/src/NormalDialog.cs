/*
 * Base for dialogs that a parent Window hosts rather than ones embedded with a fade animation.
 * Unlike EmbeddedDialogBase it runs no open or close sequence: setting DialogResult to a new value
 * only raises DialogResultChanged, and subscribers decide what follows. Layout hints (close
 * button, default width and height, resizability) are exposed as dependency properties.
 * RegisterForClose links the parent window's Closed event to the overridable DialogClosed.
 */
namespace RENVETIX.ElsaTia.UI
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using RENVETIX.ElsaTia.Common;

    /// <summary>
    /// NormalDialog for implementing dialogs which are displayed as desktop window
    /// </summary>
    public abstract class NormalDialog : UserControl, IItemWithHelp
    {
        public event EventHandler DialogResultChanged;

        private bool? _DialogResult;

        protected NormalDialog()
        {
        }

        public IUiService UiService
        {
            get
            {
                // Finds the nearest IUiServiceHost from the dialog upward; unlike
                // EmbeddedDialogBase, the exception message does not list the visited types.
                for (DependencyObject element = this; element != null; element = VisualTreeHelper.GetParent(element))
                {
                    IUiServiceHost host = element as IUiServiceHost;
                    if (host != null)
                    {
                        return host.UiService;
                    }
                }

                throw new InvalidOperationException("The UiService is currently not available.".NlsNeutral());
            }
        }

        public bool? DialogResult
        {
            get
            {
                // VerifyAccess throws when called off the dialog's Dispatcher thread.
                this.VerifyAccess();
                return _DialogResult;
            }
            set
            {
                this.VerifyAccess();

                // Assigning the current value again raises no event; any other change, including
                // back to null, raises DialogResultChanged once.
                if (_DialogResult != value)
                {
                    _DialogResult = value;
                    OnDialogResultChanged();
                }
            }
        }

        public static readonly DependencyProperty ShowCloseButtonProperty =
            DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(NormalDialog), new PropertyMetadata(true));

        /// <summary>
        /// Width and height default to NaN rather than a number, while ShowCloseButton and
        /// CanResize default to true.
        /// </summary>
        public static readonly DependencyProperty DefaultDialogWidthProperty =
            DependencyProperty.Register("DefaultDialogWidth", typeof(double), typeof(NormalDialog), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty DefaultDialogHeightProperty =
            DependencyProperty.Register(
            "DefaultDialogHeight", typeof(double), typeof(NormalDialog), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty CanResizeProperty =
            DependencyProperty.Register(
                                        "CanResize", typeof(bool), typeof(NormalDialog), new PropertyMetadata(true));
        public bool ShowCloseButton
        {
            get { return (bool)this.GetValue(ShowCloseButtonProperty); }
            set { this.SetValue(ShowCloseButtonProperty, value); }
        }

        public double DefaultDialogWidth
        {
            get { return (double)this.GetValue(DefaultDialogWidthProperty); }
            set { this.SetValue(DefaultDialogWidthProperty, value); }
        }
        public double DefaultDialogHeight
        {
            get { return (double)this.GetValue(DefaultDialogHeightProperty); }
            set { this.SetValue(DefaultDialogHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can resize].
        /// </summary>
        /// <value>
        /// <c>true</c> if [can resize]; otherwise, <c>false</c>.
        /// </value>
        public bool CanResize
        {
            get { return (bool)this.GetValue(CanResizeProperty); }
            set { this.SetValue(CanResizeProperty, value); }
        }

        /// <summary>
        /// When overriden in derived class, this should return a Topic ID 
        /// for a help topic for the item.
        /// </summary>
        public virtual string GetHelpTopic()
        {
            // Unless overridden, every dialog reports HelpIdHelper.Ignore as its topic.
            return HelpIdHelper.Ignore;
        }

        /// <summary>
        /// Raises the <see cref="DialogResultChanged"/> event.
        /// </summary>
        private void OnDialogResultChanged()
        {
            // The null-conditional invoke makes a change with no subscribers a no-op.
            this.DialogResultChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Registers the dialog window shell for close.
        /// </summary>
        /// <param name="parent">The parent window.</param>
        internal void RegisterForClose(Window parent)
        {
            // parent must not be null; each call adds another subscription, so registering twice
            // calls DialogClosed twice when the window closes.
            parent.Closed += this.DialogClosed;
        }

        /// <summary>
        /// Call base method first!
        /// </summary>
        protected virtual void DialogClosed(object sender, EventArgs e)
        {

        }
    }
}
