/*
 * A user control that exposes its hosting session as a bindable dependency property and binds to
 * itself.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public class BackstageControl : UserControl
    {
        /// <summary>
        /// There is no default value and no change callback, so Session stays null until it is set.
        /// </summary>
        public static readonly DependencyProperty SessionProperty = DependencyProperty.Register("Session",
            typeof(ProjectUiSession), typeof(BackstageControl), new PropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// With the control as its own DataContext, its content can bind directly to Session and
        /// its members.
        /// </summary>
        public BackstageControl() => DataContext = this;

        /// <summary>
        ///     Gets or sets the hosting <see cref="ProjectUiSession" />
        /// </summary>
        public ProjectUiSession Session
        {
            get => (ProjectUiSession)GetValue(SessionProperty);
            set => SetValue(SessionProperty, value);
        }
    }
}
