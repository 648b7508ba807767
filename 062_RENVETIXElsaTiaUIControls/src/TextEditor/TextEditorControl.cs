#nullable enable
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Windows.Threading;

using NLog;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI.Controls.TextEditor.ParagraphNumbering;
using RENVETIX.ElsaTia.UI.Services.TextEditing;
using static RENVETIX.ElsaTia.UI.Services.TextEditing.TextEditorCoordinator;
using RENVETIX.ElsaTia.UI.Text;
using RENVETIX.ElsaTia.UI.Services;

using Medium = RENVETIX.ElsaTia.Model.CoreModel.Medium;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using FontFamily = System.Windows.Media.FontFamily;
using TextRange = System.Windows.Documents.TextRange;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor
{
	public sealed class TextEditorControl : Control, ITextEditorControl, IEquatable<ITextEditorControl>, INotifyPropertyChanged
	{
		public class RequestOpenFullEditorEventArgs : EventArgs
		{
			public TextEditorContent Content { get; }

			public RequestOpenFullEditorEventArgs(TextEditorContent content)
			{
				Contract.RequiresNotNull(content, "content");

				Content = content;
			}
		}

		public class RequestSaveContentsEventArgs : EventArgs
		{
			public TextEditorContent Content { get; }
			public bool IsClosing { get; }
			public bool CanCancel { get; }
			public bool IsDirty { get; }
			public EditTextService.RequestSaveResponse SaveResponse { get; set; }

			public RequestSaveContentsEventArgs(TextEditorContent content, bool isClosing, bool canCancel, bool isDirty)
			{
				Content = content;
				IsClosing = isClosing;
				CanCancel = canCancel;
				IsDirty = isDirty;
				SaveResponse = EditTextService.RequestSaveResponse.DoNotSave;
			}
		}

		public class InsertQuotationEventArgs : EventArgs
		{
			public TextSelection TextSelection { get; private set; }

			public InsertQuotationEventArgs(TextSelection selection)
			{
				TextSelection = selection;
			}
		}

		public class OpenQuotationLinkEventArgs : EventArgs
		{
			public string URL { get; }
			public OpenQuotationLinkEventArgs(string URL)
			{
				this.URL = URL;
			}
		}

		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
		private readonly DispatcherTimer _paragraphUpdateTimer;
		private bool _paragraphUpdatePending;
		private bool _bottomMarginInitialized;

		private static readonly DependencyProperty PrimaryItemProperty;
		private static readonly DependencyProperty AuxiliaryItemProperty;
		public static readonly DependencyProperty TextEditorHostWindowProperty;
		private static readonly DependencyProperty LocalTextEditorHostWindowProperty;
		public static readonly DependencyProperty SessionProperty;
		public static readonly DependencyProperty ContentProperty;
		public static readonly DependencyProperty IsDirtyProperty;
		public static readonly DependencyProperty HasLoadedContentProperty;
		public static readonly DependencyProperty IsWriteProptectedProperty;
		public static readonly DependencyProperty HasContentProperty;
		public static readonly DependencyProperty NoContentMessageProperty;
		public static readonly DependencyProperty HasNoSelectionProperty;
		public static readonly DependencyProperty NoSelectionMessageProperty;
		public static readonly DependencyProperty HasParagraphNumbersProperty;
		public static readonly DependencyProperty ReadonlyModeProperty;

		static TextEditorControl()
		{
			PrimaryItemProperty = UI.PrimaryItem.PrimaryItemProperty.AddOwner(typeof(TextEditorControl), new FrameworkPropertyMetadata(null,
				FrameworkPropertyMetadataOptions.Inherits,
				PrimaryItemChanged));

			AuxiliaryItemProperty = UI.AuxiliaryItem.AuxiliaryItemProperty.AddOwner(typeof(TextEditorControl), new FrameworkPropertyMetadata(null,
				FrameworkPropertyMetadataOptions.Inherits,
				AuxiliaryItemChanged));

			TextEditorHostWindowProperty = DependencyProperty.RegisterAttached("TextEditorHostWindow", typeof(ITextEditorHostWindow), typeof(ITextEditorHostWindow),
				new FrameworkPropertyMetadata(null,
					FrameworkPropertyMetadataOptions.Inherits));

			// Inherits lets the control also receive a host set as an attached value on an
			// ancestor. That change reaches TextEditorHostWindowChanged like the two item routes
			// above.
			LocalTextEditorHostWindowProperty = TextEditorHostWindowProperty.AddOwner(typeof(TextEditorControl), new FrameworkPropertyMetadata(null,
				FrameworkPropertyMetadataOptions.Inherits,
				TextEditorHostWindowChanged));

#pragma warning disable WPF0018 // Dependency property 'foo' should have registered an owner type

			SessionProperty = DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(TextEditorControl), new PropertyMetadata(default(ProjectUiSession), SessionChanged));
			ContentProperty = DependencyProperty.Register("Content", typeof(TextEditorContent), typeof(TextEditorControl), new PropertyMetadata(default(TextEditorContent), ContentChanged));
			IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(TextEditorControl), new PropertyMetadata(false, IsDirtyChanged));
			HasLoadedContentProperty = DependencyProperty.Register("HasLoadedContent", typeof(bool), typeof(TextEditorControl), new PropertyMetadata(false, HasLoadedContentChanged));
			IsWriteProptectedProperty = DependencyProperty.Register("IsWriteProptected", typeof(bool), typeof(TextEditorControl), new PropertyMetadata(false, IsWriteProptectedChanged));
			HasContentProperty = DependencyProperty.Register("HasContent", typeof(bool), typeof(TextEditorControl), new PropertyMetadata(false));
			NoContentMessageProperty = DependencyProperty.Register("NoContentMessage", typeof(UiString), typeof(TextEditorControl), new PropertyMetadata(UiString.Null));
			HasNoSelectionProperty = DependencyProperty.Register("HasNoSelection", typeof(bool), typeof(TextEditorControl), new PropertyMetadata(false));
			NoSelectionMessageProperty = DependencyProperty.Register("NoSelectionMessage", typeof(UiString), typeof(TextEditorControl), new PropertyMetadata(UiString.Null));

			HasParagraphNumbersProperty = DependencyProperty.Register("HasParagraphNumbers", typeof(bool), typeof(TextEditorControl), new PropertyMetadata(false, HasParagraphNumbersChanged));
			ReadonlyModeProperty = DependencyProperty.Register("ReadonlyMode", typeof(bool), typeof(TextEditorControl), new PropertyMetadata(false, ReadonlyModeChanged));
#pragma warning restore WPF0018

			// Used only as an absolute base so that fragment-only links can be resolved before
			// their fragment is read.
			PlaceboBase = new Uri("http://placebo.example/".NlsNeutral());

			DefaultStyleKeyProperty.OverrideMetadata(typeof(TextEditorControl), new FrameworkPropertyMetadata(typeof(TextEditorControl)));
		}

		public TextEditorControl()
		{
			CreateEditCommand();
			CreateSaveCommand();
			CreateInsertQuotationCommand();

			TextEditorViewModel = new TextEditorViewModel(this);

			Loaded += TextEditorControl_Loaded;

			_paragraphUpdateTimer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(400) };
			_paragraphUpdateTimer.Tick += ParagraphUpdateTimer_Tick;
		}

		private void TextEditorControl_Loaded(object sender, RoutedEventArgs e)
		{
			SetFocus();
		}

		static void PrimaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Whichever of PrimaryItem or AuxiliaryItem changed last decides the host. An item
			// that is not an ITextEditorHostWindow clears the host to null.
			d.SetValue(LocalTextEditorHostWindowProperty, e.NewValue as ITextEditorHostWindow);
		}

		public PrimaryItem PrimaryItem
		{
			get { return (PrimaryItem)GetValue(PrimaryItemProperty); }
		}


		static void AuxiliaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			d.SetValue(LocalTextEditorHostWindowProperty, e.NewValue as ITextEditorHostWindow);
		}

		public AuxiliaryItem AuxiliaryItem
		{
			get { return (AuxiliaryItem)GetValue(AuxiliaryItemProperty); }
		}

		private bool FirstTimeLoad = true;

		Guid LoadedMediumId = Guid.Empty;

		/// <summary>
		/// When the document is self-saved by this control we must NOT reload it, because a
		/// reload-and-clear cycle would wipe the freshly applied properties.
		/// This holds the Medium that was just written by this
		/// control, so that a subsequent Medium change for that same Medium is recognised as
		/// the echo of our own save and ignored. Guid.Empty means "not expecting an echo".
		/// </summary>
		private Guid SelfSavedMediumId = Guid.Empty;

		public static ITextEditorHostWindow? GetTextEditorHostWindow(UIElement self)
		{
			Contract.RequiresNotNull(self, "self");
			return (ITextEditorHostWindow?)self.GetValue(TextEditorHostWindowProperty);
		}

		public static void SetTextEditorHostWindow(UIElement self, ITextEditorHostWindow? value)
		{
			Contract.RequiresNotNull(self, "self");
			self.SetValue(TextEditorHostWindowProperty, value);
		}

		public ITextEditorHostWindow? TextEditorHostWindow
		{
			get { return (ITextEditorHostWindow?)GetValue(LocalTextEditorHostWindowProperty); }
		}

		static void TextEditorHostWindowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((TextEditorControl)d).TextEditorHostWindowChanged((ITextEditorHostWindow?)e.OldValue, (ITextEditorHostWindow?)e.NewValue);
		}

		void TextEditorHostWindowChanged(ITextEditorHostWindow? oldValue, ITextEditorHostWindow? newValue)
		{
			if (oldValue != null)
			{
				// Unsubscribing from the old host first prevents handlers from being attached
				// twice when hosts are swapped.
				UnregisterTextEditorHostWindowEvents(oldValue);
			}

			if (newValue != null)
			{
				RegisterTextEditorHostWindowEvents(newValue);

				Session = newValue.Session;
			}
		}

		void RegisterTextEditorHostWindowEvents(ITextEditorHostWindow floatableItem)
		{
			floatableItem.RequestSave += TextEditorHostWindow_RequestSave;
			floatableItem.Closed += TextEditorHostWindow_Closed;
		}

		void UnregisterTextEditorHostWindowEvents(ITextEditorHostWindow primfloatableItemryItem)
		{
			primfloatableItemryItem.Closed -= TextEditorHostWindow_Closed;
			primfloatableItemryItem.RequestSave -= TextEditorHostWindow_RequestSave;
		}

		void TextEditorHostWindow_RequestSave(object sender, FloatableItem.RequestSaveEventArgs e)
		{
			if (e.IsCancelled)
			{
				return; // if the save request was cancelled by an outside class, no further action is needed
			}

			// A save ordered by the host is treated as a closing save.
			bool isSaved = SaveContents(e.Reason == RequestSaveReason.Order, e.CanCancel);
			if (!isSaved && e.CanCancel)
			{
				// if the save request was cancelled, we should cancel this cancellable save request
				e.Cancel();
			}
		}

		void TextEditorHostWindow_Closed(object sender, FloatableItem.CloseEventArgs e)
		{
			// IsDirty is reset while Session and the Tag content still exist. The resulting
			// UpdateSaveCommand can then still unlock the content in the coordinator before both
			// are disposed.
			HasLoadedContent = false;
			IsDirty = false;

			UnregisterTextEditorHostWindowEvents((ITextEditorHostWindow)sender);

			if (Session != null)
			{
				TextEditorCoordinator.FromSession(Session).UnregisterContent(this);
			}

			Session = null;

			DisposeContent(Content);
			// Content and the shown Tag content can be different objects after undo/redo or a
			// pending load, so both are disposed.
			DisposeContent(RichTextBox?.Tag as TextEditorContent);
		}

		public ProjectUiSession? Session
		{
			get { return (ProjectUiSession?)GetValue(SessionProperty); }
			set { SetValue(SessionProperty, value); }
		}

		static void SessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((TextEditorControl)d).SessionChanged((ProjectUiSession?)e.OldValue, (ProjectUiSession?)e.NewValue);
		}

		void SessionChanged(ProjectUiSession? oldSession, ProjectUiSession? newSession)
		{
			// unregister from the binding coordinator
			if (oldSession != null)
			{
				// The new session is not registered here; registration happens when content is
				// loaded.
				TextEditorCoordinator.FromSession(oldSession).UnregisterContent(this);
			}
		}

		public IUiService? UiService
		{
			get { return TextEditorHostWindow?.UiService; }
		}

		public TextEditorContent? Content
		{
			get { return (TextEditorContent?)GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}

		static void ContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((TextEditorControl)d).ContentChanged((TextEditorContent?)e.OldValue, (TextEditorContent?)e.NewValue);
		}

		void ContentChanged(TextEditorContent? oldValue, TextEditorContent? newValue)
		{
			// The old content is disposed and unsubscribed as soon as it is replaced, unless it is
			// still shown; the load then saves and disposes it.
			if (!ReferenceEquals(oldValue, RichTextBox?.Tag))
			{
				DisposeContent(oldValue);
			}

			if (newValue != null)
			{
				RegisterContentEvents(newValue);
			}

			LoadContentAsync();
		}

		private TextEditorRichTextBox? RichTextBox { get; set; }
		private ParagraphNumberControl? ParagraphControl { get; set; }
		private ScrollViewer? RichTextScrollViewer { get; set; }
		private ScrollViewer? ParagraphScrollViewer { get; set; }

		public bool IsDirty
		{
			get { return (bool)GetValue(IsDirtyProperty); }
			set { SetValue(IsDirtyProperty, value); }
		}

		static void IsDirtyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((TextEditorControl)d).UpdateSaveCommand();
		}

		public bool HasLoadedContent
		{
			get { return (bool)GetValue(HasLoadedContentProperty); }
			set { SetValue(HasLoadedContentProperty, value); }
		}

		static void HasLoadedContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (TextEditorControl)d;
			control.UpdateEditCommand();
			control.UpdateSaveCommand();
			control.UpdateInsertQuotationCommand();
		}

		public bool IsWriteProptected
		{
			get { return (bool)GetValue(IsWriteProptectedProperty); }
			set { SetValue(IsWriteProptectedProperty, value); }
		}

		static void IsWriteProptectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (TextEditorControl)d;

			if (control.RichTextBox != null)
			{
				if ((bool)e.NewValue)
				{
					control.RichTextBox.IsReadOnly = true;
				}
				else
				{
					// Lifting write protection makes the editor editable only when content is loaded
					// and ReadonlyMode is off.
					control.RichTextBox.IsReadOnly = control.HasLoadedContent ? control.ReadonlyMode : true;
				}
			}

			control.UpdateEditCommand();
			control.UpdateSaveCommand();
		}

		public bool HasContent
		{
			get { return (bool)GetValue(HasContentProperty); }
			set { SetValue(HasContentProperty, value); }
		}

		public UiString NoContentMessage
		{
			get { return (UiString)GetValue(NoContentMessageProperty); }
			set { SetValue(NoContentMessageProperty, value); }
		}

		public bool HasNoSelection
		{
			get { return (bool)GetValue(HasNoSelectionProperty); }
			set { SetValue(HasNoSelectionProperty, value); }
		}

		public UiString NoSelectionMessage
		{
			get { return (UiString)GetValue(NoSelectionMessageProperty); }
			set { SetValue(NoSelectionMessageProperty, value); }
		}

		public bool HasParagraphNumbers
		{
			get { return (bool)GetValue(HasParagraphNumbersProperty); }
			set { SetValue(HasParagraphNumbersProperty, value); }
		}

		static void HasParagraphNumbersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (TextEditorControl)d;

			if (control.RichTextBox != null)
			{
				if ((bool)e.NewValue)
				{
					control.RequestParagraphUpdate();
				}
				else
				{
					// ParagraphControl comes from the same template as RichTextBox, so it is set
					// whenever RichTextBox is.
					control.ParagraphControl!.ItemsSource = null;
				}
			}
		}

		public bool ReadonlyMode
		{
			get { return (bool)GetValue(ReadonlyModeProperty); }
			set { SetValue(ReadonlyModeProperty, value); }
		}

		static void ReadonlyModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (TextEditorControl)d;

			if (control.RichTextBox != null)
			{
				control.RichTextBox.IsReadOnly = (bool)e.NewValue || control.IsWriteProptected;
			}
		}

		#region INotifyPropertyChanged Implementation ------------------------------------------------------

		public event PropertyChangedEventHandler? PropertyChanged;

		void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// Every dependency property change is also raised as PropertyChanged under the
			// property's name.
			OnPropertyChanged(e.Property.Name);
		}

		#endregion

		#region Content Load Methods --------------------------------------------------------------------

		bool LoadContentAsyncRequested;

		private void LoadContent()
		{
			if (RichTextBox == null)
			{
				return;
			}

			// The load is deferred; the finally block of SaveContents picks it up once the save
			// has finished.
			if (IsSaving)
			{
				LoadRequestedDuringSave = true;
				return;
			}

			// If the document we are about to "load" is the one this control itself just
			// saved, do NOT clear and rebuild the editor: the caret, selection and scroll
			// position would be lost and the document would be needlessly replaced. Instead
			// apply the just-saved TextEditorContent to the already-correct RichTextBox.
			if (SelfSavedMediumId != Guid.Empty)
			{
				var savedContent = Content;
				if (savedContent?.Medium != null
					&& savedContent.Medium.Id == SelfSavedMediumId
					&& savedContent.ContentEquals(RichTextBox.Tag as TextEditorContent))
				{
					Log.Debug("LoadContent: applying self-saved content via lightweight refresh (late path)");
					RefreshAfterSelfSave();
					return;
				}

				// A pending self-save marker that no longer matches the current content means
				// the content changed in a way the lightweight path must not paper over.
				SelfSavedMediumId = Guid.Empty;
			}

			Log.Debug("LoadContent: full load path (not a self-save refresh)");
			// Persists pending edits of the previous content before its TextEditorContent is
			// disposed below.
			SaveContents(false, false);
			IsDirty = false;
			HasLoadedContent = false;
			HasNoSelection = true;

			// The content currently shown (the Tag) is disposed here. ContentChanged disposes the
			// old Content value only when it is not the Tag.
			DisposeContent(RichTextBox.Tag as TextEditorContent);

			LoadedMediumId = Guid.Empty;

			var content = Content;
			RichTextBox.Tag = content;
			if (content == null)
			{
				RichTextBox.IsReadOnly = true;
				RichTextBox.Document = FlowDocumentDestination.CreateEmptyDocument(RichTextBox.FontFamily);
				ParagraphControl!.ItemsSource = null;
				ResetSavedPositions();
				SetFocus();

				return;
			}

			// Unregistering before RegisterContent further down keeps only one coordinator entry
			// for this control.
			TextEditorCoordinator.FromSession(content.Session).UnregisterContent(this);
			RegisterContentEvents(content);

			HasNoSelection = false;

			if (Session == null)
			{
				HasContent = false;
			}
			else
			{
				Log.Trace("Loading AText content from Medium");
				Document? textDocument = Session.GetTextDocument(content.Medium);
				if (textDocument == null)
				{
					HasContent = false;
				}
				else
				{
					LoadedMediumId = content.Medium.Id;
					HasContent = !string.IsNullOrWhiteSpace(textDocument.Text);
				}
			}

			Log.Trace("Converting AText content to (RichEdit) FlowDocument");
			// A null Session leaves HasContent false but still builds the document from
			// content.Session.
			RichTextBox.Document = GetFlowDocument(content, RichTextBox.FontFamily);

			HasLoadedContent = true;
			RichTextBox.IsDirty = false;
			IsDirty = false;
			// Registration happens only after the document is built and the dirty flags are reset.
			TextEditorCoordinator.FromSession(content.Session).RegisterContent(this, content);

			// Opens the full editor that EditCommand deferred until the save it started had been
			// reloaded.
			if (OpenFullEditorRequested)
			{
				OpenFullEditor();
			}

			if (HasParagraphNumbers)
			{
				RequestParagraphUpdate();
			}

			// Applied after loading, replacing the read-only state a previous empty load may have
			// set. A lock by another editor, reported by RegisterContent above, keeps it read-only.
			RichTextBox.IsReadOnly = ReadonlyMode || IsWriteProptected;

			RestoreSavedPositions();

			ForceUpdateSelectionProperties();
		}

		private void ForceUpdateSelectionProperties()
		{
			// Only the first load moves the caret to the document start; later loads rely on
			// RestoreSavedPositions.
			if (!this.FirstTimeLoad)
			{
				return;
			}

			this.FirstTimeLoad = false;

			// ContextIdle lets the new document finish layout before the caret is placed.
			Dispatcher.InvokeAsync(() =>
			{
				this.RichTextBox!.CaretPosition = this.RichTextBox.Document.ContentStart;
			}, DispatcherPriority.ContextIdle);
		}

		TextEditorControlPositionInfo? SavedPositionInfo = null;

		void ResetSavedPositions()
		{
			SavedPositionInfo = null;
		}

		void SavePositions()
		{
			SavedPositionInfo = TextEditorControlPositionInfo.CreateFor(RichTextBox!, LoadedMediumId);
			Log.Debug(() => $"Retrieved positions {SavedPositionInfo}");
		}

		void RestoreSavedPositions()
		{
			if (SavedPositionInfo != null)
			{
				Log.Debug(() => $"Restoring positions {SavedPositionInfo}");
				SavedPositionInfo?.RestoreOn(RichTextBox!, LoadedMediumId);
				ResetSavedPositions();
			}
		}

		public void SetFocus()
		{
			// Background priority defers focusing until pending loading and layout work has run.
			// SetFocusWorker then only focuses when the PrimaryItem is active.
			Dispatcher.InvokeAsync(SetFocusWorker, DispatcherPriority.Background);
		}

		private void SetFocusWorker()
		{
			if (!(this.PrimaryItem?.IsActive ?? false))
			{
				return;
			}

			TextEditorRichTextBox? owner = RichTextBox;
			if (owner == null)
			{
				return;
			}

			owner.TryToSetFocus();
		}

		private void LoadContentAsync()
		{
			VerifyAccess();

			// Several calls before the worker runs produce a single LoadContent. The first queued
			// worker clears the flag and the rest return early.
			LoadContentAsyncRequested = true;
			Dispatcher.InvokeAsync(LoadContentAsyncWorker, DispatcherPriority.Background);
		}

		private void LoadContentAsyncWorker()
		{
			VerifyAccess();

			if (!this.LoadContentAsyncRequested)
			{
				return;
			}

			LoadContentAsyncRequested = false;

			LoadContent();
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			RichTextBox = GetTemplateChild("PART_TextControl".NlsNeutral()) as TextEditorRichTextBox;
			// Dirty changes inside the RichTextBox feed IsDirty, which in turn drives the save
			// command and the content lock.
			RichTextBox!.IsDirtyChanged += (s, e) => UpdateIsDirty();

			RichTextBox.AddHandler(Hyperlink.RequestNavigateEvent, new RequestNavigateEventHandler(ClickedOnLink));

			this.TextEditorViewModel.SetRichTextBox(RichTextBox);
			RichTextBox.Loaded += RichTextBox_Loaded;
			RichTextBox.SizeChanged += RichTextBox_SizeChanged;

			ParagraphControl = GetTemplateChild("PART_ParagraphNumberControl".NlsNeutral()) as ParagraphNumberControl;
			ParagraphControl!.Loaded += ParagraphControl_Loaded;

			// The template may be applied after Content was set; this load picks that content up.
			LoadContentAsync();
		}



		#endregion

		#region UpdateDocumentProperties ------------------------------------------------------------------

		private void UpdateIsDirty()
		{
			if (HasLoadedContent)
			{
				// Before content is loaded, the RichTextBox dirty state is ignored and IsDirty
				// stays false.
				IsDirty = RichTextBox!.IsDirty;
				UpdateHasContent();
			}
			else
			{
				IsDirty = false;
			}
		}

		private void UpdateHasContent()
		{
			// HasContent is switched on only when it was off, and switched off only when all
			// blocks are gone. Ordinary edits between those states do not re-read the whole text.
			if (!HasLoadedContent || RichTextBox?.Document == null)
			{
				HasContent = false;
			}
			else if (!HasContent)
			{
				// just change document to have content - only flagged when having no content before
				var textRange = new TextRange(RichTextBox.Document.ContentStart, RichTextBox.Document.ContentEnd);
				HasContent = !string.IsNullOrWhiteSpace(textRange.Text);
			}
			else if (RichTextBox.Document.Blocks.Count == 0)
			{
				// When already having content and all block removed, e.g. by selecting all and pressing DEL.
				// Case 1: Having anything after the last block or...
				//         in this case no paragraph update takes place and a new block must be added by hand to provide the end marker
				//         In this case we need an update of the paragraph numbering control
				// Case 2: The last block is removed. In this case the Document.Blocks could have no element and all check imply that it has still content

				HasContent = false;
			}

			if (HasParagraphNumbers)
			{
				RequestParagraphUpdate();
			}
		}

		private void ParagraphUpdateTimer_Tick(object? sender, EventArgs e)
		{
			// Stopping the timer makes each request fire once. ContextIdle lets the numbers be
			// measured after layout has settled.
			_paragraphUpdateTimer.Stop();
			_paragraphUpdatePending = false;

			Dispatcher.InvokeAsync(UpdateParagraphNumbersWorker, DispatcherPriority.ContextIdle);
		}

		private void RequestParagraphUpdate()
		{
			if (!HasParagraphNumbers || RichTextBox == null || !RichTextBox.IsLoaded)
			{
				return;
			}

			// Restarting on every request debounces updates: numbers are recomputed 400 ms after
			// the last scroll, resize or edit.
			if (_paragraphUpdatePending)
			{
				_paragraphUpdateTimer.Stop();
			}

			_paragraphUpdatePending = true;
			_paragraphUpdateTimer.Start();
		}

		#endregion

		#region Content Event Handling ---------------------------------------------------------

		private void RegisterContentEvents(TextEditorContent content)
		{
			// Removing before adding keeps a single subscription when the same content is
			// registered repeatedly. Removing an absent handler does nothing.
			content.AffectedByUndoOrRedo -= Content_AffectedByUndoOrRedo;
			content.Changed -= Content_Changed;

			content.AffectedByUndoOrRedo += Content_AffectedByUndoOrRedo;
			content.Changed += Content_Changed;
		}

		private void Content_Changed(object? sender, TextEditorContent.ChangedEventArgs e)
		{
			var content = e.GetContent();

			// Detect a content change that originates from our own save. Applying it as a
			// full reload would rebuild the editor and clear caret/selection.
			// Holding the new content identity lets LoadContent
			// take the lightweight refresh path instead.
			SelfSavedMediumId = IsSaving
				&& content != null
				&& content.ContentEquals(RichTextBox?.Tag as TextEditorContent)
				? content.Medium?.Id ?? Guid.Empty
				: Guid.Empty;

			// Setting Content runs ContentChanged, which disposes the previous Content and
			// schedules a load. The marker set above decides whether that load becomes a
			// lightweight refresh or a full rebuild.
			Content = content;
		}

		private void Content_AffectedByUndoOrRedo(object? sender, EventArgs e)
		{
			// this will lead to a re-evaluation of the Content binding, hence update the editor control
			Content = null;
			// Raised after Content has been cleared, so listeners see the editor already detached
			// from the old content.
			AffectedByUndoOrRedo?.Invoke(this, e);
		}

		public event EventHandler? AffectedByUndoOrRedo;

		private void DisposeContent(TextEditorContent? content)
		{
			if (content == null)
			{
				return;
			}

			content.Dispose();
			// Unsubscribing stops the disposed content from calling back into this control.
			content.AffectedByUndoOrRedo -= Content_AffectedByUndoOrRedo;
			content.Changed -= Content_Changed;
		}

		#endregion

		#region EditCommand ---------------------------------------------------------------

		public GenericCommand EditCommand { get; private set; } = null!;

		private void CreateEditCommand()
		{
			EditCommand = new GenericCommand();
			EditCommand.CanExecute += EditCommand_CanExecute;
			EditCommand.Execute += EditCommand_Execute;
		}

		private void UpdateEditCommand()
		{
			EditCommand.OnCanExecuteChanged();
		}

		private void EditCommand_CanExecute(object? sender, GenericCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = HasLoadedContent;
		}

		private void EditCommand_Execute(object? sender, GenericCommand.ExecuteEventArgs e)
		{
			if (!HasLoadedContent)
			{
				return;
			}

			// If the content is clean, or the save returned false, the full editor opens
			// immediately.
			if (IsDirty && SaveContents(false, false))
			{
				// wait with the edit request until the save request has been processed, since the save gets processed asynchronously...
				OpenFullEditorRequested = true;
				return;
			}

			OpenFullEditor();
		}

		private bool OpenFullEditorRequested;

		private void OpenFullEditor()
		{
			// The flag is cleared first so a later LoadContent does not open the editor a second
			// time.
			OpenFullEditorRequested = false;

			if (!HasLoadedContent)
			{
				return;
			}

			// Passes the content shown in the editor (the Tag), which can differ from Content.
			RequestOpenFullEditor?.Invoke(this, new RequestOpenFullEditorEventArgs((TextEditorContent)RichTextBox!.Tag));
		}

		public event EventHandler<RequestOpenFullEditorEventArgs>? RequestOpenFullEditor;

		#endregion

		#region TextEditorCoordinator ITextEditorControl Methods ----------------------------------------

		bool IEquatable<ITextEditorControl>.Equals(ITextEditorControl? other)
		{
			return ReferenceEquals(this, other);
		}

		void ITextEditorControl.ContentLocked(TextEditorContent content, ITextEditorControl lockingControl)
		{
			// A lock taken by this control never write-protects itself.
			if (ReferenceEquals(lockingControl, this))
			{
				return;
			}

			IsWriteProptected = true;
		}

		void ITextEditorControl.ContentUnlocked(TextEditorContent content, ITextEditorControl lockingControl)
		{
			// Any unlock lifts write protection, whichever control had taken the lock.
			IsWriteProptected = false;
		}

		#endregion

		#region IsWriteProtected Methods ---------------------------------------------------------------

		private static readonly Uri PlaceboBase;

		// Note: Copy to TextualAnalysisView and TextEditorControl
		private void ClickedOnLink(object sender, RequestNavigateEventArgs e)
		{
			if (e.Handled)
			{
				return;
			}

			Uri uri = e.Uri;
			if (e.Uri is null)
			{
				return;
			}

			if (uri.OriginalString.StartsWith("#", StringComparison.Ordinal))
			{
				// not absolute link - either a fragment link, style link or found node
				if (!uri.IsAbsoluteUri)
				{
					// Uri.Fragment is only available on absolute URIs, so a relative "#name" link
					// is first resolved against PlaceboBase.
					uri = new Uri(PlaceboBase, uri);
				}

				string fragment = uri.Fragment;
				if (!string.IsNullOrEmpty(fragment))
				{
					// Strips the leading '#' so the remainder can be matched against element
					// names.
					fragment = fragment.Substring("#".Length);
				}

				if (!string.IsNullOrEmpty(fragment))
				{
					// FindLogicalNode matches by element Name. If nothing matches, the event stays
					// unhandled and other handlers may still act on it.
					DependencyObject targetElement = LogicalTreeHelper.FindLogicalNode(RichTextBox!, fragment);
					if (targetElement != null)
					{
						BringIntoView(targetElement);
						e.Handled = true;
						return;
					}
				}
			}
			else
			{
				// Links that fail HyperlinkUrl.IsSafe are left unhandled and are not opened here.
				if (!HyperlinkUrl.IsSafe(uri))
				{
					return;
				}

				string url = uri.AbsoluteUri;
				if (string.IsNullOrWhiteSpace(url))
				{
					return;
				}

				if (uri.IsDeepLink())
				{
					// A quotation deep-link inside an analysis/memo
					// editor. Resolve it against the open project and navigate — simply launching the
					// shell with the URI would show "file type not supported".
					OpenQuotationLinkEventArgs args = new OpenQuotationLinkEventArgs(url);
					OpenQuotationLink?.Invoke(this, args);
				}
				else
				{
					// Open any other (http/https, file) hyperlink with the user's default app — a browser
					// for web links.
					StartExternalApplication.OpenFileOrUrl(url, "open".NlsNeutral());
				}

				e.Handled = true;
				return;
			}
		}

		static void BringIntoView(DependencyObject elem)
		{
			if (elem is FrameworkElement feElem)
			{
				feElem.BringIntoView();
			}
			else if (elem is FrameworkContentElement fceElem)
			{
				fceElem.BringIntoView();
			}
		}

		#endregion

		#region Save -------------------------------------------------------------------------------------

		/// <summary>
		/// True while this control is currently saving its content (reentrancy / stale-load guard).
		/// </summary>
		private bool IsSaving;

		/// <summary>
		/// Set when a load of the current content was requested while a save was in progress,
		/// so that the content is reloaded once the save has completed.
		/// </summary>
		private bool LoadRequestedDuringSave;

		/// <summary>
		/// DispatcherTimers that throttles saving to a gap of 500ms between changes to the content of the editing control,
		/// so that the simultaneous change of the text selection fallows the content change at once and not after
		/// waiting until the delayed save has finished.
		/// </summary>
		private DispatcherTimer SaveDocumentTimer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(500) };

		/// <summary>
		/// DispatcherTimer that auto-saves the document after a longer inactivity period.
		/// </summary>
		private DispatcherTimer AutoSaveTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(90) };

		/// <summary>
		/// routed command
		/// Save the contents to the model
		/// </summary>
		public GenericCommand<bool> SaveCommand { get; private set; } = null!;

		private void CreateSaveCommand()
		{
			SaveCommand = new GenericCommand<bool>();
			SaveCommand.CanExecute += SaveCommand_CanExecute;
			SaveCommand.Execute += SaveCommand_Execute;
		}

		private void UpdateSaveCommand()
		{
			// Ties the coordinator lock to the dirty state: dirty loaded content is locked for
			// other editors and the library is flagged as changed, otherwise it is unlocked.
			SaveCommand.OnCanExecuteChanged();

			var content = RichTextBox?.Tag as TextEditorContent;
			if (content != null)
			{
				if (HasLoadedContent && IsDirty)
				{
					TextEditorCoordinator.FromSession(content.Session).LockContent(this, content);
					content.Session?.CurrentLibrary?.SetHadChanged();
				}
				else
				{
					TextEditorCoordinator.FromSession(content.Session).UnlockContent(this, content);
				}
			}
		}

		private void SaveCommand_CanExecute(object? sender, GenericCommand<bool>.CanExecuteEventArgs e)
		{
			e.CanExecute = HasLoadedContent && IsDirty;
		}

		private void SaveCommand_Execute(object? sender, GenericCommand<bool>.ExecuteEventArgs e)
		{
			SaveContents(false, true, e.Parameter);
		}

		/// <summary>
		/// Saves the contents in the RichTextBox to the model.
		/// </summary>
		/// <param name="isClosing">Indicator that the content is closing and should keep it's read only state</param>
		/// <param name="canCancel">Indicates that the saving process can be cancelled</param>
		/// <param name="alwaysSave">always save even if unchanged</param>
		/// <returns>true if saved</returns>
		/// <remarks>Saving is considered exceptional.
		/// In this perspective only unsaved original content is considered dirty content.
		/// Any other update of the TextEditorContent is considered affected content and will not be saved e.g. after undo/redo.
		/// </remarks>
		private bool SaveContents(bool isClosing, bool canCancel, bool alwaysSave = false)
		{
			// Stops the debounce timer first, so a pending tick cannot start a second save right
			// after this one.
			StopSavingDocument();

			// unbinding while we are still in progress on the old content is bad
			VerifyAccess();

			// prevent reentrance of saving e.g. by UpdateIsDirty
			if (IsSaving)
			{
				// A reentrant call reports "not saved", so a cancellable host save request that
				// arrives during a save is cancelled.
				return false;
			}

			// Refreshes IsDirty from the RichTextBox before deciding whether anything needs
			// saving.
			UpdateIsDirty();
			if (!HasLoadedContent || (!IsDirty && !alwaysSave))
			{
				// Nothing to save counts as success; callers only cancel on false.
				return true;
			}

			IsSaving = true;
			try
			{
				FlowDocument? flowDocument = RichTextBox?.Document;
				if (flowDocument == null)
				{
					return true; // No error, but there is really no sense in trying to save anything
				}

				// Captured before saving so a later full reload can put the caret and scroll
				// position back.
				SavePositions();

				TextEditorContent content = (TextEditorContent)RichTextBox!.Tag;
				// Captured before the flags are cleared below, because the save function still
				// needs the pre-save dirty state.
				bool isDirty = IsDirty;

				EditTextService.SaveContentsDelegate? saveFunction = null;

				// Content affected by undo or redo is not offered to RequestSaveContents, so no
				// save function runs. The dirty flags and undo state are still cleared below.
				if (!content.WasAffectedByUndoOrRedo)
				{
					RequestSaveContentsEventArgs args = new RequestSaveContentsEventArgs(content, isClosing, canCancel, isDirty);
					RequestSaveContents?.Invoke(this, args);

					if (args.SaveResponse.CancelSave)
					{
						return false;
					}

					saveFunction = args.SaveResponse.SaveFunction;
				}

				if (saveFunction != null)
				{
					// The editor is read-only while the FlowDocument is converted, so no edit can
					// land mid-conversion. The finally block restores the previous state even if
					// the save function throws.
					bool isReadOnly = RichTextBox!.IsReadOnly;
					RichTextBox.IsReadOnly = true;
					try
					{
						FlowDocumentSource flowDocumentSource = new FlowDocumentSource(flowDocument, RichTextBox.FontFamily, VisualTreeHelper.GetDpi(RichTextBox).PixelsPerDip);
						Log.Debug("Converting (RichEdit) FlowDocument to AText");
						ITextContents textContents = SourceBasedTextContents.FromThreadBoundSource(flowDocumentSource);

						// Cleared before the save function runs. IsSaving is still true here,
						// which Content_Changed uses to recognise a change raised by this save as
						// its own echo.
						RichTextBox.IsDirty = false;
						RichTextBox.ClearUndoState();
						IsDirty = false;

						Log.Debug(() => $"Saving text contents using {saveFunction}");
						saveFunction(content, textContents, isDirty);
					}
					finally
					{
						RichTextBox.IsReadOnly = isReadOnly;
					}
				}

				// Also reached when no save function ran, so the editor always ends up clean and
				// without undo history after this point.
				RichTextBox!.IsDirty = false;
				RichTextBox.ClearUndoState();
				IsDirty = false;

				// Releases the lock taken in UpdateSaveCommand while the content was dirty.
				TextEditorCoordinator.FromSession(content.Session).UnlockContent(this, content);

				UpdateEditCommand();
				UpdateSaveCommand();

				return true;
			}
			finally
			{
				// Cleared before the deferred-load check so that the load dispatched below is not
				// deferred again by LoadContent's IsSaving test.
				IsSaving = false;

				// A load of the (updated) content was requested while we were saving.
				// Reload now, so that the content reflects the saved state.
				// Dispatched async to unwind any in-flight binding updates.
				if (LoadRequestedDuringSave)
				{
					LoadRequestedDuringSave = false;

					// If this request was our own save echo, take the lightweight refresh path
					// instead of a full reload — the reload rebuild would clear the
					// caret/selection.
					TextEditorContent? pending = Content;
					if (SelfSavedMediumId != Guid.Empty
						&& pending?.Medium != null
						&& pending.Medium.Id == SelfSavedMediumId
						&& pending.ContentEquals(RichTextBox?.Tag as TextEditorContent))
					{
						Log.Debug("SaveContents: applying self-saved content via lightweight refresh (in-save path)");
						RefreshAfterSelfSave();
					}
					else
					{
						if (SavedPositionInfo != null)
						{
							// Gives the saved positions the id of the content that the deferred
							// load will record as LoadedMediumId, so they can be restored onto it.
							SavedPositionInfo.MediumId = Content?.Medium?.Id ?? Guid.Empty;
						}

						// Dispatched rather than called directly, so the load runs after the
						// save's call stack has unwound.
						Dispatcher.InvokeAsync(LoadContent);
					}
				}
			}
		}

		/// <summary>
		/// Applies the content this control just saved without performing a full reload
		/// (which would rebuild the editor from scratch, clearing the caret/selection).
		///
		/// The RichTextBox already holds exactly what was written, so
		/// the FlowDocument itself needs no change. We only promote the new content
		/// to the editor's tracked content and re-register it with the coordinator,
		/// and clear the pending-self-save marker.
		/// </summary>
		private void RefreshAfterSelfSave()
		{
			// Cleared before the null checks, so an early return never leaves a stale self-save
			// marker behind.
			SelfSavedMediumId = Guid.Empty;

			var content = Content;
			if (RichTextBox == null || content == null)
			{
				return;
			}

			// The FlowDocument already matches what was saved; only the tracked content object is
			// swapped in.
			if (!ReferenceEquals(RichTextBox.Tag, content))
			{
				DisposeContent(RichTextBox.Tag as TextEditorContent);
			}
			RichTextBox.Tag = content;
			LoadedMediumId = content.Medium?.Id ?? Guid.Empty;

			RegisterContentEvents(content);
			var coordinator = TextEditorCoordinator.FromSession(content.Session);
			// Unregistering before registering keeps a single coordinator entry for this control.
			coordinator.UnregisterContent(this);
			coordinator.RegisterContent(this, content);

			// No reload happens on this path, so the caret never moved and the positions captured
			// by the save are discarded.
			ResetSavedPositions();

			if (OpenFullEditorRequested)
			{
				OpenFullEditor();
			}
		}

		public event EventHandler<RequestSaveContentsEventArgs>? RequestSaveContents;

		/// <summary>
		/// Enables the auto save mechanism to no longer save exceptionally.
		/// </summary>
		public void StartAutoSave()
		{
			// The IsEnabled check prevents the tick handler from being attached twice.
			if (!AutoSaveTimer.IsEnabled)
			{
				AutoSaveTimer.Tick += AutoSaveTimer_Tick;
				AutoSaveTimer.Start();
			}
		}

		/// <summary>
		/// Disables the auto save mechanism. Exceptional saving is needed from now on.
		/// </summary>
		public void StopAutoSave()
		{
			if (AutoSaveTimer.IsEnabled)
			{
				AutoSaveTimer.Tick -= AutoSaveTimer_Tick;
				AutoSaveTimer.Stop();
			}
		}

		bool SaveDocumentPending;
		public void StartSavingDocument()
		{
			// Only dirty content schedules a save. A call while one is pending does not restart
			// the timer, so the save runs 500 ms after the first call.
			if (!IsDirty || SaveDocumentPending)
			{
				return;
			}

			SaveDocumentPending = true;

			// The handler is attached per scheduled save and detached again in StopSavingDocument.
			SaveDocumentTimer.Tick += SaveTimer_Tick;
			SaveDocumentTimer.Start();
		}

		private void StopSavingDocument()
		{
			if (!SaveDocumentPending)
			{
				return;
			}

			SaveDocumentTimer.Stop();
			SaveDocumentTimer.Tick -= SaveTimer_Tick;
			SaveDocumentPending = false;
		}

		private void SaveTimer_Tick(object? sender, EventArgs e)
		{
			// cannot be cancelled, but automatically saved
			SaveContents(false, false);
		}

		public void FlushPendingSave()
		{
			if (!SaveDocumentPending)
			{
				return;
			}

			// Synchronously persist the debounced edits using the normal save path
			// (no cancellable save request), which also cancels the pending save.
			SaveContents(false, false);
		}

		private void AutoSaveTimer_Tick(object? sender, EventArgs e)
		{
			if (IsDirty)
			{
				Log.Debug($"AutoSaveTimer_Tick - document is dirty, starting saving (async)");
				// The 90 s timer only schedules the 500 ms save rather than saving inline.
				Dispatcher.InvokeAsync(() =>
				{
					StartSavingDocument();
				});
			}
		}

		#endregion

		#region InsertQuotation ---------------------------------------------------------

		public GenericCommand<int> InsertQuotationCommand { get; private set; } = null!;

		private void CreateInsertQuotationCommand()
		{
			InsertQuotationCommand = new GenericCommand<int>();
			InsertQuotationCommand.CanExecute += InsertQuotationCommand_CanExecute;
			InsertQuotationCommand.Execute += InsertQuotationCommand_Execute;
		}

		void UpdateInsertQuotationCommand()
		{
			InsertQuotationCommand.OnCanExecuteChanged();
		}

		private void InsertQuotationCommand_CanExecute(object? sender, GenericCommand<int>.CanExecuteEventArgs e)
		{
			e.CanExecute = HasLoadedContent;
		}

		private void InsertQuotationCommand_Execute(object? sender, GenericCommand<int>.ExecuteEventArgs e)
		{
			// Non-positive parameters become 0, which inserts at the current selection.
			InsertQuotations(e.Parameter > 0 ? e.Parameter : 0);
		}

		void InsertQuotations(int paragraphNumber = 0)
		{
			if (!HasLoadedContent)
			{
				return;
			}

			VerifyAccess();

			if (paragraphNumber > 0)
			{
				// paragraphNumber is 1-based. A number past the last block moves the caret to
				// after the last block.
				if (RichTextBox!.Document.Blocks.Count >= paragraphNumber)
				{
					var block = RichTextBox.Document.Blocks.ElementAt(paragraphNumber - 1);
					var blockEnd = RichTextBox.Selection.Start.Paragraph!.GetBlock();
					var blockStart = RichTextBox.Selection.End.Paragraph!.GetBlock();

					// The caret moves to the start of the target block only when neither end of
					// the selection already lies in that block.
					if (block != null && block != blockEnd && block != blockStart)
					{
						RichTextBox.Selection.Select(block.ContentStart, block.ContentStart);
					}
				}
				else
				{
					var lastBlock = RichTextBox.Document.Blocks.LastBlock;

					if (lastBlock != null)
					{
						RichTextBox.Selection.Select(lastBlock.ElementEnd, lastBlock.ElementEnd);
					}
				}
			}

			string quotationRichText = EditMemoService.OnInsertQuotation(
				new EditTextService.InsertQuotationParameters(Session!, UiService!));

			if (!string.IsNullOrWhiteSpace(quotationRichText))
			{
				// The item is made active before the text is inserted.
				if (this.PrimaryItem != null && !this.PrimaryItem.IsActive)
				{
					this.PrimaryItem.MakeActive();
				}

				InsertRichText(RichTextBox!.Selection, quotationRichText);
			}
		}

		public void InsertRichText(TextSelection selection, string rtfQuotation)
		{
			// BeginChange and EndChange group the whole insertion into a single undo unit.
			RichTextBox_BeginUpdate();

			selection.ClearAllProperties();

			// Away from a line start, the selection is emptied and a paragraph break inserted, so
			// the quotation starts a paragraph of its own.
			if (!selection.Start.IsAtLineStartPosition)
			{
				if (!selection.IsEmpty)
				{
					selection.Text = string.Empty;
				}

				TextPointer p = selection.Start.InsertParagraphBreak();
				selection.Select(p, p);
			}

			// On .NET 8, Encoding.Default is UTF-8, so the RTF string is handed to the loader as
			// UTF-8 bytes.
			using (var stream = new MemoryStream(Encoding.Default.GetBytes(rtfQuotation)))
			{
				stream.Position = 0;

				selection.Load(stream, DataFormats.Rtf);
			}

			RichTextBox_EndUpdate();
		}

		public event EventHandler<OpenQuotationLinkEventArgs>? OpenQuotationLink;

		#endregion

		#region TextEditor Document Manipulation -------------------------------------------------

		public TextEditorViewModel TextEditorViewModel { get; }

		public void RichTextBox_BeginUpdate()
		{
			RichTextBox!.BeginChange();
		}

		public void RichTextBox_EndUpdate()
		{
			RichTextBox!.EndChange();
		}

		public TextSelection GetRichTextSelection(DragEventArgs e)
		{
			// With snapToText set to true, the nearest text position to the drop point is used.
			var dropTextPointer = RichTextBox!.GetPositionFromPoint(e.GetPosition(RichTextBox), true);
			RichTextBox.Selection.Select(dropTextPointer, dropTextPointer);
			return RichTextBox.Selection;
		}

		#endregion

		#region Static Helper Methods ---------------------------------------------------------

		private static FlowDocument GetFlowDocument(TextEditorContent content, FontFamily uiFont)
		{
			// A missing Medium or missing text source yields an empty document instead of an
			// error.
			if (content.Medium == null)
			{
				return FlowDocumentDestination.CreateEmptyDocument(uiFont);
			}

			ISource? textDocumentSource = content.Session.GetTextDocumentSource(content.Medium);
			if (textDocumentSource == null)
			{
				return FlowDocumentDestination.CreateEmptyDocument(uiFont);
			}

			FlowDocumentDestination target = new FlowDocumentDestination(uiFont);
			DocumentBuilder builder = new DocumentBuilder(target, "Untitled");
			textDocumentSource.Emit(builder);

			return target.Document;
		}

		#endregion

		#region ParagraphNumbering -------------------------------------------------------------

		private void ParagraphControl_Loaded(object sender, RoutedEventArgs e)
		{
			ParagraphScrollViewer = ((ParagraphNumberControl)sender).GetChildOfType<ScrollViewer>();
		}

		private void RichTextBox_Loaded(object sender, RoutedEventArgs e)
		{
			RichTextScrollViewer = RichTextBox!.GetChildOfType<ScrollViewer>();
			if (RichTextScrollViewer != null)
			{
				RichTextScrollViewer.ScrollChanged += RichTextScrollViewer_ScrollChanged;
			}
		}

		private void RichTextScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// The number panel follows the text extent and vertical offset, so both lists scroll
			// in step.
			ParagraphControl!.SetItemsPanelHeight(e.ExtentHeight );

			ParagraphScrollViewer?.ScrollToVerticalOffset(e.VerticalOffset);

			if (HasParagraphNumbers)
			{
				RequestParagraphUpdate();
			}
		}

		private void RichTextBox_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (HasParagraphNumbers)
			{
				RequestParagraphUpdate();
			}
		}

		/// <summary>
		/// Backward-compatible entry point, redirected to the debounced
		/// <see cref="RequestParagraphUpdate"/>.
		/// </summary>
		private void UpdateParagraphNumbers()
		{
			RequestParagraphUpdate();
		}

		private void UpdateParagraphNumbersWorker()
		{
			VerifyAccess();

			if (!RichTextBox!.IsLoaded)
			{
				return;
			}

			if (ParagraphControl == null)
			{
				return;
			}

			if (RichTextScrollViewer == null)
			{
				RichTextScrollViewer = RichTextBox!.GetChildOfType<ScrollViewer>();
			}

			// Runs once. It raises the bottom margin to at least 15, matching the 15-unit trailing
			// entry added below; for example a bottom of 8 becomes 15, while 20 is kept.
			if (RichTextScrollViewer?.Content is FrameworkElement contentElement && !_bottomMarginInitialized)
			{
				var margin = contentElement.Margin;
				if (margin.Bottom < 15)
				{
					contentElement.Margin = new Thickness(margin.Left, margin.Top, margin.Right, 15);
				}

				_bottomMarginInitialized = true;
			}

			FlowDocument? doc = RichTextBox.Document;
			if (doc?.Blocks == null || doc.Blocks.Count == 0)
			{
				ParagraphControl.ItemsSource = null;
				return;
			}

			// Adding the vertical offset converts the viewport-relative character rectangles into
			// document coordinates.
			var verticalOffset = RichTextBox.VerticalOffset;

			var paragraphInfos = new System.Collections.ObjectModel.ObservableCollection<ParagraphInfo>();
			var paragraphId = 0;
			double paragraphBottom = 0;
			foreach (Block block in doc.Blocks)
			{
				Rect start = block.ElementStart.GetCharacterRect(LogicalDirection.Forward);
				Rect end = block.ElementEnd.GetCharacterRect(LogicalDirection.Backward);

				// Blocks with no measured rectangle are skipped and get no number, so numbers
				// count only measured blocks.
				if (!start.IsEmpty || !end.IsEmpty)
				{
					double top = start.Top + verticalOffset;
					double bottom = end.Bottom + verticalOffset;
					paragraphBottom = bottom;

					// prefer the next block's top when it differs from this block's bottom; 
					// otherwise trailing blank rows (RTF paragraphs with their own line height) overstate the last line.
					if (block.NextBlock != null)
					{
						Rect nextStart = block.NextBlock.ElementStart.GetCharacterRect(LogicalDirection.Forward);
						if (!nextStart.IsEmpty)
						{
							double nextTop = nextStart.Top + verticalOffset;
							// Example: a block spanning 0–18 followed by a block starting at 24 is
							// recorded as paragraph 1 spanning 0–24.
							if (!nextTop.Equals(bottom))
							{
								paragraphBottom = nextTop;
							}
						}
					}

					paragraphInfos.Add(new ParagraphInfo(paragraphId + 1, top, paragraphBottom));
					paragraphId++;
				}
			}

			// A trailing entry numbered one past the last paragraph spans 15 units below it. With
			// no measured blocks it is (1, 0, 15).
			paragraphInfos.Add(new ParagraphInfo(paragraphId + 1, paragraphBottom, paragraphBottom + 15));

			ParagraphControl.ItemsSource = paragraphInfos;
		}

		#endregion
	}
}
