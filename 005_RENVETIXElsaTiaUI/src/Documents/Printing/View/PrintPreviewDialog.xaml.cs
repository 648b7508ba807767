/*
 * Hosts the print preview in a modal window. ShowDialog takes the size and position from a session
 * setting if one exists. Otherwise it scales the default size by the accessibility zoom factor and
 * centres the window on the owner, then applies orientation minimums before showing it. Once
 * loaded, the dialog refreshes printers and page layout, passes the paginator to the embedded
 * previewer and listens to view model changes. SaveWindowPosition stores the size divided by the
 * zoom factor, and restoring multiplies it back.
 */
#region

using System;
using System.ComponentModel;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Documents.Printing.ViewModel;
using static System.Windows.WindowStartupLocation;
using static RENVETIX.ElsaTia.Common.Contract;
using static RENVETIX.ElsaTia.Common.StringExtensions;
#endregion


namespace RENVETIX.ElsaTia.UI.Documents.Printing.View
{
  /// <summary>
  /// Interaction logic for PrintPreviewDialog.xaml
  /// </summary>
  public partial class PrintPreviewDialog : IRemembersLastWindowPositionInApplication
  {
    /// <summary>
    /// Holds the saved window position. It is keyed by a fixed GUID and returned through the
    /// interface's Setting member.
    /// </summary>
    private static readonly ApplicationSetting<SimpleValueDictionary> LastWindowPosition = 
      new ApplicationSetting<SimpleValueDictionary>(
        new SimpleValueDictionarySettingDefinition(
          new Guid(NlsNeutral(
            "{865F114B-CD36-4D30-901D-D9A1E31B9BD3}"))));

    public static void ShowDialog(PrintPreviewDialog dialog, ApplicationUiSession session, Window owner = null)
    {
      RequiresNotNull(dialog, nameof(dialog));
      double zoomFactor = AccessibilityZoomManager.Current.CurrentZoomFactor;
      if (session == null)
      {
        dialog.Width *= zoomFactor;
        dialog.Height *= zoomFactor;
        dialog.WindowStartupLocation = CenterOwner;
      }
      else
      {
        IRemembersLastWindowPositionInApplication rememberer = dialog;
        // A position is restored only if one is already stored in the session; without one the
        // dialog falls back to its default size scaled by zoom.
        if (rememberer != null && session.HasSetting<SimpleValueDictionary>(rememberer.Setting))
        {
          RestoreWindowPosition(rememberer.Setting, session, dialog);
        }
        else
        {
          dialog.Width *= zoomFactor;
          dialog.Height *= zoomFactor;
          dialog.WindowStartupLocation = CenterOwner;
        }
      }
      // This runs after sizing, so the orientation minimums can enlarge a window that was restored
      // or scaled too small.
      dialog.UpdateOrientation(dialog.ViewModel);
      dialog.Owner = owner;
      dialog.ShowDialog();
    }

    public static void RestoreWindowPosition(ApplicationSetting<SimpleValueDictionary> setting,
      ApplicationUiSession session, PrintPreviewDialog dialog)
    {
      RequiresNotNull(session, nameof(session));
      RequiresNotNull(setting, nameof(setting));
      RequiresNotNull(dialog, nameof(dialog));
      const bool onlyIfFloating = true;
      FloatingPosition position
        = FloatingPosition.FromSavedPosition(session.GetSetting(setting),
          onlyIfFloating);
      // The minimum sizes are scaled as well, because sizes are stored without zoom: a stored
      // width of 600 at zoom 1.5 becomes 900.
      position.SetDialogPosition(dialog,onlyIfFloating);
      double zoomFactor = AccessibilityZoomManager.Current.CurrentZoomFactor;
      dialog.Width *= zoomFactor;
      dialog.Height *= zoomFactor;
      dialog.MinHeight *= zoomFactor;
      dialog.MinWidth *= zoomFactor;
    }

    private ApplicationSession Session;

    public DocumentPaginator Paginator { get; private set; }

    public PrintPreviewViewModel ViewModel { get; }

