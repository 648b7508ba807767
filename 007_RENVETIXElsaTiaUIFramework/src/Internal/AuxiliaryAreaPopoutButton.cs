/*
 * Mirrors the button's hover state into the AuxiliaryContentArea view model held in DataContext
 * and forwards clicks to it. The view model gets the current IsMouseOver value both when the hover
 * state changes and when a new DataContext arrives, so a newly bound area never keeps a stale
 * value. ArrowBrush and ArrowDirection are plain dependency properties for the control's style to
 * bind to.
 */
using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal class AuxiliaryAreaPopoutButton : System.Windows.Controls.Primitives.ButtonBase
{
    static AuxiliaryAreaPopoutButton()
    {
        // ArrowBrush has no default value (null), and ArrowDirection starts as Expand.
        ArrowBrushProperty = System.Windows.DependencyProperty.Register(nameof (ArrowBrush), typeof (Brush), typeof (AuxiliaryAreaPopoutButton), new PropertyMetadata(null as PropertyChangedCallback));
        ArrowDirectionProperty = System.Windows.DependencyProperty.Register(nameof (ArrowDirection), typeof (PopoutArrowDirection), typeof (AuxiliaryAreaPopoutButton), new PropertyMetadata((object) PopoutArrowDirection.Expand));
        // Points the default style key at this type so the theme style declared for it is applied
        // instead of ButtonBase's.
        System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (AuxiliaryAreaPopoutButton), new FrameworkPropertyMetadata((object) typeof (AuxiliaryAreaPopoutButton)));
    }

    public AuxiliaryAreaPopoutButton() => DataContextChanged += OnDataContextChanged;

    public static readonly System.Windows.DependencyProperty ArrowBrushProperty;

    public Brush ArrowBrush
    {
        get => (Brush) GetValue(ArrowBrushProperty);
        set => SetValue(ArrowBrushProperty, value);
    }

    public static readonly System.Windows.DependencyProperty ArrowDirectionProperty;

    public PopoutArrowDirection ArrowDirection
    {
        get => (PopoutArrowDirection) GetValue(ArrowDirectionProperty);
        set => SetValue(ArrowDirectionProperty, value);
    }

    private void UpdateViewModelMouseOver()
    {
        // Any DataContext that is not an AuxiliaryContentArea, including null, is ignored.
        if (!(DataContext is AuxiliaryContentArea contentArea))
            return;
        contentArea.IsMouseOverExpandCollapseButton = IsMouseOver;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        UpdateViewModelMouseOver();
    }

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        // Only hover changes are forwarded; every other property change just goes through the base
        // handler.
        if (e.Property != UIElement.IsMouseOverProperty)
            return;
        UpdateViewModelMouseOver();
    }

    protected override void OnClick()
    {
        // The base call raises the Click event first; the view model is told afterwards, and only
        // if one is bound.
        base.OnClick();
        if (!(DataContext is AuxiliaryContentArea dataContext))
            return;
        dataContext.ExpandCollapseButtonClicked();
    }
}
