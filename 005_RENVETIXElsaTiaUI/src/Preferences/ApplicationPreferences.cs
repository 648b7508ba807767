using System.Windows;

namespace RENVETIX.ElsaTia.UI.Preferences
{
    /// <summary>
    /// Root of an application preferences tree. Its entries are shown in the application's
    /// preferences and, unless marked with <see cref="NotVisibleOnProjectBackstageProperty"/>, on
    /// a project's backstage too.
    /// </summary>
    public partial class ApplicationPreferences : PreferencesBase
    {
        /// <summary>
        /// Attached to a category, group, item or separator: true keeps it out of the preferences
        /// that a project's backstage shows.
        /// </summary>
        public static readonly DependencyProperty NotVisibleOnProjectBackstageProperty =
            DependencyProperty.RegisterAttached("NotVisibleOnProjectBackstage", typeof(bool), typeof(ApplicationPreferences), new PropertyMetadata(false));

        /// <summary>Whether <paramref name="element"/> is kept off a project's backstage.</summary>
        public static bool GetNotVisibleOnProjectBackstage(DependencyObject element)
        {
            return (bool)element.GetValue(NotVisibleOnProjectBackstageProperty);
        }

        /// <summary>Sets whether <paramref name="element"/> is kept off a project's backstage.</summary>
        public static void SetNotVisibleOnProjectBackstage(DependencyObject element, bool value)
        {
            element.SetValue(NotVisibleOnProjectBackstageProperty, value);
        }

        /// <summary>Initializes a new instance of the <see cref="ApplicationPreferences"/> class.</summary>
        public ApplicationPreferences()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="ApplicationPreferences"/> class.</summary>
        /// <param name="uiService">The user interface service.</param>
        public ApplicationPreferences(IUiService uiService)
            : base(uiService)
        {
        }
    }
}
