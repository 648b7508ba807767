using System.Threading;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using RENVETIX.ElsaTia.UI.Framework.Windows;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

/// <summary>
/// The floating window of the coding tool: shows a <see cref="CodingToolControl"/> for the
/// <see cref="CodingToolViewModel"/> set as its data context, and gives it a UI service of its own.
/// </summary>
internal sealed class CodingPopOverWindow : Window, IUiServiceHost
{
  private UiServiceImplementation _cachedUiService;

  public CodingPopOverWindow()
  {
    var size = CodingToolService.DefaultToolSize;
    Width = size.Width;
    Height = size.Height;
    WindowStyle = WindowStyle.ToolWindow;
    ShowInTaskbar = false;
    Content = new CodingToolControl();
    // The title follows the view model, which names how many segments and quotations are coded.
    SetBinding(TitleProperty, new Binding(nameof(CodingToolViewModel.Title)));
  }

  /// <summary>
  /// The UI service of this window; null until <see cref="SetSessions"/> has run.
  /// </summary>
  public IUiService UiService => _cachedUiService;

  /// <summary>
  /// Sets the sessions of the window and creates its UI service. A missing application session
  /// falls back to the one of the project session.
  /// </summary>
  public void SetSessions(ApplicationUiSession applicationSession, ProjectUiSession projectSession)
  {
    if (applicationSession == null && projectSession != null)
      applicationSession = projectSession.ApplicationUiSession;

    if (applicationSession == null)
      return;

    // The service is created at most once; a second call keeps the first instance.
    var created = new UiServiceImplementation(this, projectSession)
    {
      ApplicationSession = applicationSession,
    };

    Interlocked.CompareExchange(ref _cachedUiService, created, null);
  }

  /// <summary>
  /// Registers this window as the floating host of the text editors that it shows.
  /// </summary>
  public void SetTextEditorHostWindow(ProjectUiSession session, IUiService uiService)
  {
    Contract.RequiresNotNull(session, nameof(session));

    TextEditorControl.SetTextEditorHostWindow(this, new TextEditorHostWindow(session, uiService, this));
  }
}
