/*
 * Shows a title and a block of plain text in a ribbon window that is its own data context, so the
 * markup binds to WindowTitle and PlainText. Both values are set in the constructor before
 * InitializeComponent, so bindings find them in place when the markup loads.
 */
using System.Windows;
using Fluent;

namespace RENVETIX.ElsaTia.ApplicationModules.SPSSExport
{
    /// <summary>
    /// Interaction logic for PlainTextViewWindow.xaml
    /// </summary>
    public partial class PlainTextViewWindow : RibbonWindow
    {
        public PlainTextViewWindow(string title, string text)
        {
            WindowTitle = title;
            DataContext = this;
            PlainText = text;
            InitializeComponent();
        }

        /// <summary>
        /// Both properties default to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty WindowTitleProperty = DependencyProperty.Register(
            nameof(WindowTitle), typeof(string), typeof(PlainTextViewWindow), new PropertyMetadata(string.Empty));

        public string WindowTitle
        {
            get => (string)GetValue(WindowTitleProperty);
            set => SetValue(WindowTitleProperty, value);
        }

        public static readonly DependencyProperty PlainTextProperty = DependencyProperty.Register(
            nameof(PlainText), typeof(string), typeof(PlainTextViewWindow), new PropertyMetadata(string.Empty));

        public string PlainText
        {
            get => (string)GetValue(PlainTextProperty);
            set => SetValue(PlainTextProperty, value);
        }
    }
}
