/*
 * Declares the text viewer's dependency properties and settings, and handles saving, undo and redo
 * guards, edit mode, key routing, selection tracking and point-to-text mapping. A save request
 * goes through EnsureDocumentSaved, which picks a work-unit context and runs SaveDocumentAsync,
 * moving work between the dispatcher thread and the caller when needed. Undo and redo events ask
 * ShouldCancelUndoOrRedo, which may prompt the user before unsaved edits are thrown away. The
 * IsInEditMode setter pushes the mode to the side panels and starts or stops autosave. Annotation
 * selection changes feed Tracker.DisplaySelection through the single group held in
 * ObservedSelection.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Office.Utils;
using DevExpress.Xpf.Layout;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Native;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using DocumentExtensions = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides.DocumentExtensions;
using GridLength = System.Windows.GridLength;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    /// <summary>
    /// Interaction logic for TextDocumentViewer3.xaml
    /// </summary>
    partial class TextDocumentViewer3 : UserControl, IBoundsResolvingDocumentViewer, IAsyncCapableBoundsResolvingDocumentViewer, ITextDocumentViewer3, IDocumentViewer, IBasicDocumentViewer, INotifyPropertyChanged, IPopoverInfo, ITextMatchViewer, IEditSupportingDocumentViewer, IDropClient, IDocumentPositionTableOwner, ITranscriptTextSupport, ITranscriptSupport, IMouseDiagnosticItem, IProjectLibraryRelatedObject, System.Windows.Markup.IComponentConnector {

		public static readonly ApplicationSetting<double> DocumentViewerWidthSetting =
			new(new DoubleSettingDefinition(new("{953036AB-C02C-473B-AD98-89F51BFEC9E7}"), defaultValue: 1.0));

		/// <summary>
		/// Changing this property runs DocumentViewerHostLeftSupplementaryContentChanged; when the
		/// content is a ParagraphNumberControl, the IsInEditMode setter also pushes the edit mode
		/// into it.
		/// </summary>
		public static readonly DependencyProperty DocumentViewerHostLeftSupplementaryContentProperty = DependencyProperty.Register(
			nameof(DocumentViewerHostLeftSupplementaryContent),
			typeof(object),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(null, DocumentViewerHostLeftSupplementaryContentChanged));

		/// <summary>
		/// Each of the four scroll bar properties defaults to 0.0 and runs its own change callback.
		/// </summary>
		public static readonly DependencyProperty HorizontalScrollBarMaximumProperty =
			DependencyProperty.Register("HorizontalScrollBarMaximum", typeof(double), typeof(TextDocumentViewer3), new(0.0, HorizontalScrollBarMaximumChanged));

		public static readonly DependencyProperty HorizontalScrollBarViewportSizeProperty =
			DependencyProperty.Register("HorizontalScrollBarViewportSize", typeof(double), typeof(TextDocumentViewer3), new(0.0, HorizontalScrollBarViewportSizeChanged));

		public static readonly DependencyProperty VerticalScrollBarMaximumProperty =
			DependencyProperty.Register("VerticalScrollBarMaximum", typeof(double), typeof(TextDocumentViewer3), new(0.0, VerticalScrollBarMaximumChanged));

		public static readonly DependencyProperty VerticalScrollBarViewportSizeProperty =
			DependencyProperty.Register("VerticalScrollBarViewportSize", typeof(double), typeof(TextDocumentViewer3), new(0.0, VerticalScrollBarViewportSizeChanged));

		public static readonly DependencyProperty DocumentExtentProperty = DependencyProperty.Register("DocumentExtent", typeof(Size), typeof(TextDocumentViewer3), new());

		/// <summary>
		/// GetTextLocationFromPoint adds its Left and Top values when it maps a control point into
		/// the document.
		/// </summary>
		public static readonly DependencyProperty DocumentPaddingProperty = DependencyProperty.Register("DocumentPadding", typeof(Thickness), typeof(TextDocumentViewer3), new());

		#region Style dependency properties
		/// <summary>
		/// The default comes from TextDocumentViewerPlaceholder3.DefaultWidthValue, and
		/// OnDefaultWidthChanged runs on every change.
		/// </summary>
		public static readonly DependencyProperty DefaultWidthProperty = DependencyProperty.Register(
			nameof(DefaultWidth),
			typeof(GridLength),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(TextDocumentViewerPlaceholder3.DefaultWidthValue, OnDefaultWidthChanged));

		public static readonly DependencyProperty AutoBackGroundColorProperty = DependencyProperty.Register(
			"AutoBackGroundColor",
			typeof(SolidColorBrush),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(null));

		public static readonly DependencyProperty TextCaretColorProperty = DependencyProperty.Register(
			"TextCaretColorProperty",
			typeof(SolidColorBrush),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(null));

		public static readonly DependencyProperty IsDarkModeProperty = DependencyProperty.Register(
			nameof(IsDarkMode),
			typeof(bool),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(false));

		public static readonly DependencyProperty IsSwitchBackgroundCheckedProperty = DependencyProperty.Register(
			nameof(IsSwitchBackgroundChecked),
			typeof(bool),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(false, ÍsSwitchBackgroundCheckedChanged));

		internal static readonly ApplicationSetting<bool> ShowAllQuotationsTEXTSetting =
			new(new BooleanSettingDefinition(new("{D5D06F39-6B62-452A-BC74-5D6C331FC8CC}"), defaultValue: false));

		public static readonly DependencyProperty ShowAllQuotationsProperty = DependencyProperty.Register(
			nameof(ShowAllQuotations),
			typeof(bool),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(false, OnShowAllQuotationsChanged));

		/// <summary>
		/// The property defaults to false, while ShowParagraphNumbersSetting below defaults to true
		/// as a per-user project setting.
		/// </summary>
		public static readonly DependencyProperty ShowParagraphNumbersProperty = DependencyProperty.Register(
			nameof(ShowParagraphNumbers),
			typeof(bool),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(false, ShowParagraphNumbersChanged));

		internal static readonly ProjectSetting<bool> ShowParagraphNumbersSetting =
			new UserProjectSetting<bool>(new BooleanSettingDefinition(new("{C066130F-4127-4580-B508-EC562106351C}"), defaultValue: true));

		public static readonly DependencyProperty ShowSearchDialogProperty = DependencyProperty.Register(
			nameof(ShowSearchDialog),
			typeof(bool),
			typeof(TextDocumentViewer3),
			new PropertyMetadata(false, ShowSearchDialogChanged));

		#endregion

		static readonly Logger Log = LogManager.GetCurrentClassLogger();

		#region IDocumentViewerSupport members


		/// <summary>
		/// Picks how the save work runs. Inside an ambient transaction, the work runs in a work
		/// unit taken from that transaction. Otherwise it runs as non-cancelable UI service work
		/// titled with the save-document string, sent through Dispatcher.Invoke when the caller is
		/// not on the UI thread.
		/// </summary>
		DocumentSaveResult IDocumentPositionTableOwner.EnsureDocumentSaved()
		{
			return ((IDocumentPositionTableOwner) this).EnsureDocumentSaved(
				TransactionManager.AmbientTransaction != null
					? action => action(WorkUnit.FromAmbientTransaction())
					: action => Dispatcher.CheckAccess()
						? ((IBasicUiService) ((IDocumentPositionTableOwner) this).UiService).ExecuteWork(isCancelable: false, UiStrings.Global__Save_Document.UiString(), action).Outcome
						: Dispatcher.Invoke(() => ((IBasicUiService) ((IDocumentPositionTableOwner) this).UiService).ExecuteWork(isCancelable: false, UiStrings.Global__Save_Document.UiString(), action)).Outcome
			);
		}

		/// <summary>
		/// On the UI thread the work context is wrapped in a completed task, and the call blocks on
		/// the save result. Off that thread, the save starts through Dispatcher.Invoke. Its work
		/// callback only captures the action and hands back a pending task. The action then runs on
		/// the calling thread, and the task is completed with its outcome before the save result is
		/// awaited.
		/// </summary>
		DocumentSaveResult IDocumentPositionTableOwner.EnsureDocumentSaved(Func<Func<WorkUnit, WorkUnit.WorkOutcome>, WorkUnit.WorkOutcome> workUnitContext)
		{
			if (Dispatcher.CheckAccess())
			{
				return SaveDocumentAsync(SaveReason.Other, canCancel: false, alwaysSave: false, updateUi: true, action => Task.FromResult(workUnitContext(action))).Result;
			}

			Tuple<Func<WorkUnit, WorkUnit.WorkOutcome>, TaskCompletionSource<WorkUnit.WorkOutcome>> workInfo = null;

			var saveTask = Dispatcher.Invoke(() => SaveDocumentAsync(SaveReason.Other, canCancel: false, alwaysSave: false, updateUi: true, action =>
			{
				var tcs = new TaskCompletionSource<WorkUnit.WorkOutcome>();
				workInfo = new(action, tcs);
				return tcs.Task;
			}));

			// workInfo stays null when SaveDocumentAsync never asked for work during the Invoke,
			// and then nothing runs here.
			workInfo?.Item2.SetResult(workUnitContext(workInfo.Item1));

			return saveTask.Result;
		}

		Model.Data.ProjectLibrary IProjectLibraryRelatedObject.Library => Session.CurrentLibrary;

		Model.Data.ProjectLibrary IProjectLibraryRelatedObject.LastLibrary => Session.CurrentLibrary;

		/// <summary>
		/// The handlers are removed again in FloatableItem_Closed, so a closed item no longer keeps
		/// this viewer subscribed.
		/// </summary>
		private void RegisterFloatableItemEvents(FloatableItem floatableItem)
		{
			floatableItem.RequestSave += FloatableItem_RequestSave;
			floatableItem.Closed += FloatableItem_Closed;
		}

		private void UnregisterFloatableItemEvents(FloatableItem primfloatableItemryItem)
		{
			primfloatableItemryItem.Closed -= FloatableItem_Closed;
			primfloatableItemryItem.RequestSave -= FloatableItem_RequestSave;
		}

		/// <summary>
		/// Closing maps to SaveReason.Closing, UserInitiated maps to ExplicitSave, and any other
		/// reason maps to Other. The request is cancelled only when the requester allows it and the
		/// save came back UserCanceled, Aborted or AlreadySaving. Any other result lets the request
		/// go on.
		/// </summary>
		private void FloatableItem_RequestSave(object sender, FloatableItem.RequestSaveEventArgs e)
		{
			if (e.IsCancelled)
			{
				return;
			}

			var saveReason = e.Reason switch
			{
				RequestSaveReason.Closing => SaveReason.Closing,
				RequestSaveReason.UserInitiated => SaveReason.ExplicitSave,
				_ => SaveReason.Other
			};

			var result = this.SaveDocument(saveReason, e.CanCancel, alwaysSave: false);

			if (result.Is(DocumentSaveResult.UserCanceled, DocumentSaveResult.Aborted, DocumentSaveResult.AlreadySaving) && e.CanCancel)
			{
				e.Cancel();
			}
		}

		private void FloatableItem_Closed(object sender, FloatableItem.CloseEventArgs e)
		{
			UnregisterFloatableItemEvents((FloatableItem) sender);
		}

		private void OnBeforeUndoing(object sender, UndoRedoManager.CancelUndoRedoEventArgs<RENVETIX.ElsaTia.Model.Core.UndoGroup> e)
		{
			// Records the edit mode as it stands before the undo is applied.
			DeferredEnableEditing = IsInEditMode;

			if (ShouldCancelUndoOrRedo(e))
			{
				e.Cancel = true;
			}
		}

		private void OnBeforeRedoing(object sender, UndoRedoManager.CancelUndoRedoEventArgs<RedoGroup> e)
		{
			DeferredEnableEditing = IsInEditMode;

			if (ShouldCancelUndoOrRedo(e))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Cancels only when all five checks pass: there is a source, the viewer is in edit mode,
		/// there are unsaved edits, the undo or redo would delete the source from the database, and
		/// the user answers No. A missing host or UI service gives a null answer, which is not No,
		/// so the operation goes ahead.
		/// </summary>
		private bool ShouldCancelUndoOrRedo(UndoRedoManager.IUndoRedoEventArgs e)
		{
			if (Source == null)
			{
				return false;
			}

			if (!IsInEditMode)
			{
				return false;
			}

			if (!((IDocumentPositionTableOwner) this).IsDocumentEditedAndShouldBeSaved())
			{
				return false;
			}

			if (!e.IsObjectToBeDeletedFromDatabase(Source))
			{
				return false;
			}

			var message = UiString.Empty;

			// A Document is named by its number and name, and any other source by its name alone.
			if (Source is Document document)
			{
				message = string.Format((string) UiStrings.TextDocumentViewer3__The_undo_operation_must_close_document_D〳0〵〳Colon〵_〳1〵〳Comma〵_but, document.Number, document.Name).UiString();
			}
			else
			{
				message = string.Format((string) UiStrings.TEMP__The_undo_operation_must_close_memo__0__but_it_has_unsaved_changes__Do_you_want_to_continue_without_saving_the_changes_, Source.Name).UiString();
			}

			var result = this.DocumentViewerHost?.UiService?.Ask(message, UiStrings.Global__Unsaved_Changes.UiString(), MessageButtons.YesNo);

			return result == MessageResult.No;
		}

		#endregion

		#region IEditSupportingDocumentViewer members

		public bool IsInEditMode
		{
			get => _IsInEditMode;
			// PropertyChanged is raised only on a real change. The panels and autosave are updated
			// on every assignment, even when the value is unchanged.
			set
			{
				var isChanged = _IsInEditMode != value;
				_IsInEditMode = value;

				if (isChanged)
				{
					OnPropertyChanged(nameof(IsInEditMode));
				}

				if (DocumentViewerHostLeftSupplementaryContent is ParagraphNumberControl paragraphNumberControl)
				{
					paragraphNumberControl.IsInEditMode = this.IsInEditMode;
				}

				if (this.DocumentViewerHost.RightSupplementaryContent is TextSearchDialog textSearchDialog)
				{
					textSearchDialog.IsViewerInEditMode = this.IsInEditMode;
				}

				if (IsInEditMode)
				{
					StartAutoSave();
				}
				else
				{
					StopAutoSave();
				}
			}
		}

		#endregion

		#region ITextDocumentViewer implementation


		#region Complex properties


		public string ToggleEditButtonImagePath
		{
			get => _ToggleEditButtonImagePath;
			set
			{
				var isChanged = _ToggleEditButtonImagePath != value;
				_ToggleEditButtonImagePath = value;

				if (isChanged)
				{
					OnPropertyChanged(nameof(ToggleEditButtonImagePath));
				}
			}
		}
		#endregion



		/// <summary>
		/// Acts only while a search dialog is the right-side content and that panel has a width
		/// above zero.
		/// </summary>
		void EnableReplace(bool enable)
		{
			if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog textSearchDialog && DocumentViewerHost.RightSupplementaryContentWidth > 0.0)
				textSearchDialog.EnableReplace(enable);
		}
		public CommandsImplementation Commands
		{
			get;
		}

		/// <summary>
		/// Builds a delegate of the given type bound to this instance from a handler method name.
		/// </summary>
		[DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "8.0.10.0"), SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Generated Code")]
		internal Delegate _CreateDelegate(System.Type delegateType, string handler)
		{
			return System.Delegate.CreateDelegate(delegateType, this, handler);
		}
		#endregion

		#region Key Processing
		/// <summary>
		/// After base handling, keys chosen by ShouldEmulateKeyDown are raised again as a KeyDown
		/// event with this control as the source.
		/// </summary>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			if (ShouldEmulateKeyDown(e))
			{
				var newKeyArrivedEventArgs = new KeyEventArgs(e.KeyboardDevice, e.InputSource, e.Timestamp, e.Key)
				{
					RoutedEvent = KeyDownEvent,
					Source = this
				};

				RaiseEvent(newKeyArrivedEventArgs);
			}
		}

		/// <summary>
		/// Modifiers must match exactly, so Ctrl+Shift+Z matches neither branch. Ctrl+Z or Ctrl+Y
		/// outside edit mode returns true. In edit mode, Ctrl+Z returns true only when the control
		/// cannot undo, and Ctrl+Y only when it cannot redo. Otherwise Ctrl+Z reaches the check at
		/// 403 and returns false, and Ctrl+Y is in neither list, so it returns false.
		/// </summary>
		private bool ShouldEmulateKeyDown(KeyEventArgs e)
		{
			var modifiers = Keyboard.Modifiers;

			if (modifiers == ModifierKeys.Control)
			{
				if (e.Key == Key.Z || e.Key == Key.Y)
				{
					if (!IsInEditMode)
					{
						return true;
					}

					if (!DocumentControl.CanUndo && e.Key == Key.Z)
					{
						return true;
					}

					if (!DocumentControl.CanRedo && e.Key == Key.Y)
					{
						return true;
					}
				}
			}

			// Covers Ctrl+V, C, Z, X and Insert, and Shift+Insert and Shift+Delete.
			var shouldEmulate = ((modifiers == ModifierKeys.Control) && (e.Key == Key.V || e.Key == Key.C || e.Key == Key.Z || e.Key == Key.X || e.Key == Key.Insert))
								|| ((modifiers == ModifierKeys.Shift) && (e.Key == Key.Insert || e.Key == Key.Delete));

			if (shouldEmulate)
			{
				if (IsInEditMode && modifiers == ModifierKeys.Control && e.Key == Key.Z)
				{
					return false;
				}

				return true;
			}

			// Tab, Insert and Delete are emulated whatever the modifiers, as is Insert when the
			// IME has processed it.
			if (e.Key == Key.Tab || e.Key == Key.Insert || e.Key == Key.Delete
				|| e.ImeProcessedKey == Key.Insert
				)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Outside edit mode, Ctrl+Y is marked unhandled again, so handlers that skip handled
		/// events still receive it.
		/// </summary>
		private void OnKeyDown(object sender, RoutedEventArgs e)
		{
			if (e.Handled)
			{
				var ke = (KeyEventArgs) e;
				var modifiers = Keyboard.Modifiers;

				if (!IsInEditMode && modifiers == ModifierKeys.Control && ke.Key == Key.Y)
				{
					e.Handled = false;
				}
			}
		}

		#endregion

		private void SelectedAnnotationGroupsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			SelectedAnnotationGroupsChanged();
		}

		/// <summary>
		/// Only the first selected group is used, and only when it is a
		/// LocationBasedAnnotationGroup. Otherwise null is observed and shown, which clears the
		/// tracked selection.
		/// </summary>
		private void SelectedAnnotationGroupsChanged()
		{
			if (this.DocumentViewerHost == null)
			{
				return;
			}

			var selection = this.DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.FirstItem as LocationBasedAnnotationGroup;

			ObserveSelection(selection);

			Tracker.DisplaySelection((selection?.Location as ITextLocation));
		}

		/// <summary>
		/// The previous group is detached before the new one is attached, so at most one group is
		/// observed at a time.
		/// </summary>
		private void ObserveSelection(LocationBasedAnnotationGroup selection)
		{
			if (ObservedSelection != null)
			{
				ObservedSelection.PropertyChanged -= SelectionPropertyChanged;
			}

			ObservedSelection = selection;

			if (ObservedSelection != null)
			{
				ObservedSelection.PropertyChanged += SelectionPropertyChanged;
			}
		}

		/// <summary>
		/// Events from groups no longer observed are ignored, and only a Location change updates
		/// the display.
		/// </summary>
		private void SelectionPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (sender == null || ObservedSelection != sender)
			{
				return;
			}

			if (e.PropertyName == nameof(LocationBasedAnnotationGroup.Location))
			{
				Tracker.DisplaySelection(ObservedSelection.Location as ITextLocation);
			}
		}

		/// <summary>
		/// Maps a control point to document units. Scroll offsets are subtracted, the result is
		/// scaled by zoom and padding is added. For example, X=150, offset 50, zoom 2 and left
		/// padding 10 give (150−50)×2+10 = 210 pixels, which is converted at 96 DPI. The position
		/// is then resolved against the saved content.
		/// </summary>
		public RichEditTextLocation GetTextLocationFromPoint(Point position, ITextLocation oppositeLocation, bool oppositeLocationAtStart)
		{
			if (!this.IsDocumentLoaded)
			{
				return null;
			}

			var scale = DocumentViewerHost.ZoomFactor;
			var x = (position.X - DocumentViewerHost.HorizontalScrollOffset) * scale;
			var y = (position.Y - DocumentViewerHost.VerticalScrollOffset) * scale;

			x += DocumentPadding.Left;
			y += DocumentPadding.Top;

			var pointF = new System.Drawing.PointF(Units.PixelsToDocumentsF((float) x, 96f), Units.PixelsToDocumentsF((float) y, 96f));
			var documentPosition = DocumentControl.GetPositionFromPoint(pointF);

			var location = DocumentPositionTable?.SavedContent.GetSelectionLocation(documentPosition, oppositeLocation, oppositeLocationAtStart);

			if (location == null)
			{
				return null;
			}

			var range = location.DocumentRange;

			if (range != null)
			{
				var existingRange = DocumentControl?.Document?.SingleSelection;

				try
				{
					// If the tracker maps the range to a different one, the location is looked up
					// again from the tracked range, and a lookup that finds nothing returns null.
					var trackedRange = Tracker.DisplaySelection(range);

					if (!trackedRange.EqualsTo(range))
					{
						location = DocumentPositionTable?.GetLocation(trackedRange);

						if (location == null)
						{
							return null;
						}
					}
				}
				finally
				{
					// Restores the selection the control had before this call, so probing a point
					// leaves the visible selection as it was.
					DocumentControl.Document.SetArbitrarySelection(existingRange);
				}
			}

			return location;
		}

        #region IDropClient members


        /// <summary>
        /// Both members forward to the DependencyObject base methods for the drop client.
        /// </summary>
        object IDropClient.GetValue(DependencyProperty dp) => base.GetValue(dp);
        void IDropClient.SetValue(DependencyProperty dp, object value) => base.SetValue(dp, value);
        #endregion

		/// <summary>
		/// Exposes this control's own dispatcher through the position-table owner interface.
		/// </summary>
		System.Windows.Threading.Dispatcher IDocumentPositionTableOwner.Dispatcher => base.Dispatcher;
    }

}
