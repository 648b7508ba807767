/*
 * Hosts the simple list report in a dialog whose data context is the view model. The Save button
 * of a ButtonsControl is wired to the view model's Save through RegisterCustomEvents and
 * DeRegisterCustomEvents. The IInterfaceAbstraction members pass file-name prompts, error messages
 * and IO exception handling on to the UI service given at construction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport.Views;

/// <summary>
/// Interaction logic for SimpleListReportDialog.xaml
/// </summary>
public partial class SimpleListReportDialog : DialogContentUserControl, IInterfaceAbstraction
{
    private readonly SimpleListReportViewModel ViewModel;

    private UI.IUiService UiService;

    public SimpleListReportDialog(UI.IUiService uiService)
    {
        InitializeComponent();

        UiService = uiService;
    }

    public SimpleListReportDialog(UI.IUiService uiService, SimpleListReportViewModel viewModel)
    {
        UiService = uiService;
        ViewModel = viewModel;
        // The data context is set before InitializeComponent, so bindings created while the XAML
        // loads already find the view model.
        DataContext = viewModel;

        InitializeComponent();
    }

    public override void RegisterCustomEvents(IDialogButtonsClick buttonModel)
    {
        // Only a ButtonsControl exposes SaveButtonPressed, so other button models are left
        // unhooked.
        if (buttonModel is ButtonsControl ctrl)
        {
            ctrl.SaveButtonPressed += SavePressed;
        }
    }

    public override void DeRegisterCustomEvents(IDialogButtonsClick buttonModel)
    {
        if (buttonModel is ButtonsControl ctrl)
        {
            ctrl.SaveButtonPressed -= SavePressed;
        }
    }

    private void SavePressed()
    {
        // Reads DataContext rather than the ViewModel field, and saves only while the view model
        // reports IsSaveAvailable.
        if (DataContext is SimpleListReportViewModel viewModel && viewModel.IsSaveAvailable)
        {
            viewModel.Save();
        }
    }

    public void CloseDialog(bool result)
    {
        AcceptDialog();
    }

    public string GetReportFilename(UI.SaveFilenNameParameters saveParams)
    {
        return UiService.AskForSaveFileName(saveParams);
    }

    public void Error(UiString message, UiString title)
    {
        UiService.Error(message, title);
    }

    public bool HandleIOExceptions(Exception exception, UI.ExceptionInformation info)
    {
        return UiService.HandleIOExceptions(exception, info);
    }

    private void SimpleListReportDialog_Loaded(object sender, RoutedEventArgs e)
    {
        // The handler removes itself, so focus moves to the issues list only on the first load.
        Loaded -= SimpleListReportDialog_Loaded;

        IssuesList.Focus();
        Keyboard.Focus(IssuesList);
    }
}
