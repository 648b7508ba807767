using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Framework;

namespace RENVETIX.ElsaTia.Internals {
  /// <summary>
  /// Interface defining the content of the main window.
  /// </summary>
  internal interface IMainWindowContent : IUiServiceHost, IHelpInitiator {
    /// <summary>
    /// This content's window.
    /// </summary>
    MainWindow MainWindow { get; set; }

    /// <summary>
    /// Called when the window is closing.
    /// </summary>
    /// <param name="sender">The content providing the raising event.</param>
    /// <param name="e">The arguments identifying the event.</param>
    void OnMainWindowClosing(object sender, CancelEventArgs e);

    /// <summary>
    /// Called when the window is closed.
    /// </summary>
    /// <param name="sender">The content providing the raising event.</param>
    /// <param name="e">The arguments identifying the event.</param>
    void OnMainWindowClosed(object sender, EventArgs e);

    /// <summary>
    /// Called when the window is activated.
    /// </summary>
    /// <param name="sender">The content providing the raising event.</param>
    /// <param name="e">The arguments identifying the event.</param>
    void OnMainWindowActivated(object sender, EventArgs e);

    /// <summary>
    /// Tells content to restore its position.
    /// </summary>
    void RestorePosition();

    /// <summary>
    /// The current <see cref="ApplicationUiSession"/>.
    /// </summary>
    ApplicationUiSession ApplicationUiSession { get; }

    /// <summary>
    /// The current <see cref="ProjectUiSession"/>.
    /// </summary>
    ProjectUiSession ProjectUiSession { get; }

    /// <summary>
    /// Indicates wether the title bar is visible.
    /// </summary>
    bool IsTitleBarVisible { get; }

    /// <summary>
    /// Called when the clipboard content has changed.
    /// </summary>
    void OnClipboardUpdated();
  }
}
