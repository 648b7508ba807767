// Stand-in for the WPF rich-text control (DevExpress.Xpf.RichEdit): RichEditControl, a plain WPF
// control over an inner control (document model, document, layout and services), with the
// properties, events and dependency properties that the desktop program uses; its views, options,
// command provider and popup menu arguments. Drawing is plain: the control paints nothing of its own.
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Layout;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Mouse;

namespace DevExpress.Xpf.RichEdit
{
	/// <summary>A view of the control: its zoom and padding.</summary>
	public class RichEditView
	{
		/// <summary>The zoom factor (1 is 100 %).</summary>
		public float ZoomFactor { get; set; } = 1f;

		/// <summary>Whether the colours follow the theme.</summary>
		public bool AdjustColorsToSkins { get; set; }

		/// <summary>The space around the text.</summary>
		public DevExpress.Portable.PortablePadding Padding { get; set; }

		internal RichEditControl Control { get; set; }

		/// <summary>The position of the layout under <paramref name="point"/> (page 0, the point itself).</summary>
		public DocumentLayoutPosition GetDocumentLayoutPosition(System.Drawing.Point point) => new DocumentLayoutPosition(0, point);
	}

	/// <summary>A position in the layout: the page and the point on it.</summary>
	public class DocumentLayoutPosition
	{
		/// <summary>Makes the position.</summary>
		public DocumentLayoutPosition(int pageIndex, System.Drawing.Point point)
		{
			PageIndex = pageIndex;
			Point = point;
		}

		/// <summary>The page.</summary>
		public int PageIndex { get; }

		/// <summary>The point on the page.</summary>
		public System.Drawing.Point Point { get; }

		/// <summary>The point on the page (the same as <see cref="Point"/>).</summary>
		public System.Drawing.Point Position => Point;
	}

	/// <summary>The views of the control.</summary>
	public class RichEditViewRepository
	{
		/// <summary>The simple view (text without pages).</summary>
		public RichEditView SimpleView { get; } = new RichEditView();

		/// <summary>The print layout view.</summary>
		public RichEditView PrintLayoutView { get; } = new RichEditView();
	}

	/// <summary>Which editing operations the control offers.</summary>
	public class DXRichEditBehaviorOptions
	{
		/// <summary>Cutting.</summary>
		public DocumentCapability Cut { get; set; }
		/// <summary>Pasting.</summary>
		public DocumentCapability Paste { get; set; }
		/// <summary>Copying.</summary>
		public DocumentCapability Copy { get; set; }
		/// <summary>Dragging.</summary>
		public DocumentCapability Drag { get; set; }
		/// <summary>Dropping.</summary>
		public DocumentCapability Drop { get; set; }
	}

	/// <summary>How hyperlinks are followed.</summary>
	public class DXRichEditHyperlinkOptions
	{
		/// <summary>The keys to hold while clicking a hyperlink.</summary>
		public System.Windows.Forms.Keys ModifierKeys { get; set; } = System.Windows.Forms.Keys.Control;

		/// <summary>Whether hyperlinks show a tool tip.</summary>
		public bool ShowToolTip { get; set; } = true;
	}

	/// <summary>Which clipboard formats the control uses.</summary>
	public class DXRichEditClipboardFormatOptions
	{
		/// <summary>Whether plain text is used.</summary>
		public RichEditClipboardMode PlainText { get; set; }
		/// <summary>Whether RTF is used.</summary>
		public RichEditClipboardMode Rtf { get; set; }
		/// <summary>Whether HTML is used.</summary>
		public RichEditClipboardMode Html { get; set; }
	}

	/// <summary>The arguments of the event raised before the control's popup menu shows.</summary>
	public class PopupMenuShowingEventArgs : EventArgs
	{
		/// <summary>The menu to show; a handler sets null to show none.</summary>
		public object Menu { get; set; }
	}

	/// <summary>
	/// The rich-text control: a plain WPF control over an inner control, which holds the document
	/// model and document. The scroll values are dependency properties in twips.
	/// </summary>
	public class RichEditControl : Control, IRichEditControl, IInnerRichEditControlOwner, DevExpress.Office.Internal.IOfficeFontSizeProvider
	{
		/// <summary>Identifies <see cref="VerticalScrollValue"/>.</summary>
		public static readonly DependencyProperty VerticalScrollValueProperty =
			DependencyProperty.Register(nameof(VerticalScrollValue), typeof(long), typeof(RichEditControl), new FrameworkPropertyMetadata(0L));

