using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.XtraRichEdit.API.Native;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;

using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;

using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
  internal partial class TextDocumentViewer3
      : System.Windows.Controls.UserControl,
          IAsyncCapableBoundsResolvingDocumentViewer,
          ITextDocumentViewer3,
          ITextMatchViewer,
          IEditSupportingDocumentViewer,
          IDropClient,
          IDocumentPositionTableOwner,
          ITranscriptTextSupport,
          IMouseDiagnosticItem,
          IProjectLibraryRelatedObject

  {
    #region selection tracking
    private partial class SelectionTracker : IMouseDiagnosticItem
    {
      #region ImplementIMouseDiagnosticItem

      /// <summary>
      /// Collects a snapshot of the caret, the raw and single selection, computed bounds and
      /// tracker state. Null-conditional reads let it run while the viewer or its document is
      /// missing.
      /// </summary>
      List<MouseOperationDiagnosticProperty> IMouseDiagnosticItem.GetItems()
      {
        List<MouseOperationDiagnosticProperty> items = new List<MouseOperationDiagnosticProperty>();
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.Viewer.DocumentControl.Document.CaretPosition), Viewer?.DocumentControl?.Document?.CaretPosition.ToPrintString()));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.GetCaret), GetCaret()));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.Viewer.DocumentControl.Document.Selection), Viewer?.DocumentControl?.Document?.Selection.ToPrintString()));
        items.Add(new MouseOperationDiagnosticProperty("Selection*", Viewer?.DocumentControl?.Document?.SingleSelection.ToPrintString()));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.GetSelection), GetSelection(true)));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.DiagSelectionBounds), DiagSelectionBounds()));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.DiagSelectionsBounds), DiagSelectionsBounds()));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.Tracking), Tracking));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.DisplayedSelection), DisplayedSelection.ToPrintString()));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.IsModifyingSelection), IsModifyingSelection));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.ClickCount), ClickCount));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.LastClickPoint), LastClickPoint));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.LastClickTime), LastClickTime));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.LazySessionCreation), LazySessionCreation));
        items.Add(new MouseOperationDiagnosticProperty(nameof(TextDocumentViewer3.SelectionTracker.CalculatorDiagnostics), CalculatorDiagnostics?.ToString() ?? string.Empty));
        return items;
      }


      /// <summary>
      /// Traces the primary selection through text location, then position range, then annotation
      /// bounds. Each stage becomes null once an earlier one is null.
      /// </summary>
      private string DiagSelectionBounds()
      {
        DevExpress.XtraRichEdit.API.Native.DocumentRange? selection
            = Viewer?.DocumentControl?.Document?.Selection;
        RichEditTextLocation textLocation
            = selection != null ? Viewer.DocumentPositionTable?.GetLocation(selection) : null;
        DocumentPositionRange documentPositionRange
            = textLocation != null ? Viewer.DocumentPositionTable?.SavedContent.GetDocumentPositionRange(textLocation) : null;
        AnnotationBounds result = AnnotationBoundsCalculator.CalculateAnnotationBounds(
            Viewer, documentPositionRange, false);

        return string.Format("{0} ==> ({1}) ==> {2} == {3}",
          selection.ToPrintString(),
          textLocation?.TextRange,
          documentPositionRange?.ToPrintString(),
          result);
      }

      /// <summary>
      /// Same trace as DiagSelectionBounds, but for the single selection.
      /// </summary>
      private string DiagSelectionsBounds()
      {
        DevExpress.XtraRichEdit.API.Native.DocumentRange? selection
            = Viewer?.DocumentControl?.Document?.SingleSelection;
        RichEditTextLocation textLocation
            = selection != null ? Viewer.DocumentPositionTable?.GetLocation(selection) : null;
        DocumentPositionRange documentPositionRange
            = textLocation != null ? Viewer.DocumentPositionTable?.SavedContent.GetDocumentPositionRange(textLocation) : null;
        AnnotationBounds result = AnnotationBoundsCalculator.CalculateAnnotationBounds(Viewer, documentPositionRange, false);

        return string.Format("{0} ==> ({1}) ==> {2} == {3}",
          selection.ToPrintString(),
          textLocation?.TextRange,
          documentPositionRange?.ToPrintString(),
          result);
      }

      #endregion



      #region properties

      /// <summary>
      /// True unless the caret moved before the anchor during the current keyboard or mouse
      /// tracking pass.
      /// </summary>
      public bool IsTopToBottomSelection { get; private set; } = true;

      /// <summary>
      ///   Mouse tracking is in progress.
      /// </summary>
      public bool IsMouseTracking { get { return Tracking == TrackingType.Mouse; } }

      #endregion

      #region TranscriptNavigator enhancements
      /// <summary>
      /// In edit mode only function and media keys map to controls, so that letters and digits stay
      /// available for typing.
      /// </summary>
      Dictionary<Key, TranscriptNavigator.MediaControl> EditModeKeyMediaControlMap = new Dictionary<Key, TranscriptNavigator.MediaControl>
                                                                          {
                                                                            {Key.F4, TranscriptNavigator.MediaControl.PlayStop },
                                                                            {Key.MediaPlayPause, TranscriptNavigator.MediaControl.PlayStop },
                                                                            {Key.Pause, TranscriptNavigator.MediaControl.Pause },
                                                                            {Key.Play, TranscriptNavigator.MediaControl.Play },
                                                                            {Key.VolumeMute, TranscriptNavigator.MediaControl.Mute },
                                                                            {Key.MediaStop, TranscriptNavigator.MediaControl.Stop },
                                                                          };

      /// <summary>
      /// D0 and NumPad0 both stop playback. Digits 1 to 9 on either key row jump to the matching
      /// position.
      /// </summary>
      Dictionary<Key, TranscriptNavigator.MediaControl> ReadModeKeyMediaControlMap = new Dictionary<Key, TranscriptNavigator.MediaControl>
                                                                          {
                                                                            {Key.F4, TranscriptNavigator.MediaControl.PlayStop },
                                                                            {Key.MediaPlayPause, TranscriptNavigator.MediaControl.PlayStop },
                                                                            {Key.Pause, TranscriptNavigator.MediaControl.Pause },
                                                                            {Key.Play, TranscriptNavigator.MediaControl.Play },
                                                                            {Key.VolumeMute, TranscriptNavigator.MediaControl.Mute },
                                                                            {Key.MediaStop, TranscriptNavigator.MediaControl.Stop },

                                                                            {Key.Space, TranscriptNavigator.MediaControl.PlayStop },
                                                                            {Key.P, TranscriptNavigator.MediaControl.Play },
                                                                            {Key.M, TranscriptNavigator.MediaControl.Mute },
                                                                            {Key.S, TranscriptNavigator.MediaControl.Stop },

                                                                            {Key.D0, TranscriptNavigator.MediaControl.Stop },
                                                                            {Key.NumPad0, TranscriptNavigator.MediaControl.Stop },

                                                                            {Key.D1, TranscriptNavigator.MediaControl.JumpToPosition1 },
                                                                            {Key.NumPad1, TranscriptNavigator.MediaControl.JumpToPosition1 },

                                                                            {Key.D2, TranscriptNavigator.MediaControl.JumpToPosition2 },
                                                                            {Key.NumPad2, TranscriptNavigator.MediaControl.JumpToPosition2 },

                                                                            {Key.D3, TranscriptNavigator.MediaControl.JumpToPosition3 },
                                                                            {Key.NumPad3, TranscriptNavigator.MediaControl.JumpToPosition3 },

                                                                            {Key.D4, TranscriptNavigator.MediaControl.JumpToPosition4 },
                                                                            {Key.NumPad4, TranscriptNavigator.MediaControl.JumpToPosition4 },

                                                                            {Key.D5, TranscriptNavigator.MediaControl.JumpToPosition5 },
                                                                            {Key.NumPad5, TranscriptNavigator.MediaControl.JumpToPosition5 },

                                                                            {Key.D6, TranscriptNavigator.MediaControl.JumpToPosition6 },
                                                                            {Key.NumPad6, TranscriptNavigator.MediaControl.JumpToPosition6 },

                                                                            {Key.D7, TranscriptNavigator.MediaControl.JumpToPosition7 },
                                                                            {Key.NumPad7, TranscriptNavigator.MediaControl.JumpToPosition7 },

                                                                            {Key.D8, TranscriptNavigator.MediaControl.JumpToPosition8 },
                                                                            {Key.NumPad8, TranscriptNavigator.MediaControl.JumpToPosition8 },

                                                                            {Key.D9, TranscriptNavigator.MediaControl.JumpToPosition9 },
                                                                            {Key.NumPad9, TranscriptNavigator.MediaControl.JumpToPosition9 },
                                                                          };


      #endregion TranscriptNavigator enhancements

      #region construction

      internal SelectionTracker(TextDocumentViewer3 viewer)
      {
        Viewer = viewer;

        // #B4189
        // By default the tracking state is None (because this helps with 
        // slightly unusual input sequences such as shift + click).
        // But it's important to have the tracking right from 
        // the beginning for passive selection, e.g. when double-clicking
        Reset();

        // Passing true as the last argument also receives events that the rich edit control has
        // already marked handled. Without it, mouse and key events it consumes would never reach
        // the tracker.
        viewer.DocumentControl.AddHandler(
            UIElement.PreviewKeyDownEvent, new KeyEventHandler(OnPreviewKeyDown), true);
        viewer.DocumentControl.AddHandler(
            UIElement.PreviewKeyUpEvent, new KeyEventHandler(OnPreviewKeyUp), true);
        viewer.DocumentControl.AddHandler(
            UIElement.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown), true);
        viewer.DocumentControl.AddHandler(
            UIElement.MouseUpEvent, new MouseButtonEventHandler(OnMouseUp), true);
        viewer.DocumentControl.AddHandler(
            UIElement.MouseMoveEvent, new MouseEventHandler(OnMouseMove), true);
        viewer.DocumentControl.AddHandler(
            UIElement.LostMouseCaptureEvent, new MouseEventHandler(OnLostMouseCapture), true);

        // Selection changes are handled through a normal event, not the handled-events route used
        // for input.
        viewer.DocumentControl.SelectionChanged += OnSelectionChanged;

        viewer.DocumentControl.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;

        viewer.PreviewKeyDown += OnViewerPreviewKeyDown;
      }
      #endregion

      #region state

      /// <summary>
      ///   Mouse tracking.
      /// </summary>
      private enum TrackingType
      {
        /// <summary>
        ///   No tracking in progress.
        /// </summary>
        None,

        /// <summary>
        ///   Keyboard tracking in progress.
        /// </summary>
        Keyboard,

        /// <summary>
        ///   Mouse tracking in progress.
        /// </summary>
        Mouse,

        /// <summary>
        ///   SelectAll.
        /// </summary>
        SelectAll
      }

      #endregion state

      private void OnPreviewKeyDown(object sender, KeyEventArgs e)
      {
        // Shortcuts and tracking starts are ignored while another tracking pass is running, so a
        // second Shift or Ctrl+A cannot restart it.
        if (Tracking != TrackingType.None) return;

        if (e.Key == Key.LeftShift || e.Key == Key.RightShift)
        {
          // Shift starts a deferred keyboard session, so a session only exists once the selection
          // really changes. The session is completed when Shift is released.
          StartTracking(TrackingType.Keyboard, deferred: true);
        }
        if (e.Key == Key.A && Keyboard.Modifiers == ModifierKeys.Control)
        {
          StartTracking(TrackingType.SelectAll, deferred: false);
        }

        if (Viewer.TranscriptNavigator != null && Viewer.Source is Document document)
        {
          Dictionary<Key, TranscriptNavigator.MediaControl> keyMediaControlMap = EditModeKeyMediaControlMap;
          // The read-only map adds single-letter and digit shortcuts. They are limited to
          // read-only mode so that typing in edit mode is not taken over.
          if (Viewer.DocumentControl.ReadOnly) keyMediaControlMap = ReadModeKeyMediaControlMap;

          // Media keys fire only with no modifiers. P and S are also accepted with Shift, so
          // Shift+P and Shift+S still reach the player.
          bool isMatchingModifier = Keyboard.Modifiers == ModifierKeys.None;
          if (e.Key == Key.P || e.Key == Key.S)
          {
            isMatchingModifier = (Keyboard.Modifiers == ModifierKeys.None) || (Keyboard.Modifiers == ModifierKeys.Shift);
          }

          if (keyMediaControlMap.TryGetValue(e.Key, out TranscriptNavigator.MediaControl control) && isMatchingModifier)
          {
            Viewer.TranscriptNavigator.MediaPlayerControl(document, control);
            // A key that matches a media control is marked handled, so the viewer never receives
            // it as text input or navigation.
            e.Handled = true;
          }
        }
      }

      private void OnViewerPreviewKeyDown(object sender, KeyEventArgs e)
      {
        if (Tracking != TrackingType.None) return;

        if ((e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Up || e.Key == Key.Down)
            && (Keyboard.Modifiers == ModifierKeys.None
                || Keyboard.Modifiers == ModifierKeys.Control)
            && Viewer.DocumentControl.ReadOnly
            && Viewer.TranscriptNavigator != null
            && Viewer.Source is Document document)
        {
          // Left and Up step to the previous section, and Right and Down step to the next one. The
          // key stays unhandled when the navigator reports that no move happened.
          int delta = (e.Key == Key.Left || e.Key == Key.Up) ? -1 : +1;
          e.Handled = Viewer.TranscriptNavigator.NavigateToAdjacentSection(document, delta);
        }
      }

      private void OnPreviewKeyUp(object sender, KeyEventArgs e)
      {
        if (Tracking == TrackingType.Keyboard)
        {
          if (e.Key == Key.LeftShift || e.Key == Key.RightShift)
          {
            CompleteTracking(createSessionDeferred: false);
          }
        }
        else if (Tracking == TrackingType.SelectAll && e.Key == Key.A)
        {
          // Select-all ends on the release of A, and its session is created deferred.
          CompleteTracking(createSessionDeferred: true);
        }
      }

      private void OnMouseDown(object sender, MouseButtonEventArgs e)
      {
        if (Tracking != TrackingType.None) return;

        // We don't want to start a mouse selection when
        // the shift key is down (to extend a keyboard selection with the
        // mouse). 
        //
        // Unfortunately the corresponding case involving the control key 
        // (to pop into word-by-word navigation in the middle of a keyboard-
        // based selection) cannot be dealt with as easily, see the point in 
        // OnGeometryChanged. Fortunately this doesn't usually cause problems, 
        // #B4252.
        if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0)
        {
          StartTracking(TrackingType.Keyboard, deferred: true);
          return;
        }

        // Other buttons we don't support for now
        if (e.ChangedButton != MouseButton.Left)
        {
          return;
        }

        // The selection is cleared before tracking starts, so the new mouse session begins from an
        // empty state.
        OnClearSelection();

        // Even clicking a single time within the page creates a selection range.
        // We could do something clever here (like including the information in
        // the selection cursor ("-"?) or something like that. But somehow that
        // just doesn't seem to ring right. For very large areas the addition 
        // can surely be useful, e.g. "193 characters selected" or something 
        // similarly boring. But in reality the convenience of that kind of 
        // "lamentation" is rather low. So our current decision is not to create 
        // any selection for a single click.
        StartTracking(TrackingType.Mouse, deferred: true);
      }

      private void OnMouseUp(object sender, MouseButtonEventArgs e)
      {
        if (Tracking != TrackingType.Mouse) return;
        if (e.ChangedButton != MouseButton.Left) return;

        // A multi-click, such as a double-click word selection, creates its session deferred. A
        // single click does not.
        CompleteTracking(e.ClickCount > 1);

        Viewer.OnTextSearchSelectionChanged();
      }


      private void OnMouseMove(object sender, MouseEventArgs e)
      {
        // Usually due to losing mouse capture touring the selection session
        // must be stopped!
        if (e.LeftButton == MouseButtonState.Released
            && e.RightButton == MouseButtonState.Released
            && Tracking == TrackingType.Mouse
            && Tracking == TrackingType.Mouse)
        {
          // Both buttons released while still in mouse tracking means the button-up was missed.
          // The reset is queued at input priority and checks the tracking state again in case a
          // mouse-up already completed it.
          Viewer.Dispatcher
                .InvokeAsync(() => { if (Tracking == TrackingType.Mouse) Reset(); }, DispatcherPriority.Input);
        }
      }


      private void OnLostMouseCapture(object sender, MouseEventArgs e)
      {
        if (Tracking != TrackingType.Mouse) return;

        // The mouse capture may be lost in the middle of a mouse selection gesture. This happens
        // for example when clicking into the window frame and releasing it there. 
        //
        // In this case we want to continue the mouse selection session anyhow, only we may
        // no longer monitor the mouse until the next touch of the text area. But that also
        // fixes a problem that WPF has when restoring the lost keyboard focus as a result of
        // window activation. At this point the mouse capture may or may not be restored. (From
        // the CLR documentation it looks like the mouse capture will be restored if the change
        // in activation happens to be related to a mouse event. In our case though the restoration
        // doesn't seem to happen and only the keyboard focus gets back to us.), but in any case
        // the timing is wrong. The way it's implemented we want to make sure that the mouse capture
        // is *not* active in this case since otherwise problems occur with implicit complete.
        // The outcome is that the keyboard focus is restored only after the mouse capture, thus
        // inverting the order in which invokation events are triggered. Our own invokation may
        // get queued in midst of the busy document re-activation, leaving us with still having
        // the mouse capture when our invokation happens. 
        //
        // The current solution is therefore to explicitely release the capture, which then means
        // that we need to switch into "pointer idle" mode in order to avoid the exact problem
        // we want to prevent from happening right here. 
        //
        // The only subtle side effect in this design is that both problems we target trigger the
        // same sequence of actions: the current mouse session is completed, and the mouse capture
        // it is explicitly released. 
        Viewer.Dispatcher
              .InvokeAsync(() => { if (Tracking == TrackingType.Mouse) CompleteTracking(false); }, DispatcherPriority.Input);
      }

      private void OnSelectionChanged(object sender, EventArgs e)
      {
        AtlasNativeDocument document = Viewer?.DocumentControl?.Document;
        if (document == null) return;

        DevExpress.XtraRichEdit.API.Native.DocumentRange completeSelection = document.Selection;

        SelectionCollection selections = document.Selections;
        if (selections != null && completeSelection != null && selections.Count > 1)
        {
          List<DevExpress.XtraRichEdit.API.Native.DocumentRange> orderedList = new List<DevExpress.XtraRichEdit.API.Native.DocumentRange>(document.Selections);
          // by default the order of selections is revers to appearance!!!
          orderedList.Sort((dr1, dr2) => dr1.Start < dr2.Start ? -1 : 1);

          // first check to re-create selections
          DevExpress.XtraRichEdit.API.Native.DocumentRange first = orderedList.First();
          // The selections count as one plain move or extension when the primary selection equals
          // either the first or the last range in document order and every range ends exactly
          // where the next one starts.
          bool hasSelectionsCreatedWithSingleSelection = completeSelection.EqualsTo(first) || completeSelection.EqualsTo(orderedList.Last());

          // compare all other selections to default move/extension selection
          if (hasSelectionsCreatedWithSingleSelection)
          {
            DevExpress.XtraRichEdit.API.Native.DocumentRange current = first;
            foreach (var range in orderedList.Skip(1))
            {
              // Adjacency is checked pairwise in document order; one gap or overlap is enough to
              // treat the ranges as a real multi-part selection.
              hasSelectionsCreatedWithSingleSelection = current.End.Equals(range.Start);
              if (!hasSelectionsCreatedWithSingleSelection) break;
              current = range;
            }
          }

          if (!hasSelectionsCreatedWithSingleSelection)
          {
            // second check whether selection sessions have been consistently updated
            bool hasConsistentRichEditSelection = Session != null || LastSessionCompletedWithSelection;
            if (hasConsistentRichEditSelection)
            {
              LastSessionCompletedWithSelection = false;

              DevExpress.XtraRichEdit.API.Native.DocumentPosition beginPosition = orderedList.First().Start;
              DevExpress.XtraRichEdit.API.Native.DocumentPosition endPosition = orderedList.Last().End;
              // The merged range runs from the start of the earliest part to the end of the latest
              // part, so gaps between the parts are included. For example, parts at 10..15 and
              // 20..30 become one range starting at 10 with length 20.
              DevExpress.XtraRichEdit.API.Native.DocumentRange completeRange = ((DevExpress.XtraRichEdit.API.Native.Implementation.NativeSubDocument)document).CreateRange(beginPosition, endPosition.ToInt() - beginPosition.ToInt());
              document.SetArbitrarySelection(completeRange);
            }
            else
            {
              // Each removal drops the entry at index 0 until only one selection remains.
              while (selections.Count > 1)
              {
                selections.RemoveAt(0);
              }
            }
          }

        }

        // From here on only a single selection is handled, so everything below sees the same range
        // that the diagnostics report as "Selection*".
        DevExpress.XtraRichEdit.API.Native.DocumentRange input = document.UpdateSingleSelectionSmart();

        // An unchanged displayed selection returns early, before the caret, direction and
        // navigation updates run.
        if (DisplayedSelection.EqualsTo(input)) return;

        // We need some context for "flipping" detection (see OnUpdate as well)
        RichEditTextLocation caret = this.GetCaret();
        this.IsTopToBottomSelection = true;
        if (Tracking == TrackingType.Keyboard || Tracking == TrackingType.Mouse)
        {
          // temporal distance beats spatial distance, so we need to update it first, even
          // if that seems counter-intuitive
          if (LastLocation == null)
            LastLocation = caret;

          // update the spatial distance if possible
          if (caret != null)
            this.IsTopToBottomSelection = LastLocation.StartsBefore(caret);
        }

        // We assume that the caret is the main component of our cursor at all times.
        // Don't update the position to the new start when clicking into the selection again!
        Viewer.OnNavigationPositionChanged(caret);

        // This is important for the transience to work right
        if (Tracking == TrackingType.None)
        {
          // A selection change with no tracking in progress comes from outside any gesture and is
          // cleared.
          OnClearSelection();
          return;
        }
        if (Tracking == TrackingType.SelectAll)
        {
          // A select-all completes at the first selection change it causes, without waiting for
          // the key-up.
          CompleteTracking(false);
          return;
        }

        // By offering an explicit selection property we get much better control
        // over how to implement the two variants. For example in mouse mode it's
        // important to always update the primary selection model data right through
        // the whole session.
        RichEditTextLocation selection = this.GetSelection(false);
        OnUpdate(selection);
      }

      /// <summary>
      ///   This allows for external clients to programatically claim the mouse
      ///   selection feature, for example when clicking the left mouse button
      ///   elsewhere.
      /// </summary>
      public void HideSelection()
      {
        // The selection is cleared and deferred mouse tracking starts, so the next real selection
        // change opens a fresh session.
        OnClearSelection();
        StartTracking(TrackingType.Mouse, true);
      }

      #region behavioral logic

      /// <summary>
      ///   Resets the selection tracker to a clean state.
      /// </summary>
      private void Reset()
      {
        Tracking = TrackingType.None;
        LastLocation = null;
        IsTopToBottomSelection = true;
        OnReset();

      }

      private void StartTracking(TrackingType type, bool deferred)
      {
        // The selection is read before the tracking type changes, so it reflects the state from
        // before the gesture.
        RichEditTextLocation selection = this.GetSelection(false);
        Tracking = type;
        OnStartTracking(selection, deferred);
      }

      private void CompleteTracking(bool createSessionDeferred)
      {
        RichEditTextLocation selection = this.GetSelection(false);

        // #B4189
        if (Session == null && LazySessionCreation)
        {
          CreateSession(selection, true);
        }

        OnCompleteTracking(selection);
        // Reset always follows completion, so every completion leaves the tracker idle with no
        // anchor location.
        Reset();
      }

      private void OnStartTracking(RichEditTextLocation selection, bool deferred)
      {
        // just remember that we want to create a session once the selection
        // has actually changed (which is the behavior that matches all modes)
        if (deferred)
        {
          LazySessionCreation = true;
        }
        else
        {
          CreateSession(selection, false);
        }

        // Navigation is told about the selection whether or not the session was deferred.
        Viewer.OnNavigationSelectionChanged(selection);
      }

      private void OnUpdate(RichEditTextLocation selection)
      {
        // computed recent/actual selection range _after_ SelectionChanged
        if (LazySessionCreation && Session == null)
        {
          CreateSession(selection, needsLegalSelection: true);
          return;
        }

        if (selection == null) return;

        // During a deferred session, collapsing to an empty selection cancels and drops the
        // session and clears the free selection. Model notifications are suppressed while this
        // happens.
        if (LazySessionCreation && selection.IsEmpty)
        {
          WithoutSelectionModelNotification(() =>
          {
            if (Session != null)                                               // So lets remove the old one again,
              Session.Canceled();                                              // but since there is no mouse
            Session = null;                                                    // event the event viewer won't know!
            // The free selection is cleared inside the suppressed block, so the selection model
            // receives no notification for it.
            Viewer.DocumentViewerHost.AnnotationManager.FreeSelection = null;  // Notice that we're still handling 'updates'
          });
          Viewer.OnNavigationSelectionChanged(selection);
          return;
        }

        WithoutSelectionModelNotification(() =>
        {
          // Bounds updates run with calculator diagnostics, which the diagnostics list reports as
          // CalculatorDiagnostics.
          WithCalculatorDiagnostics(() =>
          {
            if (Session != null)
              Session.UpdateCurrentBounds(selection);
          });
        });

        Viewer.OnNavigationSelectionChanged(selection);
      }

      #endregion
    }
    #endregion selection tracking


  }
}
