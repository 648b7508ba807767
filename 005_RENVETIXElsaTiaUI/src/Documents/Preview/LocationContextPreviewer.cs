/*
 * WPF previewer that shows a LocationContext through PreviewerBase, asking for list-grade
 * previews. Setting Context moves PropertyChanged subscriptions to the context's location and
 * quotation and redisplays; a location change redraws the same source and location, and a change
 * of the quotation's Location rebuilds the context from the quotation. After each arrange it
 * copies location offsets and heights from the current provider's visual into dependency
 * properties where bindings can read them. IsResultPreview switches display parameters that show a
 * location background, and CleanUp detaches both handlers.
 */
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Preview;

public class LocationContextPreviewer : PreviewerBase
{
    #region Specialized Elevated Properties
    
    /// <summary>
    /// List is a value of its own in PreviewPreference, not an alias of Quality or Speed.
    /// </summary>
    protected override DocumentPreviewProviderService.PreviewPreference Preference => DocumentPreviewProviderService.PreviewPreference.List;

    #endregion
    #region Other Properties

    public LocationContext Context
    {
        get => (LocationContext)GetValue(ContextProperty);
        set => SetValue(ContextProperty, value);
    }

    /// <summary>
    /// WPF calls this only when Context changes to an unequal value. The location handler is
    /// rewired first, then content is set, then the quotation handler is rewired.
    /// </summary>
    private static void ContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (LocationContextPreviewer)d;
        var context = (LocationContext)e.NewValue;
        var location = context?.Location;
        ctrl.RegisterForLocationChanges(location);

