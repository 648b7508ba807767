using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels
{
  /// <summary>
  /// Base of the transcript import view models: follows one multimedia document and offers the
  /// command that imports a transcript for it through <see cref="DefaultImportTranscriptService"/>.
  /// </summary>
  public abstract class ViewModel : INotifyPropertyChanged
  {
    private Document _Document;
    private GenericCommand _ImportCommand;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Leaves Session and the UI service provider null; the import command stays disabled.
    /// </summary>
    protected ViewModel()
    {
    }

    protected ViewModel( ProjectUiSession session, ITranscriptImportUiServiceProvider uiServiceProvider )
      : this()
    {
      Session = session;
      UiServiceProvider = uiServiceProvider;
    }

    protected ViewModel( ProjectUiSession session, ITranscriptImportUiServiceProvider uiServiceProvider, TranscriptNavigator navigator )
      : this( session, uiServiceProvider )
    {
      Navigator = navigator;
    }

    public ProjectUiSession Session
    {
      get;
    }

    protected ITranscriptImportUiServiceProvider UiServiceProvider
    {
      get;
    }

    /// <summary>
    /// Moves the views between a transcript and its medium; null when none was given.
    /// </summary>
    public TranscriptNavigator Navigator
    {
      get;
    }

    protected IUiService UiService => UiServiceProvider?.GetIUiService();

    /// <summary>
    /// The document that a transcript is imported for.
    /// </summary>
    public Document Document
    {
      get
      {
        return _Document;
      }
      set
      {
        if ( _Document != value )
        {
          _Document = value;
          OnPropertyChanged( nameof( Document ) );
        }
      }
    }

    /// <summary>
    /// Imports a transcript for <see cref="Document"/>; null until <see cref="PrepareImportCommand"/>
    /// has run.
    /// </summary>
    public GenericCommand ImportCommand
    {
      get
      {
        return _ImportCommand;
      }
      private set
      {
        if ( _ImportCommand != value )
        {
          _ImportCommand = value;
          OnPropertyChanged( nameof( ImportCommand ) );
        }
      }
    }

    /// <summary>
    /// Creates the import command on the first call; later calls make it query again whether it
    /// can run for the current document.
    /// </summary>
    protected void PrepareImportCommand()
    {
      if ( ImportCommand == null )
      {
        ImportCommand = new GenericCommand( CanImport, Import );
      }
      else
      {
        ImportCommand.OnCanExecuteChanged();
      }
    }

    /// <summary>
    /// Called after <see cref="Document"/> followed the view; derived models update their state.
    /// </summary>
    protected virtual void UpdateAfterDocumentChanged()
    {
    }

    /// <summary>
    /// Runs the action at once on the dispatcher thread, or queues it there from another thread.
    /// Without a dispatcher the action runs on the calling thread.
    /// </summary>
    protected void ExecuteOnDispatcherThread( Action action )
    {
      var dispatcher = UiService?.Dispatcher ?? Application.Current?.Dispatcher;
      if ( dispatcher == null || dispatcher.CheckAccess() )
      {
        action();
      }
      else
      {
        dispatcher.InvokeAsync( action, DispatcherPriority.Normal );
      }
    }

    protected void OnPropertyChanged( string propertyName )
    {
      PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
    }

    private bool CanImport()
    {
      return Session != null && Document != null && DefaultImportTranscriptService.CanImportTranscript( Session, Document );
    }

    private void Import()
    {
      if ( !CanImport() )
      {
        return;
      }

      DefaultImportTranscriptService.Execute( Session, new DefaultImportTranscriptService.Parameters( Document ) );
    }
  }
}
