using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Asks for the new name of a relation type; the field starts with the current name and the
    /// dialog cannot be accepted while it is empty.
    /// </summary>
    public class RenameRelationTypeDialog : DialogContentUserControl
    {
        private readonly TextBox NameField;
        private readonly TextBlock ValidationText;

        /// <summary>
        /// Shows the name of the given relation type for editing.
        /// </summary>
        public RenameRelationTypeDialog(RelationType relationType)
        {
            NameField = new TextBox { Text = relationType?.Name ?? string.Empty, Margin = new Thickness(8, 8, 8, 4) };
            ValidationText = new TextBlock
            {
                Foreground = Brushes.Red,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(8, 0, 8, 8),
                Visibility = Visibility.Collapsed
            };
            NameField.TextChanged += (sender, e) => Validate();

            var panel = new StackPanel();
            panel.Children.Add(NameField);
            panel.Children.Add(ValidationText);
            Content = panel;
            Loaded += (sender, e) =>
            {
                NameField.Focus();
                NameField.SelectAll();
                Validate();
            };
        }

        /// <summary>
        /// The name as entered, without surrounding blanks.
        /// </summary>
        public string RelationTypeName => NameField.Text?.Trim() ?? string.Empty;

        private void Validate()
        {
            bool valid = RelationTypeName.Length > 0;
            ValidationText.Text = valid ? string.Empty : I18N.UiStrings.RenameRelationTypeDialog__Validate__errorText2;
            ValidationText.Visibility = valid ? Visibility.Collapsed : Visibility.Visible;
            EnableDisableAcceptButton(valid);
        }
    }
}
