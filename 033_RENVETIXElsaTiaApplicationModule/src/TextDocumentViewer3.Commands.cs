/*
 * Wires the text document viewer's toolbar and menu commands (edit mode, save, clipboard,
 * undo/redo, lists, font and colors, hyperlinks) to the rich edit control and the session's
 * project undo stack. The constructor builds every command group once, and then subscribes to the
 * control's UpdateUI event. Each UI update and each clipboard change queues a background task that
 * refreshes the state of every entry in the Commands list and of the list style commands. Edit
 * mode is a pair of state switches: EnableEditing unlocks the control and hooks the project
 * undo/redo events, and DisableEditing saves first and locks the control only if that save went
 * through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.Xpf.RichEdit;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using static RENVETIX.ElsaTia.Model.Core.UndoRedoManager;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text {
	partial class TextDocumentViewer3 {
    public partial class CommandsImplementation {
      private readonly List<Command> Commands = new List<Command>();
      private readonly List<RichEditCommandWrapper> RichEditCommands = new List<RichEditCommandWrapper>();

      /// <summary>
      /// The order of construction matters: the list style manager must exist before the custom
      /// command manager that takes it, and the command manager before CreateParagraphCommands uses
      /// its command ids. The UpdateUI handler is attached last, so no refresh runs before all
      /// command properties are set.
      /// </summary>
      public CommandsImplementation(TextDocumentViewer3 viewer) {
        Viewer = viewer;
        ListStyleModelManager = new ListStyleModelManager(Viewer.DocumentControl);
        CustomRichEditCommandManager = new CustomRichEditCommandManager(Viewer.DocumentControl, ListStyleModelManager);
        ToggleEditModeCommand = new GenericCommand(ToggleEditMode_CanExecute, ToggleEditMode_Execute);
        CreateDocumentCommands();
        CreateClipboardCommands();
        CreateUndoRedoCommands();
        CreateParagraphCommands();
        CreateFontCommands();
        CreateInsertCommands();
        viewer.DocumentControl.UpdateUI += OnDocumentControlUpdateUI;
      }

      #region Special Toggle Commands


      public GenericCommand ToggleEditModeCommand { get; }
      private bool ToggleEditMode_CanExecute() {
        // The toggle stays disabled until a source is set and its document is loaded;
        // OnDocumentLoadedChanged raises CanExecuteChanged so that bound buttons re-query this
        // condition.
        return Viewer.Source != null && Viewer.IsDocumentLoaded;
      }

      private void ToggleEditMode_Execute() {
        // DisableEditing can return early when the save is canceled, aborted or already running,
        // but the replace feature is switched off here either way.
        if (Viewer.IsInEditMode) {
          DisableEditing();
          Viewer.EnableReplace(false);
        }
        else {
          EnableEditing();
          Viewer.EnableReplace(true);
        }
        // Cut, copy and paste handling is reinstalled after every toggle, but only when the host's
        // business logic is a TextDocumentBusinessLogic; any other logic type is skipped silently.
        var businessLogic = Viewer.DocumentViewerHost.DocumentBusinessLogic as TextDocumentBusinessLogic;
        businessLogic?.InstallCutCopyPasteCommands();
      }

      public void OnDocumentLoadedChanged() {
        // A load and an unload both drop the viewer out of edit mode; only a load also resets the
        // list style state for the new document.
        if (Viewer.IsDocumentLoaded)
          OnDocumentLoaded();
        else
          OnDocumentUnloaded();
        ToggleEditModeCommand.OnCanExecuteChanged();
      }

      private void OnDocumentLoaded() {
        Viewer.IsInEditMode = false;
        ResetDocumentRelatedCommands();
      }

      private void OnDocumentUnloaded() {
        Viewer.IsInEditMode = false;
      }

      internal void EnableEditing() {
        Viewer.IsInEditMode = true;
        Viewer.DeferredEnableEditing = false;
        Viewer.DocumentControl.ReadOnly = false;
        Viewer.DocumentControl.BehaviorOptions.Cut = DocumentCapability.Default;
        Viewer.DocumentControl.BehaviorOptions.Paste = DocumentCapability.Default;
        Viewer.SuspendTranscriptSynchronization();
        // Removing the handlers before adding them keeps exactly one subscription each, even when
        // EnableEditing runs twice without DisableEditing in between.
        Viewer.Session.UndoRedoManager.BeforeUndoing -= Viewer.OnBeforeUndoing;
        Viewer.Session.UndoRedoManager.BeforeRedoing -= Viewer.OnBeforeRedoing;
        Viewer.Session.UndoRedoManager.BeforeUndoing += Viewer.OnBeforeUndoing;
        Viewer.Session.UndoRedoManager.BeforeRedoing += Viewer.OnBeforeRedoing;
        Viewer.ToggleEditButtonImagePath = "UI.Controls/TextEditing/ExitTextEdit".NlsNeutral();
      }

      internal void DisableEditing() {
        // The save runs before anything is locked: if it reports UserCanceled, Aborted or
        // AlreadySaving, the viewer stays editable with its unsaved changes intact. Any other
        // result, failures included, continues to read-only mode.
        if (Viewer.SaveDocument(SaveReason.ExitEditMode, true, false).Is(DocumentSaveResult.UserCanceled, DocumentSaveResult.Aborted,
                                                            DocumentSaveResult.AlreadySaving))
          return;
        Viewer.IsInEditMode = false;
        Viewer.DocumentControl.ReadOnly = true;
        // The caret stays visible in read-only mode so that selection-based commands such as
        // hyperlink insertion keep a position to work with.
        Viewer.DocumentControl.ShowCaretInReadOnly = true;
        Viewer.DocumentControl.BehaviorOptions.Cut = DocumentCapability.Hidden;
        Viewer.DocumentControl.BehaviorOptions.Paste = DocumentCapability.Hidden;
        Viewer.ResumeTranscriptSynchronization();
        Viewer.ToggleEditButtonImagePath = "UI.Controls/TextEditing/TextEdit".NlsNeutral();
      }

      #endregion

      private void OnDocumentControlUpdateUI(object sender, EventArgs e) {
        UpdateCommands();
      }

      // ReSharper disable once AsyncConverter.AsyncMethodNamingHighlighting
      internal void UpdateCommands() {
        // Refreshes are queued rather than run inline, so a burst of UpdateUI or clipboard events
        // does not evaluate every command on the event's own call stack.
        Viewer.Session.ApplicationUiSession.EnqueueBackgroundTask(new GenericBackgroundTask(UpdateCommandsWorker, this, nameof(UpdateCommandsWorker)), false);
      }
     
      private void UpdateCommandsWorker() {
        var context = new UpdateContext(this);
        // A failure in one command's update is swallowed, so that command keeps its previous state
        // and the remaining commands are still updated.
        foreach (var command in Commands) {
          try {
            command.UpdateState(context);
          }
          catch (Exception) {
            // failure may be acceptable here - we cannot report the problem a user because he is not aware that the problem he might be caused by his last action
          }
        }
        // Unlike the loop above, an exception from a list style command's UpdateUi is rethrown and
        // ends the refresh, so later list style commands keep their old state.
        foreach (var command in ListStylesCommands) {
          try {
            command.UpdateUi();
          }
          catch (Exception) {
            throw;
          }
        }
      }

      #region Document commands

      private void CreateDocumentCommands() {
        SaveCommand = new Command(this, true, SaveCommand_CanExecute, SaveCommand_Execute);
      }

      public ICommand SaveCommand { get; private set; }
      private bool SaveCommand_CanExecute(object parameter) {
        // Save is offered only when a document is loaded and the control reports unsaved
        // modifications.
        return Viewer.IsDocumentLoaded && Viewer.DocumentControl.Modified;
      }

      private void SaveCommand_Execute(object parameter) {
        // An explicit save passes true for the third argument, where leaving edit mode passes
        // false.
        Viewer.SaveDocument(SaveReason.ExplicitSave, true, true);
      }

      #endregion

      #region Clipboard Commands

      private void CreateClipboardCommands() {
        PasteClearTextCommand = new Command(this, true, PasteClearText_CanExecute, PasteClearText_Execute);
        var session = Viewer.Session.ApplicationUiSession;
        if (session != null) {
          // A clipboard change can flip PasteClearText_CanExecute, so it triggers the same full
          // command refresh as a UI update.
          session.ClipboardUpdated += (_, __) => UpdateCommands();
        }
      }
      public ICommand PasteClearTextCommand { get; private set; }

      private bool PasteClearText_CanExecute(object na) {
        try {
          // Clipboard access can throw, for example while another process holds the clipboard
          // open; any such failure reports "cannot paste" instead of propagating.
          return Clipboard.ContainsText();
        }
        catch(Exception) {
          return false;
        }
      }

      private void PasteClearText_Execute(object na) {
        try {
          // Only the plain text form of the clipboard is used, so formatting on the copied content
          // is dropped; an empty or missing text leaves the document untouched.
          var text = Clipboard.GetText();
          if (string.IsNullOrEmpty(text)) {
            return;
          }
          var document = Viewer?.DocumentControl?.Document;
          var documentPosition = document?.CaretPosition;
          if (documentPosition == null) {
            return;
          }
          // BeginUpdate and EndUpdate bracket the delete and the insert as one update; the finally
          // block keeps the pair balanced if either step throws.
          document.BeginUpdate();
          try {
            document.DeleteSelection();
            document.InsertText(documentPosition, text);
          }
          finally {
            document.EndUpdate();
          }
        }
        catch (Exception) {
        }
      }

      #endregion

      #region UndoRedo commands

      private void CreateUndoRedoCommands() {
        UndoCommand = new Command(this, true, Undo_CanExecute, Undo_Execute);
        RedoCommand = new Command(this, true, Redo_CanExecute, Redo_Execute);
      }
      public ICommand UndoCommand { get; private set; }

      private bool Undo_CanExecute(object parameter) {
        // Each link in the chain may be absent, and any missing link means undo is unavailable.
        return Viewer.DocumentControl?.InnerControl?.CanUndo ?? false;
      }

      private void Undo_Execute(object parameter) {
        Viewer.DocumentControl?.Undo();
      }

      public ICommand RedoCommand { get; private set; }

      private bool Redo_CanExecute(object parameter) {
        return Viewer.DocumentControl?.InnerControl?.CanRedo ?? false;
      }

      private void Redo_Execute(object parameter) {
        Viewer.DocumentControl?.Redo();
      }

      /// <summary>
      /// Called when the editor's undo reaches a barrier: undoes the project's undo group that the
      /// barrier stands for. Returns false when the barrier holds no group that the project can
      /// still undo, so that the editor steps past it.
      /// </summary>
      internal bool UndoBarrier(Internals.Editing.UndoRedoBarrier barrier) {
        var undoGroup = barrier.GetUndoGroup();
        var undoRedoManager = Viewer.Session?.UndoRedoManager;
        // The group must still be on the project's undo stack; a group that was already undone or
        // dropped from the stack is skipped, and false lets the editor move past the barrier.
        if (undoGroup == null || undoRedoManager == null || !undoRedoManager.UndoStack.Contains(undoGroup))
          return false;
        return undoRedoManager.Undo(undoGroup) != null;
      }

      /// <summary>
      /// Called when the editor's redo reaches a barrier: redoes the project's redo group that the
      /// barrier holds, if the project can still redo it.
      /// </summary>
      internal void RedoBarrier(Internals.Editing.UndoRedoBarrier barrier) {
        var redoGroup = barrier.GetRedoGroup();
        var undoRedoManager = Viewer.Session?.UndoRedoManager;
        // As with undo, a group that is no longer on the project's redo stack is ignored rather
        // than redone.
        if (redoGroup == null || undoRedoManager == null || !undoRedoManager.RedoStack.Contains(redoGroup))
          return;
        undoRedoManager.Redo(redoGroup);
      }

      #endregion

      private void ResetDocumentRelatedCommands() {
        ListStyleModelManager.OnDocumentLoaded();
      }

      #region Paragraph

      internal CustomRichEditCommandManager CustomRichEditCommandManager { get; }

      internal ListStyleModelManager ListStyleModelManager { get; }

      /// <summary>
      /// Each list command couples the custom manager's text marker style for the id with the UI
      /// command for the same id, so the button can show its state and apply the list.
      /// </summary>
      private IUpdatableCommand CreateListCommand(DevExpress.XtraRichEdit.Commands.RichEditCommandId commandId) {
        var textMarkerStyle = CustomRichEditCommandManager.GetTextMarkerStyle(commandId);
        var uiCommand = CustomRichEditCommandManager.CreateUICommand(commandId);
        return new WrappedRichEditUiListCommand(this, textMarkerStyle, uiCommand);
      }

      private void CreateParagraphCommands() {
        RemoveListCommand = CreateListCommand(CustomRichEditCommandManager.RemoveListCommandId);
        UnorderedListDiscCommand = 
            CreateListCommand(CustomRichEditCommandManager.InsertDiscListCommandId);
        UnorderedListCirceCommand =
            CreateListCommand(CustomRichEditCommandManager.InsertCircleListCommandId);
        UnorderedListBoxCommand =
            CreateListCommand(CustomRichEditCommandManager.InsertBoxListCommandId);
        UnorderedListSquareCommand =
            CreateListCommand(CustomRichEditCommandManager.InsertSquareListCommandId);
        OrderedListNumericCommand =
            CreateListCommand(CustomRichEditCommandManager.InsertDecimalListCommandId);
        OrderedListLowerAlphaCommand =
            CreateListCommand(CustomRichEditCommandManager.InsertLowerLatinListCommandId);
        OrderedListUpperAlphaCommand =
            CreateListCommand(CustomRichEditCommandManager.InsertUpperLatinListCommandId);
        OrderedListLowerRomanCommand =
            CreateListCommand(CustomRichEditCommandManager.InsertLowerRomanListCommandId);
        OrderedListUpperRomanCommand =
            CreateListCommand(CustomRichEditCommandManager.InsertUpperRomanListCommandId);
        ToggleUnorderedListCommand =
            CreateListCommand(CustomRichEditCommandManager.ToggleBulletListCommandId);
        ToggleOrderedListCommand =
            CreateListCommand(CustomRichEditCommandManager.ToggleNumberListCommandId);
        // The same RemoveListCommand instance heads both the unordered and the ordered arrays,
        // giving each style gallery a "no list" entry.
        UnorderedListStylesCommands = new[]
        {
          RemoveListCommand,
          UnorderedListDiscCommand, 
          UnorderedListCirceCommand,
          UnorderedListBoxCommand, 
          UnorderedListSquareCommand
        };
        OrderedListStylesCommands = new[]
        {
          RemoveListCommand,
          OrderedListNumericCommand, 
          OrderedListLowerAlphaCommand,
          OrderedListUpperAlphaCommand, 
          OrderedListLowerRomanCommand,
          OrderedListUpperRomanCommand,
        };
        // This array holds all twelve list commands (remove, four unordered styles, five ordered
        // styles, two toggles), each once; UpdateCommandsWorker refreshes the list UI through it.
        ListStylesCommands = new[]
        {
          RemoveListCommand,
          UnorderedListDiscCommand, 
          UnorderedListCirceCommand,
          UnorderedListBoxCommand, 
          UnorderedListSquareCommand,
          OrderedListNumericCommand, 
          OrderedListLowerAlphaCommand,
          OrderedListUpperAlphaCommand, 
          OrderedListLowerRomanCommand,
          OrderedListUpperRomanCommand, 
          ToggleUnorderedListCommand,
          ToggleOrderedListCommand,
        };
      }
      public IUpdatableCommand ToggleUnorderedListCommand { get; private set; }
      public IUpdatableCommand ToggleOrderedListCommand { get; private set; }

      public IUpdatableCommand RemoveListCommand { get; private set; }

      public IUpdatableCommand UnorderedListDiscCommand { get; private set; }

      public IUpdatableCommand UnorderedListCirceCommand { get; private set; }

      public IUpdatableCommand UnorderedListBoxCommand { get; private set; }

      public IUpdatableCommand UnorderedListSquareCommand { get; private set; }

      public IUpdatableCommand OrderedListNumericCommand { get; private set; }

      public IUpdatableCommand OrderedListLowerAlphaCommand { get; private set; }

      public IUpdatableCommand OrderedListUpperAlphaCommand { get; private set; }

      public IUpdatableCommand OrderedListLowerRomanCommand { get; private set; }

      public IUpdatableCommand OrderedListUpperRomanCommand { get; private set; }

      public IUpdatableCommand[] UnorderedListStylesCommands { get; private set; }
      public IUpdatableCommand[] OrderedListStylesCommands { get; private set; }
      public IUpdatableCommand[] ListStylesCommands { get; private set; }
      #endregion

      #region Font

      private void CreateFontCommands() {
        SetFontFaceCommand = new FontFaceCommand(this);
        SetFontSizeCommand = new FontSizeCommand(this);
        // Both color commands share one class and differ only in the character property they read
        // and write: the text color for the foreground, the highlight color for the background.
        SetForegroundCommand = new ColorCommand(this, cp => cp.FontForeColor);
        SetBackgroundCommand = new ColorCommand(this, cp => cp.FontHighlightColor);
      }

      public ICommand SetFontFaceCommand { get; private set; }

      public ICommand SetFontSizeCommand { get; private set; }

      public ICommand SetForegroundCommand { get; private set; }

      public ICommand SetBackgroundCommand { get; private set; }

      public void InitializeColorCommands() {
        // get colors based on the application theme 
        var application = Application.Current;
        // The starting values are a dark gray for text and stroke and white for the background
        // fill, which suit the light theme.
        var isDarkTheme = ColorThemeManager.Current.IsDarkTheme;
        var defaultForegroundFillColor = Color.FromRgb(64, 64, 64);
        var defaultForegroundStrokeColor = Color.FromRgb(64, 64, 64); // should be the same as fill
        var defaultBackgroundFillColor = Colors.White;
        var defaultBackgroundStrokeColor = Color.FromRgb(64, 64, 64);

        // Without a WPF Application, no theme resources can be read, so only the dark theme flag
        // can change the defaults.
        if (application == null) {
          // defaults are enough to get black on white in the normal mode, but we should add dark theme colors in the dark mode
          if (isDarkTheme) {
            defaultForegroundFillColor = Colors.White;
            defaultForegroundStrokeColor = Colors.White;
            defaultBackgroundFillColor = Color.FromRgb(39,39,39);
            defaultBackgroundStrokeColor = Colors.White;
          }
        } else {
          // first try the predefined theme resources
          if (application.Resources.Contains("DefaulTextColor".NlsNeutral())) {
            defaultForegroundFillColor =
              (Color) application.Resources["DefaulTextColor".NlsNeutral()];
            defaultForegroundStrokeColor =
              (Color) application.Resources["DefaulTextColor".NlsNeutral()];
            defaultBackgroundStrokeColor =
              (Color) application.Resources["DefaulTextColor".NlsNeutral()];
          } else if (isDarkTheme) {
            defaultForegroundFillColor = Colors.White;
            defaultForegroundStrokeColor = Colors.White;
            defaultBackgroundStrokeColor = Colors.White;
          }

          // The background fill is resolved separately: a resource wins, and otherwise the dark
          // theme swaps white for a near-black gray.
          if (application.Resources.Contains("DefaultBackgroundColor".NlsNeutral())) {
            defaultBackgroundFillColor =
              (Color) application.Resources["DefaultBackgroundColor".NlsNeutral()];
          } else if (isDarkTheme) {
            defaultBackgroundFillColor = Color.FromRgb(39, 39, 39);
          }
        }

        // finally apply the colors to the commands
        if (SetForegroundCommand is ColorCommand foregroundCommand) {
          // The check must read the old default before it is replaced. A last color that is null
          // or still equals the old default follows the new one. For example, a last fill equal to
          // the old gray becomes white after a switch to the dark theme, while a color the user
          // picked, such as red, is kept.
          var shouldSetLastFillColorToDefault = foregroundCommand.LastSetFillColor == null
                                     || foregroundCommand.LastSetFillColor ==
                                     foregroundCommand.DefaultFillColor;
          foregroundCommand.DefaultFillColor = defaultForegroundFillColor;
          if (shouldSetLastFillColorToDefault) {
            foregroundCommand.LastSetFillColor = defaultForegroundFillColor;
          }

          var shouldSetLastStrokeColorToDefault =
            foregroundCommand.LastSetStrokeColor == null
            || foregroundCommand.LastSetStrokeColor == foregroundCommand.DefaultStrokeColor;
          foregroundCommand.DefaultStrokeColor = defaultForegroundStrokeColor;
          if (shouldSetLastStrokeColorToDefault) {
            foregroundCommand.LastSetStrokeColor = defaultForegroundStrokeColor;
          }
        }
        if (SetBackgroundCommand is ColorCommand backgroundCommand) {
          // Same rule as for the foreground: the last background colors follow the default only if
          // they are unset or still equal the previous default.
          var shouldSetLastFillColorToDefault = backgroundCommand.LastSetFillColor == null
                                     || backgroundCommand.LastSetFillColor ==
                                     backgroundCommand.DefaultFillColor;
          backgroundCommand.DefaultFillColor = defaultBackgroundFillColor;
          if (shouldSetLastFillColorToDefault) {
            backgroundCommand.LastSetFillColor = defaultBackgroundFillColor;
          }

          var shouldSetLastStrokeColorToDefault =
            backgroundCommand.LastSetStrokeColor == null
            || backgroundCommand.LastSetStrokeColor == backgroundCommand.DefaultStrokeColor;
          backgroundCommand.DefaultStrokeColor = defaultBackgroundStrokeColor;
          if (shouldSetLastStrokeColorToDefault) {
            backgroundCommand.LastSetStrokeColor = defaultBackgroundStrokeColor;
          }
        }
      }

      #endregion

      #region Insert

      public ICommand InsertHyperlinkCommand { get; private set; }

      public ICommand InsertDateTimeCommand { get; private set; }

      public ICommand InsertQuotationCommand { get; private set; }

      private void CreateInsertCommands() {
        InsertHyperlinkCommand = new Command(this, true, InsertHyperlink_CanExecute, InsertHyperlink_Execute);
        InsertDateTimeCommand = new Command(this, true, InsertDateTime_CanExecute, InsertDateTime_Execute);
        InsertQuotationCommand = new Command(this, true, InsertQuotation_CanExecute, InsertQuotation_Execute);
      }

      private bool InsertHyperlink_CanExecute(object parameter) {
        // Without a selection nothing can be linked; a selection that touches no hyperlink can
        // always open the dialog.
        var range = GetSelection();
        if (range == null) {
          return false;
        }
        if (GetRelatedHyperlink(range) == null) {
          return true;
        }
        // It's not possible to expand a hyperlink boundary
        return range.Length > 1;
      }

      /// <summary>
      /// With an existing link touching the selection, the whole link becomes the selection and is
      /// edited in place; otherwise a new link is created over the selection after the dialog
      /// confirms.
      /// </summary>
      private void InsertHyperlink_Execute(object parameter) {
        var document = Viewer.DocumentControl?.Document;
        if (document == null) {
          return;
        }

        var range = GetSelection();
        if (range == null) {
          return;
        }

        var relatedHyperlink = GetRelatedHyperlink(range);
        if (relatedHyperlink != null) {
          document.Selection = relatedHyperlink.Range;
          // The range is read again so that the length test and the later style update use the
          // link's full range rather than the user's partial selection.
          range = GetSelection();
        }

        // An empty selection that touches no link is not linked, because a hyperlink needs at
        // least one character.
        if (range.Length == 0) {
          return;
        }

        var hyperlinkControl = new HyperlinkControl();
        if (relatedHyperlink != null && Uri.TryCreate(relatedHyperlink.NavigateUri, UriKind.Absolute, out var existingUri)) {
          // A stored URI that cannot be parsed as an absolute URI leaves the field unset.
          hyperlinkControl.Url = existingUri;
        }

        var title = UiStrings.Global__Hyperlink_Target.UiString();
        var dialog = AtlasDialog.ModalDialog(hyperlinkControl, title, MessageButtons.OKCancel);
        // A missing host gives a null result, which the check below treats like a cancel.
        var uiResult = Viewer.DocumentViewerHost?.UiService.ShowDialog(dialog);
        // Only a confirming result applies the link; any other result leaves the document unchanged.
        if (uiResult != true) {
          return;
        }

        if (relatedHyperlink == null) {
          relatedHyperlink = document.Hyperlinks.Create(range);
        }

        var uri = hyperlinkControl.Url.ToString();
        relatedHyperlink.NavigateUri = uri;
        // The character style named "Hyperlink" is looked up by name; when the document has none,
        // the URI is still stored but no formatting is applied.
        var style = document.CharacterStyles["Hyperlink"];
        if (style != null) {
          // Underline and color are set together, and only when the style is not already
          // single-underlined, so an existing underlined style keeps its color. The color is
          // opaque dark red (alpha 255, red 128).
          if (style.Underline != UnderlineType.Single) {
            style.Underline = UnderlineType.Single;
            var color = System.Drawing.Color.FromArgb(255, 128, 0, 0);
            style.ForeColor = color;
          }
        }
        if (style != null) {
          // The style is applied through a begin/end character update over the range, which is the
          // whole link when an existing link was being edited.
          var properties = document.BeginUpdateCharacters(range);
          properties.Style = style;
          document.EndUpdateCharacters(properties);
        }
      }

      private Hyperlink GetRelatedHyperlink(DocumentRange documentRange) {
        if (Viewer?.IsDocumentLoaded != true || documentRange == null) {
          return null;
        }
        var document = Viewer?.DocumentControl?.Document;
        if (document == null) {
          return null;
        }

        // Touching counts as overlap because both bounds are inclusive. For example, a caret at 5
        // with no selection (start 5, end 5) matches a link spanning 0 to 5.
        var hyperlinks = document.Hyperlinks.Where(hl => documentRange.Start <= hl.Range.End && documentRange.End >= hl.Range.Start);
        // Zero matches and two or more matches both return null, so a selection that spans several
        // links is treated as if it touched none, and the caller creates a new link over it.
        if (hyperlinks.Count() != 1) {
          return null;
        }

        return hyperlinks.First();
      }

      private bool InsertDateTime_CanExecute(object parameter) {
        // Inserting a date and time needs only a selection to exist, even an empty one.
        return GetSelection() != null;
      }
      #endregion
    }
	}
}