    public PrintPreviewDialog(PrintPreviewViewModel viewModel, ApplicationSession session)
    {
      this.Session = session;
      ViewModel = viewModel;
      // Taken from the builder before InitializeComponent. PrintDialog_Loaded reads it again after
      // the layout update and only then hands it to the previewer.
      this.Paginator = viewModel.DocumentBuilder.DocumentPaginator;
      InitializeComponent();
      this.PART_Previewer.DataContext = viewModel;
    }

    private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "SelectedOrientation")
      {
        PART_Previewer.UpdatePages();
        UpdateOrientation(sender as PrintPreviewViewModel);
      }
      else if (e.PropertyName == "IsPrintAllPagesSelected")
      {
        PART_Previewer.UpdatePages();
      }
      else if (e.PropertyName == "IsPrintUserPagesSelected")
      {
        PART_Previewer.UpdatePages();
      }
      else if (e.PropertyName == "UserPageSelection")
      {
        PART_Previewer.UpdatePages();
      }
      else if (e.PropertyName == "MarginRatio")
      {
        PART_Previewer.UpdatePages();
      }
      else 
      {
        // Any other property change brings the window to the front. Toggling Topmost raises it
        // above other windows without leaving it pinned there.
        Activate();
        Topmost = true;
        Topmost = false;
        Focus();
      }
    }

    private void CloseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      DialogResult = true;
    }

    private void PrintDialog_Loaded(object sender, RoutedEventArgs e)
    {
      this.PART_Message.Visibility = Visibility.Visible;

      this.ViewModel.UpdatePrinters();
      this.ViewModel.UpdatePageLayout();

      this.PART_Message.Visibility = Visibility.Collapsed;
      this.PART_MessageBackground.Visibility = Visibility.Collapsed;

      // Read again after UpdatePrinters and UpdatePageLayout, so the previewer gets the paginator
      // as it stands after those calls.
      this.Paginator = this.ViewModel.DocumentBuilder.DocumentPaginator;

      PART_Previewer.Paginator = this.Paginator;

      // Subscribed last, so property changes raised during the loading calls above trigger neither
      // page refreshes nor window activation.
      this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
    }

    internal void SaveWindowPosition()
    {
      if (Session == null)
      {
        return;
      }
      IRemembersLastWindowPositionInApplication rememberer = this;
      if (rememberer != null)
      {
        FloatingPosition position = FloatingPosition.FromWindow(this);
        SimpleValueDictionary savedPosition = position.SavePosition();
        double zoomFactor = AccessibilityZoomManager.Current.CurrentZoomFactor;
        // The size is stored without zoom: a window 900 wide at zoom 1.5 is saved as 600, and
        // RestoreWindowPosition multiplies it back to 900.
        savedPosition.SetInt32(
          NlsNeutral("Width"),
          (int) Math.Round(
            savedPosition.GetInt32(
              NlsNeutral("Width")) / zoomFactor));
        savedPosition.SetInt32(
          NlsNeutral("Height"),
          (int)Math.Round(
            savedPosition.GetInt32(
              NlsNeutral("Height")) / zoomFactor));
        Session.SetSetting(rememberer.Setting, savedPosition);
      }
    }

    private void UpdateOrientation(PrintPreviewViewModel viewModel)
    {
      if (viewModel == null)
      {
        return;
      }
      double zoomFactor = AccessibilityZoomManager.Current.CurrentZoomFactor;
      if (viewModel.SelectedOrientation == PageOrientation.Portrait)
      {
        // Portrait needs more height and landscape more width; at zoom 1.25, for example,
        // landscape requires at least 700 high by 1075 wide.
        this.MinHeight = 650 * zoomFactor;
        this.MinWidth = 700 * zoomFactor;
      }
      else
      {
        this.MinHeight = 560 * zoomFactor;
        this.MinWidth = 860 * zoomFactor;
      }
      // Before loading, the requested Height is compared; afterwards the rendered ActualHeight is
      // used. The window only grows here and is never shrunk.
      if ((IsLoaded ? ActualHeight : Height) < MinHeight)
      {
        Height = MinHeight;
      }
      if ((IsLoaded ? ActualWidth : Width) < MinWidth)
      {
        Width = MinWidth;
      }
    }

    ApplicationSetting<SimpleValueDictionary>
      IRemembersLastWindowPositionInApplication.Setting => LastWindowPosition;
  }
}
