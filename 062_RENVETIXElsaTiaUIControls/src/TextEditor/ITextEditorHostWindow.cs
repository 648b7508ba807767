/*
 * Host window contract exposing the session, UI service, floating flag, and save-request and close
 * events.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor;

public interface ITextEditorHostWindow
{
  ProjectUiSession Session { get; }
  IUiService UiService { get; }

  bool IsFloating { get; }

  event EventHandler<FloatableItem.RequestSaveEventArgs> RequestSave;
  event EventHandler<FloatableItem.CloseEventArgs> Closed;
}
