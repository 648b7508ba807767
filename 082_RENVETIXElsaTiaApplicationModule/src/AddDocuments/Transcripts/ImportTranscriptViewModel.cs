/*
 * Backs a dialog for importing a transcript. It holds the transcript path, an optional media
 * source (an existing project document or a file on disk) and the speaker-coding flag, and copies
 * them into Configuration on request. Choosing a transcript looks for matching media, first among
 * project documents and then in the transcript's folder. Choosing media looks for a same-named
 * transcript beside it. The setters of TranscriptFilename, SelectedProjectDocument and
 * MultimediaFilename recompute IsImportEnabled and pass the result to the interaction provider.
 * The dropdown's first entry is the pick-a-file item, and its Name is rewritten to show a chosen
 * path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts;

/// <summary>
/// Every property setter stores the value and raises PropertyChanged only when the value actually
/// differs.
/// </summary>
public class ImportTranscriptViewModel : INotifyPropertyChanged
{
  private ProjectUiSession Session;
  private IUiService Service;
  private IImportTranscriptInteactionProvider InteractionProvider;
  
  /// <summary>
  /// Label of dropdown entry 0, and also the marker for it: the selection setter opens the file
  /// dialog only while the selected entry's Name still equals this text.
  /// </summary>
  private UiString NewMultimediaFilePickText = UiStrings.Global__Choose_Multimedia_File〳Ellipsis〵.UiString();
  private UiString DefaultChooseMultimediaText = UiStrings.Global__No_multimedia_file_or_document_chosen.UiString();
  
  private string _ChooseMultimediaFileDefaultText;
  private string _TranscriptFilename;
  private bool _CodeSpeakers = true;
  private ObservableCollection<MultimediaDocumentExt> _ProjectDocumentsSource;
  private bool _IsReferenceAsExternalCheckboxEnabled;
  /// <summary>
  /// _previousSelection is the item that was current before the latest assignment, restored when
  /// the media file dialog is cancelled.
  /// </summary>
  private MultimediaDocumentExt _SelectedMultimediaDocumentExt, _previousSelection;
  private Document _SelectedProjectDocument;
  private string _MultimediaFilename;
  private bool _ReferenceAsExternalFile;
  private bool _IsButtonFocused;
  private bool _ShowMultimediaOptions;

  public event PropertyChangedEventHandler PropertyChanged;

  protected void OnPropertyChanged(string propertyName)
  {
    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  }

  public ImportTranscriptConfiguration Configuration { get; private set; }

  /// <summary>
  /// When showMultimediaOption is false, the document list is never built, so
  /// ProjectDocumentsSource stays null and IsImportEnabled needs only a transcript.
  /// </summary>
  public ImportTranscriptViewModel(ProjectUiSession session, IUiService service, IImportTranscriptInteactionProvider interactionProvider, bool showMultimediaOption = true)
  {
    Session = session;
    Service = service;
    InteractionProvider = interactionProvider;
    ShowMultimediaOptions = showMultimediaOption;

    // Goes through the setter, which turns empty text or the pick-item label into the default
    // text.
    ChooseMultimediaFileDefaultText = (string)DefaultChooseMultimediaText;

    CreateCommands();
    if (ShowMultimediaOptions)
    {
      LoadDocuments();
    }
  }

  /// <summary>
  /// Stores fileName as the media file, which also renames entry 0 to fileName, then selects the
  /// entry with that Name. Because the Name is no longer the pick label, the selection setter opens
  /// no dialog. Needs the list that LoadDocuments builds.
  /// </summary>
  public void SelectNewMultimedia(string fileName)
  {
    SetNewMultimediaFile(fileName);
    SelectedMultimediaDocumentExt = ProjectDocumentsSource.FirstOrDefault(m => m.Name == fileName);
  }

  private void CreateCommands()
  {
    TranscriptFilenameCommand = new GenericCommand(TranscriptFilenameCommand_Execute);
  }

  /// <summary>
  /// Builds the dropdown. Entry 0 is always the pick item. If any project document has a medium, a
  /// blank separator and a heading follow (both disabled and without a document), then one entry
  /// per such document, labelled number and name, e.g. "D 3: Interview".
  /// </summary>
  private void LoadDocuments()
  {
    var documentsWithReferenceAsExternal = new List<MultimediaDocumentExt>();
    documentsWithReferenceAsExternal.Add(new MultimediaDocumentExt((string)NewMultimediaFilePickText, null, true, false));
    var enabledMultimediaDocuments = Session.Project.Documents.Where(d => d.Medium != null);
    if (enabledMultimediaDocuments.Any())
    {
      documentsWithReferenceAsExternal.Add(new MultimediaDocumentExt(string.Empty, null, false, false));
      documentsWithReferenceAsExternal.Add(new MultimediaDocumentExt((string)UiStrings.Global__MULTIMEDIA_DOCUMENTS_IN_THIS_PROJECT.UiString(), null, false, false));
      foreach (var doc in enabledMultimediaDocuments)
      {
        var enabled = true;
        var locationType = doc.Medium?.CurrentContentHandle?.LocationType;
        var contentLocation = doc.Medium?.CurrentContentHandle?.ContentLocation;
        // Only connected files are checked on disk; an entry is disabled when its path is empty or
        // the file is missing. Other location types stay enabled.
        if (locationType.HasValue && locationType == MediaContentLocationType.ConnectedFile)
        {
          if (string.IsNullOrEmpty(contentLocation) || !File.Exists(contentLocation))
          {
            enabled = false;
          }
        }
        documentsWithReferenceAsExternal.Add(new MultimediaDocumentExt(string.Format("D {0:D}: {1}".NlsNeutral(), doc.Number, doc.Name), doc, enabled, true));
      }
    }
    ProjectDocumentsSource = new ObservableCollection<MultimediaDocumentExt>(documentsWithReferenceAsExternal);
  }

  public string ChooseMultimediaFileDefaultText
  {
    get
    {
      return _ChooseMultimediaFileDefaultText;
    }
    set
    {
      if (value == (string)NewMultimediaFilePickText || string.IsNullOrEmpty(value))
      {
        value = (string) DefaultChooseMultimediaText;
      }

      var hasChanged = _ChooseMultimediaFileDefaultText != value;
      _ChooseMultimediaFileDefaultText = value;
      if (hasChanged)
      {
        OnPropertyChanged("ChooseMultimediaFileDefaultText");
      }
    }
  }

  public string TranscriptFilename
  {
    get
    {
      return _TranscriptFilename;
    }
    set
    {
      var hasChanged = _TranscriptFilename != value;
      _TranscriptFilename = value;
      if (hasChanged)
      {
        // The create button state is recomputed before the change is announced.
        InteractionProvider.EnableDisableCreateButton(IsImportEnabled());
        OnPropertyChanged("TranscriptFilename");
      }
    }
  }

  public bool CodeSpeakers
  {
    get
    {
      return _CodeSpeakers;
    }
    set
    {
      var hasChanged = _CodeSpeakers != value;
      _CodeSpeakers = value;
      if (hasChanged)
      {
        OnPropertyChanged("CodeSpeakers");
      }
    }
  }

  public ObservableCollection<MultimediaDocumentExt> ProjectDocumentsSource
  {
    get
    {
      return _ProjectDocumentsSource;
    }
    set
    {
      var hasChanged = _ProjectDocumentsSource != value;
      _ProjectDocumentsSource = value;
      if (hasChanged)
      {
        OnPropertyChanged("ProjectDocumentsSource");
      }
    }
  }

  public bool IsReferenceAsExternalCheckboxEnabled
  {
    get
    {
      return _IsReferenceAsExternalCheckboxEnabled;
    }
    set
    {
      var hasChanged = _IsReferenceAsExternalCheckboxEnabled != value;
      _IsReferenceAsExternalCheckboxEnabled = value;
      if (hasChanged)
      {
        OnPropertyChanged("IsReferenceAsExternalCheckboxEnabled");
      }
    }
  }

  public MultimediaDocumentExt SelectedMultimediaDocumentExt
  {
    get
    {
      return _SelectedMultimediaDocumentExt;
    }
    set
    {
      var hasChanged = _SelectedMultimediaDocumentExt != value;
      // This is overwritten even when value equals the current item, so after a same-value set it
      // points at the current item.
      _previousSelection = _SelectedMultimediaDocumentExt;
      _SelectedMultimediaDocumentExt = value;
      if (hasChanged)
      {
        OnPropertyChanged("SelectedMultimediaDocumentExt");
        if (_SelectedMultimediaDocumentExt != null)
        {
          // A project document was chosen: the external-reference option is disabled, entry 0 gets
          // its pick label back, and a transcript is searched for beside the document's file.
          if (_SelectedMultimediaDocumentExt.Document != null)
          {
            IsReferenceAsExternalCheckboxEnabled = false;
            SelectedProjectDocument = _SelectedMultimediaDocumentExt.Document;
            ReplaceNewMultimediaFilePickItem((string)NewMultimediaFilePickText);
            FindCorrespondingTranscriptFileByDocument(SelectedProjectDocument);
          }
          else
          {
            // Entries without a document are the separator, the heading or the pick item. Only the
            // pick item, while still showing its label, opens the dialog; once renamed to a path,
            // reselecting it opens nothing.
            IsReferenceAsExternalCheckboxEnabled = true;
            SelectedProjectDocument = null;
            if (_SelectedMultimediaDocumentExt.Name == (string)NewMultimediaFilePickText)
            {
              ChooseNewMultimediaFilename();
            }
          }
        }
        else
        {
          // A null selection resets the document, the file, the default text and the pick label.
          IsReferenceAsExternalCheckboxEnabled = false;
          if (SelectedProjectDocument != null)
          {
            SelectedProjectDocument = null;
          }
          if (!string.IsNullOrEmpty(MultimediaFilename))
          {
            MultimediaFilename = null;
          }
          ChooseMultimediaFileDefaultText = (string)DefaultChooseMultimediaText;
          ReplaceNewMultimediaFilePickItem((string)NewMultimediaFilePickText);
        }
      }
    }
  }

  public Document SelectedProjectDocument
  {
    get
    {
      return _SelectedProjectDocument;
    }
    set
    {
      var hasChanged = _SelectedProjectDocument != value;
      _SelectedProjectDocument = value;
      if (hasChanged)
      {
        InteractionProvider.EnableDisableCreateButton(IsImportEnabled());
        OnPropertyChanged("SelectedProjectDocument");
        // Choosing a document discards any separately chosen file and the external-reference flag.
        // Setting null leaves MultimediaFilename as it is.
        if (SelectedProjectDocument != null)
        {
          MultimediaFilename = null;
          ReferenceAsExternalFile = false;
        }
      }
    }
  }

  public string MultimediaFilename
  {
    get
    {
      return _MultimediaFilename;
    }
    set
    {
      var hasChanged = _MultimediaFilename != value;
      _MultimediaFilename = value;
      if (hasChanged)
      {
        InteractionProvider.EnableDisableCreateButton(IsImportEnabled());
        OnPropertyChanged("MultimediaFilename");
      }
    }
  }

  public bool ReferenceAsExternalFile
  {
    get
    {
      return _ReferenceAsExternalFile;
    }
    set
    {
      var hasChanged = _ReferenceAsExternalFile != value;
      _ReferenceAsExternalFile = value;
      if (hasChanged)
      {
        OnPropertyChanged("ReferenceAsExternalFile");
      }
    }
  }

  public bool IsButtonFocused
  {
    get
    {
      return _IsButtonFocused;
    }
    set
    {
      var hasChanged = _IsButtonFocused != value;
      _IsButtonFocused = value;
      if (hasChanged)
      {
        OnPropertyChanged("IsButtonFocused");
      }
    }
  }

  /// <summary>
  /// Requires an existing transcript file. With media options shown, it also needs a project
  /// document or an existing media file. For example, with a valid transcript, no document and a
  /// MultimediaFilename whose file was deleted, the result is false.
  /// </summary>
  public bool IsImportEnabled()
  {
    if (!string.IsNullOrEmpty(TranscriptFilename) && File.Exists(TranscriptFilename))
    {
      if (!ShowMultimediaOptions)
      {
        return true;
      }
      return SelectedProjectDocument != null || (!string.IsNullOrEmpty(MultimediaFilename) && File.Exists(MultimediaFilename));
    }
    return false;
  }

  public bool ShowMultimediaOptions
  {
    get
    {
      return _ShowMultimediaOptions;
    }
    set
    {
      var hasChanged = _ShowMultimediaOptions != value;
      _ShowMultimediaOptions = value;
      if (hasChanged)
      {
        OnPropertyChanged("ShowMultimediaOptions");
      }
    }
  }

  private void ReplaceNewMultimediaFilePickItem(string updatedText)
  {
    // Renames entry 0 in place, so the list keeps the same object and the item's own
    // PropertyChanged refreshes its label.
    var filepickItem = ProjectDocumentsSource?.ElementAt(0);
    if (filepickItem != null && filepickItem.Name != updatedText)
    {
      filepickItem.Name = updatedText;
    }
  }

  /// <summary>
  /// Opens a file dialog filtered to media types allowed for linking, starting in the last
  /// document-import folder. After a pick, it saves the folder if it differs (ignoring case),
  /// stores the file and looks for a same-named transcript. On cancel, it reselects the previous
  /// entry, which runs the selection setter again.
  /// </summary>
  private void ChooseNewMultimediaFilename()
  {
    string defaultExtension;
    var linkingRule = LinkedMediaSupportRule.DefaultForLinked();
    var filter = Helper.GetFilter(Session, linkingRule, out defaultExtension);

    var lastFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT, false);

    var parameter = new OpenFilennameParameters
    {
      DialogTitle = (string)UiStrings.ImportTranscript__Choose_Multimedia_Document.UiString(),
      DefaultDirectory = lastFolder,
      DefaultExtension = defaultExtension,
      FileTypeFilter = filter,
      FilterIndex = 0,
    };

    var fileName = Service.AskForOpenFileName(parameter);

    // Focus goes back to the dialog whether or not a file was chosen.
    InteractionProvider.SetFocus();

    if (!string.IsNullOrEmpty(fileName))
    {
      var folderName = Path.GetDirectoryName(fileName);
      if (!lastFolder.Equals(folderName, StringComparison.InvariantCultureIgnoreCase))
      {
        LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT, folderName);
      }
      SetNewMultimediaFile(fileName);
      FindCorrespondingTranscriptFileByName(MultimediaFilename);
    }
    else
    {
      SelectedMultimediaDocumentExt = _previousSelection;
    }
  }

  /// <summary>
  /// Switches the media source to a file on disk: it enables the external-reference option, drops
  /// any project document and shows the path as entry 0's label.
  /// </summary>
  private void SetNewMultimediaFile(string fileName)
  {
    MultimediaFilename = fileName;
    IsReferenceAsExternalCheckboxEnabled = true;
    if (SelectedProjectDocument != null)
    {
      SelectedProjectDocument = null;
    }
    ReplaceNewMultimediaFilePickItem(MultimediaFilename);
  }

  /// <summary>
  /// Runs only while no transcript is chosen, and only for media stored as a connected file that
  /// exists on disk.
  /// </summary>
  private void FindCorrespondingTranscriptFileByDocument(Document document)
  {
    if (string.IsNullOrEmpty(TranscriptFilename))
    {
      var locationType = document.Medium?.CurrentContentHandle?.LocationType;
      var contentLocation = document.Medium?.CurrentContentHandle?.ContentLocation;
      if (locationType.HasValue && locationType == MediaContentLocationType.ConnectedFile
          && !string.IsNullOrEmpty(contentLocation) && File.Exists(contentLocation))
      {
        FindCorrespondingTranscriptFileByName(contentLocation);
      }
    }
  }

  /// <summary>
  /// Lists the media file's folder and orders it by each extension's position in vtt, srt, docx,
  /// rtf, txt. Unknown extensions get -1 and sort first, but the filter below skips them. The first
  /// file whose base name equals the media's wins. For example, with talk.mp4, talk.txt and
  /// talk.srt in a folder, talk.srt is chosen.
  /// </summary>
  private void FindCorrespondingTranscriptFileByName(string fileName)
  {
    if (string.IsNullOrEmpty(TranscriptFilename))
    {
      var files = FileHelper.GetFiles(Path.GetDirectoryName(fileName));
      var transcriptExtensions = new string[] { "vtt".NlsNeutral(), "srt".NlsNeutral(), "docx".NlsNeutral(), "rtf".NlsNeutral(), "txt".NlsNeutral() };
      var transcriptFilenames = files.OrderBy(m => Array.IndexOf(transcriptExtensions, StringExtensions.FileExtensionWithoutDot(m)));
      var multimedia_filename = Path.GetFileNameWithoutExtension(fileName);
      var file = transcriptFilenames.FirstOrDefault(m => transcriptExtensions.Contains(m.FileExtensionWithoutDot()) && Path.GetFileNameWithoutExtension(m) == multimedia_filename);
      if (!string.IsNullOrEmpty(file))
      {
        TranscriptFilename = file;
      }
    }
  }

  /// <summary>
  /// With true, copies the current fields into a new Configuration; with false, sets Configuration
  /// to null.
  /// </summary>
  public void UpdateConfiguration(bool update)
  {
    if (update)
    {
      Configuration = new ImportTranscriptConfiguration();
      Configuration.TranscriptFilename = TranscriptFilename;
      Configuration.CodeSpeakers = CodeSpeakers;
      Configuration.MultimediaFilename = MultimediaFilename;
      Configuration.ReferenceAsExternalFile = ReferenceAsExternalFile;
      Configuration.SelectedExistingDocument = SelectedProjectDocument;
    }
    else
    {
      Configuration = null;
    }
  }

  public void Select(MultimediaDocumentExt model)
  {
    // Unlike a direct assignment, this leaves _previousSelection untouched when model is already
    // selected.
    if (SelectedMultimediaDocumentExt != model)
    {
      SelectedMultimediaDocumentExt = model;
    }
  }

  public GenericCommand TranscriptFilenameCommand { get; set; }

  private void TranscriptFilenameCommand_Execute()
  {
    // Each group has the form "Label (patterns)|patterns;". The four groups are joined by "|", and
    // the first group covers every transcript extension, so it is the default at index 0.
    var transcriptFilter = string.Format("{0} ({1})|{1};".NlsNeutral(), UiStrings.Global__Transcript_Files.UiString(), "*.txt; *.rtf; *.docx; *.srt; *.vtt".NlsNeutral());
    var textFiles = string.Format("{0} ({1})|{1};".NlsNeutral(), UiStrings.Global__Text_Files.UiString(), "*.txt; *.rtf; *.docx".NlsNeutral());
    var subRipSubtitle = string.Format("{0} ({1})|{1};".NlsNeutral(), UiStrings.Global__SubRip_Subtitle.UiString(), "*.srt".NlsNeutral());
    var webvideoTextTracks = string.Format("{0} ({1})|{1};".NlsNeutral(), UiStrings.Global__Web_Video_Text_Tracks.UiString(), "*.vtt".NlsNeutral());
    var textFilter = string.Format("{0}|{1}|{2}|{3}".NlsNeutral(), transcriptFilter, textFiles, subRipSubtitle, webvideoTextTracks);

    var lastFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT, false);

    var parameter = new OpenFilennameParameters
    {
      DialogTitle = (string)UiStrings.Global__Select_Transcript_File.UiString(),
      DefaultDirectory = lastFolder,
      FileTypeFilter = textFilter,
      FilterIndex = 0
    };

    var fileName = Service.AskForOpenFileName(parameter);

    InteractionProvider.SetFocus();

    if (!string.IsNullOrEmpty(fileName))
    {
      var folderName = Path.GetDirectoryName(fileName);
      if (!lastFolder.Equals(folderName, StringComparison.InvariantCultureIgnoreCase))
      {
        LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT, folderName);
      }
      // Assigning through the setter updates the create button before the media search runs.
      TranscriptFilename = fileName;
      if (ShowMultimediaOptions)
      {
        FindCorrespondingMultimediaFile();
      }
    }
  }

  /// <summary>
  /// Tries only when nothing is selected. Project entries are scanned in list order and the first
  /// match is selected: first by the connected file's base name, then by the medium's base name or
  /// the document name, each compared with the transcript's base name.
  /// </summary>
  private void FindCorrespondingMultimediaFile()
  {
    if (SelectedMultimediaDocumentExt == null)
    {
      foreach (var existingDoc in ProjectDocumentsSource)
      {
        if (existingDoc.Document != null)
        {
          var locationType = existingDoc.Document.Medium?.CurrentContentHandle?.LocationType;
          var mediumName = existingDoc.Document.Medium?.Name;
          if (locationType.HasValue && locationType == MediaContentLocationType.ConnectedFile)
          {
            if (!string.IsNullOrEmpty(existingDoc.Document.Medium?.CurrentContentHandle?.ContentLocation))
            {
              if (Path.GetFileNameWithoutExtension(existingDoc.Document.Medium?.CurrentContentHandle?.ContentLocation) == Path.GetFileNameWithoutExtension(TranscriptFilename))
              {
                SelectedMultimediaDocumentExt = existingDoc;
                break;
              }
            }
          }
          // Still null here means the connected-file test failed for this document, so its medium
          // name and document name get a chance.
          if (SelectedMultimediaDocumentExt == null)
          {
            if (Path.GetFileNameWithoutExtension(mediumName) == Path.GetFileNameWithoutExtension(TranscriptFilename) ||
                existingDoc.Document.Name == Path.GetFileNameWithoutExtension(TranscriptFilename))
            {
              SelectedMultimediaDocumentExt = existingDoc;
              break;
            }
          }
        }
      }
    }
    // If there is no project match, the transcript's folder is searched for a file with a
    // supported media extension and the same base name.
    if (SelectedMultimediaDocumentExt == null)
    {
      var files = FileHelper.GetFiles(Path.GetDirectoryName(TranscriptFilename));
      var linkingRule = LinkedMediaSupportRule.DefaultForLinked();
      // When linking is enabled, only content types supported for linking are kept. When it is
      // disabled, every supported type with an extension counts.
      var ignoreMediumType = !linkingRule.LinkingDisabled;
      var multimediaExtensions = GetSupportedFileTypesService.Execute(Session).Where(ti => !string.IsNullOrWhiteSpace(ti.FileExtension))
                                           .Where(ti => !ignoreMediumType || linkingRule.SupportedForLinking(ti.MediaContentType))
                                           .Select(m => m.FileExtension).ToArray();
      var transcript_filename = Path.GetFileNameWithoutExtension(TranscriptFilename);
      var multimediaFileWithSameName = files.FirstOrDefault(m => multimediaExtensions.Contains(m.FileExtensionWithoutDot()) && Path.GetFileNameWithoutExtension(m) == transcript_filename);
      if (!string.IsNullOrEmpty(multimediaFileWithSameName))
      {
        SetNewMultimediaFile(multimediaFileWithSameName);
        // Selects entry 0, which SetNewMultimediaFile has just renamed to this path.
        SelectedMultimediaDocumentExt = ProjectDocumentsSource.FirstOrDefault(m => m.Name == multimediaFileWithSameName);
      }
    }
  }
}
