/*
 * Displays a quotation annotation whose look depends on whether it is a suggestion, together with
 * a view model built from its location context. Setting IsSuggested to true shows the realize
 * button and styles the suggestion rectangle with a dashed border and theme brushes; setting it to
 * false only hides the button. Each new Context value is wrapped in a fresh
 * LocationContextViewModel exposed through ContextViewModel, and a null Context clears it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

/// <summary>
/// Interaction logic for QuotationAnnotationControl.xaml
/// </summary>
public partial class QuotationAnnotationControl : UserControl
{
    public static readonly DependencyProperty IsSuggestedProperty =
        DependencyProperty.Register(nameof(IsSuggested), typeof(bool), typeof(QuotationAnnotationControl),
            new PropertyMetadata(false, IsSuggestedChanged));

    public bool IsSuggested
    {
        get => (bool)GetValue(IsSuggestedProperty);
        set => SetValue(IsSuggestedProperty, value);
    }

    /// <summary>
    /// The static callback only casts the sender and hands the old and new values to the instance
    /// method.
    /// </summary>
    private static void IsSuggestedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = d as QuotationAnnotationControl;

        ctrl.IsSuggestedChanged((bool)e.OldValue, (bool)e.NewValue);
    }

    /// <summary>
    /// When the flag is turned off only the button is hidden; the rectangle keeps the brushes and
    /// dashes set earlier.
    /// </summary>
    private void IsSuggestedChanged(bool oldValue, bool newValue)
    {
        var enabled = newValue;
        if (enabled)
        {
            PART_RealizeButton.Visibility = Visibility.Visible;

            // TryFindResource yields null when the key is missing, and the as cast yields null
            // when the resource is not a SolidColorBrush. SetCurrentValue changes the values
            // without replacing their source, so bindings or styles on the rectangle stay in
            // effect. The dash array 9, 1 draws long dashes with short gaps.
            var borderBrush = TryFindResource("QuotationReader.SuggestedQuotationBar.Border".NlsNeutral()) as SolidColorBrush;
            var fillBrush = TryFindResource("QuotationReader.QuotationBar.Background".NlsNeutral()) as SolidColorBrush;
            PART_SuggestionRect.SetCurrentValue(Shape.StrokeProperty, borderBrush);
            PART_SuggestionRect.SetCurrentValue(Shape.FillProperty, fillBrush);
            PART_SuggestionRect.SetCurrentValue(Shape.StrokeDashArrayProperty,
                new DoubleCollection { 9, 1});
        }
        else
        {
            PART_RealizeButton.Visibility = Visibility.Collapsed;
        }
    }

    public static readonly DependencyProperty ContextProperty =
        DependencyProperty.Register(nameof(Context), typeof(LocationContext), typeof(QuotationAnnotationControl),
            new PropertyMetadata(null, ContextPropertyChanged));

    public LocationContext Context
    {
        get => (LocationContext)GetValue(ContextProperty);
        set => SetValue(ContextProperty, value);
    }

    private static void ContextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = d as QuotationAnnotationControl;
        ctrl.ContextChanged((LocationContext)e.OldValue, (LocationContext)e.NewValue);
    }

    /// <summary>
    /// A new view model is created on every Context change rather than updated, so bindings to
    /// ContextViewModel see a new object each time.
    /// </summary>
    private void ContextChanged(LocationContext oldValue, LocationContext newValue)
    {
        if (newValue != null)
        {
            ContextViewModel = new LocationContextViewModel(newValue, false);
        }
        else
        {
            ContextViewModel = null;
        }
    }
    /// <summary>
    /// Filled by ContextChanged, so a value set here directly is replaced on the next Context
    /// change.
    /// </summary>
    public static readonly DependencyProperty ContextViewModelProperty =
        DependencyProperty.Register(nameof(ContextViewModel), typeof(LocationContextViewModel),
            typeof(QuotationAnnotationControl), new PropertyMetadata(null));

    public LocationContextViewModel ContextViewModel
    {
        get => (LocationContextViewModel)GetValue(ContextViewModelProperty);
        set => SetValue(ContextViewModelProperty, value);
    }

    /// <summary>
    /// ShowTitle has no change callback and is only stored here.
    /// </summary>
    public static readonly DependencyProperty ShowTitleProperty =
        DependencyProperty.Register(nameof(ShowTitle), typeof(bool), typeof(QuotationAnnotationControl),
            new PropertyMetadata(false));

    public bool ShowTitle
    {
        get => (bool)GetValue(ShowTitleProperty);
        set => SetValue(ShowTitleProperty, value);
    }

    public QuotationAnnotationControl()
    {
        InitializeComponent();
    }

}
