/*
 * Mirrors the area's hover state into its AuxiliaryContentArea view model and lets the user resize
 * the area through a splitter Thumb in the template. ResizeWidth holds the ExpandedWidth from
 * before a resize. While it has a value a resize is in progress, and Escape or loss of keyboard
 * focus puts that width back. Drag and arrow-key changes are flipped for right-to-left layout and
 * for an area docked on the right, so moving toward the primary content always makes the area
 * narrower.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal class AuxiliaryContentAreaControl : System.Windows.Controls.Control
{
    static AuxiliaryContentAreaControl()
    {
        System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (AuxiliaryContentAreaControl), new FrameworkPropertyMetadata((object) typeof (AuxiliaryContentAreaControl)));
    }

    public AuxiliaryContentAreaControl() => DataContextChanged += OnDataContextChanged;

    private void UpdateViewModelMouseOver()
    {
        if (!(DataContext is AuxiliaryContentArea dataContext))
            return;
        dataContext.IsMouseOver = IsMouseOver;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        UpdateViewModelMouseOver();
    }

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        if (e.Property != UIElement.IsMouseOverProperty)
            return;
        UpdateViewModelMouseOver();
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // The template must contain a Thumb with this name; a part that is missing or of another
        // type makes this method throw.
        Thumb templateChild = (Thumb) GetTemplateChild("PART_Aux_Prim_Splitter".NlsNeutral());
        templateChild.DragStarted += new DragStartedEventHandler(Splitter_DragStarted);
        templateChild.DragDelta += new DragDeltaEventHandler(Splitter_DragDelta);
        templateChild.DragCompleted += new DragCompletedEventHandler(Splitter_DragCompleted);
        templateChild.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(Splitter_LostKeyboardFocus);
        templateChild.KeyDown += new KeyEventHandler(Splitter_KeyDown);
    }

    private void Splitter_DragStarted(object sender, DragStartedEventArgs e)
    {
        // Stores the starting width, or null when no AuxiliaryContentArea is bound; DragDelta then
        // ignores the whole drag.
        ResizeWidth = (DataContext as AuxiliaryContentArea)?.ExpandedWidth;
    }

    private void Splitter_DragDelta(object sender, DragDeltaEventArgs e)
    {
        if (!ResizeWidth.HasValue || !(DataContext is AuxiliaryContentArea dataContext))
            return;
        // Each delta is added to the current width after direction adjustment.
        dataContext.ExpandedWidth += AdjustChange(e.HorizontalChange);
    }

    private void Splitter_DragCompleted(object sender, DragCompletedEventArgs e)
    {
        // Ends the resize without restoring anything, so the dragged width is kept.
        ResizeWidth = new double?();
    }

    private void Splitter_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        CancelResize();
    }

    private void Splitter_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.Key)
        {
            case Key.Left:
                // Left and Right both move the splitter by 10 before direction adjustment. They
                // are left unhandled during a mouse drag, when KeyboardMoveSplitter returns false.
                e.Handled = KeyboardMoveSplitter(-10.0);
                break;
            case Key.Escape:
                // Escape is consumed only while a resize is in progress; otherwise it continues to
                // other handlers.
                if (!ResizeWidth.HasValue)
                    break;
                CancelResize();
                e.Handled = true;
                break;
            case Key.Right:
                e.Handled = KeyboardMoveSplitter(KeyboardIncrement);
                break;
        }
    }

    private void CancelResize()
    {
        // Restores the width saved at drag start, then clears the resize state in every case.
        if (ResizeWidth.HasValue && DataContext is AuxiliaryContentArea dataContext)
            dataContext.ExpandedWidth = ResizeWidth.GetValueOrDefault();
        ResizeWidth = new double?();
    }

    private bool KeyboardMoveSplitter(double horizontalChange)
    {
        // Refused while a mouse drag is active, so the two kinds of resize never share
        // ResizeWidth.
        if (ResizeWidth.HasValue)
            return false;
        ResizeWidth = (DataContext as AuxiliaryContentArea)?.ExpandedWidth;
        if (!ResizeWidth.HasValue)
            return false;
        if (DataContext is AuxiliaryContentArea dataContext)
            dataContext.ExpandedWidth = ResizeWidth.GetValueOrDefault() + AdjustChange(horizontalChange, forKeyboard: true);
        // A keyboard step is complete at once, so the resize state is cleared straight away.
        ResizeWidth = new double?();
        return true;
    }

    private double AdjustChange(double horizontalChange, bool forKeyboard = false)
    {
        // The two flips can cancel each other: a drag of +5 in right-to-left layout on a
        // right-docked area stays +5.
        if (FlowDirection == FlowDirection.RightToLeft)
            horizontalChange = -horizontalChange;
        if (DataContext is AuxiliaryContentArea dataContext && dataContext.ContentArea == ContentArea.Right)
            horizontalChange = -horizontalChange;
        return horizontalChange;
    }

    private double? ResizeWidth;
    private const double KeyboardIncrement = 10.0;
}
