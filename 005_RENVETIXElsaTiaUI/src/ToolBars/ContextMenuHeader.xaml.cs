/*
 * Adds a string Header dependency property, defaulting to an empty string, to a Separator, so that
 * a context menu can show a labelled dividing line.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public partial class ContextMenuHeader : Separator
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(ContextMenuHeader), new PropertyMetadata(string.Empty));

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }
}
