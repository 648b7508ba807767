/*
 * Hosts a quotation reader list (PART_ReaderList) in a grid with a tools row, a caption row and a
 * resizable comment area. Its view model comes from DataContext. Each dependency property forwards
 * its value either to the list control, to the view model or its ListViewModel, or to a grid row
 * height, and does so from its change callback. When DataContext changes, ShowReference and
 * ShowCoocOptions are pushed into the new view model. Command handlers hand off to the view model
 * or the list, and the export command builds a QuotationExcelExporter from the list's all,
 * filtered and selected quotations.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Properties;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views
{
   /// <summary>
   ///    Interaction logic for QuotationReaderControl.xaml
   /// </summary>
   public partial class QuotationReaderControl : UserControl
   {
      #region Dependency properties

      /// <summary>
      /// Changing this only recomputes the shared tools row height, together with ShowSearchBox;
      /// see CheckToolRowHeight.
      /// </summary>
      public static readonly DependencyProperty ShowToolsProperty =
         DependencyProperty.Register(
            nameof(ShowTools),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, ShowToolsProperty_Changed));

      public static readonly DependencyProperty ShowOnlyPreviewOptionsProperty =
         DependencyProperty.Register(
            nameof(ShowOnlyPreviewOptions),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, ShowOnlyPreviewOptions_Changed));

      /// <summary>
      /// When this changes, the list's Enter key binding is repointed to the insert-quotation
      /// command.
      /// </summary>
      public static readonly DependencyProperty OverrideDefaultDoubleClickEnterBehaviorProperty =
         DependencyProperty.Register(
            nameof(OverrideDefaultDoubleClickEnterBehavior),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, OverrideDefaultDoubleClickEnterBehavior_Changed));

      #endregion Dependency properties

      #region Public dependency properties

      /// <summary>
      /// Defaults to true, so the tools row is Auto-sized unless both this and ShowTools are false.
      /// </summary>
      public static readonly DependencyProperty ShowSearchBoxProperty =
         DependencyProperty.Register(
            nameof(ShowSearchBox),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(true, ShowSearchBoxProperty_Changed));

      public static readonly DependencyProperty ShowReferenceProperty =
         DependencyProperty.Register(
            nameof(ShowReference),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(true, ShowReferenceChanged));

      public static readonly DependencyProperty ShowCommentProperty =
         DependencyProperty.Register(
            nameof(ShowComment),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(true, ShowCommentProperty_Changed));

      public static readonly DependencyProperty CloseAfterOpeningNewWindowProperty =
         DependencyProperty.Register(
            nameof(CloseAfterOpeningNewWindow),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false));

      /// <summary>
      /// Pushed to the ListViewModel only from its change callback, and only when a view model is
      /// already present at that moment.
      /// </summary>
      public static readonly DependencyProperty ShowUnresolvedContextProperty =
         DependencyProperty.Register(
            nameof(ShowUnresolvedContext),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, ShowUnresolvedContextChanged));

      public static readonly DependencyProperty NaturalSortProperty =
         DependencyProperty.Register(
            nameof(NaturalSort),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, NaturalSortChanged));

      public static readonly DependencyProperty UseFlexibleItemLayoutProperty =
         DependencyProperty.Register(
            nameof(UseFlexibleItemLayout),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, UseFlexibleItemLayout_Changed));

      public static readonly DependencyProperty EnableCodeGroupingProperty =
         DependencyProperty.Register(
            nameof(EnableCodeGrouping),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, EnableCodeGroupingChanged));

      #endregion Public dependency properties

      #region Properties

      /// <summary>
      /// Null whenever DataContext is not a QuotationReaderViewModel, which is why most members
      /// below use null-conditional access.
      /// </summary>
      public QuotationReaderViewModel ViewModel => DataContext as QuotationReaderViewModel;

      public bool ShowTools
      {
         get => (bool)GetValue(ShowToolsProperty);
         set => SetValue(ShowToolsProperty, value);
      }

      private static void ShowToolsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (d is QuotationReaderControl container)
         {
            container.CheckToolBarPartsVisibility();
         }
      }

      public bool ShowOnlyPreviewOptions
      {
         get => (bool)GetValue(ShowOnlyPreviewOptionsProperty);
         set => SetValue(ShowOnlyPreviewOptionsProperty, value);
      }

      private static void ShowOnlyPreviewOptions_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (d is QuotationReaderControl container)
         {
            container.CheckToolBarPartsVisibility();
         }
      }

      public bool OverrideDefaultDoubleClickEnterBehavior
      {
         get => (bool)GetValue(OverrideDefaultDoubleClickEnterBehaviorProperty);
         set => SetValue(OverrideDefaultDoubleClickEnterBehaviorProperty, value);
      }

      private static void OverrideDefaultDoubleClickEnterBehavior_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (d is QuotationReaderControl container)
         {
            container.OverrideKeyBindingsForEnter();
         }
      }

      /// <summary>
      /// Runs on every change of OverrideDefaultDoubleClickEnterBehavior, whatever the new value.
      /// Only the first KeyBinding for Enter among the list's input bindings gets the insert
      /// command; the loop returns after that match. If the list has no Enter binding, nothing
      /// changes.
      /// </summary>
      private void OverrideKeyBindingsForEnter()
      {
         foreach (InputBinding inputBinding in PART_ReaderList.InputBindings)
         {
            if (inputBinding is KeyBinding binding && binding.Key == Key.Enter)
            {
               binding.Command = QuotationReaderCommands.InsertQuotationCommand;
               return;
            }
         }
      }

      public bool ShowSearchBox
      {
         get => (bool)GetValue(ShowSearchBoxProperty);
         set => SetValue(ShowSearchBoxProperty, value);
      }

      private static void ShowSearchBoxProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (d is QuotationReaderControl container)
         {
            container.CheckSearchBoxVisibility();
         }
      }

      public bool ShowReference
      {
         get => (bool)GetValue(ShowReferenceProperty);
         set => SetValue(ShowReferenceProperty, value);
      }

      private static void ShowReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d).ShowReferenceChanged((bool)e.NewValue);
      }

      /// <summary>
      /// Runs only when both the view model and its ListViewModel exist. A value set before
      /// DataContext is assigned reaches the view model later through UpdateReferenceVisibilty in
      /// ControlDataContextChanged.
      /// </summary>
      private void ShowReferenceChanged(bool newValue)
      {
         ViewModel?.ListViewModel?.With(model => model.ShowReference = newValue);
      }

      public bool ShowComment
      {
         get => (bool)GetValue(ShowCommentProperty);
         set => SetValue(ShowCommentProperty, value);
      }

      private static void ShowCommentProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (d is QuotationReaderControl container)
         {
            container.CheckCommentPartsVisibility();
         }
      }

      public bool CloseAfterOpeningNewWindow
      {
         get => (bool)GetValue(CloseAfterOpeningNewWindowProperty);
         set => SetValue(CloseAfterOpeningNewWindowProperty, value);
      }

      public bool ShowUnresolvedContext
      {
         get => (bool)GetValue(ShowUnresolvedContextProperty);
         set => SetValue(ShowUnresolvedContextProperty, value);
      }

      /// <summary>
      /// The cast assumes d is always this control type; the null-conditional chain skips the
      /// update while no view model or list view model is attached.
      /// </summary>
      private static void ShowUnresolvedContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d)?.ViewModel?.ListViewModel?.With(model => model.ShowUnresolvedContext = (bool)e.NewValue);
      }

      public bool NaturalSort
      {
         get => (bool)GetValue(NaturalSortProperty);
         set => SetValue(NaturalSortProperty, value);
      }

      public bool UseFlexibleItemLayout
      {
         get => (bool)GetValue(UseFlexibleItemLayoutProperty);
         set => SetValue(UseFlexibleItemLayoutProperty, value);
      }

      private static void UseFlexibleItemLayout_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d).UseFlexibleItemLayout_Changed();
      }

      /// <summary>
      /// Copies the current property value onto the list control. Because this happens only on
      /// change, the list keeps its own default until the property is first set to a different
      /// value.
      /// </summary>
      private void UseFlexibleItemLayout_Changed()
      {
         PART_ReaderList.UseFlexibleItemLayout = UseFlexibleItemLayout;
      }

      public bool EnableCodeGrouping
      {
         get => (bool)GetValue(EnableCodeGroupingProperty);
         set => SetValue(EnableCodeGroupingProperty, value);
      }


      private static void EnableCodeGroupingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d).EnableCodeGroupingChanged((bool)e.NewValue);
      }

      /// <summary>
      /// ListViewModel is not null-checked here, only the view model. Unlike ShowReference, this
      /// value is not re-applied when DataContext changes later.
      /// </summary>
      private void EnableCodeGroupingChanged(bool newValue)
      {
         if (ViewModel is not null)
            ViewModel.ListViewModel.IsCodeGroupingEnabled = newValue;
      }

      private static void NaturalSortChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d).NaturalSortChanged((bool)e.NewValue);
      }

      /// <summary>
      /// The list control does the sorting; this control only relays the flag.
      /// </summary>
      private void NaturalSortChanged(bool newValue)
      {
         PART_ReaderList.NaturalSort = newValue;
      }

      /// <summary>
      /// Static, so the icon is loaded once when the type is initialized and shared by every
      /// instance, at the 16 size from the neutral resource key.
      /// </summary>
      public static ImageSource PreviewStyleImage { get; } = IconLoader.GetImageSource(UI.Resources.Size._16, "UI/Commands/Quotations/ViewOptions".NlsNeutral());

      #region Caption-related properties

      /// <summary>
      /// Has no change callback here; it is only stored for bindings to read.
      /// </summary>
      public static readonly DependencyProperty CaptionHeightProperty =
         DependencyProperty.Register(
            nameof(CaptionHeight),
            typeof(double),
            typeof(QuotationReaderControl),
            new PropertyMetadata(0.0));

      public double CaptionHeight
      {
         get => (double)GetValue(CaptionHeightProperty);
         set => SetValue(CaptionHeightProperty, value);
      }

      public static readonly DependencyProperty ShowCaptionProperty =
         DependencyProperty.Register(
            nameof(ShowCaption),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, ShowCaptionChanged));

      public bool ShowCaption
      {
         get => (bool)GetValue(ShowCaptionProperty);
         set => SetValue(ShowCaptionProperty, value);
      }

      private static void ShowCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d).ShowCaptionChanged((bool)e.NewValue);
      }

      /// <summary>
      /// Collapses the caption row to zero height rather than hiding its content, so the caption
      /// takes no space when off.
      /// </summary>
      private void ShowCaptionChanged(bool newValue)
      {
         PART_CaptionRow.Height = newValue ? GridLength.Auto : new GridLength(0);
      }

      #endregion Caption-related properties

      #region ShowSingleItem

      public static readonly DependencyProperty ShowSingleItemProperty =
         DependencyProperty.Register(
            nameof(ShowSingleItem),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, ShowSingleItemChanged));

      public bool ShowSingleItem
      {
         get => (bool)GetValue(ShowSingleItemProperty);
         set => SetValue(ShowSingleItemProperty, value);
      }

      private static void ShowSingleItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d).ShowSingleItemChanged((bool)e.NewValue);
      }

      /// <summary>
      /// Relayed straight to the list control, which decides how a single item is shown.
      /// </summary>
      private void ShowSingleItemChanged(bool newValue)
      {
         PART_ReaderList.ShowSingleItem = newValue;
      }

      #endregion ShowSingleItem

      #region ShowToolbar

      public static readonly DependencyProperty ShowToolbarProperty =
         DependencyProperty.Register(
            nameof(ShowToolbar),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, ShowToolbarChanged));

      public bool ShowToolbar
      {
         get => (bool)GetValue(ShowToolbarProperty);
         set => SetValue(ShowToolbarProperty, value);
      }

      private static void ShowToolbarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d).ShowToolbarChanged((bool)e.NewValue);
      }

      /// <summary>
      /// Sets the command targets whatever newValue is, so the view-option menu items route their
      /// commands to the list and the comment toggle routes to this control, where
      /// ToggleCommentAreaCommand is handled.
      /// </summary>
      private void ShowToolbarChanged(bool newValue)
      {
         ToolbarMenuItemSingleLine.CommandTarget = ToolbarMenuItemSmall.CommandTarget = ToolbarMenuItemLarge.CommandTarget = ToolbarMenuItemShowMargin.CommandTarget = PART_ReaderList;
         ToolbarMenuItemShowComment.CommandTarget = this;
      }

      #endregion ShowToolbar

      #region ShowCoocOptions

      public static readonly DependencyProperty ShowCoocOptionsProperty =
         DependencyProperty.Register(
            nameof(ShowCoocOptions),
            typeof(bool),
            typeof(QuotationReaderControl),
            new PropertyMetadata(false, ShowCoocOptionsChanged));

      public bool ShowCoocOptions
      {
         get => (bool)GetValue(ShowCoocOptionsProperty);
         set => SetValue(ShowCoocOptionsProperty, value);
      }

      private static void ShowCoocOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((QuotationReaderControl)d).ShowCoocOptionsChanged((bool)e.NewValue);
      }

      /// <summary>
      /// Also re-applied from ControlDataContextChanged, so a value set before the view model
      /// arrives is not lost.
      /// </summary>
      private void ShowCoocOptionsChanged(bool newValue)
      {
         if (ViewModel is not null)
            ViewModel.ShowCoocOptions = newValue;
      }

      #endregion ShowCoocOptions

      #endregion Properties

      #region Constructor

      /// <summary>
      /// Overriding the DataContext metadata gives this type a callback on every DataContext
      /// change, including inherited ones, without subscribing to DataContextChanged per instance.
      /// </summary>
      static QuotationReaderControl()
      {
         DataContextProperty.OverrideMetadata(typeof(QuotationReaderControl), new FrameworkPropertyMetadata(ControlDataContextChanged));
      }

      private static void ControlDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (d is QuotationReaderControl container)
         {
            container.ControlDataContextChanged(e.NewValue);
         }
      }

      /// <summary>
      /// CheckCommentPartsVisibility must follow InitializeComponent, because the named grid parts
      /// exist only after it. ShowComment defaults to true, so a new control opens with the comment
      /// row at the stored settings height. Copying the list's command bindings lets commands
      /// routed to this control be handled as well.
      /// </summary>
      public QuotationReaderControl()
      {
         InitializeComponent();

         CheckCommentPartsVisibility();
         CommandBindings.AddRange(PART_ReaderList.CommandBindings);
      }

      /// <summary>
      /// Non-view-model contexts, including null, are ignored, so the previous settings are not
      /// cleared on the old view model.
      /// </summary>
      private void ControlDataContextChanged(object newContext)
      {
         if (newContext is QuotationReaderViewModel viewModel)
         {
            viewModel.UpdateReferenceVisibilty(ShowReference);
            viewModel.ShowCoocOptions = ShowCoocOptions;
         }
      }

      #endregion Constructor

      /// <summary>
      /// Null at any step makes the lifted comparison false. For example, a null ListViewModel
      /// gives null &gt; 0, which is false, so search is disabled until the list has at least one
      /// item.
      /// </summary>
      private void SearchCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         var canExecute = ViewModel?.ListViewModel?.Items?.Count > 0;
         e.CanExecute = canExecute;
      }

      /// <summary>
      /// Filtering is done by the list control from the search box text taken at execution time.
      /// </summary>
      private void SearchCommand_Executed(object sender, ExecutedRoutedEventArgs e)
      {
         PART_ReaderList.FilterText = SearchBox.Text;
      }

      private void ExportCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         // Returns false while ViewModel or ListViewModel is null, through the same lifted
         // comparison as the search command.
         e.CanExecute = ViewModel?.ListViewModel?.Items.Count > 0;
      }

      /// <summary>
      /// Passes the list control's three collections, so an export reflects the current filter text
      /// and selection, along with the advanced filter model from the list view model.
      /// </summary>
      private void ExportCommand_Executed(object sender, ExecutedRoutedEventArgs e)
      {
         if (ViewModel != null)
         {
            QuotationReaderListViewModel viewModel = ViewModel.ListViewModel;

            ExportAsExcel(viewModel.AdvancedFilterModel,
                PART_ReaderList.AllQuotations,
                PART_ReaderList.FilteredQuotations,
                PART_ReaderList.SelectedQuotations);
         }
      }

      /// <summary>
      /// Public so callers can export their own collections and title. It reads Session and
      /// UiService from ViewModel without a null check, so a view model must be attached. Session
      /// is taken with an as cast, so it becomes null when the session is not a ProjectUiSession.
      /// </summary>
      public void ExportAsExcel(
          UI.Filters.FilterViewModel filterViewModel,
          IReadOnlyCollection<Entity> allItems,
          IReadOnlyCollection<Entity> filteredItems,
          IReadOnlyCollection<Entity> selectedItems,
          string title = null)
      {
         var excelExporter = new QuotationExcelExporter
         {
            Session = ViewModel.Session as UI.ProjectUiSession,
            AdvancedFilter = filterViewModel,
            UiService = ViewModel.UiService,
            AllItems = allItems,
            FilteredItems = filteredItems,
            SelectedItems = selectedItems
         };

         // Both null and "" fall back to the default quotation report title.
         if (string.IsNullOrEmpty(title))
         {
            excelExporter.ReportTitle = UiStrings.Global__Quotation_Report;
         }
         else
         {
            excelExporter.ReportTitle = title;
         }
         // The info title always matches the report title chosen just above.
         excelExporter.InfoTitle = excelExporter.ReportTitle;
         excelExporter.UseExportAsExcel_Execute();
      }

      private void CheckCommentPartsVisibility()
      {
         if (ShowComment)
         {
            ShowCommentParts();
         }
         else
         {
            HideCommentParts();
         }
      }

      private void HideCommentParts()
      {
         PART_CommentRow.Height = new GridLength(0);
         PART_CommentSplitter.Visibility = Visibility.Collapsed;
      }

      /// <summary>
      /// The height comes from user settings, so the comment area reopens at the stored size rather
      /// than a fixed value.
      /// </summary>
      private void ShowCommentParts()
      {
         PART_CommentRow.Height = new GridLength(Settings.Default.QuotationReaderCommentAreaHeight);
         PART_CommentSplitter.Visibility = Visibility.Visible;
      }

      private void CheckSearchBoxVisibility()
      {
         CheckToolRowHeight();
      }

      private void CheckToolBarPartsVisibility()
      {
         CheckToolRowHeight();
      }

      /// <summary>
      /// The search box and the tool parts share one row, so both change callbacks route here. With
      /// ShowSearchBox true and ShowTools false the row stays Auto, and only when both are false
      /// does it collapse to 0.
      /// </summary>
      private void CheckToolRowHeight()
      {
         if (ShowSearchBox || ShowTools)
         {
            PART_ToolsRow.Height = GridLength.Auto;
         }
         else
         {
            PART_ToolsRow.Height = new GridLength(0);
         }
      }

      #region Command handlers

      private void ToggleCommentAreaCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         e.CanExecute = true;
      }

      /// <summary>
      /// Setting ShowComment fires its change callback, which resizes the comment row, before the
      /// new value is mirrored into the view model.
      /// </summary>
      private void ToggleCommentAreaCommand_Executed(object sender, ExecutedRoutedEventArgs e)
      {
         ShowComment = !ShowComment;
         if (ViewModel is not null)
            ViewModel.IsCommentVisible = ShowComment;
      }

      private void OpenNewWindowCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         e.CanExecute = true;
      }

      /// <summary>
      /// CloseAfterOpeningNewWindow has no change callback and is read only here, at execution
      /// time.
      /// </summary>
      private void OpenNewWindowCommand_Executed(object sender, ExecutedRoutedEventArgs e)
      {
         ViewModel?.OpenNewWindow(CloseAfterOpeningNewWindow);
      }

      private void AuxDockCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         e.CanExecute = true;
      }

      private void AuxDockCommand_Executed(object sender, ExecutedRoutedEventArgs e)
      {
         ViewModel?.DockInAuxiliaryArea();
      }

      private void MergeCoocQuotationsCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         // Falls back to false when either the view model or its ListViewModel is missing, so the
         // command stays disabled until both exist.
         e.CanExecute = ViewModel?.ListViewModel?.CanMergeCoocQuotations() ?? false;
      }

      private void MergeCoocQuotationsCommand_Executed(object sender, ExecutedRoutedEventArgs e)
      {
         // Relies on CanExecute having returned true, which requires ViewModel to be non-null.
         ViewModel.ListViewModel?.MergeCoocQuotations();
      }

      private void SplitCoocQuotationsCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         e.CanExecute = ViewModel?.ListViewModel?.CanSplitCoocQuotations() ?? false;
      }

      /// <summary>
      /// Same pattern as merge: guarded by its CanExecute, so ViewModel is expected to be present
      /// here.
      /// </summary>
      private void SplitCoocQuotationsCommand_Executed(object sender, ExecutedRoutedEventArgs e)
      {
         ViewModel.ListViewModel?.SplitCoocQuotations();
      }


      #endregion
   }
}
