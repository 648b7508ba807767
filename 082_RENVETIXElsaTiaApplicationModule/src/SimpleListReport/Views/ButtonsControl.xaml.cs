/*
 * Supplies a dialog's Save and Close buttons as commands bound to the control itself. Save raises
 * the internal SaveButtonPressed event, which the owning dialog subscribes to. Close reports
 * MessageResult.No through ButtonClicked.
 */
using System;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport.Views;

/// <summary>
/// Interaction logic for ButtonsControl.xaml
/// </summary>
public partial class ButtonsControl : UserControl, IDialogButtonsClick
{
    internal delegate void SaveButtonPressedDelegate();

    internal event SaveButtonPressedDelegate SaveButtonPressed;

    public event EventHandler<MessageResult> ButtonClicked;

    /// <summary>
    /// Attempt to make sure everything happens only once per click.
    /// </summary>
    protected bool IsButtonPressed { get; set; }

    public ButtonsControl()
    {
        InitializeComponent();

        DataContext = this;

        // Both commands share one CanExecute check, so IsButtonPressed enables or disables them
        // together.
        SaveButtonCommand = new(ClickOnButton_CanExecute, SaveButton_Execute);
        CloseButtonCommand = new(ClickOnButton_CanExecute, CloseButton_Execute);
    }

    protected virtual bool ClickOnButton_CanExecute()
    {
        return IsButtonPressed == false;
    }

    public GenericCommand SaveButtonCommand { get; set; }

    private void SaveButton_Execute()
    {
        // Save does not raise ButtonClicked, so pressing it does not by itself produce a
        // MessageResult.
        SaveButtonPressed?.Invoke();
    }

    public GenericCommand CloseButtonCommand { get; set; }

    private void CloseButton_Execute()
    {
        ButtonClicked?.Invoke(this, MessageResult.No);
    }
}
