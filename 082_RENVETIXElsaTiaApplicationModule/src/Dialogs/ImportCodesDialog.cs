using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Asks for the Excel file that codes are imported from, whether its first line is skipped and
    /// how codes that exist already are merged. The caller reads the choices after the dialog closes.
    /// </summary>
    public class ImportCodesDialog : DialogContentUserControl
    {
        private readonly IUiService UiService;
        private readonly TextBox FileBox;
        private readonly CheckBox IgnoreFirstLineBox;
        private readonly CheckBox OverwriteBox;

        /// <summary>
        /// Builds the file box with its browse button, the first-line option and the merge strategy.
        /// </summary>
        public ImportCodesDialog(ProjectSession session, IUiService uiService)
        {
            UiService = uiService;
            FileBox = new TextBox { MinWidth = 320, Margin = new Thickness(0, 0, 4, 0) };
            FileBox.TextChanged += (sender, e) => EnableDisableAcceptButton(!string.IsNullOrWhiteSpace(FileBox.Text));
            var browseButton = new Button { Content = "...", MinWidth = 32 };
            browseButton.Click += (sender, e) => Browse();
            var filePanel = new DockPanel();
            DockPanel.SetDock(browseButton, Dock.Right);
            filePanel.Children.Add(browseButton);
            filePanel.Children.Add(FileBox);

            IgnoreFirstLineBox = new CheckBox { Content = UiStrings.ImportCodesDialog__My_data_contains_headers.UiString().ToString(), Margin = new Thickness(0, 8, 0, 0) };
            OverwriteBox = new CheckBox { Content = UiStrings.ImportCodesDialog__Overwrite_existing_code_attributes.UiString().ToString(), Margin = new Thickness(0, 8, 0, 0) };

            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(filePanel);
            panel.Children.Add(IgnoreFirstLineBox);
            panel.Children.Add(OverwriteBox);
            Content = panel;
            Loaded += (sender, e) => EnableDisableAcceptButton(false);
        }

        /// <summary>
        /// The path of the Excel file to import.
        /// </summary>
        public string CodesImportFilename => FileBox.Text;

        /// <summary>
        /// Whether the first line of the sheet is skipped: the data contains headers.
        /// </summary>
        public bool IgnoreFirstLine => IgnoreFirstLineBox.IsChecked == true;

        /// <summary>
        /// How codes that the project holds already are merged: their attributes overwritten, or kept.
        /// </summary>
        public MergeStrategy MergeStrategy => OverwriteBox.IsChecked == true ? MergeStrategy.Override : MergeStrategy.Standard;

        private void Browse()
        {
            var fileName = UiService.AskForOpenFileName(new OpenFilennameParameters
            {
                DialogTitle = I18N.UiStrings.ImportCodesDialog__Select_ExportFile__parameters__DialogTitle.UiString(),
                DefaultExtension = "xlsx".NlsNeutral(),
                FileTypeFilter = I18N.UiStrings.ImportCodesDialog__Select_ExportFile__filter.UiString()
            });
            if (!string.IsNullOrEmpty(fileName))
            {
                FileBox.Text = fileName;
            }
        }
    }
}
