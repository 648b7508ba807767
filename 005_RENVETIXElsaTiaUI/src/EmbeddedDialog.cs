/*
 * Provides the concrete embedded dialog and a notification variant on top of EmbeddedDialogBase.
 * EmbeddedDialog turns user actions into DialogResult = false, which hands control to the base
 * class's close sequence. Those actions are a click on the template's PART_CloseButton, a click on
 * any descendant Button marked IsCancel, or Escape while CloseWithEscapeKey is true. The static
 * constructors register the properties and point each type's default style key at itself, so that
 * its own theme template is used.
 */
using System.Windows;
namespace RENVETIX.ElsaTia.UI;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

/// <summary>
/// Control for displaying a dialog
/// </summary>
public class EmbeddedDialog : EmbeddedDialogBase
{
    /// <summary>
    /// Defaults set in the static constructor: true for ShowCloseButton, AllowImplicitCancel and
    /// CloseWithEscapeKey, and null for DialogContentTemplate.
    /// </summary>
    public static readonly DependencyProperty ShowCloseButtonProperty;
    public static readonly DependencyProperty AllowImplicitCancelProperty;
    public static readonly DependencyProperty DialogContentTemplateProperty;
    public static readonly DependencyProperty CloseWithEscapeKeyProperty;

    public bool ShowCloseButton
    {
        get { return (bool)this.GetValue(ShowCloseButtonProperty); }
        set { this.SetValue(ShowCloseButtonProperty, value); }
    }

    public bool AllowImplicitCancel
    {
        get { return (bool)this.GetValue(AllowImplicitCancelProperty); }
        set { this.SetValue(AllowImplicitCancelProperty, value); }
    }

    public ControlTemplate DialogContentTemplate
    {
        get { return (ControlTemplate)this.GetValue(DialogContentTemplateProperty); }
        set { this.SetValue(DialogContentTemplateProperty, value); }
    }

    public bool CloseWithEscapeKey
    {
        get { return (bool)this.GetValue(CloseWithEscapeKeyProperty); }
        set { this.SetValue(CloseWithEscapeKeyProperty, value); }
    }

    static EmbeddedDialog()
    {
        // Default Parameter
        ShowCloseButtonProperty = DependencyProperty.Register(
            nameof(ShowCloseButton),
            typeof(bool),
            typeof(EmbeddedDialog),
            new PropertyMetadata(true));

        AllowImplicitCancelProperty = DependencyProperty.Register(
            nameof(AllowImplicitCancel),
            typeof(bool),
            typeof(EmbeddedDialog),
            new PropertyMetadata(true));

        DialogContentTemplateProperty = DependencyProperty.Register(
            nameof(DialogContentTemplate),
            typeof(ControlTemplate),
            typeof(EmbeddedDialog),
            new PropertyMetadata(null));

        CloseWithEscapeKeyProperty = DependencyProperty.Register(
            nameof(CloseWithEscapeKey),
            typeof(bool),
            typeof(EmbeddedDialog),
            new PropertyMetadata(true));

        // This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(EmbeddedDialog), new FrameworkPropertyMetadata(typeof(EmbeddedDialog)));
    }

    public EmbeddedDialog()
    {
        // Registered for ButtonBase.ClickEvent without handledEventsToo, so it sees Click events
        // bubbling from any descendant button only while they are still unhandled.
        this.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ChildButton_Click));
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // The template part is optional; a template without a Button named PART_CloseButton simply
        // gets no close button wiring.
        if (this.GetTemplateChild("PART_CloseButton".NlsNeutral()) is Button closeButton)
        {
            closeButton.Click += OnCloseButton_Click;
        }
    }

    private void OnCloseButton_Click(object sender, RoutedEventArgs e)
    {
        // Marking the click handled keeps it from also reaching ChildButton_Click as it bubbles up
        // to the dialog.
        e.Handled = true;
        this.DialogResult = false;
    }

    private void ChildButton_Click(object sender, RoutedEventArgs e)
    {
        // OriginalSource is the element that raised Click; a source that is not a Button, or a
        // click already handled, is ignored.
        var button = e.OriginalSource as Button;

        if (e.Handled || null == button)
        {
            return;
        }

        if (button.IsCancel)
        {
            // Because the DialogResult setter ignores unchanged values, a second cancel click
            // after the result is already false does nothing.
            this.DialogResult = false;
        }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        if (e.Handled)
        {
            return;
        }

        // Escape closes only if no earlier handler, including the base class, marked the key
        // handled and CloseWithEscapeKey is true; all other keys pass through untouched.
        if ((e.Key == Key.Escape) && this.CloseWithEscapeKey)
        {
            e.Handled = true;
            this.DialogResult = false;
        }
    }

    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
        base.OnMouseLeftButtonDown(e);

        // Every left button press inside the dialog is marked handled, so it does not bubble on to
        // the dialog's ancestors.
        e.Handled = true;
    }
}


/// <summary>
/// Desktop and Metro Notification gets displayed using an embedded notification
/// </summary>
public class EmbeddedNotificationDialog : EmbeddedDialogBase
{
    static EmbeddedNotificationDialog()
    {
        // This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(EmbeddedNotificationDialog), new FrameworkPropertyMetadata(typeof(EmbeddedNotificationDialog)));
    }

    public EmbeddedNotificationDialog()
    {
    }
}
