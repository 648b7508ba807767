using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Xml;

namespace RENVETIX.ElsaTia.BootstrapperApp.View
{
    /// <summary>
    /// This class introduces a pseudo "DependencyProperty" called "SingleInline" to
    /// the TextBlock, which enables binding against a single Inline element.
    /// This can be used to display formatted text in a bound TextBlock for example.
    /// </summary>
    public class BindableTextBlock : TextBlock
    {
        public static readonly DependencyProperty SingleInlineProperty =
            DependencyProperty.Register("SingleInline", typeof(Inline), typeof(BindableTextBlock), new PropertyMetadata(null, SingleInlineChanged));

        public Inline SingleInline
        {
            get { return (Inline)GetValue(SingleInlineProperty); }
            set { SetValue(SingleInlineProperty, value); }
        }
        private static void SingleInlineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BindableTextBlock)d).SingleInlineChanged((Inline)e.OldValue, (Inline)e.NewValue);
        }
        /// <summary>
        /// The old content is always cleared first, so a null value leaves the block empty.
        /// </summary>
        private void SingleInlineChanged(Inline oldValue, Inline newValue)
        {
            Inlines.Clear();
            if (newValue != null)
            {
                // workaround for "Specified element is already the logical child of another element. Disconnect it first."
                if (newValue.Parent == null)
                {
                    Inlines.Add(newValue);
                }
                else
                {
                    // Create a deep copy of an existing element
                    // see http://stackoverflow.com/a/19937310
                    try
                    {
                        // A XAML save and load round-trip produces a detached deep copy; if it
                        // throws, the block stays empty.
                        var inlineCopy = (Inline)XamlReader.Load(XmlReader.Create(new StringReader(XamlWriter.Save(newValue))));
                        Inlines.Add(inlineCopy);
                    }
                    catch (Exception)
                    {
                        // Invalid input string
                    }
                }
            }
        }

        public BindableTextBlock()
            : base()
        {
        }

        public BindableTextBlock(Inline inline)
            : base()
        {
            // Setting the value through the dependency property runs SingleInlineChanged, so the
            // inline is added just as a binding would add it.
            SingleInline = inline;
        }
    }
}
