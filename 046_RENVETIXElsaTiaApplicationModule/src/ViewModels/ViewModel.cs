/*
 * Base for view models that are dependency objects and also implement INotifyPropertyChanged.
 * Every dependency property change is passed on as a PropertyChanged notification named after the
 * property, so listeners of either kind see it. The Bind helpers attach one-way bindings from a
 * source object to the view model's own dependency properties. ExecuteCheckAccess runs work on the
 * owning dispatcher's thread.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public abstract class ViewModel : DependencyObject, INotifyPropertyChanged
{
    #region Bindable Properties

    public static readonly DependencyProperty DisplayNameProperty =
        DependencyProperty.Register(
            nameof(DisplayName),
            typeof (UiString),
            typeof (ViewModel));
    public UiString DisplayName
    {
        get => (UiString)GetValue(DisplayNameProperty);
        set => SetValue(DisplayNameProperty, value);
    }

    #endregion
    #region INotifyPropertyChanged Implementation

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new(propertyName));
    }

    /// <summary>
    /// For example, setting DisplayName raises PropertyChanged with "DisplayName".
    /// </summary>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        OnPropertyChanged(e.Property.Name);
    }

    #endregion

    #region Convenience Methods

    /// <summary>
    /// Clears whatever binding currently targets the property on this object.
    /// </summary>
    protected void Unbind(object source, DependencyProperty property)
    {
        BindingOperations.ClearBinding(this, property);
    }

    /// <summary>
    /// Changes flow one way, from the source into this view model and never back; the binding that
    /// was applied is returned.
    /// </summary>
    protected Binding Bind(object source, string path, DependencyProperty property)
    {
        Binding binding = new(path)
            {
                Mode = BindingMode.OneWay,
                Source = source,
            };

        BindingOperations.SetBinding(this, property, binding);
        return binding;
    }

    /// <summary>
    /// With no path, the property receives the source object itself.
    /// </summary>
    protected Binding Bind(object source, DependencyProperty property)
    {
        Binding binding = new()
            {
                Mode = BindingMode.OneWay,
                Source = source,
            };

        BindingOperations.SetBinding(this, property, binding);
        return binding;
    }

    protected Binding Bind(object source, string path, DependencyProperty property, IValueConverter converter)
    {
        Binding binding = new(path)
            {
                Mode = BindingMode.OneWay,
                Source = source,
                Converter = converter,
            };

        BindingOperations.SetBinding(this, property, binding);
        return binding;
    }

    /// <summary>
    /// On the dispatcher's thread the action runs synchronously; from another thread it is queued
    /// with InvokeAsync and this method returns without waiting.
    /// </summary>
    protected void ExecuteCheckAccess(Action action)
    {
        if (Dispatcher.CheckAccess())
        {
            action();
        }
        else
        {
            Dispatcher.InvokeAsync(action);
        }
    }

    #endregion
}
