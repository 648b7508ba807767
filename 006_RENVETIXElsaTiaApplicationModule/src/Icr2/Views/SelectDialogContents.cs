/*
 * A templated control that frames a selection dialog, carrying a title, arbitrary content, a
 * button text and an optional switch to show only filtered items. Its look comes from the default
 * theme style registered in the static constructor. After the template is applied, the button
 * named PART_Button is hooked so that its clicks surface as ButtonClicked. Toggling
 * ShowOnlyFilteredItems raises ShowOnlyFilteredItemsChanged, and setting the switch's text moves a
 * private visibility property between Visible and Hidden.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

/// <summary>
/// Lets a child element written inside the control in XAML become its Content.
/// </summary>
[ContentProperty(nameof(Content))]
[DefaultProperty(nameof(Content))]
public class SelectDialogContents : Control
{
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title),
        typeof(UiString),
        typeof(SelectDialogContents),
        new PropertyMetadata(default(UiString)));

    public static readonly DependencyProperty ShowOnlyFilteredItemsProperty = DependencyProperty.Register(
        nameof(ShowOnlyFilteredItems),
        typeof(bool),
        typeof(SelectDialogContents),
        new PropertyMetadata(false, ShowOnlyFilteredItemsPropertyChanged));

    public static readonly DependencyProperty ShowOnlyFilteredItemsTextProperty = DependencyProperty.Register(
        nameof(ShowOnlyFilteredItemsText),
        typeof(UiString),
        typeof(SelectDialogContents),
        new PropertyMetadata(default(UiString), ShowOnlyFilteredItemsTextChanged));

    /// <summary>
    /// Starts Hidden and changes only when ShowOnlyFilteredItemsText changes.
    /// </summary>
    public static readonly DependencyProperty ShowOnlyFilteredItemsVisibleProperty = DependencyProperty.Register(
        nameof(ShowOnlyFilteredItemsVisible),
        typeof(Visibility),
        typeof(SelectDialogContents),
        new PropertyMetadata(Visibility.Hidden));

    public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
        nameof(Content),
        typeof(object),
        typeof(SelectDialogContents),
        new PropertyMetadata(null));

    public static readonly DependencyProperty ButtonTextProperty = DependencyProperty.Register(
        nameof(ButtonText),
        typeof(UiString),
        typeof(SelectDialogContents),
        new PropertyMetadata(default(UiString)));

    static SelectDialogContents()
    {
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(SelectDialogContents),
            new FrameworkPropertyMetadata(typeof(SelectDialogContents)));
    }

    public UiString Title
    {
        get { return (UiString)GetValue(TitleProperty); }
        set { SetValue(TitleProperty, value); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether only the filtered items are shown.
    /// </summary>
    public bool ShowOnlyFilteredItems
    {
        get { return (bool)GetValue(ShowOnlyFilteredItemsProperty); }
        set { SetValue(ShowOnlyFilteredItemsProperty, value); }
    }

    private static void ShowOnlyFilteredItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        SelectDialogContents c = (SelectDialogContents)d;
        // The static callback casts the sender and forwards the typed old and new values to the
        // instance method.
        c.ShowOnlyFilteredItemsPropertyChanged((bool)e.OldValue, (bool)e.NewValue);
    }

    private void ShowOnlyFilteredItemsPropertyChanged(bool oldValue, bool newValue)
    {
        // Fires on every change of the flag, in both directions; handlers read the new state from
        // ShowOnlyFilteredItems, since the event carries no values.
        ShowOnlyFilteredItemsChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler ShowOnlyFilteredItemsChanged = null!;

    /// <summary>
    /// Gets or sets the text of the option to show only the filtered items. The option is hidden while no text is set.
    /// </summary>
    public UiString ShowOnlyFilteredItemsText
    {
        get { return (UiString)GetValue(ShowOnlyFilteredItemsTextProperty); }
        set { SetValue(ShowOnlyFilteredItemsTextProperty, value); }
    }

    private static void ShowOnlyFilteredItemsTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        SelectDialogContents sdc = (SelectDialogContents)d;
        // Reads the property's current value, which already holds the new text when the callback
        // runs; a null text hides the option, and any other text shows it.
        if (sdc.ShowOnlyFilteredItemsText.IsNull)
        {
            sdc.ShowOnlyFilteredItemsVisible = Visibility.Hidden;
        }
        else
        {
            sdc.ShowOnlyFilteredItemsVisible = Visibility.Visible;
        }
    }

    private Visibility ShowOnlyFilteredItemsVisible
    {
        get { return (Visibility)GetValue(ShowOnlyFilteredItemsVisibleProperty); }
        set { SetValue(ShowOnlyFilteredItemsVisibleProperty, value); }
    }

    /// <summary>
    /// Gets or sets the control to be shown as the dialog's content.
    /// </summary>
    public object Content
    {
        get { return GetValue(ContentProperty); }
        set { SetValue(ContentProperty, value); }
    }

    /// <summary>
    /// Gets or sets the text to be shown in the dialog's button.
    /// </summary>
    public UiString ButtonText
    {
        get { return (UiString)GetValue(ButtonTextProperty); }
        set { SetValue(ButtonTextProperty, value); }
    }

    public event EventHandler ButtonClicked = null!;

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // If the template has no Button under this name, nothing is hooked and ButtonClicked never
        // fires.
        if (GetTemplateChild("PART_Button".NlsNeutral()) is Button button)
        {
            button.Click += Button_Click;
        }
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        // Re-raised with the control as sender, so handlers never see the inner button.
        ButtonClicked?.Invoke(this, EventArgs.Empty);
    }
}
