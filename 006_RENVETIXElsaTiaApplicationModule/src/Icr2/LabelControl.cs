using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2
{
    /// <summary>
    /// A heading of the printed agreement report: an optional image, the text, and a
    /// "(continued)" note that the printer shows when the block goes on on a new page.
    /// </summary>
    public class LabelControl : UserControl
    {
        /// <summary>
        /// A heading with an image.
        /// </summary>
        public LabelControl(string text, ImageSource image)
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            if (image != null)
            {
                panel.Children.Add(new Image { Source = image, Width = 16, Height = 16, Margin = new Thickness(0, 0, 4, 0) });
            }

            panel.Children.Add(new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center });
            ContinuationText = new TextBlock { Visibility = Visibility.Collapsed, Margin = new Thickness(4, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center };
            panel.Children.Add(ContinuationText);
            Content = panel;
        }

        /// <summary>
        /// The heading of a document.
        /// </summary>
        public LabelControl(DocumentBase document)
            : this(document.ToString(), null)
        {
        }

        /// <summary>
        /// The note shown after the text on a continuation page; collapsed at first.
        /// </summary>
        public TextBlock ContinuationText { get; }
    }
}
