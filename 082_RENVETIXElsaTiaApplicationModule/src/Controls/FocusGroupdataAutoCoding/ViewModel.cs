/*
 * The abstract base for the wizard's page view models. It offers a DisplayName dependency property
 * that defaults to null, a bullet step marker, and a PropertyChanged event for plain properties.
 */
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding;

public abstract class ViewModel : DependencyObject, INotifyPropertyChanged
{
    public string StepSign => "•".NlsNeutral();

    public UiString DisplayName
    {
        get { return (UiString)GetValue( DisplayNameProperty ); }
        set { SetValue( DisplayNameProperty, value ); }
    }

    public static readonly DependencyProperty DisplayNameProperty =
       DependencyProperty.Register( "DisplayName", typeof( RENVETIX.ElsaTia.Common.UiString ), typeof( ViewModel ), new PropertyMetadata( null ) );

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged( string propertyName )
    {
        // Copying the handler to a local first keeps a concurrent unsubscribe from nulling it
        // between the check and the call.
        PropertyChangedEventHandler handler = PropertyChanged;

        if( handler != null )
        {
            handler( this, new PropertyChangedEventArgs( propertyName ) );
        }
    }
}
