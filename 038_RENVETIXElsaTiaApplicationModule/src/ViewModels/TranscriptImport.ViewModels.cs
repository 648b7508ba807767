/*
 * View models behind the transcript ribbon extensions of a document viewer host. The abstract base
 * watches the host's Source property; on the dispatcher thread it takes the new source as the
 * current Document, refreshes derived state and re-checks the import command. The multimedia
 * variant adds video and AI-transcription flags and opens a chosen transcript through
 * DefaultOpenTranscriptService. TranscriptItemViewModel is one gallery entry, which either wraps a
 * transcript document or is the "None" entry.
 */
using System.ComponentModel;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;


namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels
{
  public abstract class DocumentViewerHostExtensionViewModel : ViewModel
  {
    private bool _IsTranscriptInEditMode;

    public DocumentViewerHost Host
    {
      get;
    }

    /// <summary>
    /// Sets no Host and subscribes to nothing, so an instance built this way does not follow Source
    /// changes.
    /// </summary>
    public DocumentViewerHostExtensionViewModel()
    {
    }

    public DocumentViewerHostExtensionViewModel( DocumentViewerHost host, ITranscriptImportUiServiceProvider uiServiceProvider )
      : base( host.Session, uiServiceProvider )
    {
      Host = host;
      // From here on, Host_PropertyChanged keeps Document in step with the host's Source.
      Host.PropertyChanged += Host_PropertyChanged;
    }

    public DocumentViewerHostExtensionViewModel( DocumentViewerHost host, ITranscriptImportUiServiceProvider uiServiceProvider, UI.TranscriptNavigation.TranscriptNavigator navigator )
      : base( host.Session, uiServiceProvider, navigator )
    {
      Host = host;
      Host.PropertyChanged += Host_PropertyChanged;
    }

    private void Host_PropertyChanged( object sender, PropertyChangedEventArgs e )
    {
      // Changes to other host properties are ignored. The as cast leaves Document null when the
      // new source is not a Document.
      if ( e.PropertyName == "Source" )
      {
        // The update is marshalled to the dispatcher so that bound properties and the command
        // change on the UI thread.
        ExecuteOnDispatcherThread( () =>
        {
          Document = Host.Source as Document;
          // Document is set first, then derived state, then the can-execute re-check, so the
          // command is evaluated against the new document.
          UpdateAfterDocumentChanged();
          ImportCommand.OnCanExecuteChanged();
        } );
      }
    }

    public bool IsTranscriptInEditMode
    {
      get
      {
        return _IsTranscriptInEditMode;
      }
      set
      {
        // PropertyChanged is raised only on a real change, which avoids redundant binding updates;
        // the other setters in this file follow the same pattern.
        if ( _IsTranscriptInEditMode != value )
        {
          _IsTranscriptInEditMode = value;
          OnPropertyChanged( "IsTranscriptInEditMode" );
        }
      }
    }
  }

  /// <summary>
  /// Adds an IsVideo flag derived from the current medium, an AI-transcription availability flag
  /// set from outside, and transcript switching.
  /// </summary>
  public class MultimediaHostExtensionViewModel : DocumentViewerHostExtensionViewModel
  {
    private bool _IsVideo;
    private bool _IsAITranscriptionAvailable;

    public bool IsVideo
    {
      get
      {
        return _IsVideo;
      }
      set
      {
        if ( _IsVideo != value )
        {
          _IsVideo = value;
          OnPropertyChanged( "IsVideo" );
        }
      }
    }

    public bool IsAITranscriptionAvailable
    {
      get
      {
        return _IsAITranscriptionAvailable;
      }
      set
      {
        if ( _IsAITranscriptionAvailable != value )
        {
          _IsAITranscriptionAvailable = value;
          OnPropertyChanged( "IsAITranscriptionAvailable" );
        }
      }
    }

    public MultimediaHostExtensionViewModel()
    {
    }

    public MultimediaHostExtensionViewModel( DocumentViewerHost host, ITranscriptImportUiServiceProvider uiServiceProvider )
      : base( host, uiServiceProvider )
    {
      // Both full constructors prepare the import command; the parameterless one does not.
      PrepareImportCommand();
    }

    public MultimediaHostExtensionViewModel( DocumentViewerHost host, ITranscriptImportUiServiceProvider uiServiceProvider, UI.TranscriptNavigation.TranscriptNavigator navigator )
      : base( host, uiServiceProvider, navigator )
    {
      PrepareImportCommand();
    }

    /// <summary>
    /// Opens the transcript chosen in the ribbon's transcript gallery beside the recording. The
    /// "no transcript" entry, or no entry, opens nothing.
    /// </summary>
    public void ChangeTranscript( TranscriptItemViewModel item )
    {
      if ( item?.Transcript == null || Document == null )
      {
        return;
      }

      // Opening is delegated to whichever DefaultOpenTranscriptService the session has registered,
      // with the recording passed first and the chosen transcript second.
      UI.Services.DefaultOpenTranscriptService.Execute( Session, new UI.Services.DefaultOpenTranscriptService.Parameters( Document, item.Transcript ) );
    }

    protected override void UpdateAfterDocumentChanged()
    {
      base.UpdateAfterDocumentChanged();
      // When the document becomes null, IsVideo keeps its last value.
      if ( Document != null )
      {
        // Any media type other than VideoFile, audio included, gives false.
        IsVideo = Document.Medium.MediaType == Model.MediaModel.MediaContentType.VideoFile;
      }
    }
  }

  /// <summary>
  /// Derives from DependencyObject so that Name can be a dependency property, while Transcript and
  /// IsNoTranscriptItem notify through INotifyPropertyChanged.
  /// </summary>
  public class TranscriptItemViewModel : DependencyObject, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged( string propertyName )
    {
      PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
    }

    private Document _Transcript;
    public Document Transcript
    {
      get
      {
        return _Transcript;
      }
      set
      {
        if ( _Transcript != value )
        {
          _Transcript = value;
          OnPropertyChanged( "Transcript" );
        }
      }
    }

    private bool _IsNoTranscriptItem;
    public bool IsNoTranscriptItem
    {
      get
      {
        return _IsNoTranscriptItem;
      }
      set
      {
        if ( _IsNoTranscriptItem != value )
        {
          _IsNoTranscriptItem = value;
          OnPropertyChanged( "IsNoTranscriptItem" );
        }
      }
    }

    public static TranscriptItemViewModel NoTranscriptItem()
    {
      // The "None" entry carries no Transcript, so ChangeTranscript ignores it.
      return new TranscriptItemViewModel() { Name = UiStrings.Global__None.UiString(), IsNoTranscriptItem = true };
    }

    public TranscriptItemViewModel()
    {
      IsNoTranscriptItem = false;
    }

    public TranscriptItemViewModel( Document transcript )
      : this()
    {
      Transcript = transcript;
      // The label shows the number, then the name: number 3 and name "Interview" give "3:
      // Interview".
      Name = string.Format( "{0}: {1}".NlsNeutral(), transcript.Number, transcript.Name );
    }

    public string Name
    {
      get
      {
        return ( string )GetValue( NameProperty );
      }
      set
      {
        SetValue( NameProperty, value );
      }
    }

    /// <summary>
    /// Defaults to an empty string, so an entry built with the parameterless constructor shows no
    /// text until Name is set.
    /// </summary>
    public static readonly DependencyProperty NameProperty = DependencyProperty.Register( "Name", typeof( string ), typeof( TranscriptItemViewModel ), new PropertyMetadata( string.Empty ) );
  }
}
