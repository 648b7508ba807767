/*
 * Command whose CanExecuteChanged follows property changes on a bound Subject. Setting Subject
 * moves a weak PropertyChanged subscription from the previous object to the new one. Incoming
 * notifications are marshalled to the command's dispatcher thread. They raise CanExecuteChanged
 * when they match PropertyName, or for any property when PropertyName is null or empty.
 */
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.UI;

public class PropertyObserverCommand : ObserverCommand
{
    public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.Register( nameof(PropertyName), typeof(string), typeof(PropertyObserverCommand) );

    public string PropertyName
    {
        get => (string)GetValue( PropertyNameProperty );
        set => SetValue( PropertyNameProperty, value );
    }

    public static readonly DependencyProperty SubjectProperty = DependencyProperty.Register( nameof(Subject),               typeof(INotifyPropertyChanged), typeof(PropertyObserverCommand),
                                                                                             new PropertyMetadata( default(INotifyPropertyChanged), OnSubjectChanged ) );

    public INotifyPropertyChanged Subject
    {
        get => (INotifyPropertyChanged)GetValue( SubjectProperty );
        set => SetValue( SubjectProperty, value );
    }

    private static void OnSubjectChanged( [NotNull] DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
        ( ( PropertyObserverCommand ) d ).OnSubjectChanged( ( INotifyPropertyChanged ) e.OldValue, ( INotifyPropertyChanged ) e.NewValue );
    }

    private readonly object SyncLock = new();
    /// <summary>
    /// Mirrors the object currently subscribed to, so the handler is removed from exactly that
    /// object when Subject changes.
    /// </summary>
    private          INotifyPropertyChanged _Subject;

    private void OnSubjectChanged( INotifyPropertyChanged oldValue, INotifyPropertyChanged value )
    {
        Contract.ParameterNotUsed( oldValue );

        lock ( SyncLock )
        {
            if ( ReferenceEquals( _Subject, value ) )
            {
                return;
            }

            if ( _Subject != null )
            {
                // String.Empty subscribes to notifications for all properties; matching against
                // PropertyName happens later in the handler.
                PropertyChangedEventManager.RemoveHandler( _Subject, Subject_PropertyChanged, string.Empty );
            }

            _Subject = value;

            if ( _Subject != null )
            {
                PropertyChangedEventManager.AddHandler( _Subject, Subject_PropertyChanged, string.Empty );
            }
        }

        // Raised outside the lock, and only when the subject actually changed.
        OnCanExecuteChanged();
    }


    private void Subject_PropertyChanged( object sender, PropertyChangedEventArgs e )
    {
        if ( CheckAccess() )
        {
            Subject_PropertyChanged( e.PropertyName );
        }
        else
        {
            // PropertyName is a dependency property and must be read on the dispatcher thread, so
            // notifications from other threads are queued to it.
            Dispatcher.InvokeAsync( () => Subject_PropertyChanged( e.PropertyName ) );
        }
    }


    private void Subject_PropertyChanged( string propertyName )
    {
        var myPropertyName = PropertyName;

        // With PropertyName "IsBusy", only "IsBusy" notifications pass; with PropertyName empty,
        // every notification passes.
        if ( string.IsNullOrEmpty( myPropertyName ) || propertyName == myPropertyName )
        {
            OnCanExecuteChanged();
        }
    }
}
