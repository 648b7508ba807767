/*
 * Shows a quotation's name as a formatted inline after a comma, taking its data from a
 * LocationContextViewModel found in DataContext. Two dependency properties, Context and
 * ShowFirstFewLetters, are forwarded into that view model whenever they change, and once more when
 * the text block loads. While loaded, the control listens to the view model and rebuilds the
 * inlines whenever its Context property changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

/// <summary>
/// Interaction logic for LocationContextTitle.xaml
/// </summary>
public partial class LocationContextTitle : UserControl
{
    /// <summary>
    /// Load and unload are tracked on the PART_FormattedName text block rather than on the control
    /// itself; the view model subscription lives between those two events.
    /// </summary>
    public LocationContextTitle()
    {
        InitializeComponent();
        PART_FormattedName.Loaded += LocationContextTitle_Loaded;
        PART_FormattedName.Unloaded += LocationContextTitle_Unloaded;
    }

    /// <summary>
    /// Changes run ContextChanged and also invalidate measure.
    /// </summary>
    public static readonly DependencyProperty ContextProperty =
        DependencyProperty.Register(nameof(Context), typeof(LocationContext), typeof(LocationContextTitle),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure, ContextChanged));

    public LocationContext Context
    {
        get => (LocationContext)GetValue(ContextProperty);
        set => SetValue(ContextProperty, value);
    }

    /// <summary>
    /// Forwards the new context to the view model taken from DataContext; when there is no view
    /// model yet, the value is pushed on load.
    /// </summary>
    private static void ContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = d as LocationContextTitle;
        if (ctrl.ViewModel != null)
        {
            ctrl.ViewModel.Context = e.NewValue as LocationContext;
        }
    }

    public static readonly DependencyProperty ShowFirstFewLettersProperty =
        DependencyProperty.Register(nameof(ShowFirstFewLetters), typeof(bool), typeof(LocationContextTitle), new PropertyMetadata(
            false, ShowFirstFewLettersChanged));

    public bool ShowFirstFewLetters
    {
        get => (bool)GetValue(ShowFirstFewLettersProperty);
        set => SetValue(ShowFirstFewLettersProperty, value);
    }

    /// <summary>
    /// Forwards the value the same way ContextChanged does, but builds no runs itself; the text is
    /// only rebuilt when the view model reports a Context change.
    /// </summary>
    private static void ShowFirstFewLettersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = d as LocationContextTitle;
        if (ctrl.ViewModel != null)
        {
            ctrl.ViewModel.ShowFirstFewLetters = (bool)e.NewValue;
        }
    }

    /// <summary>
    /// Read from DataContext on every access, so it is null whenever DataContext is not a
    /// LocationContextViewModel, and every method here then does nothing.
    /// </summary>
    public LocationContextViewModel ViewModel => DataContext as LocationContextViewModel;

    /// <summary>
    /// Detaches the handler attached on load, so the view model stops rebuilding runs for an
    /// unloaded text block.
    /// </summary>
    private void LocationContextTitle_Unloaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel != null)
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
    }

    /// <summary>
    /// Pushes Context and ShowFirstFewLetters on load, since a value set before a view model existed was never
    /// forwarded. The handler is attached after both are pushed, so the runs are built once, here.
    /// </summary>
    private void LocationContextTitle_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel != null)
        {
            if (this.Context != null)
            {
                ViewModel.Context = this.Context;
            }
            ViewModel.ShowFirstFewLetters = this.ShowFirstFewLetters;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            BuildRuns();
        }
    }

    /// <summary>
    /// Any other property change, including ShowFirstFewLetters, leaves the current runs in place.
    /// </summary>
    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(LocationContextViewModel.Context))
        {
            BuildRuns();
        }
    }

    private void BuildRuns()
    {
        BuildFormattedName();
    }

    /// <summary>
    /// Clears the inlines first so repeated rebuilds do not stack, and when the view model has no
    /// name the text block stays empty. Otherwise it adds a comma separator and then the quotation
    /// name, set semi-bold when the quotation is named.
    /// </summary>
    private void BuildFormattedName()
    {
        if (ViewModel == null)
            return;

        PART_FormattedName.Inlines.Clear();
        if (ViewModel.HasName)
        {
            PART_FormattedName.Inlines.Add(", ".NlsNeutral());
            var nameRun = new Span(new Run(ViewModel.QuotationName));
            PART_FormattedName.Inlines.Add(nameRun);

            if (ViewModel.IsQuotationNamed)
            {
                nameRun.FontWeight = FontWeights.SemiBold;
            }
        }
    }
}
