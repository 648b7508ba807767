/*
 * Lists the media of the session's current library as view models, lets the user narrow them by
 * text, non-text and invalid status, and regenerates lookup tables for a selection. SetItems is
 * the single rebuild point: it replaces Items with fresh view models and installs a matching
 * filter on the list. The session constructor, each of the three option properties and the
 * regenerate handler all call it, so any change to these reloads the whole list.
 */
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal {
  public partial class MediaBrowser {
    // property Items:
    public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(object), typeof(MediaBrowser), new PropertyMetadata((PropertyChangedCallback)null));
    public object Items { get { return GetValue(ItemsProperty); } set { SetValue(ItemsProperty, value); } }

    public MediaBrowser() {
      DataContext = this;
      InitializeComponent();
    }

    /// <summary>
    /// Only this constructor loads the list; the parameterless one leaves Items unset until
    /// SetItems runs.
    /// </summary>
    public MediaBrowser(ProjectUiSession session) : base(session) {
      DataContext = this;
      InitializeComponent();
      SetItems();
    }

    public void SetItems() {
      // Every call wraps a new snapshot array of the library's media in new view models, so
      // statuses cached by earlier view models are dropped and computed again on demand.
      var items = new ReadOnlyViewModelCollection<Medium, MediumViewModel>(((ProjectSession)Session).CurrentLibrary.Media.ToArray(),
                                                                           medium => new MediumViewModel(Session, medium),
                                                                           (vm, medium) => vm.Medium == medium,
                                                                           null);
      Items = items;

      Predicate<MediumViewModel> filter = null;
      var txt = ShowTexts; var nonTxt = ShowNonTexts; var invOnly = ShowInvalidOnly;
      // No filter is built when both kinds are shown and invalid-only is off. Example: ShowTexts
      // false, ShowNonTexts true and ShowInvalidOnly true keep only non-text media whose Status is
      // Invalid.
      if (!txt || !nonTxt || invOnly) {
        filter = item => ((txt && item.IsText) || (nonTxt && !item.IsText)) && (!invOnly || item.Status == MediumViewModel.StatusEnum.Invalid);
      }
      Predicate<object> predicate = null;
      if (filter != null) {
        // Entries that are not MediumViewModel are rejected rather than cast.
        predicate = item => item is MediumViewModel && filter((MediumViewModel)item);
      }
      // A null predicate removes any earlier filter and shows every item.
      ItemsList.Items.Filter = predicate;
    }

    // Property ShowTexts:
    public static readonly DependencyProperty ShowTextsProperty = DependencyProperty.Register("ShowTexts", typeof(bool), typeof(MediaBrowser), new PropertyMetadata(true, ShowTextsChanged));
    public bool ShowTexts { get { return (bool)GetValue(ShowTextsProperty); } set { SetValue(ShowTextsProperty, value); } }

    /// <summary>
    /// Each option change rebuilds the list and its filter from scratch.
    /// </summary>
    private static void ShowTextsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      ((MediaBrowser)d).SetItems();
    }
    // Property ShowNonTexts:
    public static readonly DependencyProperty ShowNonTextsProperty = DependencyProperty.Register("ShowNonTexts", typeof(bool), typeof(MediaBrowser), new PropertyMetadata(true, ShowNonTextsChanged));
    public bool ShowNonTexts { get { return (bool)GetValue(ShowNonTextsProperty); } set { SetValue(ShowNonTextsProperty, value); } }

    private static void ShowNonTextsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      ((MediaBrowser)d).SetItems();
    }
    // Property ShowInvalidOnly:
    public static readonly DependencyProperty ShowInvalidOnlyProperty = DependencyProperty.Register("ShowInvalidOnly", typeof(bool), typeof(MediaBrowser), new PropertyMetadata(false, ShowInvalidOnlyChanged));
    public bool ShowInvalidOnly { get { return (bool)GetValue(ShowInvalidOnlyProperty); } set { SetValue(ShowInvalidOnlyProperty, value); } }

    private static void ShowInvalidOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      ((MediaBrowser)d).SetItems();
    }

    private void GenerateTLT_Click(object sender, RoutedEventArgs e) {
      var items = ItemsList.SelectedItems.OfType<MediumViewModel>().ToArray();
      // Nothing happens when no media row is selected.
      if (items.Length == 0) return;
      
      UiService.ExecuteWork(true, "Re-Generate Lookup Tables".NlsNeutral().UiString(), "Re-Generating Lookup Tables".NlsNeutral().UiString(), wu => {
        wu.AsyncClient.SetProgress(0, items.Length, 0);
        wu.AsyncClient.IsCancelEnabled = true;
        wu.AsyncClient.IsProgressVisible = true;
        // Progress runs from 0 to the selection count and advances by one per medium; cancel is
        // checked only after a medium finishes, so the medium in progress is not interrupted.
        for (var i = 0; i < items.Length; i++) {
          items[i].GenerateTable(wu);
          wu.AsyncClient.SetProgress(i+1);        
          if (wu.AsyncClient.IsCanceled) return Model.Core.WorkUnit.WorkOutcome.Cancel;
        }
        return Model.Core.WorkUnit.WorkOutcome.Complete;        
      });
      // Rebuilding afterwards creates new view models, so their status is computed again against
      // the regenerated tables.
      SetItems();
    }

    protected override void InstallQuickAccess() {
      // The base installation runs first, then the standard templates for this session are
      // assigned.
      base.InstallQuickAccess();
      StandardQuickAccessTemplates = new Common.StandardQuickAccessTemplates(Session);
    }

  }
}
