/*
 * Editable Fluent combo box that turns its text into a font size and passes it to a bound
 * ICommand. The text is parsed with the current culture into a SizeInformation, tagged with the
 * action that triggered it: Enter in the template's text box, closing the drop-down, or losing
 * focus. Its Size is null when parsing fails. The same command's CanExecute, asked with the
 * Unknown reason, drives IsEnabled. It is asked again whenever the command is replaced or raises
 * CanExecuteChanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor;

using static RENVETIX.ElsaTia.Common.StringExtensions;

public class FontSizeComboBox : Fluent.ComboBox
{
    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.Register(
            "Command",
            typeof(ICommand),
            typeof(FontSizeComboBox),
            new PropertyMetadata(null, CommandChanged));

    public ICommand Command
    {
        set { SetValue(CommandProperty, value); }
        get { return (ICommand)GetValue(CommandProperty); }
    }

    private static void CommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((FontSizeComboBox)d).CommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue);
    }

    /// <summary>
    /// Moving the handler from the old command to the new one stops a replaced command from still
    /// toggling IsEnabled through its events.
    /// </summary>
    private void CommandChanged(ICommand oldValue, ICommand newValue)
    {
        if (oldValue != null)
        {
            oldValue.CanExecuteChanged -= OnCommandCanExecuteChanged;
        }

        if (newValue != null)
        {
            newValue.CanExecuteChanged += OnCommandCanExecuteChanged;
        }

        // Re-evaluates at once so IsEnabled matches the new command without waiting for its event;
        // setting the command to null re-enables the box.
        OnCommandCanExecuteChanged(this, EventArgs.Empty);
    }

    private void OnCommandCanExecuteChanged(object sender, EventArgs e)
    {
        // With no command the box stays enabled; otherwise enabled follows CanExecute for whatever
        // size the text currently holds.
        IsEnabled = Command?.CanExecute(GetSizeInformation(SizeInformation.SetReasonEnum.Unknown)) ?? true;
    }

    private SizeInformation GetSizeInformation(SizeInformation.SetReasonEnum setReason)
    {
        double number;
        // Accepts whitespace, sign, group separators, decimal point and exponent in the current
        // culture. In a comma-decimal culture, " 12,5 " yields 12.5, while "abc" or empty text
        // yields a null Size rather than an exception.
        return double.TryParse(
            Text ?? string.Empty,
            NumberStyles.AllowLeadingWhite |
            NumberStyles.AllowTrailingWhite |
            NumberStyles.AllowLeadingSign |
            NumberStyles.AllowDecimalPoint |
            NumberStyles.AllowThousands |
            NumberStyles.AllowExponent,
            CultureInfo.CurrentCulture, out number)
            ? new SizeInformation(number, setReason)
            : new SizeInformation(null, setReason);
    }

    private void ExecuteCommand(SizeInformation.SetReasonEnum setReason)
    {
        Command?.Execute(GetSizeInformation(setReason));
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // Hooks the editable text box part; if the template lacks it, only drop-down closing and
        // focus loss execute the command.
        TextBox textBox = GetTemplateChild(NlsNeutral("PART_EditableTextBox")) as TextBox;
        if (textBox != null)
        {
            textBox.KeyDown += OnTextBoxKeyDown;
        }

        // Hide the buttons panel, because we already have apply (enter key) and popup toggle buttons
        StackPanel stackPanel = GetTemplateChild(NlsNeutral("headerAndIconPanel")) as StackPanel;
        if (stackPanel != null)
        {
            stackPanel.Visibility = Visibility.Collapsed;
        }
    }

    private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter || e.Key == Key.Return)
        {
            ExecuteCommand(SizeInformation.SetReasonEnum.EnterKey);
        }
    }

    protected override void OnDropDownClosed(EventArgs e)
    {
        base.OnDropDownClosed(e);
        ExecuteCommand(SizeInformation.SetReasonEnum.DropDownClosed);
    }

    protected override void OnLostFocus(RoutedEventArgs e)
    {
        base.OnLostFocus(e);
        ExecuteCommand(SizeInformation.SetReasonEnum.LostFocus);
    }

    /// <summary>
    /// Both focus overrides report LostFocus, so one focus change can execute the command more than
    /// once.
    /// </summary>
    protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
    {
        base.OnLostKeyboardFocus(e);
        ExecuteCommand(SizeInformation.SetReasonEnum.LostFocus);
    }
}
