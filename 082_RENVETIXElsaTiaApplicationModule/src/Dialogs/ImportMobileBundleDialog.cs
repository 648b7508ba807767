using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;

/// <summary>
/// Content of the dialog that imports a project from a tablet or phone bundle: it opens the
/// bundle named by <see cref="SetFilename"/> and shows its file name, or why it can't be read.
/// The import is accepted only while the bundle is open.
/// </summary>
public class ImportMobileBundleDialog : DialogContentUserControl
{
    private readonly TextBlock FilenameText = new TextBlock { TextWrapping = TextWrapping.Wrap };

    private readonly TextBlock ValidationErrorText = new TextBlock { TextWrapping = TextWrapping.Wrap, Visibility = Visibility.Collapsed };

    private IUiService UiService { get; }

    private ApplicationUiSession AppUiSession { get; }

    public ImportMobileBundleDialog(IUiService service, ApplicationUiSession appUiSession)
    {
        UiService = service;
        AppUiSession = appUiSession;
        var panel = new StackPanel { Margin = new Thickness(8) };
        panel.Children.Add(FilenameText);
        panel.Children.Add(ValidationErrorText);
        Content = panel;
    }

    /// <summary>
    /// The opened bundle; null while no readable bundle is chosen. The caller disposes it.
    /// </summary>
    public MobileTransferProject ProjectInfo { get; private set; }

    /// <summary>
    /// Opens the bundle at <paramref name="filename"/>, releasing one opened before.
    /// </summary>
    public void SetFilename(string filename)
    {
        ProjectInfo?.Dispose();
        ProjectInfo = string.IsNullOrEmpty(filename) ? null : MobileTransferProject.On(filename);
        FilenameText.Text = filename ?? string.Empty;
        ValidateMobileProjectFilename(filename);
    }

    private void ValidateMobileProjectFilename(string filename)
    {
        if (ProjectInfo == null)
        {
            ValidationErrorText.Text = string.IsNullOrEmpty(filename)
                ? UiStrings.ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text
                : UiStrings.ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text2;
            ValidationErrorText.Visibility = Visibility.Visible;
        }
        else
        {
            ValidationErrorText.Visibility = Visibility.Collapsed;
        }

        EnableDisableAcceptButton(ProjectInfo != null);
    }
}
