/*
 * Describes one toolbar entry by name, with a flag that marks it as a separator. It also holds the
 * settings that say whether the entry's visibility is switched, and by which property name.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public class ToolbarItem : DependencyObject
    {
        public static readonly DependencyProperty NameProperty =
                DependencyProperty.Register("Name", typeof(string), typeof(ToolbarItem),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty IsSeparatorProperty =
                DependencyProperty.Register("IsSeparator", typeof(bool), typeof(ToolbarItem),
                new PropertyMetadata(false));


        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        public bool IsSeparator
        {
            get { return (bool)GetValue(IsSeparatorProperty); }
            set { SetValue(IsSeparatorProperty, value); }
        }

        /// <summary>
        /// These two are plain properties rather than dependency properties, so they can't be
        /// binding targets; the property name defaults to an empty string.
        /// </summary>
        public bool RequiresVisibilityChange { get; set; }
        public string VisibilityPropertyName { get; set; } = "";
    }
}
