// Stand-in for MdXaml's MarkdownScrollViewer and ClickAction.
namespace MdXaml
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// What a click on a link in a <see cref="MarkdownScrollViewer"/> does.
    /// </summary>
    public enum ClickAction
    {
        /// <summary>Nothing: the link's command is left to the viewer's user.</summary>
        None,
        /// <summary>An absolute link target opens in the system's browser (or mail program).</summary>
        OpenBrowser,
    }

    /// <summary>
    /// A FlowDocumentScrollViewer that shows the document made of its <see cref="Markdown"/> text.
    /// </summary>
    public class MarkdownScrollViewer : FlowDocumentScrollViewer
    {
        /// <summary>The Markdown text shown.</summary>
        public static readonly DependencyProperty MarkdownProperty = DependencyProperty.Register(
            nameof(Markdown), typeof(string), typeof(MarkdownScrollViewer),
            new PropertyMetadata(null, (d, e) => ((MarkdownScrollViewer)d).Document = new Markdown().Transform((string)e.NewValue)));

        /// <summary>What a click on a link does.</summary>
        public static readonly DependencyProperty ClickActionProperty = DependencyProperty.Register(
            nameof(ClickAction), typeof(ClickAction), typeof(MarkdownScrollViewer), new PropertyMetadata(ClickAction.None));

        public MarkdownScrollViewer()
        {
            CommandBindings.Add(new CommandBinding(NavigationCommands.GoToPage, OnGoToPage, OnCanGoToPage));
        }

        /// <summary>The Markdown text shown; setting it replaces the document.</summary>
        public string Markdown
        {
            get => (string)GetValue(MarkdownProperty);
            set => SetValue(MarkdownProperty, value);
        }

        /// <summary>What a click on a link does.</summary>
        public ClickAction ClickAction
        {
            get => (ClickAction)GetValue(ClickActionProperty);
            set => SetValue(ClickActionProperty, value);
        }

        private void OnCanGoToPage(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnGoToPage(object sender, ExecutedRoutedEventArgs e)
        {
            if (ClickAction != ClickAction.OpenBrowser)
                return;
            if (e.Parameter is string url && Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
                Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
        }
    }
}