		/// <summary>Identifies <see cref="HorizontalScrollValue"/>.</summary>
		public static readonly DependencyProperty HorizontalScrollValueProperty =
			DependencyProperty.Register(nameof(HorizontalScrollValue), typeof(long), typeof(RichEditControl), new FrameworkPropertyMetadata(0L));

		/// <summary>Identifies <see cref="ReadOnly"/>.</summary>
		public static readonly DependencyProperty ReadOnlyProperty =
			DependencyProperty.Register(nameof(ReadOnly), typeof(bool), typeof(RichEditControl), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies <see cref="ShowCaretInReadOnly"/>.</summary>
		public static readonly DependencyProperty ShowCaretInReadOnlyProperty =
			DependencyProperty.Register(nameof(ShowCaretInReadOnly), typeof(bool), typeof(RichEditControl), new FrameworkPropertyMetadata(false));

		private InnerRichEditControl innerControl;
		private readonly ServiceContainer services = new ServiceContainer();
		private DocumentLayout documentLayout;
		private RichEditMouseHandler mouseHandler;

		/// <summary>Makes an empty control.</summary>
		public RichEditControl()
		{
			Views = new RichEditViewRepository();
			Views.SimpleView.Control = this;
			Views.PrintLayoutView.Control = this;
			ActiveView = Views.SimpleView;
			CommandProvider = new CommandProvider(this);
			services.ReplaceService<DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService>(new DevExpress.XtraRichEdit.Services.RichEditCommandFactoryService(this));
			services.ReplaceService<DevExpress.Services.IKeyboardHandlerService>(new KeyboardHandlerService());
		}

		/// <summary>The control's own keyboard handler: the keys reach the control as WPF key events, so it adds nothing.</summary>
		private sealed class KeyboardHandlerService : DevExpress.Services.IKeyboardHandlerService
		{
			public void OnKeyDown(DevExpress.Portable.Input.PortableKeyEventArgs e) { }
			public void OnKeyPress(DevExpress.Portable.Input.PortableKeyPressEventArgs e) { }
			public void OnKeyUp(DevExpress.Portable.Input.PortableKeyEventArgs e) { }
		}

		/// <summary>The horizontal resolution.</summary>
		public float DpiX => 96f;

		/// <summary>The vertical resolution.</summary>
		public float DpiY => 96f;

		/// <summary>The inner control (made on first use by <see cref="CreateInnerControl"/>).</summary>
		public InnerRichEditControl InnerControl => innerControl ??= CreateInnerControl();

		/// <summary>Makes the inner control.</summary>
		protected virtual InnerRichEditControl CreateInnerControl() => new InnerRichEditControl(this);

		/// <summary>The document.</summary>
		public Document Document => InnerControl.Document;

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel => InnerControl.DocumentModel;

		/// <summary>What the documents need of the document formats.</summary>
		public DocumentFormatsDependencies DocumentFormatsDependencies { get; } = RichEditDocumentFormatsDependecies.CreateDocumentFormatsDependecies();

		/// <summary>The layout of the document.</summary>
		public DocumentLayout DocumentLayout => documentLayout ??= new DocumentLayout(() => Document);

		/// <summary>The mouse handler.</summary>
		public RichEditMouseHandler MouseHandler => mouseHandler ??= ((IInnerRichEditControlOwner)this).CreateMouseHandler();

		RichEditMouseHandler IInnerRichEditControlOwner.CreateMouseHandler() => new RichEditMouseHandler(this);

		/// <summary>The commands, for binding.</summary>
		public CommandProvider CommandProvider { get; }

		/// <summary>The views.</summary>
		public RichEditViewRepository Views { get; }

		/// <summary>The view shown.</summary>
		public RichEditView ActiveView { get; set; }

		/// <summary>Which editing operations the control offers.</summary>
		public DXRichEditBehaviorOptions BehaviorOptions { get; } = new DXRichEditBehaviorOptions();

		/// <summary>How hyperlinks are followed.</summary>
		public DXRichEditHyperlinkOptions HyperlinkOptions { get; set; } = new DXRichEditHyperlinkOptions();

		/// <summary>Which clipboard formats the control uses.</summary>
		public DXRichEditClipboardFormatOptions ClipboardFormatOptions { get; } = new DXRichEditClipboardFormatOptions();

		/// <summary>The vertical scroll position, in twips.</summary>
		public long VerticalScrollValue { get => (long)GetValue(VerticalScrollValueProperty); set => SetValue(VerticalScrollValueProperty, value); }

		/// <summary>The horizontal scroll position, in twips.</summary>
		public long HorizontalScrollValue { get => (long)GetValue(HorizontalScrollValueProperty); set => SetValue(HorizontalScrollValueProperty, value); }

		/// <summary>Whether the text can't be edited.</summary>
		public bool ReadOnly { get => (bool)GetValue(ReadOnlyProperty); set => SetValue(ReadOnlyProperty, value); }

		/// <summary>Whether the caret shows while the text can't be edited.</summary>
		public bool ShowCaretInReadOnly { get => (bool)GetValue(ShowCaretInReadOnlyProperty); set => SetValue(ShowCaretInReadOnlyProperty, value); }

		/// <summary>Whether the caret shows.</summary>
		public bool IsCaretVisible { get; set; } = true;

		/// <summary>Whether the document was changed since it was loaded or saved.</summary>
		public bool Modified { get => DocumentModel.Modified; set => DocumentModel.Modified = value; }

		/// <summary>The unit of the document's measures.</summary>
		public DevExpress.Office.DocumentUnit Unit { get => Document.Unit; set => Document.Unit = value; }

		/// <summary>The whole text (set: replaces the document's text).</summary>
		public string Text
		{
			get => Document.Text;
			set
			{
				Document.Delete(Document.Range);
				Document.InsertText(Document.Range.Start, value ?? string.Empty);
			}
		}

		/// <summary>Whether an undo is possible.</summary>
		public bool CanUndo => DocumentModel.History.CanUndo;

		/// <summary>Whether a redo is possible.</summary>
		public bool CanRedo => DocumentModel.History.CanRedo;

		/// <summary>Raised before a page is painted; a handler may give its own painter.</summary>
		public event EventHandler<BeforePagePaintEventArgs> BeforePagePaint;

		/// <summary>Raised when a hyperlink is clicked.</summary>
		public event EventHandler<HyperlinkClickEventArgs> HyperlinkClick;

		/// <summary>Raised before the popup menu shows.</summary>
		public event EventHandler<PopupMenuShowingEventArgs> PopupMenuShowing;

		/// <summary>Raised when the selection changes.</summary>
		public event EventHandler SelectionChanged;

		/// <summary>Raised when the content changes.</summary>
		public event EventHandler ContentChanged;

		/// <summary>Raised when a document was loaded.</summary>
		public event EventHandler DocumentLoaded;

		/// <summary>Raised before a document is loaded or made anew, so that its defaults can be set.</summary>
		public event EventHandler InitializeDocument;

		/// <summary>Raised after the selection or the content changed, so that the commands' states can be updated.</summary>
		public event EventHandler UpdateUI;

		/// <summary>The horizontal scroll bar: its maximum and viewport size follow the document's width.</summary>
		public System.Windows.Controls.Primitives.ScrollBar HorizontalScrollBar { get; } = new System.Windows.Controls.Primitives.ScrollBar { Orientation = Orientation.Horizontal };

		/// <summary>The vertical scroll bar: its maximum and viewport size follow the document's height.</summary>
		public System.Windows.Controls.Primitives.ScrollBar VerticalScrollBar { get; } = new System.Windows.Controls.Primitives.ScrollBar { Orientation = Orientation.Vertical };

		/// <summary>Draws the control anew.</summary>
		public void Refresh() => InvalidateVisual();

		/// <summary>Releases the document: its undo history is dropped.</summary>
		public void Dispose() => DocumentModel.History.Clear();

		/// <summary>Raised when the zoom changes.</summary>
		public event EventHandler ZoomChanged;

		/// <summary>Raised when a property of the control changes.</summary>
		public event System.ComponentModel.PropertyChangedEventHandler ControlPropertyChanged;

		/// <summary>Raises <see cref="ControlPropertyChanged"/>.</summary>
		protected virtual void RaisePropertyChanged(string propertyName) =>
			ControlPropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

		/// <summary>Raises <see cref="BeforePagePaint"/>.</summary>
		protected void RaiseBeforePagePaint(BeforePagePaintEventArgs e) => BeforePagePaint?.Invoke(this, e);

		/// <summary>Raises <see cref="HyperlinkClick"/>.</summary>
		protected void RaiseHyperlinkClick(HyperlinkClickEventArgs e) => HyperlinkClick?.Invoke(this, e);

		/// <summary>Raises <see cref="PopupMenuShowing"/>.</summary>
		protected void RaisePopupMenuShowing(PopupMenuShowingEventArgs e) => PopupMenuShowing?.Invoke(this, e);

		/// <summary>Raises <see cref="SelectionChanged"/>.</summary>
		protected void RaiseSelectionChanged()
		{
			SelectionChanged?.Invoke(this, EventArgs.Empty);
			UpdateUI?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="ContentChanged"/>.</summary>
		protected void RaiseContentChanged()
		{
			ContentChanged?.Invoke(this, EventArgs.Empty);
			UpdateUI?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="ZoomChanged"/>.</summary>
		protected void RaiseZoomChanged() => ZoomChanged?.Invoke(this, EventArgs.Empty);

		/// <inheritdoc/>
		public object GetService(Type serviceType) => services.GetService(serviceType);

		/// <summary>The service of type <typeparamref name="T"/>, or null.</summary>
		public T GetService<T>() where T : class => services.GetService<T>();

		/// <summary>Replaces the service of type <typeparamref name="T"/>.</summary>
		public void ReplaceService<T>(T service) where T : class => services.ReplaceService(service);

		/// <summary>Loads a document of <paramref name="format"/> from <paramref name="stream"/>.</summary>
		public bool LoadDocument(Stream stream, DevExpress.XtraRichEdit.DocumentFormat format)
		{
			InitializeDocument?.Invoke(this, EventArgs.Empty);
			var result = DocumentIO.Load(services, DocumentModel, stream, format);
			DocumentLoaded?.Invoke(this, EventArgs.Empty);
			ContentChanged?.Invoke(this, EventArgs.Empty);
			UpdateUI?.Invoke(this, EventArgs.Empty);
			return result;
		}

		/// <summary>Loads the file <paramref name="fileName"/> of <paramref name="format"/>.</summary>
		public bool LoadDocument(string fileName, DevExpress.XtraRichEdit.DocumentFormat format)
		{
			using var stream = File.OpenRead(fileName);
			return LoadDocument(stream, format);
		}

		/// <summary>Saves the document in <paramref name="format"/> to <paramref name="stream"/>.</summary>
		public bool SaveDocument(Stream stream, DevExpress.XtraRichEdit.DocumentFormat format) => DocumentIO.Save(services, DocumentModel, stream, format);

		/// <summary>Empties the document.</summary>
		public void CreateNewDocument(bool hasFinishedLoading = true)
		{
			InitializeDocument?.Invoke(this, EventArgs.Empty);
			DocumentModel.ClearDocument();
			if (hasFinishedLoading)
				DocumentLoaded?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Undoes the last change.</summary>
		public void Undo() => DocumentModel.History.Undo();

		/// <summary>Redoes the last undone change.</summary>
		public void Redo() => DocumentModel.History.Redo();

		/// <summary>Forgets the undo history.</summary>
		public void ClearUndo() => DocumentModel.History.Clear();

		/// <summary>Copies the selection's text to the clipboard.</summary>
		public void Copy()
		{
			var text = Document.GetText(Document.Selection);
			if (!string.IsNullOrEmpty(text))
				Clipboard.SetText(text);
		}

		/// <summary>The position of the text under <paramref name="point"/> (a point of the plain layout), or null.</summary>
		public DocumentPosition GetPositionFromPoint(PointF point)
		{
			var row = (int)Math.Floor(point.Y / DocumentLayout.RowHeight);
			var paragraphs = Document.Paragraphs;
			if (row < 0 || row >= paragraphs.Count)
				return null;
			var paragraph = paragraphs[row];
			var offset = Math.Clamp((int)Math.Round(point.X / DocumentLayout.CharacterWidth), 0, Math.Max(0, paragraph.Range.Length - 1));
			return Document.CreatePosition(paragraph.Range.Start.ToInt() + offset);
		}

		/// <summary>Shows the print dialog (this stand-in prints nothing).</summary>
		public void ShowPrintDialog() { }

		bool IRichEditControl.Focus() => Focus();

		/// <summary>The font sizes that the font size list offers, in points.</summary>
		public System.Collections.Generic.IList<int> GetPredefinedFontSizes() => new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
	}

	/// <summary>The commands of a rich-text control, for binding.</summary>
	public class CommandProvider
	{
		internal CommandProvider(RichEditControl control)
		{
			Copy = new RichEditUICommand(control, () => control.Copy());
			Cut = new RichEditUICommand(control, () => { control.Copy(); control.Document.Delete(control.Document.Selection); });
			Paste = new RichEditUICommand(control, () => { if (Clipboard.ContainsText()) control.Document.InsertText(control.Document.CaretPosition, Clipboard.GetText()); });
			PasteSpecial = Paste;
			FontName = new RichEditUICommand(control, null);
			FontSize = new RichEditUICommand(control, null);
			FontForeColor = new RichEditUICommand(control, null);
			FontHighlightColor = new RichEditUICommand(control, null);
		}

		/// <summary>Copies the selection.</summary>
		public RichEditUICommand Copy { get; }
		/// <summary>Cuts the selection.</summary>
		public RichEditUICommand Cut { get; }
		/// <summary>Pastes at the caret.</summary>
		public RichEditUICommand Paste { get; }
		/// <summary>Pastes with a choice of format.</summary>
		public RichEditUICommand PasteSpecial { get; }
		/// <summary>Sets the font name of the selection.</summary>
		public RichEditUICommand FontName { get; }
		/// <summary>Sets the font size of the selection.</summary>
		public RichEditUICommand FontSize { get; }
		/// <summary>Sets the text colour of the selection.</summary>
		public RichEditUICommand FontForeColor { get; }
		/// <summary>Sets the highlight colour of the selection.</summary>
		public RichEditUICommand FontHighlightColor { get; }
	}

	/// <summary>A command of a rich-text control, for binding: it runs an action and keeps a value and a checked state.</summary>
	public class RichEditUICommand : System.Windows.Input.ICommand, System.ComponentModel.INotifyPropertyChanged
	{
		private readonly Action action;
		private object editValue;
		private bool isChecked;

		internal RichEditUICommand(RichEditControl control, Action action)
		{
			Control = control;
			this.action = action;
		}

		/// <summary>Makes the command that runs the control's command <paramref name="commandId"/> (made by its command factory service).</summary>
		public RichEditUICommand(RichEditControl control, DevExpress.XtraRichEdit.Commands.RichEditCommandId commandId)
			: this(control, () => control.GetService<DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService>()?.CreateCommand(commandId)?.Execute())
		{
			CommandId = commandId;
		}

		/// <summary>The id of the control's command that this one runs.</summary>
		public DevExpress.XtraRichEdit.Commands.RichEditCommandId CommandId { get; }

		internal RichEditControl Control { get; }

		/// <summary>The value that the command sets.</summary>
		public object EditValue
		{
			get => editValue;
			set { editValue = value; PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(EditValue))); }
		}

		/// <summary>Whether the command's state is on.</summary>
		public bool IsChecked
		{
			get => isChecked;
			set { isChecked = value; PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsChecked))); }
		}

		/// <inheritdoc/>
		public event EventHandler CanExecuteChanged;

		/// <inheritdoc/>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <inheritdoc/>
		public bool CanExecute(object parameter) => action != null && !Control.ReadOnly;

		/// <inheritdoc/>
		public void Execute(object parameter)
		{
			if (parameter != null) EditValue = parameter;
			action?.Invoke();
		}

		/// <summary>Runs the command on <paramref name="target"/> with the value that <paramref name="parameter"/> (or the bar item it is) holds.</summary>
		public void Execute(object parameter, object target) =>
			Execute(parameter is DevExpress.Xpf.Bars.BarSplitButtonEditItem item ? item.EditValue : parameter);

		/// <summary>Raises <see cref="CanExecuteChanged"/>.</summary>
		public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
	}
}
