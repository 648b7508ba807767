/*
 * Drives the paragraph-number gutter, the search-and-replace side panel, hyperlink clicks, mouse
 * and layout diagnostics, and saving for the text viewer. Paragraph numbers are rebuilt by a
 * background task that is queued when the setting changes or the annotation manager finishes a
 * layout; some layout reasons only set a deferred flag. That task reads paragraph locations and
 * bounds and turns them into gutter items. Showing the search dialog subscribes its replace
 * handlers, and hiding it unsubscribes them; replace edits stop autosave and restart saving
 * afterwards. Saving runs an edit action through a caller-supplied executor, storing the result in
 * the position table while the control is read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DeepLinks;
using RENVETIX.ElsaTia.UI.Text;
using DevExpress.Office.Services.Implementation;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Export.Rtf;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Model.History;
using DevExpress.XtraRichEdit.API.Layout;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Layout;
using DeepReference = RENVETIX.ElsaTia.Model.DeepReference;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using static RENVETIX.ElsaTia.UI.Services.InsertQuotationService;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
	partial class TextDocumentViewer3 : IBoundsResolvingDocumentViewer, ITextDocumentViewer3, IMouseDiagnosticItem
	{
		/// <summary>
		/// Stores the choice in the application session setting first, then applies it to the
		/// annotation manager; nothing happens when no host is attached.
		/// </summary>
		private void OnShowAllQuotationsChanged(bool showAllQuotations)
		{
			if (DocumentViewerHost == null)
				return;

			DocumentViewerHost.Session.ApplicationSession.SetSetting(ShowAllQuotationsTEXTSetting, showAllQuotations);
			DocumentViewerHost.AnnotationManager.ShowAllQuotations = showAllQuotations;
		}

		public bool ShowParagraphNumbers
		{
			get { return (bool)GetValue(ShowParagraphNumbersProperty); }
			set { SetValue(ShowParagraphNumbersProperty, value); }
		}

		/// <summary>
		/// Static dependency-property callback; it casts the owner and forwards the old and new
		/// values to the instance overload.
		/// </summary>
		private static void ShowParagraphNumbersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (TextDocumentViewer3)d;
			viewer.ShowParagraphNumbersChanged((bool)e.OldValue, (bool)e.NewValue);
		}

		/// <summary>
		/// Numbers are refreshed before the setting is stored; when host or session is null only
		/// the storing is skipped, because UpdateParagraphNumbers does its own null checks.
		/// </summary>
		private void ShowParagraphNumbersChanged(bool oldValue, bool newValue)
		{
			UpdateParagraphNumbers();

			DocumentViewerHost?.Session?.SetSetting(ShowParagraphNumbersSetting, newValue);
		}

		/// <summary>
		/// For Init, QuickBoundsRefresh, or a text bounds change for any reason other than
		/// DocumentFormatted, only HasDeferredUpdateParagraphNumbers is set. All other layouts
		/// rebuild the numbers at once.
		/// </summary>
		void AnnotationManagerLayouted(object sender, AnnotationRefreshAndLayoutContextEventArgs e)
		{
			var reason = e.Context.LayoutReason;

			if (reason is AnnotationRefreshAndLayoutReason.Init)
			{
				HasDeferredUpdateParagraphNumbers = true;
				return;
			}

			if (reason is AnnotationRefreshAndLayoutReason.QuickBoundsRefresh)
			{
				HasDeferredUpdateParagraphNumbers = true;
				return;
			}

			// The property pattern matches only when the args are
			// TextAnnotationBoundsChangedEventArgs; any other args give null and fall through to
			// the update.
			if (((e.Context.AnnotationBoundsChangedEventArgs as TextAnnotationBoundsChangedEventArgs)?.Reason) is { } reason2 && reason2 != TextAnnotationBoundsChangedEventArgs.ReasonEnum.DocumentFormatted)
			{
				HasDeferredUpdateParagraphNumbers = true;
				return;
			}

			UpdateParagraphNumbers();

			// After a switch to full bounds while all quotations are shown, the rich edit control
			// is also repainted.
			if (e.Context.LayoutReason == AnnotationRefreshAndLayoutReason.SwitchToFullBounds && DocumentViewerHost.AnnotationManager.ShowAllQuotations)
			{
				DocumentControl.Refresh();
			}
		}

		/// <summary>
		/// The deferred flag is cleared even when host, session or UI session is null and nothing
		/// is queued; the task runs at Background dispatcher priority.
		/// </summary>
		void UpdateParagraphNumbers()
		{
			HasDeferredUpdateParagraphNumbers = false;
			DocumentViewerHost?.Session?.ApplicationUiSession?.EnqueueBackgroundTask(new GenericBackgroundTask(UpdateParagraphNumbersWorker, this, new object[] { "UpdateParagraphNumbers" }), true, DispatcherPriority.Background);
		}

		void UpdateParagraphNumbersWorker()
		{
			UpdateParagraphNumbersWorker(false);
		}

		/// <summary>
		/// VerifyAccess requires the UI thread, and ConfigureAwait(true) keeps each continuation on
		/// the dispatcher so ItemsSource can be set on the control.
		/// </summary>
		async void UpdateParagraphNumbersWorker(bool maxItemOnly)
		{
			VerifyAccess();

			// Only a ParagraphNumberControl in the left supplementary slot receives numbers; any
			// other content is left untouched.
			if (DocumentViewerHostLeftSupplementaryContent is not ParagraphNumberControl paragraphNumberControl)
				return;

			if (DocumentPositionTable == null || !ShowParagraphNumbers)
			{
				paragraphNumberControl.ItemsSource = null;
				return;
			}

			var paragraphLocations = await DocumentPositionTable.GetParagraphLocationsAsync().ConfigureAwait(true);

			if (paragraphLocations == null)
			{
				paragraphNumberControl.ItemsSource = null;
				return;
			}

			var padding = DocumentPadding.Top;
			var zoomFactor = DocumentViewerHost?.ZoomFactor ?? 1.0;

			var paragraphInfos = new ObservableCollection<ParagraphInfo>();

			// The single item carries the highest number, equal to the paragraph count, and the
			// last location. It is placed at fixed negative coordinates above the control's top;
			// with zero paragraphs the list stays empty.
			if (maxItemOnly)
			{
				if (paragraphLocations.Length > 0)
				{
					paragraphInfos.Add(new ParagraphInfo(paragraphLocations.Length, paragraphLocations[^1], -10010.0, -10000.0));
				}
			}
			else
			{
				// Each bound is scaled by zoom and shifted by the top padding, e.g. Top 100 at
				// zoom 1.5 with padding 20 gives 170. Locations are indexed by bound index, so
				// there must be at least as many locations as bounds.
				var paragraphBounds = await AnnotationBoundsCalculator.CalculateAnnotationBoundsAsync(this, paragraphLocations, false).ConfigureAwait(true);

				int idx;
				double top;
				double bottom = 0.0;

				for (idx = 0; idx < paragraphBounds.Count; idx++)
				{
					top = paragraphBounds[idx].Top * zoomFactor + padding;
					bottom = paragraphBounds[idx].Bottom * zoomFactor + padding;

					paragraphInfos.Add(new ParagraphInfo(idx + 1, paragraphLocations[idx], top, bottom));
				}

				// The trailing entry is numbered one past the last paragraph, has no location and
				// spans 15 units below the last bottom. With no bounds it becomes number 1 at
				// 0..15.
				paragraphInfos.Add(new ParagraphInfo(idx + 1, null, bottom, bottom + 15));
			}

			paragraphNumberControl.ItemsSource = new ParagraphInfoCollection(this, paragraphInfos);
		}


		/// <summary>
		/// Items with no location, such as the trailing entry, are ignored; otherwise the host
		/// selects that location.
		/// </summary>
		private void ParagraphNumberControl_ParagraphClicked(object sender, ParagraphInfo paragraph)
		{
			if (paragraph is null)
				return;

			var location = paragraph.Location;

			if (location is null)
				return;

			DocumentViewerHost?.SelectLocation(location);
		}

		public bool ShowSearchDialog
		{
			get { return (bool)GetValue(ShowSearchDialogProperty); }
			set { SetValue(ShowSearchDialogProperty, value); }
		}

		private static void ShowSearchDialogChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (TextDocumentViewer3)d;
			viewer.ShowSearchDialogChanged();
		}

		/// <summary>
		/// On show, the dialog gets the host's UiService if it has none, and a 285-pixel right
		/// column with splitter opens. On hide, the same three handlers are removed, so each show
		/// is paired with one hide as the property changes.
		/// </summary>
		private void ShowSearchDialogChanged()
		{
			if (ShowSearchDialog)
			{
				if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog searchDialog)
				{
					if (searchDialog.UiService == null)
					{
						searchDialog.UiService = DocumentViewerHost.UiService;
					}

					searchDialog.OnHideDialog += SearchDialog_Hide;
					searchDialog.RequestReplace += SearchDialog_RequestReplace;
					searchDialog.RequestReplaceAll += SearchDialog_RequestReplaceAll;
				}

				DocumentViewerHost.RightSupplementaryContentWidth = 285;
				DocumentViewerHost.RightSupplementaryContentColumnType = GridUnitType.Pixel;
				DocumentViewerHost.RightSupplementaryContentSplitterVisibility = Visibility.Visible;
			}
			else
			{
				if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog searchDialog)
				{
					searchDialog.OnHideDialog -= SearchDialog_Hide;
					searchDialog.RequestReplace -= SearchDialog_RequestReplace;
					searchDialog.RequestReplaceAll -= SearchDialog_RequestReplaceAll;

					var currentHit = searchDialog.CurrentHit;
					// The selection is cleared only when the free selection is still the dialog's
					// current hit, so a selection the user made elsewhere survives closing the
					// dialog.
					if (currentHit != null && DocumentViewerHost.AnnotationManager.FreeSelection != null && currentHit.Location == DocumentViewerHost.AnnotationManager.FreeSelection.Location)
					{
						Tracker.HideSelection();
						OnNavigationSelectionChanged(null);
					}
				}

				DocumentViewerHost.RightSupplementaryContentWidth = 0;
				DocumentViewerHost.RightSupplementaryContentColumnType = GridUnitType.Star;
				DocumentViewerHost.RightSupplementaryContentSplitterVisibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Deletes the current selection and inserts the replacement at the caret; an empty
		/// replacement just deletes. Autosave is stopped first, and the finally block restarts
		/// saving even if the edit throws.
		/// </summary>
		void SearchDialog_RequestReplace(object sender, RequestReplaceEventArgs args)
		{
			try
			{
				var document = DocumentControl?.Document as NativeDocument;
				if (document == null)
					return;

				var caretPosition = document?.CaretPosition;
				if (caretPosition == null)
					return;

				StopAutoSave();

				document.BeginUpdate();
				try
				{
					document.DeleteSelection();

					if (!string.IsNullOrEmpty(args.ReplaceText))
					{
						document.InsertText(document.CaretPosition, args.ReplaceText);
					}
				}
				finally
				{
					document.EndUpdate();
					StartAutoSaveTimerAfterReplace = true;
					StartSavingDocument();
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Each distinct hit text is replaced case-sensitively across the whole document in
		/// first-seen order; a null replacement becomes empty, deleting the matches. Later passes
		/// run on text already changed by earlier ones.
		/// </summary>
		void SearchDialog_RequestReplaceAll(object sender, RequestReplaceEventArgs args)
		{
			try
			{
				var document = DocumentControl?.Document as NativeDocument;
				if (document == null)
					return;

				StopAutoSave();

				var replaceString = args.ReplaceText ?? string.Empty;
				var findTexts = GetFindTexts(args.Hits);

				document.BeginUpdate();
				try
				{
					foreach (var findText in findTexts)
					{
						document.ReplaceAll(findText, replaceString, SearchOptions.CaseSensitive);
					}
				}
				finally
				{
					document.EndUpdate();
					StartAutoSaveTimerAfterReplace = true;
					StartSavingDocument();
				}
			}
			catch (Exception)
			{

			}
		}

		void SearchDialog_Hide()
		{
			ShowSearchDialog = false;
		}

		/// <summary>
		/// Keeps the first occurrence of each text, e.g. hits "a", "b", "a" give ["a", "b"]; the
		/// Contains check makes this quadratic in the number of distinct texts.
		/// </summary>
		private List<string> GetFindTexts(List<HtmlHit> hits)
		{
			var findTexts = new List<string>();
			foreach (var hit in hits)
			{
				var findText = hit.Text.Hit;
				if (!findTexts.Contains(findText))
				{
					findTexts.Add(findText);
				}
			}

			return findTexts;
		}

		/// <summary>
		/// Forwards the selection change only when the search dialog is the right-side content.
		/// </summary>
		public void OnTextSearchSelectionChanged()
		{
			if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog searchDialog)
			{
				searchDialog.OnSelectionChanged();
			}
		}

		/// <summary>
		/// Any document content change invalidates the dialog's current results.
		/// </summary>
		void OnDocumentControl_ContentChanged(object sender, EventArgs e)
		{
			if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog searchDialog)
			{
				searchDialog.InvalidateSearch();
			}
		}

		/// <summary>
		/// Links already handled, or with a blank URI, are skipped. A URI that parses as a
		/// DeepReference runs the in-app deep link action; anything else is opened externally with
		/// the "open" verb. Both paths mark the click handled.
		/// </summary>
		void DocumentControl_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
		{
			if (e.Handled)
				return;

			var urlString = e.Hyperlink.NavigateUri;

			if (string.IsNullOrWhiteSpace(urlString))
				return;

			if (DeepReference.TryCreate(urlString, out var reference))
			{
				DefaultDeepLinkActionService.Execute(Session, new DefaultDeepLinkActionService.Parameters { Reference = reference, UiService = DocumentViewerHost.UiService, WasMouseInitiated = false });
			}
			else
			{
				StartExternalApplication.OpenFileOrUrl(urlString, "open".NlsNeutral());
			}

			e.Handled = true;
		}

		/// <summary>
		/// Resolves the insert-quotation service from the session with the host's UiService and
		/// returns whatever its Execute produces.
		/// </summary>
		public string GetRichTextofQuotations()
		{
			var parameters = new InsertQuotationService.Parameters { UiService = DocumentViewerHost.UiService};

			return Session.GetService<InsertQuotationService, InsertQuotationService.Parameters>(parameters).Execute(parameters);
		}

		#region IMouseDiagnosticItem

		string IMouseDiagnosticItem.Description => "TextDocumentViewer3";

		List<MouseOperationDiagnosticProperty> IMouseDiagnosticItem.GetItems()
		{
			return new List<MouseOperationDiagnosticProperty>
			{
				new MouseOperationDiagnosticProperty(nameof(Tracker), Tracker),
				new MouseOperationDiagnosticProperty(nameof(ShowLocationDiagnostics), ShowLocationDiagnostics?.ToString()),
			};
		}

		/// <summary>
		/// A fresh DiagLayoutVisitor is used per page, but all of them append to the same builder,
		/// so pages appear in order in one string.
		/// </summary>
		internal string DiagGetLayoutInfo()
		{
			var sb = new StringBuilder();

			var documentLayout = DocumentControl.DocumentLayout;

			var pageCount = documentLayout.GetPageCount();
			for (int i = 0; i < pageCount; i++)
			{
				var engine = new DiagLayoutVisitor(sb);
				engine.Visit(documentLayout.GetPage(i));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Prints start, inclusive end and length, e.g. Start 10, Length 5 gives "  10..14   L:5
		/// "; a zero length shows an end one before the start.
		/// </summary>
		private static string FormatRange(FixedRange range)
		{
			return $"{range.Start,4}..{range.Start + range.Length - 1,-4} L:{range.Length,-3}";
		}
		private static string FormatRange(DocumentRange range)
		{
			return $"{range.Start.ToInt(),4}..{range.Start.ToInt() + range.Length - 1,-4} L:{range.Length,-3}";
		}

		/// <summary>
		/// Each paragraph line compares the API range with the model's log positions; this assumes
		/// API paragraph i is model paragraph i.
		/// </summary>
		internal string DiagGetDocumentStructure()
		{
			var sb = new StringBuilder();

			var document = DocumentControl.Document;
			var documentModel = DocumentControl.DocumentModel;

			for (int i = 0; i < document.Paragraphs.Count; i++)
			{
				var paragraph = document.Paragraphs[i];

				var model = documentModel.MainPieceTable.Paragraphs[new ParagraphIndex(i)];

				sb.AppendFormat("#{0:000}: {1} - {2,4}..{3,-4} L:{4,-3}".NlsNeutral(),
					i,
					FormatRange(paragraph.Range),
					model.LogPosition.ToInt(),
					model.EndLogPosition.ToInt(),
					model.Length
				);
				sb.AppendLine();

				// Run starts are not read from the model but accumulated from the paragraph's
				// LogPosition by adding each run length.
				var pos = model.LogPosition.ToInt();

				for (var runIdx = model.FirstRunIndex; runIdx <= model.LastRunIndex; runIdx++)
				{
					var run = documentModel.MainPieceTable.Runs[runIdx];

					var text = run.GetPlainText(documentModel.MainPieceTable.TextBuffer);
					// Text is cut to AtMost(100) characters, and characters below space, such as
					// tabs and breaks, become '*' so each run stays on one line.
					text = new(text.Take(text.Length.AtMost(100)).Select(c => c < ' ' ? '*' : c).ToArray());

					sb.AppendFormat("    #{0:000}: {1,4} L:{2,-3} {3}: »{4}«".NlsNeutral(),
						runIdx.ToInt(),
						pos,
						run.Length,
						run.GetType().Name,
						text
					);
					sb.AppendLine();


					pos += run.Length;
				}
			}

			return sb.ToString();
		}

		internal string DiagGetLayoutCacheInfo()
		{
			return LayoutCache.GetDiagnosticInfo();
		}
		#endregion

		/// <summary>
		/// The factory returns an already completed task, so the single await in SaveDocumentAsync
		/// continues synchronously and .Result does not wait on the dispatcher. Autosave passes a
		/// null subject to ExecuteWork, while other reasons use the save message as subject.
		/// </summary>
		private DocumentSaveResult SaveDocument(SaveReason reason, bool canCancel, bool alwaysSave)
		{
			return SaveDocumentAsync(reason, canCancel, alwaysSave, true, action =>
			{
				var message = UiStrings.Global__Save_Document.UiString();
				var subject = reason == SaveReason.AutoSave ? UiString.Null : message;

				return Task.FromResult(DocumentViewerHost.UiService.ExecuteWork(true, message, subject, action).Outcome);
			}).Result;
		}

		/// <summary>
		/// Reports false while a save is running, so no further save is requested during it.
		/// </summary>
		bool IDocumentPositionTableOwner.IsDocumentEditedAndShouldBeSaved()
		{
			if (IsSaving)
				return false;

			return IsDocumentEdited();
		}

		/// <summary>
		/// True only in edit mode with a loaded document whose model is Modified; a null control or
		/// model gives false.
		/// </summary>
		private bool IsDocumentEdited()
		{
			if (!IsInEditMode)
				return false;

			if (!IsDocumentLoaded)
				return false;

			return DocumentControl?.DocumentModel?.Modified == true;
		}

		/// <summary>
		/// Pending saving is stopped first. Guards then return AlreadySaving, NotInEditMode or
		/// DocumentNotModified in that order; alwaysSave skips only the Modified check, not the
		/// loaded check.
		/// </summary>
		private async Task<DocumentSaveResult> SaveDocumentAsync(SaveReason reason, bool canCancel, bool alwaysSave, bool updateUi, Func<Func<WorkUnit, WorkUnit.WorkOutcome>, Task<WorkUnit.WorkOutcome>> asyncExecuteFactory)
		{
			VerifyAccess();

			StopSavingDocument();

			if (IsSaving)
				return DocumentSaveResult.AlreadySaving;

			if (!IsInEditMode)
				return DocumentSaveResult.NotInEditMode;

			if (!IsDocumentLoaded || (!DocumentControl.Modified && !alwaysSave))
				return DocumentSaveResult.DocumentNotModified;

			EditDocumentAction action;
			DocumentContents contents;
			ProjectUiSession session;

			// IsSaving stays true across the awaited work, so a reentrant call during it returns
			// AlreadySaving.
			IsSaving = true;
			try
			{
				var wasModified = DocumentControl.Modified;
				var wasReadOnly = DocumentControl.ReadOnly;

				// The control is read-only while contents are captured and saved, and the finally
				// block restores the earlier state even on abort or exception.
				DocumentControl.ReadOnly = true;
				try
				{
					session = Session;
					var document = DocumentControl.DocumentModel;

					// Contents are captured before the work runs, so the saved state is the one at
					// this point.
					contents = DocumentContents.FromViewer(this);

					action = new EditDocumentAction(session, Source, contents);

					var result = await asyncExecuteFactory(wu =>
					{
						var medium = action.Execute(wu);

						// A null medium from the edit action means the save was not done;
						// returning Aborted leaves Modified and undo history untouched.
						if (medium is null)
							return WorkUnit.WorkOutcome.Aborted;

						var richEditDocument = contents.GetRichEditDocument();

						var textHtmlDocument = session.GetTextDocument(medium);

						// The new mapping between saved medium, HTML text document and rich edit
						// document replaces the position table's content before the save marker is
						// set.
						var savedContent = SavedContent.FromMappings(medium, textHtmlDocument, DocumentPositionTable, richEditDocument);

						((Internals.Mappings.DocumentPositionTable)DocumentPositionTable).SetContent(savedContent);

						CurrentSaveMarker = true;

						return WorkUnit.WorkOutcome.Completed;
					}).ConfigureAwait(true);

					if (result == WorkUnit.WorkOutcome.Aborted)
						return DocumentSaveResult.Aborted;
				}
				finally
				{
					DocumentControl.ReadOnly = wasReadOnly;
				}


				// Reached only after a Completed outcome; clearing undo means edits made before
				// this save can no longer be undone.
				DocumentControl.Modified = false;
				DocumentControl.ClearUndo();
			}
			finally
			{
				IsSaving = false;
			}


			// Command states are refreshed only when the caller asks for UI updates.
			if (updateUi)
			{
				Commands.UpdateCommands();
			}

			return DocumentSaveResult.SuccessfullySaved;
		}
	}
}
