// Stand-in for the TaskDialog interop library's TaskDialog (namespace TaskDialogInterop), shown as a plain WPF window.
namespace TaskDialogInterop
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Shows task dialogs: a main instruction, text, details to expand, a button for each command
    /// and a verification check box, in a plain modal WPF window.
    /// </summary>
    public static class TaskDialog
    {
        /// <summary>
        /// Shows the dialog modally and returns how the user closed it. Without
        /// <see cref="TaskDialogOptions.AllowDialogCancellation"/> the window closes only through a
        /// command button.
        /// </summary>
        public static TaskDialogResult Show(TaskDialogOptions options)
        {
            var result = new TaskDialogResult { Result = TaskDialogSimpleResult.Cancel };
            var panel = new StackPanel { Margin = new Thickness(16) };
            var window = new Window
            {
                Title = options.Title ?? string.Empty,
                Content = panel,
                SizeToContent = SizeToContent.WidthAndHeight,
                MaxWidth = 560,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = Application.Current?.MainWindow is not { IsVisible: true },
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };
            if (Application.Current?.MainWindow is { IsVisible: true } owner && owner != window)
            {
                window.Owner = owner;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            if (!string.IsNullOrEmpty(options.MainInstruction))
                panel.Children.Add(new TextBlock
                {
                    Text = options.MainInstruction,
                    FontSize = 16,
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(0, 0, 0, 8),
                });
            if (!string.IsNullOrEmpty(options.Content))
                panel.Children.Add(new TextBlock { Text = options.Content, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 8) });
            if (!string.IsNullOrEmpty(options.ExpandedInfo))
                panel.Children.Add(new Expander
                {
                    Header = "Details",
                    Content = new TextBlock { Text = options.ExpandedInfo, TextWrapping = TextWrapping.Wrap },
                    Margin = new Thickness(0, 0, 0, 8),
                });

            string[] commands = options.CommandButtons ?? new string[0];
            for (int i = 0; i < commands.Length; i++)
            {
                int index = i;
                string[] lines = (commands[i] ?? string.Empty).Split('\n');
                var caption = new StackPanel();
                caption.Children.Add(new TextBlock { Text = lines[0], FontWeight = FontWeights.SemiBold });
                if (lines.Length > 1)
                    caption.Children.Add(new TextBlock { Text = string.Join("\n", lines.Skip(1)), TextWrapping = TextWrapping.Wrap });
                var button = new Button
                {
                    Content = caption,
                    HorizontalContentAlignment = HorizontalAlignment.Left,
                    Padding = new Thickness(8, 4, 8, 4),
                    Margin = new Thickness(0, 0, 0, 6),
                    IsDefault = i == 0,
                };
                button.Click += (s, e) =>
                {
                    result.Result = TaskDialogSimpleResult.Command;
                    result.CommandButtonResult = index;
                    window.DialogResult = true;
                };
                panel.Children.Add(button);
            }

            CheckBox verification = null;
            if (!string.IsNullOrEmpty(options.VerificationText))
            {
                verification = new CheckBox { Content = options.VerificationText, Margin = new Thickness(0, 6, 0, 0) };
                panel.Children.Add(verification);
            }

            window.Closing += (s, e) =>
            {
                if (result.Result != TaskDialogSimpleResult.Command && !options.AllowDialogCancellation)
                    e.Cancel = true;
            };
            window.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape && options.AllowDialogCancellation)
                    window.Close();
            };

            window.ShowDialog();
            result.VerificationChecked = verification?.IsChecked;
            return result;
        }
    }
}
