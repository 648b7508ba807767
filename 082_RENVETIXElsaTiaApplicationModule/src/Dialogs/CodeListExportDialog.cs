using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Asks for the Excel file that codes are exported to, whether a header line is written and
    /// whether the file is opened in Excel. The caller reads the choices after the dialog closes.
    /// </summary>
    public class CodeListExportDialog : DialogContentUserControl
    {
        private readonly IUiService UiService;
        private readonly TextBox FileBox;
        private readonly CheckBox WriteHeaderBox;
        private readonly CheckBox OpenInExcelBox;

        /// <summary>
        /// Builds the file box with its browse button and the two options.
        /// </summary>
        public CodeListExportDialog(ProjectSession session, IUiService uiService)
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

            WriteHeaderBox = new CheckBox { Content = UiStrings.CodeListExportDialog__Include_headers.UiString().ToString(), IsChecked = true, Margin = new Thickness(0, 8, 0, 0) };
            OpenInExcelBox = new CheckBox { Content = UiStrings.CodeListExportDialog__Open_code_list_in_Excel〳Period〵.UiString().ToString(), Margin = new Thickness(0, 8, 0, 0) };

            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(filePanel);
            panel.Children.Add(WriteHeaderBox);
            panel.Children.Add(OpenInExcelBox);
            Content = panel;
            Loaded += (sender, e) => EnableDisableAcceptButton(false);
        }

        /// <summary>
        /// The path of the Excel file to write.
        /// </summary>
        public string CodesExportFilename => FileBox.Text;

        /// <summary>
        /// Whether a header line is written first.
        /// </summary>
        public bool WriteHeader => WriteHeaderBox.IsChecked == true;

        /// <summary>
        /// Whether the written file is opened in Excel.
        /// </summary>
        public bool OpenInExcel => OpenInExcelBox.IsChecked == true;

        private void Browse()
        {
            var fileName = UiService.AskForSaveFileName(new SaveFilenNameParameters
            {
                DialogTitle = I18N.UiStrings.CodeListExportDialog__Select_ExportFile__parameters__DialogTitle.UiString(),
                DefaultExtension = "xlsx".NlsNeutral(),
                FileTypeFilter = I18N.UiStrings.CodeListExportDialog__Select_ExportFile__filter.UiString()
            });
            if (!string.IsNullOrEmpty(fileName))
            {
                FileBox.Text = fileName;
            }
        }
    }
}
