/*
 * Lets a rich-text document view take dropped text and annotation groups, keep in step with a
 * transcript navigator, scroll to indicated text and paint quotation highlights on its pages. Drag
 * events go to DropHelper. Both IDropClient members run through DropAction, which gets the host's
 * business logic and hands it to a lambda that gates the drop on overlay operation, loaded
 * document, caret and data format. Transcript traffic goes both ways: local selection changes are
 * pushed to the navigator while IsIndicationDisabled is set, and that flag makes Indicate and
 * GetText return early for that span. BeforePagePaint turns highlighted and all-quotation
 * locations into page ranges for a custom painter, and the change handlers call Refresh so it runs
 * again.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Behavior;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;
using Color = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;
using DependencyObject = System.Windows.DependencyObject;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using Point = System.Windows.Point;
using Range = RENVETIX.ElsaTia.Common.Range;
using HitTestManager = DevExpress.XtraRichEdit.API.Layout.HitTestManager;
using RichEditHitTestResult = DevExpress.XtraRichEdit.API.Layout.RichEditHitTestResult;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    internal partial class TextDocumentViewer3 : UserControl,
        IBoundsResolvingDocumentViewer, IAsyncCapableBoundsResolvingDocumentViewer, ITextDocumentViewer3, IEditSupportingDocumentViewer,
        IDropClient, IDocumentPositionTableOwner, ITextMatchViewer, ITranscriptTextSupport, IMouseDiagnosticItem, IProjectLibraryRelatedObject
    {
        /// <summary>
        /// Hands the leave event to DropHelper before the base handler runs.
        /// </summary>
        protected override void OnDragLeave(DragEventArgs e)
        {
            DropHelper.OnDragLeave(this, e);
            base.OnDragLeave(e);
        }

        /// <summary>
        /// Hands the drop to DropHelper first, then lets the base class handle the event.
        /// </summary>
        protected override void OnDrop(DragEventArgs e)
        {
            DropHelper.OnDrop(this, e);
            base.OnDrop(e);
        }

        /// <summary>
        /// Reports the effect a drop would have without touching the document. It returns null when
        /// the host has no business logic. It returns the overlay operation's effect for anything
        /// other than a basic text drop. It returns None when no document, caret or usable text
        /// payload exists.
        /// </summary>
        DragDropEffects? IDropClient.QueryDrop(DragEventArgs e)
        {
            return DropAction<DragDropEffects?>(null, (businessLogic, annotationGroup) =>
            {
                // A drop on an annotation group is reported by its own operation; only a basic
                // text drop falls through to the text checks below.
                var annotationGroupDropOperation = businessLogic.PerformOverlayDrop(e, annotationGroup, IsInEditMode);
                if (!annotationGroupDropOperation.Equals(DropOperation.BasicTextDrop))
                {
                    return annotationGroupDropOperation.DragDropEffects;
                }
                if(!IsDocumentLoaded)
                {
                    return DragDropEffects.None;
                }

                var document = DocumentControl?.Document;
                if (document is null)
                {
                    return DragDropEffects.None;
                }

                var position = document.CaretPosition;
                if (position is null)
                {
                    return DragDropEffects.None;
                }

                // Only RTF or Unicode text payloads go on to be inserted; any other data yields
                // None.
                var isRtf = e.Data.GetDataPresent(DataFormats.Rtf);
                var isUnicodeText = e.Data.GetDataPresent(DataFormats.UnicodeText);
                if (!isRtf && !isUnicodeText)
                {
                    return DragDropEffects.None;
                }

                // The effect reported is computed again without an annotation group.
                return businessLogic.PerformOverlayDrop(e, null, IsInEditMode).DragDropEffects;
            });
        }

        /// <summary>
        /// Maps a WPF mouse point to a document position in three stages. A point outside every
        /// page gives the document end. A hit on a character box gives the start of that character.
        /// Anything else uses the control's own point lookup.
        /// </summary>
        private DocumentPosition? GetNearestPositionFromPoint(Point mousePosition)
        {
            // The double coordinates are truncated to whole pixels, so (12.7, 40.2) becomes (12,
            // 40).
            var point = new System.Drawing.Point((int) mousePosition.X, (int) mousePosition.Y);
            var documentLayoutPosition = DocumentControl.ActiveView.GetDocumentLayoutPosition(point);
            if (documentLayoutPosition is null)
            {
                // No layout position means the point lies off every page, so the end of the main
                // document range is used.
                return ((NativeSubDocument) DocumentControl.Document).Range.End;
            }
            var pageIndex = documentLayoutPosition.PageIndex;
            var pagePoint = documentLayoutPosition.Position;
            var page = DocumentControl.DocumentLayout.GetPage(pageIndex);

            RichEditHitTestResult result = new HitTestManager(DocumentControl.DocumentLayout).HitTest(page, pagePoint);
            if (result != null)
            {
                var element = result.LayoutElement;
                // A character box hit gives an exact position: the start of that character's
                // range.
                if (element.Type == DevExpress.XtraRichEdit.API.Layout.LayoutType.CharacterBox)
                {
                    var range = ((DevExpress.XtraRichEdit.API.Layout.RangedLayoutElementBase) (DevExpress.XtraRichEdit.API.Layout.CharacterBox) element).Range;
                    return ((NativeSubDocument)DocumentControl.Document).CreatePosition(range.Start);
                }
            }

            // Hits on other layout elements, or no hit at all, fall back to the control's own
            // point lookup.
            return DocumentControl.GetPositionFromPoint(point);
        }

        /// <summary>
        /// Runs the drop with the same gates as QueryDrop. Non-basic overlay operations carry out
        /// their own drop. Basic text is inserted at the caret position, not at the mouse point.
        /// </summary>
        DragDropEffects IDropClient.PerformDrop(DragEventArgs e)
        {
            return DropAction(DragDropEffects.None, (businessLogic, annotationGroup) =>
            {
                var annotationGroupDropOperation = businessLogic.PerformOverlayDrop(e, annotationGroup, IsInEditMode);
                if (!annotationGroupDropOperation.Equals(DropOperation.BasicTextDrop))
                {
                    return annotationGroupDropOperation.PerformDropAsync(businessLogic);
                }
                if(!IsDocumentLoaded)
                {
                    return DragDropEffects.None;
                }
                
                var document = DocumentControl?.Document;
                if (document is null)
                {
                    return DragDropEffects.None;
                }

                var position = document.CaretPosition;
                if (position is null)
                {
                    return DragDropEffects.None;
                }

                var isRtf = e.Data.GetDataPresent(DataFormats.Rtf);
                var isUnicodeText = e.Data.GetDataPresent(DataFormats.UnicodeText);
                if (!isRtf && !isUnicodeText)
                {
                    return DragDropEffects.None;
                }

                // BeginUpdate is paired with EndUpdate in the finally block. The update therefore
                // ends on the early RTF return and also when an insertion throws.
                document.BeginUpdate();
                try
                {
                    // When both formats are offered, RTF wins and the Unicode text is ignored.
                    if (isRtf)
                    {
                        var rtf = e.Data.GetData(DataFormats.Rtf) as string;
                        // The flag is true only when the host session yields an item list whose
                        // every entity is a TextLocation. A null list gives false, and an empty
                        // list gives true through All. DocumentViewerHost must be set here.
                        var isInsertingLocationsText = e.Data.GetSessionData(DocumentViewerHost!.Session).GetItems<Entity>()?.All(m => m.EntityType == EntityType.TextLocation) ?? false;
                        document.InsertNativeRtfText(position, rtf, isInsertingLocationsText);
                        return annotationGroupDropOperation.DragDropEffects;
                    }
                    if (isUnicodeText)
                    {
                        document.InsertText(position, e.Data.GetData(DataFormats.UnicodeText) as string);
                    }
                }
                finally
                {
                    document.EndUpdate();
                }
                return annotationGroupDropOperation.DragDropEffects;
            });
        }

        /// <summary>
        /// Shared gate for both drop members. It returns defaultValue when the host has no business
        /// logic, otherwise it calls the action with a null annotation group. DocumentViewerHost
        /// itself must not be null.
        /// </summary>
        private TResult DropAction<TResult>(TResult defaultValue, Func<DocumentBusinessLogic, AnnotationGroup?, TResult> action)
        {
            var documentBusinessLogic = DocumentViewerHost!.DocumentBusinessLogic;
            if (documentBusinessLogic is null)
            {
                return defaultValue;
            }
            return action(documentBusinessLogic, null);
        }

        /// <summary>
        /// Suspend and Resume form a pair keyed by this viewer and its Document source. Both do
        /// nothing when Source is not a Document or no navigator exists.
        /// </summary>
        public void SuspendTranscriptSynchronization()
        {
            if (Source is Document document)
            {
                TranscriptNavigator?.SuspendSynchronization(document, this);
            }
        }

        public void ResumeTranscriptSynchronization()
        {
            if (Source is Document document)
            {
                TranscriptNavigator?.ResumeSynchronization(document, this);
            }
        }

        /// <summary>
        /// A null selection is replaced by the tracker's caret, so a collapsed cursor still
        /// propagates a location.
        /// </summary>
        private void OnNavigationSelectionChanged(RichEditTextLocation? selection)
        {
            selection ??= Tracker.GetCaret();
            if (selection != null)
            {
                OnNavigationPositionChanged(selection);
            }
        }

        /// <summary>
        /// Pushes the local location to the transcript navigator. isForwardSelection is false for
        /// an empty RichEditTextLocation. Otherwise it follows Tracker.IsTopToBottomSelection,
        /// including for non-RichEdit locations. Propagation runs with indication disabled, so any
        /// Indicate or GetText call on this viewer meanwhile returns early.
        /// </summary>
        private void OnNavigationPositionChanged(ILocation? location)
        {
            if (location is null || TranscriptNavigator is null)
            {
                return;
            }
            var isForwardSelection = !((location as RichEditTextLocation)?.IsEmpty ?? false) && Tracker.IsTopToBottomSelection;
            DisableIndicationWhile(() =>
            {
                TranscriptNavigator.PropagateLocation(DocumentViewerHost!.Document, location, isForwardSelection);
            });
        }

        /// <summary>
        /// True only when a transcript-indicated range is stored and equals the given range.
        /// </summary>
        private bool IsTranscriptIndicatedSelection(DocumentRange range)
        {
            return TranscriptIndicatedSelection is not null && range != null && TranscriptIndicatedSelection.EqualsTo(range);
        }

        /// <summary>
        /// The flag is cleared in finally even if the action throws. Nested calls are not counted:
        /// an inner call clears the flag when it finishes, while the outer action is still running.
        /// </summary>
        private void DisableIndicationWhile(Action action)
        {
            IsIndicationDisabled = true;
            try
            {
                action();
            }
            finally
            {
                IsIndicationDisabled = false;
            }
        }

        /// <summary>
        /// Returns the text between two transcript locations. The navigation table turns the pair
        /// into one delta location, and the business logic's iterator promise reads it through its
        /// preliminary iterator. An empty string comes back when indication is disabled, the view
        /// is hidden, a host, document, delta or promise is missing, or either argument is not an
        /// ITextLocation.
        /// </summary>
        public string GetText(ILocation first, ILocation second)
        {
            var associatedDocumentNavigationTable = DocumentPositionTable?.AssociatedDocumentNavigationTable;
            if (IsIndicationDisabled ||
                !IsVisible ||
                DocumentViewerHost is null ||
                associatedDocumentNavigationTable?.Document is null)
            {
                return string.Empty;
            }
            if (first is not ITextLocation firstLocation ||
                second is not ITextLocation secondLocation)
            {
                return string.Empty;
            }
            var deltaLocation = associatedDocumentNavigationTable.GetDeltaLocation(firstLocation, secondLocation);
            if (deltaLocation is null)
            {
                return string.Empty;
            }
            var textPromise = DocumentViewerHost.DocumentBusinessLogic?.GetTextualContentIteratorPromise(deltaLocation);
            if (textPromise is null)
            {
                return string.Empty;
            }
            var textIterator = textPromise.GetPreliminaryTextIterator();
            return textIterator.UpToEnd();
        }

        /// <summary>
        /// Delegates to the navigation table and yields null when either table is missing.
        /// </summary>
        public ITextLocation? GetDeltaLocation(ITextLocation first, ITextLocation second)
        {
            return DocumentPositionTable?.AssociatedDocumentNavigationTable?.GetDeltaLocation(first, second);
        }

        public ITextLocation? GetCurrentLocation()
        {
            return DocumentPositionTable?.GetCaret();
        }

        /// <summary>
        /// Builds a zero-length location just before the last code unit. For a document of 100 code
        /// units the range starts at 99 with length 0.
        /// </summary>
        public ITextLocation? GetLastLocation()
        {
            if (DocumentPositionTable?.AssociatedDocumentNavigationTable?.Document is null)
            {
                return null;
            }
            var document = DocumentPositionTable.AssociatedDocumentNavigationTable.Document;
            var range = Range.StartLength(document.CodeUnitLength - 1, 0);
            return document.TextLocationForNaturalRange(range);
        }

        public ITextLocation? GetSelection()
        {
            return Tracker.GetSelection(false);
        }

        /// <summary>
        /// Selects and scrolls to the text between two transcript locations. It does nothing while
        /// indication is disabled, the view is hidden, a table, host or document is missing, or the
        /// tracker reports mouse tracking. In that last case the user's ongoing selection is not
        /// replaced.
        /// </summary>
        public void Indicate(ILocation first, ILocation second, bool isForwardSelection = true)
        {
            var associatedDocumentNavigationTable = DocumentPositionTable?.AssociatedDocumentNavigationTable;
            var document = DocumentControl?.Document;
            if (IsIndicationDisabled ||
                associatedDocumentNavigationTable?.Document is null ||
                DocumentViewerHost is null ||
                document is null ||
                !IsVisible)
            {
                return;
            }

            if (Tracker.IsMouseTracking)
            {
                return;
            }

            if (first is not ITextLocation firstLocation ||
                second is not ITextLocation secondLocation)
            {
                return;
            }
            var deltaLocation = associatedDocumentNavigationTable.GetDeltaLocation(firstLocation, secondLocation);
            if (deltaLocation is null)
            {
                return;
            }
            var positionRange = associatedDocumentNavigationTable.GetDocumentPositionRange(deltaLocation);
            if (positionRange is null)
            {
                return;
            }
            // With no selection or an empty one, a zero-length range at the caret stands in for
            // the comparison.
            var selection = document.SingleSelection;
            if (selection is null || selection.Length < 1)
            {
                var caretPosition = document.CaretPosition;
                if (caretPosition is not null)
                {
                    selection = document.CreateRange(caretPosition, 0);
                }
            }
            if (selection is null)
            {
                return;
            }
            var range = document.CreateRange(positionRange);
            // Stored before the comparison, so IsTranscriptIndicatedSelection recognises this
            // range even when the selection already matched it.
            TranscriptIndicatedSelection = range;
            // The free location is selected and displayed only when the range differs, so repeated
            // indications of the same text don't reselect it.
            if (!selection.EqualsTo(range))
            {
                DocumentViewerHost.DocumentBusinessLogic.SelectFreeLocation(deltaLocation);
                Tracker.DisplaySelection(range);
            }
            // Scrolls only when CalculateNewOffset asks for it. An unchanged selection can still
            // scroll into view.
            var newOffset = CalculateNewOffset(deltaLocation);
            if (newOffset.Item1)
            {
                DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(newOffset.Item2);
            }
        }

        /// <summary>
        /// Decides whether the annotation needs scrolling into view. Invalid bounds give (false,
        /// 0). A scroll is needed when the annotation's top or vertical middle lies outside the
        /// range from offset to offset plus viewport height. Example: offset 0, viewport 800,
        /// annotation top 1000, height 40. Then the nudge is 200 and the new offset is 800.
        /// </summary>
        private (bool, double) CalculateNewOffset(ITextLocation selectionLocation)
        {
            var annotationBounds = AnnotationBoundsCalculator.CalculateAnnotationBounds(this, selectionLocation, true);
            if (!annotationBounds.IsValid())
            {
                return (false, 0);
            }

            double annotationTop = annotationBounds.Top;
            double annotationHeight = annotationBounds.Height;
            double displayOffset = DocumentViewerHost.ScrollAndZoomManager.VerticalOffset;
            double displayHeight = DocumentViewerHost.ScrollAndZoomManager.ViewportHeight;
            double newOffset = 0;
            if (!annotationTop.IsBetween(displayOffset, displayOffset + displayHeight) || !(annotationTop + (annotationHeight / 2)).IsBetween(displayOffset, displayOffset + displayHeight))
            {
                var nudge = 0d;
                // The quarter-viewport nudge applies only when the viewport is taller than the
                // annotation. Otherwise the annotation top goes to the viewport's upper edge.
                if (displayHeight > annotationHeight)
                {
                    nudge = displayHeight / 4;
                }
                // AtLeast clamps the offset at 0, so an annotation near the document start never
                // asks for a negative scroll.
                newOffset = (annotationBounds.Top - nudge).AtLeast(0);
                return (true, newOffset);
            }
            return (false, newOffset);
        }

        /// <summary>
        /// Scrolls by a 0-to-1 progress value scaled to the extent height. Example: progress 0.5,
        /// extent 4000, offset 0, viewport 800. The target 2000 lies outside the view, so the
        /// offset becomes 2000 - 200 = 1800. Unlike CalculateNewOffset, the quarter nudge is always
        /// applied.
        /// </summary>
        public void ApproximateIndicate(double normalizedProgress)
        {
            double displayOffset = DocumentViewerHost.ScrollAndZoomManager.VerticalOffset;
            double displayHeight = DocumentViewerHost.ScrollAndZoomManager.ViewportHeight;
            double documentHeight = DocumentViewerHost.ScrollAndZoomManager.ExtentHeight;
            var indicatedOffset = normalizedProgress * documentHeight;

            if (!indicatedOffset.IsBetween(displayOffset, displayOffset + displayHeight))
            {
                var nudge = displayHeight / 4;
                var offset = (indicatedOffset - nudge).AtLeast(0);
                DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(offset);
            }
        }

        /// <summary>
        /// Inverse of ApproximateIndicate: offset divided by extent height. An extent of 0 makes
        /// the double division give NaN or infinity rather than throw.
        /// </summary>
        public double GetNormalizedProgress()
        {
            double displayOffset = DocumentViewerHost!.ScrollAndZoomManager.VerticalOffset;
            double documentHeight = DocumentViewerHost.ScrollAndZoomManager.ExtentHeight;
            return displayOffset / documentHeight;
        }

        /// <summary>
        /// Animates the vertical offset through an AnimationMediator over 250 ms with cubic
        /// ease-in-out. Only one queued operation exists at a time, so a call made while
        /// CurrentOperation is set is dropped.
        /// </summary>
        private void ScrollAnimatedTo(double to)
        {
            var mediator = new AnimationMediator(DocumentViewerHost.ScrollAndZoomManager);
            if (CurrentOperation != null)
            {
                return;
            }
            CurrentOperation = Dispatcher.InvokeAsync(() =>
            {
                var scroll = new DoubleAnimation(DocumentViewerHost.ScrollAndZoomManager.VerticalOffset, to, new Duration(TimeSpan.FromMilliseconds(250)), FillBehavior.HoldEnd)
                {
                    EasingFunction = new CubicEase()
                    {
                        EasingMode = EasingMode.EaseInOut
                    },
                    IsAdditive = false,
                };
                Storyboard storyboard = new Storyboard();
                Storyboard.SetTarget(scroll, mediator);
                Storyboard.SetTargetProperty(scroll, new PropertyPath(AnimationMediator.OffsetProperty));
                storyboard.Children.Add(scroll);
                storyboard.Begin();
            }, DispatcherPriority.Normal);
            // The dispatcher operation completes once the storyboard has begun, not when the
            // animation ends. CurrentOperation is therefore cleared early, and KeepAlive holds the
            // mediator until this continuation runs.
            CurrentOperation.Task.ContinueOnCurrentThreadWith(t =>
            {
                CurrentOperation = null;
                GC.KeepAlive(mediator);
            });
        }

        /// <summary>
        /// Refresh triggers repainting, so BeforePagePaint rebuilds the highlight ranges.
        /// </summary>
        private void AnnotationManager_ShowAllQuotationsChanged(object sender, EventArgs e)
        {
            DocumentControl.Refresh();
        }

        /// <summary>
        /// The collection-change handler and the parameterless overload both end in a full Refresh.
        /// </summary>
        private void HighlightedAnnotationGroupsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            HighlightedAnnotationGroupsChanged();
        }

        private void HighlightedAnnotationGroupsChanged()
        {
            DocumentControl.Refresh();
        }

        /// <summary>
        /// Installs a painter for quotation highlights on page canvases; shape canvases are
        /// skipped. When no unselected highlighted group has a text location and show-all is off,
        /// the default painter stays.
        /// </summary>
        private void DocumentControl_BeforePagePaint(object sender, DevExpress.XtraRichEdit.BeforePagePaintEventArgs e)
        {
            if(DocumentViewerHost is null || !IsDocumentLoaded)
            {
                return;
            }

            if (e.CanvasOwnerType == DevExpress.XtraRichEdit.API.Layout.CanvasOwnerType.Shape)
            {
                return;
            }

            // Selected groups are left out, and so are groups whose location is not an
            // ITextLocation.
            var locations = DocumentViewerHost.AnnotationManager.HighlightedAnnotationGroups.OfType<LocationBasedAnnotationGroup>().Where(grp => !grp.IsSelected).Select(grp => grp.Location as ITextLocation).ExceptNulls().ToArray();
            if (locations.Length == 0 && !DocumentViewerHost.AnnotationManager.ShowAllQuotations)
            {
                return;
            }

            FixedRange[]? textRanges = null;
            FixedRange[]? showAllQuotationsRanges = null;
            Color highlightColor = Color.Default;
            Color showAllQuotationsHighlightColor = Color.Default;

            if (locations.Length != 0)
            {
                // Locations with no saved-content position range, or a zero-length one, are
                // dropped before the painter sees them.
                textRanges = locations.Select(location => DocumentPositionTable?.SavedContent.GetDocumentPositionRange(location)).ExceptNulls().Where(r => r.Length > 0).Select(r => new FixedRange(r.Start, r.Length)).ToArray();
                highlightColor = DetermineHighlightColor();
            }

            if (DocumentViewerHost.AnnotationManager.ShowAllQuotations)
            {
                // Show-all covers every location-based group, minus those already highlighted, so
                // no range gets both colours.
                var locationsNotToBeHighlighted = DocumentViewerHost.AnnotationManager.AnnotationGroups.OfType<LocationBasedAnnotationGroup>().Select(grp => grp.Location as ITextLocation).ExceptNulls().ToArray();
                if (locations.Length != 0)
                {
                    // Except also removes duplicate locations from the remaining set.
                    locationsNotToBeHighlighted = locationsNotToBeHighlighted.Except(locations).ToArray();
                }
                showAllQuotationsRanges = locationsNotToBeHighlighted.Select(location => DocumentPositionTable?.SavedContent.GetDocumentPositionRange(location)).ExceptNulls().Where(r => r.Length > 0).Select(r => new FixedRange(r.Start, r.Length)).ToArray();
                showAllQuotationsHighlightColor = DetermineHighlightColor(true);
            }
            e.Painter = new RichEditHighlightPagePainter(DocumentControl, textRanges, highlightColor, showAllQuotationsRanges, showAllQuotationsHighlightColor);
        }

        /// <summary>
        /// Reads the colour from application resources under one of two keys; any resource found
        /// must be a System.Windows.Media.Color. Alpha is dropped. With no resource, a fixed colour
        /// is chosen by whether the current theme is Dark.
        /// </summary>
        private Color DetermineHighlightColor(bool showAllQuotations = false)
        {
            var highlightColor = Application.Current.Resources[showAllQuotations ?"TextSelectionHighlightColor".NlsNeutral() : "HighlightColor".NlsNeutral()];
            if (highlightColor is not null)
            {
                var actualHighlightColor = (System.Windows.Media.Color)highlightColor;
                return Color.FromRgb(actualHighlightColor.R, actualHighlightColor.G, actualHighlightColor.B);
            }
            return ColorThemeManager.Current.ColorTheme == ColorThemeOption.Dark ? Color.FromRgb(0x73, 0x73, 0x78) : Color.FromRgb(0xD3, 0xEB, 0xF2);
        }


        /// <summary>
        /// Dependency property wrapper; changes reach the instance through the static
        /// OnShowAllQuotationsChanged callback.
        /// </summary>
        public bool ShowAllQuotations
        {
            get
            {
                return (bool) base.GetValue(ShowAllQuotationsProperty);
            }

            set
            {
                base.SetValue(ShowAllQuotationsProperty, value);
            }
        }

        /// <summary>
        /// Static property-changed callback. It casts the owner to this viewer and forwards the new
        /// value as a bool.
        /// </summary>
        private static void OnShowAllQuotationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TextDocumentViewer3)d).OnShowAllQuotationsChanged((bool)e.NewValue);
        }
    }
}
