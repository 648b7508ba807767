/*
 * Hosts a TextEditorControl found in the control template and forwards its requests to subclasses,
 * which supply content, open the full editor and save. OnApplyTemplate binds to the
 * PART_TextEditor part, and each later template application first flushes and unhooks the previous
 * editor. It then calls SetContent, which runs again whenever the editor's Session changes. A
 * change to the editor's Content refreshes DescriptionSubtitle. A save starts when keyboard focus
 * leaves the control. Quotation links and cut/copy/paste state are routed through the editor's
 * session, which is cast to ProjectSession.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI.Services.DeepLinks;
using RENVETIX.ElsaTia.UI.Services.TextEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static RENVETIX.ElsaTia.UI.Controls.TextEditor.TextEditorControl;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor
{
	public abstract class EmbeddedTextEditorControl : Control
	{

		/// <summary>
		/// Set only by OnApplyTemplate, so it stays null until the template has been applied;
		/// UpdateCutCopyPasteCommands dereferences it without a check.
		/// </summary>
		protected TextEditorControl TextEditor { get; private set; }

		public static readonly DependencyProperty NoContentMessageProperty =
			DependencyProperty.Register(
				nameof(NoContentMessage), typeof(UiString), typeof(EmbeddedTextEditorControl),
				new PropertyMetadata(UiString.Null)
			);
		public UiString NoContentMessage
		{
			get => (UiString)GetValue(NoContentMessageProperty);
			set => SetValue(NoContentMessageProperty, value);
		}

		public static readonly DependencyProperty NoSelectionMessageProperty =
			DependencyProperty.Register(
				nameof(NoSelectionMessage), typeof(UiString), typeof(EmbeddedTextEditorControl),
				new PropertyMetadata(UiString.Null)
			);
		public UiString NoSelectionMessage
		{
			get => (UiString)GetValue(NoSelectionMessageProperty);
			set => SetValue(NoSelectionMessageProperty, value);
		}

		public static readonly DependencyProperty DescriptionTitleProperty =
			DependencyProperty.Register(
				nameof(DescriptionTitle), typeof(UiString), typeof(EmbeddedTextEditorControl),
				new PropertyMetadata(UiString.Null)
			);
		public UiString DescriptionTitle
		{
			get => (UiString)GetValue(DescriptionTitleProperty);
			set => SetValue(DescriptionTitleProperty, value);
		}

		public static readonly DependencyProperty DescriptionSubtitleProperty =
			DependencyProperty.Register(
				nameof(DescriptionSubtitle), typeof(UiString), typeof(EmbeddedTextEditorControl),
				new PropertyMetadata(UiString.Null)
			);
		public UiString DescriptionSubtitle
		{
			get => (UiString)GetValue(DescriptionSubtitleProperty);
			set => SetValue(DescriptionSubtitleProperty, value);
		}

		public static readonly DependencyProperty ReadonlyModeProperty =
			DependencyProperty.Register(
				nameof(ReadonlyMode), typeof(bool), typeof(EmbeddedTextEditorControl),
				new PropertyMetadata(false)
			);
		public bool ReadonlyMode
		{
			get => (bool)GetValue(ReadonlyModeProperty);
			set => SetValue(ReadonlyModeProperty, value);
		}

		static EmbeddedTextEditorControl()
		{
			// Makes the control look up its default style under its own type key rather than the
			// Control default.
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(EmbeddedTextEditorControl),
				new FrameworkPropertyMetadata(typeof(EmbeddedTextEditorControl))
			);
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// On a repeated template application, the old editor's pending save is flushed and its
			// handlers are removed before the field is replaced, so the old instance no longer
			// raises events into this control.
			if (TextEditor != null)
			{
				TextEditor.FlushPendingSave();
				TextEditor.RequestOpenFullEditor -= OnRequestOpenFullEditor;
				TextEditor.RequestSaveContents -= OnRequestSaveContents;
				TextEditor.OpenQuotationLink -= TextEditor_OpenQuotationLink;
				TextEditor.PropertyChanged -= OnTextEditorPropertyChanged;
			}

			// Requires the template to contain an element named PART_TextEditor of type
			// TextEditorControl; the cast throws for any other type.
			TextEditor = (TextEditorControl)GetTemplateChild("PART_TextEditor");
			TextEditor.RequestOpenFullEditor += OnRequestOpenFullEditor;
			TextEditor.RequestSaveContents += OnRequestSaveContents;
			TextEditor.OpenQuotationLink += TextEditor_OpenQuotationLink;
			TextEditor.PropertyChanged += OnTextEditorPropertyChanged;
			// The button visibility is copied into the view model only here, so a later change to
			// IsAllButtonsVisible does not reach an editor that is already bound.
			TextEditor.TextEditorViewModel.IsAllButtonsVisible = IsAllButtonsVisible;
			TextEditor.TextEditorViewModel.InitializeColorCommandDefaults();

			// Subclasses fill the newly bound editor; by this point TextEditor is set and its
			// events are wired.
			SetContent();
		}

		private void OnTextEditorPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// A new session means the editor's content must be rebuilt, while a content change
			// only refreshes the subtitle shown above it.
			if (e.PropertyName == nameof(TextEditor.Session))
			{
				SetContent();
			}
			else if (e.PropertyName == nameof(TextEditor.Content))
			{
				ContentChanged();
			}
		}

		private void ContentChanged()
		{
			// Falls back to UiString.Null when there is no editor or no content, clearing the
			// subtitle.
			DescriptionSubtitle = TextEditor?.Content?.DescriptionSubtitle ?? UiString.Null;
		}

		public static readonly DependencyProperty IsAllButtonsVisibleProperty =
			DependencyProperty.Register(
				nameof(IsAllButtonsVisible), typeof(bool), typeof(EmbeddedTextEditorControl),
				new PropertyMetadata(true)
			);
		public bool IsAllButtonsVisible
		{
			get => (bool)GetValue(IsAllButtonsVisibleProperty);
			set => SetValue(IsAllButtonsVisibleProperty, value);
		}

		protected abstract void SetContent();

		void OnRequestOpenFullEditor(object sender, RequestOpenFullEditorEventArgs e)
		{
			OpenFullEditorOverride(e.Content);
		}
		protected abstract void OpenFullEditorOverride(TextEditorContent content);

		void OnRequestSaveContents(object sender, RequestSaveContentsEventArgs e)
		{
			// The subclass save routine is handed to the editor as a Save response; the editor
			// decides when to call it with the content, the text and the dirty flag.
			e.SaveResponse = EditTextService.RequestSaveResponse.Save(SaveContentsOverride);
		}
		protected abstract void SaveContentsOverride(TextEditorContent content, ITextContents textContents, bool isDirty);

		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);

			// Only the loss of keyboard focus matters here; gaining focus changes nothing.
			if ((bool)e.NewValue) return;

			FrameworkElement focus = Keyboard.FocusedElement as FrameworkElement;
			// Focus can move to an element outside this control whose DataContext is this editor's
			// own view model, so that case still counts as editing and no save starts.
			if (focus != null
				&& focus.DataContext is TextEditorViewModel vm
				&& vm.Owner == TextEditor)
			{
				return;
			}

			// In every other case focus has truly left the editor, so saving begins.
			TextEditor?.StartSavingDocument();
		}

		private void TextEditor_OpenQuotationLink(object sender, OpenQuotationLinkEventArgs e)
		{
			// The link opens through the session's deep-link service, and the call is marked as
			// not mouse-initiated.
			DefaultDeepLinkActionService.Execute(
				(ProjectSession)TextEditor.Session,
				new DefaultDeepLinkActionService.Parameters
				{
					URL = e.URL,
					UiService = TextEditor.UiService,
					WasMouseInitiated = false
				}
			);
		}

		/// <summary>
		/// Lets the session's cut/copy/paste manager refresh this editor's Cut, Copy and Paste
		/// commands and its context menu entries for the given source; it does nothing without a
		/// session or a manager.
		/// </summary>
		public void UpdateCutCopyPasteCommands(object source)
		{
			if (TextEditor.Session != null)
			{
				CutCopyPasteCommandManager ccpMgr = ((ProjectSession)TextEditor.Session).CutCopyPasteManager;
				if (ccpMgr != null)
				{
					TextEditorViewModel textEditorViewModel = TextEditor.TextEditorViewModel;
					ccpMgr.UpdateCommands(
						source,
						textEditorViewModel.CutCommand,
						textEditorViewModel.CopyCommand,
						textEditorViewModel.PasteCommand,
						textEditorViewModel.ContextMenuItems
					);
				}
			}
		}

	}
}
