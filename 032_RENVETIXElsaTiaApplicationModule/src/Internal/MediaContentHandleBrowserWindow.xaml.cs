/*
 * Hosts a MediaContentHandleBrowser in a window and forwards AppSession to its ApplicationSession
 * whenever AppSession changes; the constructor pushes the initial null value once the component is
 * built.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;

using System.Windows.Controls;
using System.Windows.Markup;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal {
  public partial class MediaContentHandleBrowserWindow {
    public MediaContentHandleBrowserWindow() {
      InitializeComponent();
      UpdateLibraryOnBrowser();
    }

    private ApplicationSession _AppSession;
    public ApplicationSession AppSession {
      get { return _AppSession; }
      internal set {
        if (_AppSession == value) return;
        _AppSession = value;
        UpdateLibraryOnBrowser();
      }
    }

    private void UpdateLibraryOnBrowser() {
      // Covers the case where the named browser element does not exist.
      if (HandleBrowser == null) return;
      HandleBrowser.ApplicationSession = AppSession;
    }
  }
}