        // Without a location, content is cleared with null source and location and no forced
        // update; otherwise the whole context is shown with a forced refresh.
        if (location == null)
        {
            ctrl.SetContent(null, null, false);
        }
        else
        {
            ctrl.SetContent(context, true);
        }
        ctrl.RegisterForQuotationChanges(context?.Quotation);
    }
    
    public double VerticalLocationOffset
    {
        get => (double)GetValue(VerticalLocationOffsetProperty);
        set => SetValue(VerticalLocationOffsetProperty, value);
    }

    public double LocationHeight
    {
        get => (double)GetValue(LocationHeightProperty);
        set => SetValue(LocationHeightProperty, value);
    }

    public double VerticalCoocLocationOffset
    {
        get => (double)GetValue(VerticalCoocLocationOffsetProperty);
        set => SetValue(VerticalCoocLocationOffsetProperty, value);
    }

    private static void VerticalCoocLocationOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
    }

    public double CoocLocationHeight
    {
        get => (double)GetValue(CoocLocationHeightProperty);
        set => SetValue(CoocLocationHeightProperty, value);
    }

    private static void CoocLocationHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        _ = (LocationContextPreviewer)d;
    }
    
    public bool IsResultPreview
    {
        get => (bool)GetValue(IsResultPreviewProperty);
        set => SetValue(IsResultPreviewProperty, value);
    }

    private static void IsResultPreviewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var previewer = (LocationContextPreviewer)d;
        previewer.IsResultPreviewChanged((bool)e.OldValue, (bool)e.NewValue);
    }

    /// <summary>
    /// On true the providers get ShowLocationBackground = true; on false DisplayParameters goes
    /// back to null. Either way the current context is then redisplayed with forceUpdate set.
    /// </summary>
    private void IsResultPreviewChanged(bool oldValue, bool newValue)
    {
        if (newValue)
        {
            DisplayParameters = new PreviewDisplayParameters(ShowLocationBackground: true);
        }
        else
        {
            DisplayParameters = null;
        }

        SetContent(Context, true);
    }

    #endregion

    #region Basic

    static LocationContextPreviewer()
    {
        // Context uses AffectsRender, so a new context also invalidates rendering. The offset and
        // height properties default to 0.0 until an arrange fills them; only some of them have
        // change callbacks.
        ContextProperty = DependencyProperty.Register(
            "Context",
            typeof(LocationContext),
            typeof(LocationContextPreviewer),
            new FrameworkPropertyMetadata(
                defaultValue: null,
                FrameworkPropertyMetadataOptions.AffectsRender,
                ContextChanged));
        VerticalLocationOffsetProperty = DependencyProperty.Register(
            "VerticalLocationOffset",
            typeof(double),
            typeof(LocationContextPreviewer),
            new PropertyMetadata(0.0));

        LocationHeightProperty = DependencyProperty.Register("LocationHeight", typeof(double), typeof(LocationContextPreviewer), new PropertyMetadata(0.0));

        VerticalCoocLocationOffsetProperty = DependencyProperty.Register("VerticalCoocLocationOffset",
                                                                         typeof(double),
                                                                         typeof(LocationContextPreviewer),
                                                                         new FrameworkPropertyMetadata(defaultValue: 0.0,
                                                                                                       FrameworkPropertyMetadataOptions
                                                                                                          .AffectsRender,
                                                                                                       VerticalCoocLocationOffsetChanged));

        CoocLocationHeightProperty = DependencyProperty.Register("CoocLocationHeight",
                                                                 typeof(double),
                                                                 typeof(LocationContextPreviewer),
                                                                 new PropertyMetadata(0.0, CoocLocationHeightChanged));

        IsResultPreviewProperty = DependencyProperty.Register("IsResultPreview",
                                                              typeof(bool),
                                                              typeof(LocationContextPreviewer),
                                                              new PropertyMetadata(false, IsResultPreviewChanged));
    }

    #region Constructors

    public LocationContextPreviewer()
    {
    }

    #endregion

    #region Private Variables

    private ILocation LastRegisteredLocation;

    private Quotation LastRegisteredQuotation;

    #endregion

    #region Private Methods

    /// <summary>
    /// Removes the handler from the previously stored location, then stores the new one and
    /// subscribes through its library location; null only detaches.
    /// </summary>
    private void RegisterForLocationChanges(ILocation location)
    {
        if (LastRegisteredLocation != null)
        {
            LastRegisteredLocation.PropertyChanged -= Location_PropertyChanged;
        }

        LastRegisteredLocation = location;
        if (location != null)
        {
            location.ToLibraryLocation().PropertyChanged += Location_PropertyChanged;
        }
    }

    private void Location_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The refresh is queued on this control's Dispatcher so it runs on the control's thread
        // rather than inside the raiser's call.
        Dispatcher.InvokeAsync(LocationUpdated);
    }

    private void LocationUpdated()
    {
        // Redraws with the current Context's source and location, null when Context is null,
        // forcing an update even though the objects are unchanged.
        LocationContext previousContext = Context;
        SetContent(previousContext?.Source, previousContext?.Location, true);
    }

    private void RegisterForQuotationChanges(Quotation quotation)
    {
        if (LastRegisteredQuotation != null)
        {
            LastRegisteredQuotation.PropertyChanged -= Quotation_PropertyChanged;
        }

        LastRegisteredQuotation = quotation;
        if (quotation != null)
        {
            LastRegisteredQuotation.PropertyChanged += Quotation_PropertyChanged;
        }
    }

    private void Quotation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only a change of the quotation's Location matters; other quotation properties are
        // ignored.
        if (e.PropertyName == nameof(Quotation.Location))
        {
            Dispatcher.InvokeAsync(QuotationUpdated);
        }
    }

    /// <summary>
    /// Rebuilds the context from the quotation, whose location may now differ, and moves the
    /// location subscription to that new location.
    /// </summary>
    private void QuotationUpdated()
    {
        Quotation quotation = Context.Quotation;
        if (quotation != null)
        {
            if (LastRegisteredLocation != null)
            {
                LastRegisteredLocation.PropertyChanged -= Location_PropertyChanged;
            }

            var newContext = new LocationContext(quotation);

            ILocation newLocation = quotation.Location;

            SetContent(newContext, true);

            LastRegisteredLocation = newLocation;
            LastRegisteredLocation.PropertyChanged += Location_PropertyChanged;
        }
    }

    /// <summary>
    /// Detaches both handlers after the base cleanup so the location and quotation stop calling
    /// into this control.
    /// </summary>
    protected override void CleanUp()
    {
        base.CleanUp();

        if (LastRegisteredLocation != null)
        {
            LastRegisteredLocation.PropertyChanged -= Location_PropertyChanged;
        }

        if (LastRegisteredQuotation != null)
        {
            LastRegisteredQuotation.PropertyChanged -= Quotation_PropertyChanged;
        }
    }

    /// <summary>
    /// Co-occurrence visuals are checked first and supply four values; other IPreviewVisual visuals
    /// supply only the main offset and height, leaving the co-occurrence properties as they were. A
    /// visual implementing neither gives offset 0 and the control's Height. With no current
    /// provider nothing is updated.
    /// </summary>
    protected override Size ArrangeOverride(Size arrangeBounds)
    {
        var ret = base.ArrangeOverride(arrangeBounds);

        if (CurrentPreviewProvider != null)
        {
            if (CurrentPreviewProvider.Visual is ICoocurringPreviewVisual cooc)
            {
                VerticalLocationOffset = cooc.VerticalLocationOffset;
                LocationHeight = cooc.LocationHeight;
                VerticalCoocLocationOffset = cooc.VerticalCoocLocationOffset;
                CoocLocationHeight = cooc.CoocLocationHeight;
                return ret;
            }

            if (CurrentPreviewProvider.Visual is IPreviewVisual regular)
            {
                VerticalLocationOffset = regular.VerticalLocationOffset;
                LocationHeight = regular.LocationHeight;
                return ret;
            }

            VerticalLocationOffset = 0;
            LocationHeight = Height;
        }

        return ret;
    }

    #endregion

    #region Dependency Properties

    public static readonly DependencyProperty ContextProperty;
    public static readonly DependencyProperty VerticalLocationOffsetProperty;
    public static readonly DependencyProperty LocationHeightProperty;
    public static readonly DependencyProperty VerticalCoocLocationOffsetProperty;
    public static readonly DependencyProperty CoocLocationHeightProperty;
    public static readonly DependencyProperty IsResultPreviewProperty;

    #endregion

    #endregion
}
