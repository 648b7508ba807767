/*
 * Drives the text viewer's selection and adds diagnostic text output. SelectionTracker links mouse
 * input and selection sessions to the annotation manager. A session is built from a selection: it
 * resizes a selected location-based group, or it selects through a new selection group. Completing
 * or clearing a session updates the manager's selection state and reports the new selection to
 * navigation. While session work runs, the shared IsModifyingSelection flag is set, and
 * DisplaySelection returns early so it cannot push a selection back into the editor. Double and
 * triple clicks are counted from event timestamps and system double-click metrics, and the click
 * point is mapped to a document position whose range grows with the click count. DiagLayoutVisitor
 * writes an indented dump of the rich-edit layout tree, and AnnotationBoundsCalculatorDiagnostics
 * appends one trace line for each step of a bounds calculation.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    internal partial class TextDocumentViewer3 : global::System.Windows.Controls.UserControl, global::RENVETIX.ElsaTia.UI.Documents.Viewer.IBoundsResolvingDocumentViewer, global::RENVETIX.ElsaTia.UI.Documents.Viewer.IAsyncCapableBoundsResolvingDocumentViewer, global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ITextDocumentViewer3, global::RENVETIX.ElsaTia.UI.Documents.Viewer.IDocumentViewer, global::RENVETIX.ElsaTia.UI.Documents.Viewer.IBasicDocumentViewer, global::System.ComponentModel.INotifyPropertyChanged, global::RENVETIX.ElsaTia.UI.IPopoverInfo, global::RENVETIX.ElsaTia.UI.Documents.Viewer.ITextMatchViewer, global::RENVETIX.ElsaTia.UI.Documents.Viewer.IEditSupportingDocumentViewer, global::RENVETIX.ElsaTia.UI.DragAndDrop.IDropClient, global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.IDocumentPositionTableOwner, global::RENVETIX.ElsaTia.UI.TranscriptNavigation.ITranscriptTextSupport, global::RENVETIX.ElsaTia.UI.TranscriptNavigation.ITranscriptSupport, global::RENVETIX.ElsaTia.UI.Documents.Diagnostics.IMouseDiagnosticItem, global::RENVETIX.ElsaTia.Model.Internals.IProjectLibraryRelatedObject, global::System.Windows.Markup.IComponentConnector
    {
        private partial class SelectionTracker : global::RENVETIX.ElsaTia.UI.Documents.Diagnostics.IMouseDiagnosticItem
        {
            /// <summary>
            /// Finishes the current tracking gesture with the final selection; a null selection is
            /// ignored and changes no state. With a session, the session gets the selection and the
            /// selected groups are refreshed. Without one, the free selection and selected groups
            /// are cleared. In both cases navigation is told and the completion is recorded.
            /// </summary>
            private void OnCompleteTracking(global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.RichEditTextLocation selection)
            {
                if (selection == null)
                {
                    return;
                }

                // The session and annotation-manager updates run with IsModifyingSelection set, so
                // DisplaySelection calls made along the way return early instead of echoing the
                // selection back into the editor.
                WithoutSelectionModelNotification(() =>
                {
                    if (Session != null)
                    {
                        // Completion goes through WithCalculatorDiagnostics like the bounds update
                        // in CreateSession, so both session calls run inside the same wrapper.
                        WithCalculatorDiagnostics(() =>
                        {
                            Session.Completed(selection);
                        });

                        // The flag is cleared just for SelectedAnnotationGroupsChanged, so code
                        // reached from it sees normal state (DisplaySelection, for one, only
                        // returns early while the flag is set). The finally puts back the
                        // wrapper's value even if the call throws.
                        bool wasModifying = IsModifyingSelection;
                        IsModifyingSelection = false;
                        try
                        {
                            Viewer.SelectedAnnotationGroupsChanged();
                        }
                        finally
                        {
                            IsModifyingSelection = wasModifying;
                        }
                    }
                    else
                    {
                        // With no session, nothing was being tracked, so any leftover free
                        // selection and group selection are dropped rather than kept alongside the
                        // new editor selection.
                        Viewer.DocumentViewerHost.AnnotationManager.FreeSelection = null;
                        Viewer.DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.Clear();
                    }
                });

                // Runs after the wrapper has restored the flag, so navigation handlers see
                // IsModifyingSelection at its value from before this method started.
                Viewer.OnNavigationSelectionChanged(selection);
                LastSessionCompletedWithSelection = true;
            }
            /// <summary>
            /// Ends any active session by canceling it, not completing it, then empties all three
            /// selection collections on the annotation manager and tells navigation there is no
            /// selection (null). Unlike OnCompleteTracking, this runs without the
            /// IsModifyingSelection wrapper.
            /// </summary>
            internal void OnClearSelection()
            {
                if (Session != null)
                {
                    Session.Canceled();
                }
                Session = null;
                Viewer.DocumentViewerHost.AnnotationManager.FreeSelection = null;
                Viewer.DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.Clear();
                Viewer.DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.Clear();
                Viewer.OnNavigationSelectionChanged(null);
            }

            /// <summary>
            /// Forgets the session without calling Canceled on it and turns off lazy session
            /// creation. Unlike OnClearSelection, it leaves the annotation manager's selection
            /// state as it is.
            /// </summary>
            private void OnReset()
            {
                Session = null;
                LazySessionCreation = false;
            }

            /// <summary>
            /// Starts a session for a selection and gives it the selection's bounds. A null
            /// selection never starts one. An empty selection is refused only when
            /// needsLegalSelection is true: with false, an empty caret-only selection still gets a
            /// session whose first bounds are that empty location.
            /// </summary>
            private void CreateSession(global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.RichEditTextLocation selection, bool needsLegalSelection)
            {
                if (selection == null)
                {
                    return;
                }
                if (needsLegalSelection && selection.IsEmpty)
                {
                    return;
                }

                WithoutSelectionModelNotification(() =>
                {
                    // Replaces any existing Session without calling Canceled on it; the session
                    // type depends on what is selected at this moment (see CreateSession()).
                    Session = CreateSession();
                    WithCalculatorDiagnostics(() =>
                    {
                        // Checked again because CreateSession() is free to return null, although
                        // the version shown here always returns a session.
                        if (Session != null)
                        {
                            Session.UpdateCurrentBounds(selection);
                        }
                    });
                });
            }

            /// <summary>
            /// Runs the action with IsModifyingSelection set and restores the previous value
            /// afterward, even on exceptions. Saving the old value makes nesting work: an inner
            /// call restores true, and only the outermost call restores the original false.
            /// </summary>
            private void WithoutSelectionModelNotification(global::System.Action action)
            {
                bool wasModifying = IsModifyingSelection;
                IsModifyingSelection = true;
                try
                {
                    action();
                }
                finally
                {
                    IsModifyingSelection = wasModifying;
                }
            }

            /// <summary>
            /// Picks the session type from the current group selection. If the first selected group
            /// is a LocationBasedAnnotationGroup, a resize session edits that group. Otherwise,
            /// including when nothing is selected (the as-cast yields null), a select session works
            /// on a new SelectionAnnotationGroup whose refresh context gives SelectionChanged as
            /// its reason.
            /// </summary>
            private global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.ITextSelectionSession CreateSession()
            {
                var selectedGroup = Viewer.DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.FirstItem as global::RENVETIX.ElsaTia.UI.Documents.AnnotationModel.LocationBasedAnnotationGroup;
                if (selectedGroup != null)
                {
                    return new global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.TextResizeSession(selectedGroup);
                }
                return new global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.TextSelectSession(
                    new global::RENVETIX.ElsaTia.UI.Documents.AnnotationModel.SelectionAnnotationGroup(
                        Viewer.DocumentViewerHost.AnnotationManager,
                        global::RENVETIX.ElsaTia.UI.Documents.AnnotationModel.AnnotationRefreshAndLayoutContext.Create(Viewer.DocumentViewerHost, global::RENVETIX.ElsaTia.UI.Documents.AnnotationModel.AnnotationRefreshAndLayoutReason.SelectionChanged)));
            }

            /// <summary>
            /// Handles only repeated clicks. A single click returns without setting Handled, so the
            /// editor's own click handling still runs. From the second click of a series on, the
            /// click point is turned into a document position, widened according to the click
            /// count, and selected as a free location.
            /// </summary>
            private void OnPreviewMouseLeftButtonDown(object sender, global::System.Windows.Input.MouseButtonEventArgs e)
            {
                try
                {
                    int clickCount = CalculateClickCount(e);
                    if (clickCount < 2)
                    {
                        return;
                    }
                    // Without a host session or a saved document medium there is no content to map
                    // the click to, so the event is left to the editor.
                    if (Viewer?.DocumentViewerHost?.Session == null)
                    {
                        return;
                    }
                    if (Viewer?.DocumentPositionTable?.SavedContent?.DocumentMedium == null)
                    {
                        return;
                    }

                    // The position is taken relative to DocumentControl in WPF device-independent
                    // pixels, which are 1/96 inch. Converting at 96 dpi gives the rich-edit
                    // document units that GetPositionFromPoint expects: for example, 96 px becomes
                    // one inch.
                    global::System.Windows.Point point = e.GetPosition(Viewer.DocumentControl);
                    float x = global::DevExpress.Office.Utils.Units.PixelsToDocumentsF((float)point.X, 96f);
                    float y = global::DevExpress.Office.Utils.Units.PixelsToDocumentsF((float)point.Y, 96f);
                    global::DevExpress.XtraRichEdit.API.Native.DocumentPosition documentPosition = Viewer?.DocumentControl?.GetPositionFromPoint(new global::System.Drawing.PointF(x, y));
                    if (documentPosition == null)
                    {
                        return;
                    }

                    Viewer?.DocumentPositionTable?.SavedContent.GetSelectionLocation(documentPosition, null, true);
                    // The live content turns the hit position into a text location, and the click
                    // count is passed along so the expansion can differ between a double and a
                    // triple click.
                    global::RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation location = Viewer?.DocumentPositionTable?.GetLiveContent()?.ConvertAndExpandPosition(documentPosition, clickCount);
                    if (location == null)
                    {
                        return;
                    }

                    // Marking the event handled stops the editor from also applying its own
                    // multi-click selection on top of the free location just selected.
                    Viewer?.DocumentViewerHost?.DocumentBusinessLogic?.SelectFreeLocation(location);
                    e.Handled = true;
                }
                catch (global::System.Exception ex)
                {
                    // The exception is written to both the class log and the shared exception
                    // logger, then rethrown so the input pipeline still sees the failure.
                    Log.Error(ex);
                    global::RENVETIX.ElsaTia.Common.Diagnostics.ExceptionLogger.Current.LogException(ex, false, true);
                    throw;
                }
            }

            /// <summary>
            /// Counts clicks in the current series. A click extends the series only if it comes
            /// sooner than the system double-click time after the previous click and stays inside
            /// the double-click rectangle around the series' first click. Example with a 500 ms
            /// double-click time: clicks at 1000, 1300 and 1600 ms on the same spot give 1, 2, 3; a
            /// fourth at 2200 ms starts over at 1.
            /// </summary>
            private int CalculateClickCount(global::System.Windows.Input.MouseButtonEventArgs e)
            {
                // e.Timestamp is the WPF input time in milliseconds, so the difference can be
                // compared directly with GetDoubleClickTime, which is also in milliseconds.
                int elapsed = e.Timestamp - LastClickTime;
                int doubleClickTime = global::RENVETIX.ElsaTia.Native.NativeApi.GetDoubleClickTime();
                bool sameSpot = IsSameSpot(e);
                if (elapsed < doubleClickTime && sameSpot)
                {
                    ClickCount++;
                }
                else
                {
                    ClickCount = 1;
                    // The anchor point is set only when a series starts, so drift is measured from
                    // the first click and not the previous one. LastClickTime, on the other hand,
                    // is updated on every click below.
                    LastClickPoint = e.GetPosition(Viewer.DocumentControl);
                }
                LastClickTime = e.Timestamp;
                return ClickCount;
            }

            /// <summary>
            /// Tests whether the click lies strictly inside the system double-click rectangle
            /// around LastClickPoint. With a width metric of 4, an X offset of 3 counts as the same
            /// spot and 4 does not. Each axis is checked separately.
            /// </summary>
            private bool IsSameSpot(global::System.Windows.Input.MouseButtonEventArgs e)
            {
                int maxDeltaX = global::RENVETIX.ElsaTia.Native.NativeApi.GetSystemMetrics(global::RENVETIX.ElsaTia.Native.SystemMetricsIndex.SM_CXDOUBLECLK);
                int maxDeltaY = global::RENVETIX.ElsaTia.Native.NativeApi.GetSystemMetrics(global::RENVETIX.ElsaTia.Native.SystemMetricsIndex.SM_CYDOUBLECLK);
                global::System.Windows.Point point = e.GetPosition(Viewer.DocumentControl);
                return global::System.Math.Abs(point.X - LastClickPoint.X) < maxDeltaX && global::System.Math.Abs(point.Y - LastClickPoint.Y) < maxDeltaY;
            }

            /// <summary>
            /// Shows a model text location as the editor selection. While IsModifyingSelection is
            /// set it does nothing, so selection changes that the tracker itself starts are not
            /// applied twice.
            /// </summary>
            public void DisplaySelection(global::RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation location, bool firstSelectStart = false)
            {
                if (IsModifyingSelection)
                {
                    return;
                }

                var document = Viewer?.DocumentControl?.Document;
                global::DevExpress.XtraRichEdit.API.Native.DocumentRange range = null;
                if (location == null)
                {
                    // A null location means only a caret should be shown, so a zero-length range
                    // at the current caret position is used.
                    global::DevExpress.XtraRichEdit.API.Native.DocumentPosition caret = document?.CaretPosition;
                    if (caret != null)
                    {
                        range = document.CreateRange(caret, 0);
                    }
                }
                else
                {
                    // The location is mapped through the saved content's position table; this can
                    // give null when the location has no range in the document.
                    range = Viewer.DocumentPositionTable?.SavedContent.GetDocumentRange(location);
                }

                if (range == null)
                {
                    // Fallback when neither step gave a range: the current selection is collapsed
                    // to its end. If the editor has no selection either, nothing is displayed.
                    global::DevExpress.XtraRichEdit.API.Native.DocumentRange current = document?.SingleSelection;
                    if (current == null)
                    {
                        return;
                    }
                    range = document?.CreateRange(current.End, 0);
                }

                DisplaySelection(range, firstSelectStart);
            }

            /// <summary>
            /// Applies a range as the editor selection and records it in DisplayedSelection. It
            /// returns the range that is actually selected, or null when there is no document. A
            /// range equal to the current selection is recorded but not set again, and navigation
            /// is not notified.
            /// </summary>
            public global::DevExpress.XtraRichEdit.API.Native.DocumentRange DisplaySelection(global::DevExpress.XtraRichEdit.API.Native.DocumentRange documentRange, bool firstSelectStart = false)
            {
                var document = Viewer?.DocumentControl?.Document;
                if (document == null)
                {
                    return null;
                }

                // With firstSelectStart, a caret is first placed at the range start before the
                // full range is set below. The equality shortcut is skipped in this case, so the
                // range is always applied again.
                if (firstSelectStart && documentRange.Length > 0)
                {
                    global::DevExpress.XtraRichEdit.API.Native.DocumentRange startRange = document.CreateRange(documentRange.Start, 0);
                    DisplayedSelection = startRange;
                    Viewer.DocumentControl.Document.SetArbitrarySelection(startRange);
                }
                else if (global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport.AtlasExtensions.EqualsTo(documentRange, document.SingleSelection))
                {
                    DisplayedSelection = document.SingleSelection;
                    return DisplayedSelection;
                }

                // DisplayedSelection is set to the request first and then to the range the editor
                // returns, so code reached during SetArbitrarySelection already sees the intended
                // range.
                DisplayedSelection = documentRange;
                DisplayedSelection = document.SetArbitrarySelection(documentRange);
                // Navigation receives a caret update only for selections that the viewer does not
                // report as transcript-indicated.
                if (!Viewer.IsTranscriptIndicatedSelection(documentRange))
                {
                    Viewer.OnNavigationPositionChanged(GetCaret());
                }
                return DisplayedSelection;
            }

            /// <summary>
            /// Reads the current selection from the position table; the result is null if the
            /// viewer or table is missing. Unless it is a diagnostics read, the selection's range
            /// also replaces DisplayedSelection (null when there is no selection), so diagnostic
            /// queries leave the tracked state unchanged.
            /// </summary>
            public global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.RichEditTextLocation GetSelection(bool forDiagnostics = false)
            {
                var selection = Viewer?.DocumentPositionTable?.GetSelection();
                if (!forDiagnostics)
                {
                    DisplayedSelection = selection?.DocumentRange;
                }
                return selection;
            }

            /// <summary>
            /// Returns null when the viewer or its position table is missing; otherwise the table's
            /// caret location.
            /// </summary>
            public global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.RichEditTextLocation GetCaret()
            {
                return Viewer?.DocumentPositionTable?.GetCaret();
            }

        }

        /// <summary>
        /// Layout visitor that writes one line for each visited layout element into a shared
        /// StringBuilder. Every override writes its element before calling the base method, so a
        /// parent's line comes before the lines of its children, giving a depth-first text outline.
        /// </summary>
        private class DiagLayoutVisitor : global::DevExpress.XtraRichEdit.API.Layout.LayoutVisitor
        {
            /// <summary>
            /// Supplied by the constructor and only appended to here. All lines from one traversal
            /// collect in the caller's builder.
            /// </summary>
            private readonly global::System.Text.StringBuilder StringBuilder;

            public DiagLayoutVisitor(global::System.Text.StringBuilder sb)
            {
                StringBuilder = sb;
            }

            /// <summary>
            /// Writes one line: two spaces of indent per level, the element type left-aligned in 31
            /// columns, its bounds in 38 columns, then range text if the element has a range. A Row
            /// (level 6) is indented 12 spaces. An element that matches both ranged types gets two
            /// Range parts.
            /// </summary>
            private void VisitElement(global::DevExpress.XtraRichEdit.API.Layout.LayoutElement element)
            {
                int level = GetLevel(element);
                StringBuilder.Append(new string(' ', level * 2));
                StringBuilder.AppendFormat(global::RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("{0,-31}: {1,-38}"), element.Type, element.Bounds);
                if (element is global::DevExpress.XtraRichEdit.API.Layout.RangedLayoutElement ranged)
                {
                    StringBuilder.AppendFormat(global::RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral(" Range: {0}"), GetRange(ranged));
                }
                if (element is global::DevExpress.XtraRichEdit.API.Layout.RangedLayoutElementBase rangedBase)
                {
                    StringBuilder.AppendFormat(global::RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral(" Range: {0}"), GetRange(rangedBase));
                }
                StringBuilder.AppendLine();
            }

            /// <summary>
            /// Formats the range of a ranged element with FormatRange. Any exception becomes the
            /// ERROR! marker, so one bad element does not stop the dump.
            /// </summary>
            private static string GetRange(global::DevExpress.XtraRichEdit.API.Layout.RangedLayoutElement ranged)
            {
                if (ranged == null)
                {
                    return string.Empty;
                }
                try
                {
                    return FormatRange(ranged.Range);
                }
                catch (global::System.Exception)
                {
                    return global::RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("ERROR!");
                }
            }

            /// <summary>
            /// Formats a fixed range with an inclusive end: start 10, length 5 gives "10..14 L:5".
            /// A zero-length range at 10 shows as "10..9 L:0". Exceptions become the ERROR! marker.
            /// </summary>
            private static string GetRange(global::DevExpress.XtraRichEdit.API.Layout.RangedLayoutElementBase ranged)
            {
                if (ranged == null)
                {
                    return string.Empty;
                }
                try
                {
                    global::DevExpress.XtraRichEdit.API.Native.FixedRange range = ranged.Range;
                    return string.Format("{0}..{1} L:{2}", range.Start, range.Start + range.Length - 1, range.Length);
                }
                catch (global::System.Exception)
                {
                    return global::RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("ERROR!");
                }
            }

            /// <summary>
            /// Assigns a fixed indent level to each layout type, from Page at 0 through Row at 6.
            /// Every other type, such as text and highlight boxes, is at 7. Levels follow the type,
            /// not the real depth, so a nested table still prints at level 3.
            /// </summary>
            private static int GetLevel(global::DevExpress.XtraRichEdit.API.Layout.LayoutElement element)
            {
                switch (element.Type)
                {
                    case global::DevExpress.XtraRichEdit.API.Layout.LayoutType.Page:
                        return 0;
                    case global::DevExpress.XtraRichEdit.API.Layout.LayoutType.PageArea:
                        return 1;
                    case global::DevExpress.XtraRichEdit.API.Layout.LayoutType.Column:
                        return 2;
                    case global::DevExpress.XtraRichEdit.API.Layout.LayoutType.Table:
                        return 3;
                    case global::DevExpress.XtraRichEdit.API.Layout.LayoutType.TableRow:
                        return 4;
                    case global::DevExpress.XtraRichEdit.API.Layout.LayoutType.TableCell:
                        return 5;
                    case global::DevExpress.XtraRichEdit.API.Layout.LayoutType.Row:
                        return 6;
                    default:
                        return 7;
                }
            }

            /// <summary>
            /// Like every override below, this writes the element's line and then lets the base
            /// visitor continue into the element's children.
            /// </summary>
            protected override void VisitBookmarkEndBox(global::DevExpress.XtraRichEdit.API.Layout.BookmarkBox bookmarkEndBox)
            {
                VisitElement(bookmarkEndBox);
                base.VisitBookmarkEndBox(bookmarkEndBox);
            }

            protected override void VisitBookmarkStartBox(global::DevExpress.XtraRichEdit.API.Layout.BookmarkBox bookmarkStartBox)
            {
                VisitElement(bookmarkStartBox);
                base.VisitBookmarkStartBox(bookmarkStartBox);
            }

            protected override void VisitCheckBox(global::DevExpress.XtraRichEdit.API.Layout.CheckBox checkBox)
            {
                VisitElement(checkBox);
                base.VisitCheckBox(checkBox);
            }

            protected override void VisitColumn(global::DevExpress.XtraRichEdit.API.Layout.LayoutColumn column)
            {
                VisitElement(column);
                base.VisitColumn(column);
            }

            protected override void VisitColumnBreakBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox columnBreakBox)
            {
                VisitElement(columnBreakBox);
                base.VisitColumnBreakBox(columnBreakBox);
            }

            protected override void VisitComment(global::DevExpress.XtraRichEdit.API.Layout.LayoutComment comment)
            {
                VisitElement(comment);
                base.VisitComment(comment);
            }

            protected override void VisitCommentEndBox(global::DevExpress.XtraRichEdit.API.Layout.CommentBox commentEndBox)
            {
                VisitElement(commentEndBox);
                base.VisitCommentEndBox(commentEndBox);
            }

            protected override void VisitCommentHighlightAreaBox(global::DevExpress.XtraRichEdit.API.Layout.CommentHighlightAreaBox commentHighlightAreaBox)
            {
                VisitElement(commentHighlightAreaBox);
                base.VisitCommentHighlightAreaBox(commentHighlightAreaBox);
            }

            protected override void VisitCommentsArea(global::DevExpress.XtraRichEdit.API.Layout.LayoutCommentsArea commentsArea)
            {
                VisitElement(commentsArea);
                base.VisitCommentsArea(commentsArea);
            }

            protected override void VisitCommentStartBox(global::DevExpress.XtraRichEdit.API.Layout.CommentBox commentStartBox)
            {
                VisitElement(commentStartBox);
                base.VisitCommentStartBox(commentStartBox);
            }

            protected override void VisitDrawingObject(global::DevExpress.XtraRichEdit.API.Layout.LayoutShapeBox drawingObject)
            {
                VisitElement(drawingObject);
                base.VisitDrawingObject(drawingObject);
            }

            protected override void VisitFieldHighlightAreaBox(global::DevExpress.XtraRichEdit.API.Layout.FieldHighlightAreaBox fieldHighlightAreaBox)
            {
                VisitElement(fieldHighlightAreaBox);
                base.VisitFieldHighlightAreaBox(fieldHighlightAreaBox);
            }

            protected override void VisitFloatingObjectAnchorBox(global::DevExpress.XtraRichEdit.API.Layout.FloatingObjectAnchorBox floatingObjectAnchorBox)
            {
                VisitElement(floatingObjectAnchorBox);
                base.VisitFloatingObjectAnchorBox(floatingObjectAnchorBox);
            }

            protected override void VisitFloatingPicture(global::DevExpress.XtraRichEdit.API.Layout.LayoutFloatingPicture floatingPicture)
            {
                VisitElement(floatingPicture);
                base.VisitFloatingPicture(floatingPicture);
            }

            protected override void VisitFooter(global::DevExpress.XtraRichEdit.API.Layout.LayoutFooter footer)
            {
                VisitElement(footer);
                base.VisitFooter(footer);
            }

            protected override void VisitFrame(global::DevExpress.XtraRichEdit.API.Layout.LayoutFrame frame)
            {
                VisitElement(frame);
                base.VisitFrame(frame);
            }

            protected override void VisitHeader(global::DevExpress.XtraRichEdit.API.Layout.LayoutHeader header)
            {
                VisitElement(header);
                base.VisitHeader(header);
            }

            protected override void VisitHiddenTextUnderlineBox(global::DevExpress.XtraRichEdit.API.Layout.HiddenTextUnderlineBox hiddenTextUnderlineBox)
            {
                VisitElement(hiddenTextUnderlineBox);
                base.VisitHiddenTextUnderlineBox(hiddenTextUnderlineBox);
            }

            protected override void VisitHighlightAreaBox(global::DevExpress.XtraRichEdit.API.Layout.HighlightAreaBox highlightAreaBox)
            {
                VisitElement(highlightAreaBox);
                base.VisitHighlightAreaBox(highlightAreaBox);
            }

            protected override void VisitHyphenBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox hyphen)
            {
                VisitElement(hyphen);
                base.VisitHyphenBox(hyphen);
            }

            protected override void VisitInlineDrawingObjectBox(global::DevExpress.XtraRichEdit.API.Layout.InlineDrawingObjectBox inlineDrawingObjectBox)
            {
                VisitElement(inlineDrawingObjectBox);
                base.VisitInlineDrawingObjectBox(inlineDrawingObjectBox);
            }

            protected override void VisitInlinePictureBox(global::DevExpress.XtraRichEdit.API.Layout.InlinePictureBox inlinePictureBox)
            {
                VisitElement(inlinePictureBox);
                base.VisitInlinePictureBox(inlinePictureBox);
            }

            protected override void VisitLineBreakBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox lineBreakBox)
            {
                VisitElement(lineBreakBox);
                base.VisitLineBreakBox(lineBreakBox);
            }

            protected override void VisitLineNumberBox(global::DevExpress.XtraRichEdit.API.Layout.LineNumberBox lineNumberBox)
            {
                VisitElement(lineNumberBox);
                base.VisitLineNumberBox(lineNumberBox);
            }

            protected override void VisitNumberingListMarkBox(global::DevExpress.XtraRichEdit.API.Layout.NumberingListMarkBox numberingListMarkBox)
            {
                VisitElement(numberingListMarkBox);
                base.VisitNumberingListMarkBox(numberingListMarkBox);
            }

            protected override void VisitNumberingListWithSeparatorBox(global::DevExpress.XtraRichEdit.API.Layout.NumberingListWithSeparatorBox numberingListWithSeparatorBox)
            {
                VisitElement(numberingListWithSeparatorBox);
                base.VisitNumberingListWithSeparatorBox(numberingListWithSeparatorBox);
            }

            /// <summary>
            /// Pages are level 0, so each page line starts at the left margin and begins a new
            /// indented block in the dump.
            /// </summary>
            protected override void VisitPage(global::DevExpress.XtraRichEdit.API.Layout.LayoutPage page)
            {
                VisitElement(page);
                base.VisitPage(page);
            }

            protected override void VisitPageArea(global::DevExpress.XtraRichEdit.API.Layout.LayoutPageArea pageArea)
            {
                VisitElement(pageArea);
                base.VisitPageArea(pageArea);
            }

            protected override void VisitPageBreakBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox pageBreakBox)
            {
                VisitElement(pageBreakBox);
                base.VisitPageBreakBox(pageBreakBox);
            }

            protected override void VisitPageNumberBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox pageNumberBox)
            {
                VisitElement(pageNumberBox);
                base.VisitPageNumberBox(pageNumberBox);
            }

            protected override void VisitParagraphFrameBox(global::DevExpress.XtraRichEdit.API.Layout.ParagraphFrameBox paragraphFrameBox)
            {
                VisitElement(paragraphFrameBox);
                base.VisitParagraphFrameBox(paragraphFrameBox);
            }

            protected override void VisitParagraphMarkBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox paragraphMarkBox)
            {
                VisitElement(paragraphMarkBox);
                base.VisitParagraphMarkBox(paragraphMarkBox);
            }

            protected override void VisitPlainTextBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox plainTextBox)
            {
                VisitElement(plainTextBox);
                base.VisitPlainTextBox(plainTextBox);
            }

            protected override void VisitRangePermissionEndBox(global::DevExpress.XtraRichEdit.API.Layout.RangePermissionBox rangePermissionEndBox)
            {
                VisitElement(rangePermissionEndBox);
                base.VisitRangePermissionEndBox(rangePermissionEndBox);
            }

            protected override void VisitRangePermissionHighlightAreaBox(global::DevExpress.XtraRichEdit.API.Layout.RangePermissionHighlightAreaBox rangePermissionHighlightAreaBox)
            {
                VisitElement(rangePermissionHighlightAreaBox);
                base.VisitRangePermissionHighlightAreaBox(rangePermissionHighlightAreaBox);
            }

            protected override void VisitRangePermissionStartBox(global::DevExpress.XtraRichEdit.API.Layout.RangePermissionBox rangePermissionStartBox)
            {
                VisitElement(rangePermissionStartBox);
                base.VisitRangePermissionStartBox(rangePermissionStartBox);
            }

            /// <summary>
            /// Rows are level 6; the boxes inside them fall to the default level 7 and show one
            /// step deeper.
            /// </summary>
            protected override void VisitRow(global::DevExpress.XtraRichEdit.API.Layout.LayoutRow row)
            {
                VisitElement(row);
                base.VisitRow(row);
            }

            protected override void VisitSectionBreakBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox sectionBreakBox)
            {
                VisitElement(sectionBreakBox);
                base.VisitSectionBreakBox(sectionBreakBox);
            }

            protected override void VisitSpaceBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox spaceBox)
            {
                VisitElement(spaceBox);
                base.VisitSpaceBox(spaceBox);
            }

            protected override void VisitSpecialTextBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox specialTextBox)
            {
                VisitElement(specialTextBox);
                base.VisitSpecialTextBox(specialTextBox);
            }

            protected override void VisitStrikeoutBox(global::DevExpress.XtraRichEdit.API.Layout.StrikeoutBox strikeoutBox)
            {
                VisitElement(strikeoutBox);
                base.VisitStrikeoutBox(strikeoutBox);
            }

            /// <summary>
            /// Tables, rows and cells use levels 3, 4 and 5, so the table structure is indented
            /// between the column and the text rows.
            /// </summary>
            protected override void VisitTable(global::DevExpress.XtraRichEdit.API.Layout.LayoutTable table)
            {
                VisitElement(table);
                base.VisitTable(table);
            }

            protected override void VisitTableCell(global::DevExpress.XtraRichEdit.API.Layout.LayoutTableCell tableCell)
            {
                VisitElement(tableCell);
                base.VisitTableCell(tableCell);
            }

            protected override void VisitTableRow(global::DevExpress.XtraRichEdit.API.Layout.LayoutTableRow tableRow)
            {
                VisitElement(tableRow);
                base.VisitTableRow(tableRow);
            }

            protected override void VisitTabSpaceBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox tabSpaceBox)
            {
                VisitElement(tabSpaceBox);
                base.VisitTabSpaceBox(tabSpaceBox);
            }

            protected override void VisitTextBox(global::DevExpress.XtraRichEdit.API.Layout.LayoutTextBox textBox)
            {
                VisitElement(textBox);
                base.VisitTextBox(textBox);
            }

            protected override void VisitUnderlineBox(global::DevExpress.XtraRichEdit.API.Layout.UnderlineBox underlineBox)
            {
                VisitElement(underlineBox);
                base.VisitUnderlineBox(underlineBox);
            }

            protected override void VisitDeletedTextMarkBox(global::DevExpress.XtraRichEdit.API.Layout.DeletedTextMarkBox deletedTextMarkBox)
            {
                VisitElement(deletedTextMarkBox);
                base.VisitDeletedTextMarkBox(deletedTextMarkBox);
            }

            /// <summary>
            /// The last override; it follows the same write-then-descend pattern, and soft hyphens
            /// print at the default level 7.
            /// </summary>
            protected override void VisitSoftHyphenBox(global::DevExpress.XtraRichEdit.API.Layout.PlainTextBox softHyphen)
            {
                VisitElement(softHyphen);
                base.VisitSoftHyphenBox(softHyphen);
            }

        }

        /// <summary>
        /// Trace sink for the annotation bounds calculation. Each method appends exactly one line
        /// that starts with the method's own name and is followed by its arguments, so the output
        /// reads as an ordered log of calculation steps.
        /// </summary>
        private class AnnotationBoundsCalculatorDiagnostics
        {
            private readonly global::System.Text.StringBuilder Output;

            /// <summary>
            /// Returns null for a null builder, so tracing is switched off unless a builder is
            /// given; callers must check for null before calling any trace method.
            /// </summary>
            public static global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculatorDiagnostics FromStringBuilder(global::System.Text.StringBuilder stringBuilder)
            {
                if (stringBuilder == null)
                {
                    return null;
                }
                return new global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculatorDiagnostics(stringBuilder);
            }

            /// <summary>
            /// Does not check its argument: an instance built directly with a null builder fails on
            /// the first trace call, unlike FromStringBuilder.
            /// </summary>
            public AnnotationBoundsCalculatorDiagnostics(global::System.Text.StringBuilder output)
            {
                Output = output;
            }

            /// <summary>
            /// Marks the start of one location's calculation; CalculatedLocation below reports the
            /// same location's result and collapsed flag.
            /// </summary>
            public void CalculatingLocation(global::RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation location)
            {
                Output.AppendLine($"{nameof(CalculatingLocation)}: {location}");
            }

            /// <summary>
            /// The bounds are nullable, so a failed calculation shows an empty value before the
            /// collapsed flag.
            /// </summary>
            public void CalculatedLocation(global::RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation location, global::System.Nullable<global::RENVETIX.ElsaTia.UI.Documents.AnnotationModel.AnnotationBounds> bounds, bool isCollapsed)
            {
                Output.AppendLine($"{nameof(CalculatedLocation)}: {location} = {bounds}, {isCollapsed}");
            }

            /// <summary>
            /// Both overloads log under the same GetAnnotationBounds name; the range form is told
            /// apart from the start/end point form by its arguments and the As-Collapsed field.
            /// </summary>
            public void GetAnnotationBounds(global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.DocumentPositionRange documentPositionRange, double zoomFactor, bool treatCollapsedRangesAsInvalid, bool onlyVerticalCoordinates)
            {
                Output.AppendLine($"{nameof(GetAnnotationBounds)}: {documentPositionRange}, Zoom: {zoomFactor}, As-Collapsed: {treatCollapsedRangesAsInvalid}, Only-Vertical: {onlyVerticalCoordinates}");
            }

            public void GetAnnotationBounds(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculator.LayoutCache.PageRelativePoint startPoint, RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculator.LayoutCache.PageRelativePoint endPoint, double zoomFactor, bool onlyVerticalCoordinates)
            {
                Output.AppendLine($"{nameof(GetAnnotationBounds)}: {startPoint}-{endPoint}, Zoom: {zoomFactor}, Only-Vertical: {onlyVerticalCoordinates}");
            }

            /// <summary>
            /// Records the result of a GetAnnotationBounds step; the value shows empty when no
            /// bounds were found.
            /// </summary>
            public void GotAnnotationBounds(global::System.Nullable<global::RENVETIX.ElsaTia.UI.Documents.AnnotationModel.AnnotationBounds> bounds)
            {
                Output.AppendLine($"{nameof(GotAnnotationBounds)}: {bounds}");
            }

            public void CalculatePosition(int position)
            {
                Output.AppendLine($"{nameof(CalculatePosition)}: {position}");
            }

            /// <summary>
            /// The offset is nullable, so a page without a known offset is logged with an empty
            /// value.
            /// </summary>
            public void GotPageOffset(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculator.CachedPage page, global::System.Nullable<double> offset)
            {
                Output.AppendLine($"{nameof(GotPageOffset)}: {page} = {offset}");
            }

            public void FindElement(int position, bool onlyVerticalCoordinates)
            {
                Output.AppendLine($"{nameof(FindElement)}: {position}, Only-Vertical: {onlyVerticalCoordinates}");
            }

            /// <summary>
            /// Logs each page checked while searching for a position: the page index, the page, its
            /// range and the position searched for. Several such lines can come between FindElement
            /// and FoundElement.
            /// </summary>
            public void FindElementCheckPage(int index, RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculator.CachedPage page, global::RENVETIX.ElsaTia.Common.Range pageRange, int position)
            {
                Output.AppendLine($"{nameof(FindElementCheckPage)}: {index} - {page} = {pageRange} / {position}");
            }

            public void FoundElement(int position, RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculator.LayoutCache.ElementResult element)
            {
                Output.AppendLine($"{nameof(FoundElement)}: {position} = {element}");
            }

            /// <summary>
            /// Logs every input that decides a page-relative point, including the start, the
            /// length, whether the end is wanted, and the text direction, so a wrong point can be
            /// traced back to its inputs.
            /// </summary>
            public void GetPageRelativePointForPosition(int start, int length, bool isEnd, int position, RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculator.LayoutCache.ElementResult elementResult, global::RENVETIX.ElsaTia.Common.Text.DocumentModel.Direction direction, bool onlyVerticalCoordinates)
            {
                Output.AppendLine($"{nameof(GetPageRelativePointForPosition)}: {start}, Len: {length}, End: {isEnd}, Pos: {position}, Elem: {elementResult}, Dir: {direction}, Only-Vertical: {onlyVerticalCoordinates}");
            }

            /// <summary>
            /// Partial is true when only a partial element match produced the point.
            /// </summary>
            public void GotPageRelativePointForPosition(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3.AnnotationBoundsCalculator.LayoutCache.PageRelativePoint point, bool foundPartialMatch)
            {
                Output.AppendLine($"{nameof(GotPageRelativePointForPosition)}: {point}, Partial: {foundPartialMatch}");
            }

        }

        public partial class CommandsImplementation
        {
            /// <summary>
            /// Set once to the viewer that owns these commands; it cannot be replaced afterward.
            /// </summary>
            internal readonly global::RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.TextDocumentViewer3 Viewer;

        }

    }

}
