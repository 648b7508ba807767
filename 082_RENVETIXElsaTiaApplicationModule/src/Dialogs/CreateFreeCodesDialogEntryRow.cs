using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// One row of the CreateFreeCodesDialog: a name box and a button that deletes the row.
    /// </summary>
    public class CreateFreeCodesDialogEntryRow : UserControl
    {
        private readonly CreateFreeCodesDialog _Owner;

        /// <summary>
        /// Raised when the delete button of the row is clicked; the sender is the row.
        /// </summary>
        public event RoutedEventHandler DeleteClicked;

        public CreateFreeCodesDialogEntryRow(CreateFreeCodesDialog owner)
        {
            _Owner = owner;

            CodeName = new TextBox { VerticalContentAlignment = VerticalAlignment.Center };
            DeleteButton = new Button { Content = "\u2715".NlsNeutral(), Width = 24, Margin = new Thickness(6, 0, 0, 0) };
            DeleteButton.Click += (sender, e) => DeleteClicked?.Invoke(this, e);

            var panel = new DockPanel();
            DockPanel.SetDock(DeleteButton, Dock.Right);
            panel.Children.Add(DeleteButton);
            panel.Children.Add(CodeName);
            Content = panel;

            CodeName.GotKeyboardFocus += (sender, e) => _Owner.EntryRow_GotFocus(this);
        }

        /// <summary>
        /// The name entered in the row.
        /// </summary>
        public TextBox CodeName { get; }

        public Button DeleteButton { get; }

        /// <summary>
        /// The trimmed name; empty when nothing was entered.
        /// </summary>
        public string EnteredName => (CodeName.Text ?? string.Empty).Trim();
    }
}
