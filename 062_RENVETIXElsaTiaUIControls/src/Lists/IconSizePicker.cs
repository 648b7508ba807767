/*
 * A templated control for picking an icon size with five fixed-size buttons or a slider. It keeps
 * IconSize and SliderValue in step and raises a bubbling ClosePopup event once a choice is made. A
 * change to IconSize writes the enum's number into SliderValue, and a change to SliderValue
 * truncates back to an IconSize. The two callbacks therefore call each other, but the exchange
 * stops because WPF does not raise a change callback when the value is the same. OnApplyTemplate
 * wires the named template parts: each button sets its size and closes, and the slider closes only
 * when a thumb drag ends.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public class IconSizePicker : Control
{
    /// <summary>
    /// The change callback mirrors every new size into SliderValue, so a size set in code or
    /// through a binding also moves the slider.
    /// </summary>
    public static readonly DependencyProperty IconSizeProperty =
        DependencyProperty.Register(nameof(IconSize), typeof(IconSize), typeof(IconSizePicker),
                                    new PropertyMetadata(IconSize.Standard, IconSizeChanged));

    public static readonly DependencyProperty SliderValueProperty =
        DependencyProperty.Register(nameof(SliderValue), typeof(double), typeof(IconSizePicker),
                                    new PropertyMetadata(0.0, SliderValueChanged));

    /// <summary>
    /// Each caption default is created once, when the property is registered, and that one object
    /// is shared by every picker that does not set its own caption.
    /// </summary>
    public static readonly DependencyProperty StandardSizeTextProperty =
        DependencyProperty.Register(nameof(StandardSizeText), typeof(UiString), typeof(IconSizePicker),
                                    new PropertyMetadata(UiStrings.IconSizePicker__Normal.UiString()));

    public static readonly DependencyProperty LargeSizeTextProperty =
        DependencyProperty.Register(nameof(LargeSizeText), typeof(UiString), typeof(IconSizePicker),
                                    new PropertyMetadata(UiStrings.IconSizePicker__Large.UiString()));

    public static readonly DependencyProperty ExtraLargeSizeTextProperty =
        DependencyProperty.Register(nameof(ExtraLargeSizeText), typeof(UiString), typeof(IconSizePicker),
                                    new PropertyMetadata(UiStrings.IconSizePicker__Extra_Large.UiString()));

    public static readonly DependencyProperty JumboSizeTextProperty =
        DependencyProperty.Register(nameof(JumboSizeText), typeof(UiString), typeof(IconSizePicker),
                                    new PropertyMetadata(UiStrings.IconSizePicker__Jumbo.UiString()));

    public static readonly DependencyProperty GodzillaSizeTextProperty =
        DependencyProperty.Register(nameof(GodzillaSizeText), typeof(UiString), typeof(IconSizePicker),
                                    new PropertyMetadata(UiStrings.IconSizePicker__Godzilla.UiString()));

    /// <summary>
    /// Registered as attached, so any DependencyObject can carry an image through GetIconSource and
    /// SetIconSource, not only IconSizePicker itself.
    /// </summary>
    public static readonly DependencyProperty IconSourceProperty =
        DependencyProperty.RegisterAttached("IconSource".NlsNeutral(),
                                            typeof(ImageSource), typeof(IconSizePicker),
                                            new PropertyMetadata(null));    

    static IconSizePicker()
    {
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(IconSizePicker),
            new FrameworkPropertyMetadata(typeof(IconSizePicker)));
    }

    public IconSize IconSize
    {
        get => (IconSize)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    private static void IconSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var newIconSize = (IconSize)e.NewValue;
        var picker = (IconSizePicker)d;
        // The cast to int takes the enum's underlying number, which becomes the slider position.
        picker.SliderValue = (int)newIconSize;
    }
    public double SliderValue
    {
        get => (double)GetValue(SliderValueProperty);
        set => SetValue(SliderValueProperty, value);
    }

    private static void SliderValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The double is truncated toward zero before it becomes an enum value. For example, a
        // slider value of 2.7 gives the size numbered 2, whose callback writes 2.0 back, so the
        // slider snaps to a whole step.
        var newIconSize = (IconSize)(int)(double)e.NewValue;
        var picker = (IconSizePicker)d;
        // Setting IconSize here starts the mirror callback; the loop ends as soon as a value comes
        // back unchanged.
        picker.IconSize = newIconSize;
    }

    public UiString StandardSizeText
    {
        get => (UiString)GetValue(StandardSizeTextProperty);
        set => SetValue(StandardSizeTextProperty, value);
    }

    public UiString LargeSizeText
    {
        get => (UiString)GetValue(LargeSizeTextProperty);
        set => SetValue(LargeSizeTextProperty, value);
    }

    public UiString ExtraLargeSizeText
    {
        get => (UiString)GetValue(ExtraLargeSizeTextProperty);
        set => SetValue(ExtraLargeSizeTextProperty, value);
    }

    public UiString JumboSizeText
    {
        get => (UiString)GetValue(JumboSizeTextProperty);
        set => SetValue(JumboSizeTextProperty, value);
    }

    public UiString GodzillaSizeText
    {
        get => (UiString)GetValue(GodzillaSizeTextProperty);
        set => SetValue(GodzillaSizeTextProperty, value);
    }

    public static ImageSource GetIconSource(DependencyObject obj) => (ImageSource)obj.GetValue(IconSourceProperty);
    public static void SetIconSource(DependencyObject obj, ImageSource value) => obj.SetValue(IconSourceProperty, value);
    
    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // The template must supply all six named parts with these types. A missing part leaves
        // null and throws when its handler is attached below, and a part of the wrong type throws
        // on the cast.
        var btnGodzilla = (Button)GetTemplateChild("PART_Btn_Godzilla".NlsNeutral());
        var btnJumbo = (Button)GetTemplateChild("PART_Btn_Jumbo".NlsNeutral());
        var btnExtraLarge = (Button)GetTemplateChild("PART_Btn_ExtraLarge".NlsNeutral());
        var btnLarge = (Button)GetTemplateChild("PART_Btn_Large".NlsNeutral());
        var btnStandard = (Button)GetTemplateChild("PART_Btn_Standard".NlsNeutral());
        var slider = (Slider)GetTemplateChild("PART_Slider".NlsNeutral());

        // Each lambda holds the fixed size its button stands for. These handlers are attached to
        // the parts of each newly applied template.
        btnGodzilla.Click += (sender, e) => ButtonClicked(IconSize.Godzilla);
        btnJumbo.Click += (sender, e) => ButtonClicked(IconSize.Jumbo);
        btnExtraLarge.Click += (sender, e) => ButtonClicked(IconSize.ExtraLarge);
        btnLarge.Click += (sender, e) => ButtonClicked(IconSize.Large);
        btnStandard.Click += (sender, e) => ButtonClicked(IconSize.Standard);
        // AddHandler receives DragCompleted as it bubbles up from the Thumb inside the slider, so
        // the popup closes when a drag ends rather than on each value change during the drag.
        slider.AddHandler(Thumb.DragCompletedEvent, new DragCompletedEventHandler(Slider_DragCompleted));
    }

    private void Slider_DragCompleted(object sender, DragCompletedEventArgs e) => OnClosePopup();

    private void ButtonClicked(IconSize size)
    {
        // IconSize is set first, so its callback has already moved the slider by the time
        // ClosePopup handlers run.
        IconSize = size;
        OnClosePopup();
    }

    /// <summary>
    /// Bubble routing lets any ancestor element handle ClosePopup without holding a reference to
    /// the picker.
    /// </summary>
    public static readonly RoutedEvent ClosePopupEvent = EventManager.RegisterRoutedEvent(
        "ClosePopup", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(IconSizePicker));


    public event RoutedEventHandler ClosePopup
    {
        add => AddHandler(ClosePopupEvent, value);
        remove => RemoveHandler(ClosePopupEvent, value);
    }

    private void OnClosePopup()
    {
        // The event arguments name ClosePopupEvent, and this picker is the source when RaiseEvent
        // sends them up the tree.
        var newEventArgs = new RoutedEventArgs(ClosePopupEvent);
        RaiseEvent(newEventArgs);
    }
}
