/*
 * Runs the loading, unloading, auto-save, theme and scroll/zoom plumbing of a WPF viewer that
 * wraps a rich-edit control (`DocumentControl`). Requests that need a loaded document, such as
 * showing a location or turning on editing, are stored in `DeferredShowLocation` and
 * `DeferredEnableEditing` and replayed by `OnLoadCompleted`. `OnLoadCompleted` runs from
 * `OnLoaded` or from the control's `DocumentLoaded` event, whichever finds the other condition
 * already met. Scroll offsets and zoom are mirrored both ways between the control, which counts in
 * twips, and the host's `ScrollAndZoomManager`, which counts in WPF units. Edits are saved through
 * a delayed one-shot timer, and a periodic auto-save timer can re-arm it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Data.Utils;
using DevExpress.Services;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Graphics;
using DevExpress.Utils.Services;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Behavior;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;
using static DevExpress.XtraRichEdit.Commands.RichEditCommandCore;
using EditingOptionsNavigation = DevExpress.XtraRichEdit.API.Native.EditingOptionsNavigation;
using ZoomFactorChangedEventArgs = RENVETIX.ElsaTia.UI.Documents.ZoomFactorChangedEventArgs;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    /// <summary>
    /// Interaction logic for TextDocumentViewer3.xaml
    /// </summary>
    internal partial class TextDocumentViewer3 : UserControl, IBoundsResolvingDocumentViewer, IAsyncCapableBoundsResolvingDocumentViewer,
        ITextDocumentViewer3, IDocumentViewer, IBasicDocumentViewer, INotifyPropertyChanged, IPopoverInfo, ITextMatchViewer, IEditSupportingDocumentViewer, IDropClient,
        IDocumentPositionTableOwner, ITranscriptTextSupport, ITranscriptSupport, IMouseDiagnosticItem, IProjectLibraryRelatedObject
    {
        #region IBasicDocumentViewer

        /// <summary>
        /// Resets all per-document state so the next load starts from scratch: pending saves,
        /// layout events, loaded and layout flags, deferred requests, the control's text and the
        /// undo/redo hooks.
        /// </summary>
        void IBasicDocumentViewer.UnloadDocument(bool forceUnload)
        {
            if (TranscriptNavigator is not null)
            {
                // The host's document is cast to `Source` to reach its medium; the same medium and
                // document pair must be passed here as was used to register.
                TranscriptNavigator.Unregister(((Source)DocumentViewerHost.Document).Medium, DocumentViewerHost.Document);
                TranscriptNavigator = null;
            }

            // Cancels a pending delayed save, so its timer cannot fire for a document that is no
            // longer shown.
            StopSavingDocument();

            UnregisterLayoutEvents();

            Source = null;
            DocumentPositionTable = null;
            IsDocumentLoaded = false;

            HasBeenLayouted = false;

            // Deferred requests are cleared so that an edit-mode or location request made for this
            // document is not replayed on the next one.
            DeferredEnableEditing = false;
            DeferredShowLocation = null;
            DocumentPositionTable = null;
            
            DocumentControl.Text = null;

            // Detaches the undo/redo handlers from the session's manager; removing a handler that
            // is not attached has no effect for ordinary .NET events.
            Session.UndoRedoManager.BeforeUndoing -= OnBeforeUndoing;
            Session.UndoRedoManager.BeforeRedoing -= OnBeforeRedoing;
        }

        /// <summary>
        /// When `CurrentSaveMarker` is set, only the transcript navigator is told about the medium
        /// swap, and only if both media are known. Otherwise the whole document is reloaded.
        /// </summary>
        void IBasicDocumentViewer.DocumentMediumChanged(Source source, Medium? oldMedium, Medium? newMedium)
        {
            if (CurrentSaveMarker)
            {
                // Only a transcript `Document` has a navigator registration keyed by medium, so
                // other sources need no update here.
                if (Source is Document document && document.IsTranscript && oldMedium is not null && newMedium is not null)
                {
                    TranscriptNavigator?.UpdateMedium(oldMedium, newMedium);
                }
            }
            else
            {
                // For the moment, we don't know if the transcript has been incrementally
                // updated after the last save; so just to be sure, we re-load the document

                LoadDocumentWorker();
            }

            // The marker is consumed by each notification, so it affects at most one medium
            // change.
            CurrentSaveMarker = false;
        }

        /// <summary>
        /// Just like <see cref="ShowLocation(ILocation)" />, 
        /// just takes the <paramref name="allowTakingFocus"/> setting from <see cref="IDocumentViewerHost.AllowDocumentViewerToTakeFocus"/>.
        /// </summary>
        /// <param name="location"></param>
        public void ShowLocation(ILocation location)
        {
            // Delegates to the private overload, taking the focus permission from the host.
            ShowLocation(location, DocumentViewerHost.AllowDocumentViewerToTakeFocus);
        }

        /// <summary>
        /// Tries to scroll to the location now. If that fails (no document yet, no layout yet, or
        /// no valid bounds), the location is stored and `OnLoadCompleted` replays it. A location
        /// that is not an `ITextLocation` becomes null, which the inner overload treats as done, so
        /// it is dropped.
        /// </summary>
        private void ShowLocation(ILocation location, bool allowTakingfocus)
        {
            if (ShowLocation(location as ITextLocation))
            {
                DeferredShowLocation = null;
            }
            else
            {
                DeferredShowLocation = location as ITextLocation;
            }
            // Stored even on success, so a later replay uses the focus choice of the most recent
            // caller.
            DeferredShowLocationAllowTakingFocus = allowTakingfocus;
        }

        public Thickness DocumentPadding
        {
            get => (Thickness)GetValue(DocumentPaddingProperty);
            private set => SetValue(DocumentPaddingProperty, value);
        }

        public GridLength DefaultWidth
        {
            get => (GridLength)GetValue(DefaultWidthProperty);
            set => SetValue(DefaultWidthProperty, value);
        }

        /// <summary>
        /// Persists the new width into the application session only once a host is attached;
        /// changes made earlier are not stored. Only the numeric part of the `GridLength` is kept,
        /// so the unit type is lost.
        /// </summary>
        private static void OnDefaultWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (TextDocumentViewer3)d;
            if (viewer.DocumentViewerHost != null)
            {
                DocumentViewerWidthSetting.SetValue(viewer.DocumentViewerHost.Session.ApplicationSession, ((GridLength)e.NewValue).Value);
            }

        }
        #endregion

        #region IPopoverInfo

        /// <summary>
        /// Converts a rectangle given in document coordinates into viewer coordinates and anchors
        /// the popover there. Returns null if positioning throws.
        /// </summary>
        FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            if (relativeToRectangle.Y.IsInfinityOrNan())
            {
                // An undefined vertical position falls back to a 10×10 anchor at the top of the
                // viewer's right edge.
                relativeToRectangle = new Rect(ActualWidth, 0, 10, 10);
            }
            else
            {
                // Document to view conversion subtracts the scroll offsets, then scales position
                // and size by the zoom. Example: Y=300, vertical offset 100, zoom 1.5 gives
                // Y=(300−100)×1.5=300.
                relativeToRectangle.Offset(-DocumentViewerHost.HorizontalScrollOffset,
                    -DocumentViewerHost.VerticalScrollOffset);

                relativeToRectangle.Scale(DocumentViewerHost.ZoomFactor, DocumentViewerHost.ZoomFactor);
            }

            if (relativeToRectangle.X.IsInfinityOrNan())
            {
                // An undefined horizontal position keeps the computed Y but moves the anchor to
                // the right edge.
                relativeToRectangle = new Rect(ActualWidth, relativeToRectangle.Y, 10, 10);
            }

            // Y is clamped into the visible height. X is forced up to `ActualWidth` and capped at
            // the render width, which puts the anchor at the viewer's right edge.
            relativeToRectangle.Y = relativeToRectangle.Y.AtLeast(0).AtMost(RenderSize.Height);
            relativeToRectangle.X = relativeToRectangle.X.AtLeast(ActualWidth).AtMost(RenderSize.Width);

            try
            {
                // Any exception from placement is swallowed and reported as null, meaning no
                // position.
                return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize, 5);
            }
            catch (Exception)
            {
                // ignore
                return null; ;
            }
        }
        #endregion

        #region IDocumentViewer

        /// <summary>
        /// The document counts as fully loaded once the control's `DocumentLoaded` event has set
        /// `IsDocumentLoaded`.
        /// </summary>
        bool IBasicDocumentViewer.IsDocumentFullyLoaded => IsDocumentLoaded;

        public bool ShowDummyMarginGridSplitter => false;
        public bool RestrictViewerHeight => false;

        #endregion

        #region IEditSupportingDocumentViewer
        /// <summary>
        /// Before the document is loaded, reports the pending request instead of the control's
        /// actual mode.
        /// </summary>
        bool IEditSupportingDocumentViewer.GetIsInEditMode()
        {
            if (IsDocumentLoaded)
            {
                return IsInEditMode;
            }
            else
            {
                return DeferredEnableEditing;
            }
        }

        /// <summary>
        /// While loading, the request is only recorded; `OnLoadCompleted` enables editing and
        /// installs the cut/copy/paste commands later.
        /// </summary>
        void IEditSupportingDocumentViewer.EnableEditing()
        {
            if (IsDocumentLoaded)
            {
                Commands.EnableEditing();
            }
            else
            {
                DeferredEnableEditing = true;
            }
        }

        /// <summary>
        /// Disabling before load cancels a pending enable rather than touching the control.
        /// </summary>
        void IEditSupportingDocumentViewer.DisableEditing()
        {
            if (IsDocumentLoaded)
            {
                Commands.DisableEditing();
            }
            else
            {
                DeferredEnableEditing = false;
            }
        }

        /// <summary>
        /// Leaving the hosting window starts the delayed save. `StartSavingDocument` returns early
        /// if nothing was edited or a save is already pending.
        /// </summary>
        void IEditSupportingDocumentViewer.HostingWindowIsKeyboardFocusWithinChanged(bool hasFocus)
        {
            if (!hasFocus)
            {
                StartSavingDocument();
            }
        }

        #endregion

        /// <summary>
        /// Only text locations are forwarded to the host's selection; other kinds are ignored.
        /// </summary>
        void ITextMatchViewer.ShowTextMatch(ILocation location)
        {
            if (location is ITextLocation)
            {
                DocumentViewerHost.SelectLocation(location);
            }
        }

        public void ClearSelection()
        {
            Tracker.OnClearSelection();
        }

        AtlasRichEditControl ITextDocumentViewer3.DocumentControl => DocumentControl;

        /// <summary>
        /// WPF can raise `Loaded` more than once, for example after re-parenting. The event hookup
        /// is therefore guarded by `AreEventsRegistered`, while theme and padding are reapplied
        /// every time.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            DocumentControl.ActiveView.AdjustColorsToSkins = true;
            // Covers the order where the document finished loading before this control was in the
            // visual tree; the reverse order is handled in `DocumentControl_DocumentLoaded`.
            if (IsDocumentLoaded)
            {
                // In this case, the document loaded event has already occured before
                // TextDocumentViewer was loaded
                OnLoadCompleted();
            }
            if (!AreEventsRegistered)
            {
                AreEventsRegistered = true;

                // Delay registering events so some initial code will not trigger the "edit mode" to be set

                InstallServices();

                // These subscriptions happen only once per control instance, so handlers are not
                // attached twice.
                DocumentControl.DocumentLoaded += DocumentControl_DocumentLoaded;
                DocumentControl.InitializeDocument += DocumentControl_InitializeDocument;
                DocumentControl.ZoomChanged += DocumentControl_ZoomChanged;
                DocumentControl.HorizontalScroll += DocumentControl_HorizontalScroll;
                DocumentControl.VerticalScroll += DocumentControl_VerticalScroll;
                DocumentControl.PopupMenuShowing += DocumentControl_PopupMenuShowing;
                DocumentControl.BeforePagePaint += DocumentControl_BeforePagePaint;


                RegisterLayoutEvents();
            }

            // The theme is re-read on each load, so a theme change while the control was detached
            // takes effect here.
            InitailizeAutoBackGround();
            SetDocumentPadding();
        }
        /// <summary>
        /// Wraps the control's keyboard handler and command factory; each replacement receives the
        /// existing service to fall back on. The command factory also gets the viewer's custom
        /// command manager, copy command and the host's UI service, which is null without a host.
        /// </summary>
        private void InstallServices()
        {
            DocumentControl.ReplaceService<IKeyboardHandlerService>(
                service => new RichEditKeyboardHandlerService(DocumentControl, service));

            DocumentControl.ReplaceService<IRichEditCommandFactoryService>(service => new CustomRichEditCommandFactoryService(DocumentControl, service, Commands.CustomRichEditCommandManager,
                Commands.CustomCopy, DocumentViewerHost?.UiService));
        }

        /// <summary>
        /// Pushes the control's zoom to the host, then writes the host's resulting zoom back into
        /// the simple view, so both agree even if the host stores a different value.
        /// </summary>
        private void DocumentControl_ZoomChanged(object sender, EventArgs e)
        {
            DocumentViewerHost.ScrollAndZoomManager.SetZoomFactor(DocumentControl.ActiveView.ZoomFactor);
            ((RichEditView)DocumentControl.Views.SimpleView).ZoomFactor = (float)DocumentViewerHost.ZoomFactor;
        }

        /// <summary>
        /// Converts the control's scroll position from twips to WPF units before passing it to the
        /// host. With 1440 twips per inch and 96 WPF units per inch, 1440 twips become 96 units.
        /// </summary>
        private void DocumentControl_VerticalScroll(object sender, AtlasRichEditControl.ScrollEventArgs e)
        {
            // Scroll events can arrive before or without a host, and are then dropped.
            if (DocumentViewerHost == null)
            {
                return;
            }
            var offset = e.NewValue.TwipsToWpf();
            DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(offset);
        }

        /// <summary>
        /// Horizontal counterpart of the vertical scroll handler, with the same twips-to-WPF
        /// conversion.
        /// </summary>
        private void DocumentControl_HorizontalScroll(object sender, AtlasRichEditControl.ScrollEventArgs e)
        {
            if (DocumentViewerHost == null)
            {
                return;
            }
            var offset = e.NewValue.TwipsToWpf();
            DocumentViewerHost.ScrollAndZoomManager.SetHorizontalOffset(offset);
        }

        /// <summary>
        /// A new document is starting, so requests arriving from now on are deferred until
        /// `DocumentLoaded`.
        /// </summary>
        private void DocumentControl_InitializeDocument(object sender, EventArgs e)
        {
            IsDocumentLoaded = false;
        }

        /// <summary>
        /// Marks the document loaded and refreshes paragraph numbers. It then finishes loading at
        /// once if the control is already in the visual tree; otherwise `OnLoaded` does it.
        /// </summary>
        private void DocumentControl_DocumentLoaded(object sender, EventArgs e)
        {
            IsDocumentLoaded = true;

            UpdateParagraphNumbersWorker(true);

            // In case the document can load without loading its images
            if (IsLoaded)
            {
                OnLoadCompleted();
            }
        }

        /// <summary>
        /// The Tick handler is attached only when the timer was off and detached only when it was
        /// on, which keeps at most one subscription.
        /// </summary>
        private void StartAutoSave()
        {
            if (!AutoSaveTimer.IsEnabled)
            {
                AutoSaveTimer.Start();
                AutoSaveTimer.Tick += AutoSaveTimer_Tick;
            }
        }

        private void StopAutoSave()
        {
            if (AutoSaveTimer.IsEnabled)
            {
                AutoSaveTimer.Stop();
                AutoSaveTimer.Tick -= AutoSaveTimer_Tick;
            }
        }

        /// <summary>
        /// Arms the one-shot delayed save. `SaveDocumentPending` keeps repeated calls from stacking
        /// handlers or restarting the timer, and unedited documents are not scheduled.
        /// </summary>
        private void StartSavingDocument()
        {
            if (SaveDocumentPending || !IsDocumentEdited())
            {
                return;
            }
            SaveDocumentPending = true;
            SaveDocumentTimer.Tick += SaveDocumentTimer_Tick;
            SaveDocumentTimer.Start();
        }

        /// <summary>
        /// Cancelling is a no-op unless a save is pending; this clears the flag so a later edit can
        /// schedule again.
        /// </summary>
        private void StopSavingDocument()
        {
            if (!SaveDocumentPending)
            {
                return;
            }

            SaveDocumentTimer.Stop();
            SaveDocumentTimer.Tick -= SaveDocumentTimer_Tick;
            SaveDocumentPending = false;
        }

        /// <summary>
        /// Saves as auto-save. If `StartAutoSaveTimerAfterReplace` is set, it also resumes the
        /// periodic auto-save once and refreshes an open search dialog's results.
        /// </summary>
        private void SaveDocumentTimer_Tick(object sender, EventArgs e)
        {
            SaveDocument(SaveReason.AutoSave, false, false);
            if (StartAutoSaveTimerAfterReplace)
            {
                StartAutoSaveTimerAfterReplace = false;
                StartAutoSave();

                // Update the search result on the Find&Replace Dialog
                if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog tsd)
                {
                    tsd.UpdateSearchResult();
                }
            }
        }

        /// <summary>
        /// Each periodic tick only schedules the delayed save through the dispatcher, and only when
        /// the document is edited.
        /// </summary>
        private void AutoSaveTimer_Tick(object sender, EventArgs e)
        {
            if (IsDocumentEdited())
            {
                Dispatcher.InvokeAsync(StartSavingDocument);
            }
        }

        /// <summary>
        /// Suppresses the rich-edit control's own menu and builds one later on the dispatcher at
        /// Background priority, after higher-priority queued work. With selected annotation groups
        /// the business logic supplies the menu, which may be null. Without them, a Paste-only menu
        /// appears in edit mode, and otherwise nothing is shown.
        /// </summary>
        private void DocumentControl_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // We do our own handling of context menus, not XtraRichEdit
            e.Menu = null;
            Dispatcher.InvokeAsync(() =>
            {
                // The document may have been unloaded between the right-click and this queued
                // callback.
                if (!IsDocumentLoaded)
                {
                    return;
                }

                var annotationGroups = GetSelectedAnnotationGroups();

                if (annotationGroups.Any())
                {
                    var contextMenu = DocumentViewerHost.DocumentBusinessLogic.GetContextMenu(annotationGroups, false);

                    if (contextMenu != null)
                    {
                        contextMenu.PlacementTarget = this;
                        contextMenu.IsOpen = true;
                    }
                }
                else
                {
                    // No selection; show paste menu item
                    if (IsInEditMode && DocumentViewerHost.DocumentBusinessLogic is TextDocumentBusinessLogic businessLogic)
                    {
                        var contextMenu = new ContextMenu();

                        var menuItem = MenuItemHelper.PasteMenuItem(businessLogic.PasteCommand);
                        contextMenu.Items.Add(menuItem);

                        contextMenu.PlacementTarget = this;
                        contextMenu.IsOpen = true;
                    }
                }
            }, DispatcherPriority.Background);
        }

        /// <summary>
        /// Can run from both `OnLoaded` and `DocumentLoaded` for the same document, so each step is
        /// repeatable.
        /// </summary>
        private void OnLoadCompleted()
        {
            // Image loading may be deferred by tweaking the IgnoreImageLoadDelay property
            // Example: In computing MeasureUnitConverter.ITextBoundsResolver
            // Therefore, we make our best effort to make the caret visible AFTER image loading:

            // OnLoadCompleted is also called when DocumentLoaded

            ((RichEditView)DocumentControl.Views.SimpleView).ZoomFactor = (float)DocumentViewerHost.ZoomFactor;
            // Padding and extent depend on the loaded layout, so they are refreshed here before
            // any location is shown.
            SetDocumentPadding();
            SetDocumentExtent();

            OnDocumentLoadCompleted();

            // When a deferred location exists, the caret is shown first (if focus is allowed) and
            // the selection is highlighted. The location is then replayed; if it still cannot be
            // shown, `ShowLocation` stores it again.
            if (DeferredShowLocation != null)
            {
                if (DeferredShowLocationAllowTakingFocus)
                {
                    // Make the caret visible before entering in ShowLocation below
                    DisplayCaret();
                }
                Tracker.DisplaySelection(DeferredShowLocation as ITextLocation, true);

                ShowLocation(DeferredShowLocation, DeferredShowLocationAllowTakingFocus);
            }
            else if (DocumentViewerHost.AllowDocumentViewerToTakeFocus)
            {
                // Without a pending location, the caret is shown later at Background priority, and
                // only when the host lets the viewer take focus.
                Dispatcher.InvokeAsync(DisplayCaret, DispatcherPriority.Background);
            }

            if (DeferredEnableEditing)
            {
                Commands.EnableEditing();
                if (DocumentViewerHost.DocumentBusinessLogic is TextDocumentBusinessLogic tdbl)
                {
                    tdbl.InstallCutCopyPasteCommands();
                }
            }
            // `Source` is asserted non-null here, so this path needs a loaded source; the
            // navigator links its medium to this viewer.
            TranscriptNavigator?.Register(Source!.Medium, this);

            // Cleared after use, so a second run of `OnLoadCompleted` does not enable editing
            // again.
            DeferredEnableEditing = false;
        }

        /// <summary>
        /// `Dispatcher.Invoke` runs the update on the UI thread and blocks until it finishes, so
        /// `IsDarkMode` is set when this returns.
        /// </summary>
        private void SetupColorTheme(ColorThemeOption option)
        {
            Dispatcher.Invoke(() => ColorThemeChanged(option));
        }

        private void ColorThemeChanged(ColorThemeOption option)
        {
            // Dark is always dark; High Contrast is dark unless its option is `Light`; every other
            // theme is light.
            switch (option)
            {
                case ColorThemeOption.Dark:
                    IsDarkMode = true;
                    break;
                case ColorThemeOption.HighContrast:
                    IsDarkMode = ColorThemeManager.Current.HighContrastMode != HighContrastOption.Light;
                    break;
                default:
                    IsDarkMode = false;
                    break;
            }
        }

        #region AutoBackgroundColor

        public SolidColorBrush AutoBackGroundColor
        {
            get { return (SolidColorBrush)GetValue(AutoBackGroundColorProperty); }
            set { SetValue(AutoBackGroundColorProperty, value); }
        }

        #endregion

        #region TextCaretColor

        public SolidColorBrush TextCaretColor
        {
            get { return (SolidColorBrush)GetValue(TextCaretColorProperty); }
            set { SetValue(TextCaretColorProperty, value); }
        }

        #endregion

        #region IsDarkMode

        public bool IsDarkMode
        {
            get => (bool)GetValue(IsDarkModeProperty);
            set => SetValue(IsDarkModeProperty, value);
        }

        #endregion

        #region IsSwitchBackgroundChecked

        public bool IsSwitchBackgroundChecked
        {
            get => (bool)GetValue(IsSwitchBackgroundCheckedProperty);
            set => SetValue(IsSwitchBackgroundCheckedProperty, value);
        }

        #endregion

        /// <summary>
        /// Dependency property callback that forwards to the instance handler.
        /// </summary>
        private static void ÍsSwitchBackgroundCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TextDocumentViewer3)d).IsSwitchBackgroundCheckedChanged();
        }

        /// <summary>
        /// When checked, forces a white background and a dark-grey caret regardless of theme. When
        /// unchecked, returns to the theme brushes. The control is then refreshed and refocused to
        /// show the change.
        /// </summary>
        private void IsSwitchBackgroundCheckedChanged()
        {
            if (IsSwitchBackgroundChecked)
            {
                AutoBackGroundColor = Brushes.White;
                TextCaretColor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(39, 39, 39));
            }
            else
            {
                SetDefaultBrushes();
            }

            
            DocumentControl.Refresh();
            DocumentControl.Focus();
        }

        /// <summary>
        /// The theme runs first because `SetDefaultBrushes` reads `IsDarkMode` to pick its fallback
        /// colours.
        /// </summary>
        private void InitailizeAutoBackGround()
        {
            SetupColorTheme(ColorThemeManager.Current.ColorTheme);
            SetDefaultBrushes();
        }

        /// <summary>
        /// Prefers the theme resources for background and caret. If a resource is missing, it falls
        /// back by `IsDarkMode`: dark gives an RGB(39,39,39) background and a white caret, light
        /// gives the reverse.
        /// </summary>
        private void SetDefaultBrushes()
        {
            Commands.InitializeColorCommands();
            AutoBackGroundColor = TryFindResource("App.PrimaryArea.Content.BackgroundBrush".NlsNeutral()) as SolidColorBrush;
            if (AutoBackGroundColor is null)
            {
                if (IsDarkMode)
                {
                    AutoBackGroundColor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(39, 39, 39));
                }
                else
                {
                    AutoBackGroundColor = Brushes.White;
                }
            }

            TextCaretColor = TryFindResource("TextCaretBrush".NlsNeutral()) as SolidColorBrush;
            if (TextCaretColor is null)
            {
                if (IsDarkMode)
                {
                    TextCaretColor = Brushes.White;
                }
                else
                {
                    TextCaretColor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(39, 39, 39));
                }
            }
        }

        /// <summary>
        /// Forces the simple view's bottom padding to 15 DX units, keeping the other sides. It then
        /// exposes the padding in WPF units through `DocumentPadding`. It does nothing if the
        /// control, its views or the simple view are missing.
        /// </summary>
        private void SetDocumentPadding()
        {
            var padding = DocumentControl?.Views?.SimpleView?.Padding;
            if (!padding.HasValue)
            {
                return;
            }
            DocumentControl.Views.SimpleView.Padding = new DevExpress.Portable.PortablePadding(padding.Value.Left, padding.Value.Top, padding.Value.Right, 15);

            
            var left = padding.Value.Left.DxToWpf();
            var right = padding.Value.Right.DxToWpf();
            var top = padding.Value.Top.DxToWpf();
            var bottom = padding.Value.Bottom.DxToWpf();

            DocumentPadding = new Thickness(left, top, right, bottom);
        }

        /// <summary>
        /// The total scrollable length on each axis is the viewport size plus the scroll maximum,
        /// in twips. Example: a viewport of 14400 plus a maximum of 28800 gives 43200 twips, which
        /// is 2880 WPF units.
        /// </summary>
        private void SetDocumentExtent()
        {
            double horizontalValue = HorizontalScrollBarViewportSize + HorizontalScrollBarMaximum;
            double verticalValue = VerticalScrollBarViewportSize + VerticalScrollBarMaximum;

            var size = new Size(horizontalValue.TwipsToWpf(),
                verticalValue.TwipsToWpf());

            DocumentExtent = size;
        }
        /// <summary>
        /// Host-to-control direction of scroll syncing. Only changed axes are written, and casting
        /// to `long` drops any fractional twip.
        /// </summary>
        private void DocumentScrollOffsetChanged(object sender, ScrollOffsetChangedEventArgs e)
        {
            if (e.HasVerticalScrollOffsetChanged)
            {
                DocumentControl.VerticalScrollValue = (long)e.NewVerticalScrollOffset.WpfToTwips();
            }
            if (e.HasHorizontalScrollOffsetChanged)
            {
                DocumentControl.HorizontalScrollValue = (long)e.NewHorizontalScrollOffset.WpfToTwips();
            }
        }

        /// <summary>
        /// Host-to-control direction of zoom syncing.
        /// </summary>
        private void DocumentZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
        {
            ((RichEditView)DocumentControl.Views.SimpleView).ZoomFactor = (float)e.NewZoomFactor;
        }

        #region Private methods

        /// <summary>
        /// Same as the three-argument overload, at Background priority.
        /// </summary>
        private void InvokeAsyncOnce(string identifier, Action action)
        {
            InvokeAsyncOnce(identifier, DispatcherPriority.Background, action);
        }

        /// <summary>
        /// Queues the action as a background task tagged with the identifier, passing
        /// `cancelExisting: true`. Without an application UI session it falls back to a plain
        /// dispatcher call, which has no such de-duplication.
        /// </summary>
        private void InvokeAsyncOnce(string identifier, DispatcherPriority priority, Action action)
        {
            var applicationSession = DocumentViewerHost?.Session?.ApplicationUiSession;

            if (applicationSession == null)
            {
                // This might happen in unit tests, where the viewer is not hosted by the default app layout
                Dispatcher.InvokeAsync(action, priority);
                return;
            }

            applicationSession.EnqueueBackgroundTask(new GenericBackgroundTask(action, this, identifier), cancelExisting: true, priority: priority);
        }

        /// <summary>
        /// Shows the caret only for a loaded document whose host primary item is active. A missing
        /// host or item counts as inactive through the `?? true`.
        /// </summary>
        private void DisplayCaret()
        {
            if (!IsDocumentLoaded)
            {
                return;
            }

            if (!(DocumentViewerHost?.PrimaryItem?.IsActive) ?? true)
            {
                return;
            }

            // The reason we set the focus on the parent, is that non-busy state must 
            // have been reached before RichEditControl can get the focus
            RichEditControl.Focus();

            // Switching visibility off and on again makes the control show the caret anew even if
            // it was already marked visible.
            DocumentControl.IsCaretVisible = false;
            DocumentControl.IsCaretVisible = true;
        }

        /// <summary>
        /// Returns true when nothing is left to do: a null location, or a location now in view or
        /// scrolled to. Returns false when it must be retried later: document not loaded, not laid
        /// out, or bounds invalid.
        /// </summary>
        private bool ShowLocation(ITextLocation textLocation)
        {
            if (textLocation == null)
            {
                return true;
            }

            if (!IsDocumentLoaded)
            {
                return false;
            }

            if (!HasBeenLayouted)
            {
                return false;
            }

            if (EnableCalculatorDiagnostics)
            {
                ShowLocationDiagnostics = new StringBuilder();
            }

            // Diagnostics are collected only when `EnableCalculatorDiagnostics` is set; otherwise
            // `ShowLocationDiagnostics` is left as it was.
            var bounds = AnnotationBoundsCalculator.CalculateAnnotationBounds(this, textLocation, true, null,
                AnnotationBoundsCalculatorDiagnostics.FromStringBuilder(ShowLocationDiagnostics));

            if (!bounds.IsValid())
            {
                return false;
            }

            var textTop = bounds.Top;
            var textBottom = bounds.Bottom;
            
            var windowTop = DocumentViewerHost.VerticalScrollOffset;
            // The visible window in document units is the scroll offset plus the viewer height
            // divided by the zoom. For example, 600 px at zoom 1.5 covers 400 units.
            var windowBottom = windowTop + ActualHeight / DocumentViewerHost.ZoomFactor;

            if (!textTop.IsBetween(windowTop, windowBottom) || !textBottom.IsBetween(windowTop, windowBottom))
            {
                var textHeight = textBottom - textTop;
                var windowHeight = windowBottom - windowTop;
                // Text that fits is centred, otherwise its top is placed 20 units below the window
                // top. Example: top 1000, height 40, window 400 gives 1000+20−200=820; with height
                // 600 it gives 980.
                var offset = (textHeight < windowHeight) ? textTop + textHeight / 2 - windowHeight / 2 : textTop - 20;

                DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(offset);
            }
            return true;
        }

        /// <summary>
        /// Collects only selection and quotation groups from the current annotation selection; the
        /// `HashSet` removes duplicates.
        /// </summary>
        private IEnumerable<AnnotationGroup> GetSelectedAnnotationGroups()
        {
            var result = new HashSet<AnnotationGroup>();
            var annotationManager = DocumentViewerHost.AnnotationManager;
            if (annotationManager.SelectedAnnotationGroups.Count > 0)
            {
                foreach (var annotationGroup in annotationManager.SelectedAnnotationGroups)
                {
                    if (annotationGroup is SelectionAnnotationGroup || annotationGroup is QuotationAnnotationGroup)
                    {
                        result.Add(annotationGroup);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Register and unregister must be called in pairs on the same item; a null item is ignored
        /// by both.
        /// </summary>
        private void RegisterPrimaryItemEvents(PrimaryItem primaryItem)
        {
            if (primaryItem == null)
            {
                return;
            }

            primaryItem.Closed += PrimaryItem_Closed;
            primaryItem.VisuallyActivated += PrimaryItem_VisuallyActivated;

            RegisterFloatableItemEvents(primaryItem);
        }

        private void UnregisterPrimaryItemEvents(PrimaryItem primaryItem)
        {
            if (primaryItem == null)
            {
                return;
            }

            primaryItem.Closed -= PrimaryItem_Closed;
            primaryItem.VisuallyActivated -= PrimaryItem_VisuallyActivated;

            UnregisterFloatableItemEvents(primaryItem);
        }

        /// <summary>
        /// Closing the item disposes the rich-edit control and detaches the undo/redo handlers.
        /// </summary>
        private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
        {
            DocumentControl.Dispose();

            Session.UndoRedoManager.BeforeUndoing -= OnBeforeUndoing;
            Session.UndoRedoManager.BeforeRedoing -= OnBeforeRedoing;
        }

        /// <summary>
        /// Shows the caret on activation unless focus is already inside the viewer or the host
        /// forbids taking focus. A missing host counts as forbidding it.
        /// </summary>
        private void PrimaryItem_VisuallyActivated(object sender, EventArgs e)
        {
            // In this event, we check if focus is already given to the viewer itself
            if (IsKeyboardFocusWithin)
            {
                return;
            }

            if (!(DocumentViewerHost?.AllowDocumentViewerToTakeFocus ?? false))
            {
                return;
            }

            DisplayCaret();
        }

        #endregion Private methods

        #region Drag and Drop Support

        /// <summary>
        /// `DropHelper` handles the drag before the base class sees it.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            DropHelper.OnDragEnter(this, e);
            base.OnDragEnter(e);
        }
        protected override void OnDragOver(DragEventArgs e)
        {
            DropHelper.OnDragOver(this, e);
            base.OnDragOver(e);
        }
        #endregion
    }
}
