using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using TableCell = DevExpress.XtraRichEdit.Model.TableCell;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
	{
	/// <summary>
	/// Interaction logic for TextViewerPositionTableDocumentInspector.xaml
	/// </summary>
	public partial class TextViewerPositionTableDocumentInspector : UserControl, INotifyPropertyChanged
		{
		/// <summary>
		/// Workaround for diagnostic toolbox and why I don't particularily use binding in this coder generated for reading datamodel
		/// </summary>
		private ModelChangeListener ChangeListener = null;

		/// <summary>
		/// The document viewer: specify manually when using inside of the toolbox because it may not be findable
		/// </summary>
		internal TextDocumentViewer3 DocumentViewer
			{
			get;
			set;
			}

		/// <summary>
		/// Initializes the text positioning tool
		/// </summary>
		public TextViewerPositionTableDocumentInspector()
			{
			// Register for changes so we can observe the document. It'd be better if there were a collectionchanged we could observe but we don't have that
			this.Loaded += this.OnLoaded;
			this.Unloaded += this.OnUnloaded;

			this.InitializeComponent();
			}

		#region Events

		/// <summary>
		/// Unloading so dispose the listener
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUnloaded(object sender, RoutedEventArgs e)
			{
			// Nulling the listener lets OnLoaded create a new one when the control is shown again.
			if (this.ChangeListener != null)
				{
				this.ChangeListener.Dispose();
				this.ChangeListener = null;
				}

			}

		/// <summary>
		/// First creation
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoaded(object sender, RoutedEventArgs e)
			{
			// DocumentViewer may be assigned after construction, so the listener is created here
			// rather than in the constructor. SetMappings retries it on every Refresh.
			this.EnsureChangeListener();
			this.SetMappings();
			}

		/// <summary>
		/// A property changed
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fetches the mapping from the text viewer, and converts to a nice list of items
		/// </summary>
		public IReadOnlyList<Object> DocumentParagraphs
			{
			get;
			private set;
			}

		/// <summary>
		/// Sadly not using binding because of the document toolbox could basically throw an exception in some random place (xaml loader using reflection over nullable properties)
		/// and no such problem with handling an event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Refresh_Click(object sender, RoutedEventArgs e) => this.SetMappings();

		/// <summary>
		/// Sadly not using binding because of the document toolbox could basically throw an exception in some random place (xaml loader using reflection over nullable properties)
		/// and no such problem with handling an event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Copy_Click(object sender, RoutedEventArgs e)
			{
			// A null viewer, table or content gives an empty clipboard text. Content of another
			// type makes the cast throw.
			var text = ((IMappedContentDiagnostics)this.DocumentViewer?.DocumentPositionTable?.SavedContent)?.RichEditDocument?.DiagnosticString ?? string.Empty;
			Clipboard.Clear();
			Clipboard.SetText(text);
			}

		/// <summary>
		/// Create change listener if we can
		/// </summary>
		private void EnsureChangeListener()
			{
			// Check is created
			if (this.ChangeListener != null)
				return;

			// Check can create
			var model = this.DocumentViewer?.DocumentControl?.DocumentModel;
			// There is no model until DocumentViewer and its control are set, so a later Refresh
			// tries again.
			if (model == null)
				return;

			// Create it
			this.ChangeListener = new ModelChangeListener(model);
			this.ChangeListener.Changed += OnDocumentChanged;
			}

		/// <summary>
		/// The text changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDocumentChanged(object sender, EventArgs e)
			{
			// Get the paragraphs
			var richEditParagraphs = (this.DocumentViewer?.DocumentPositionTable?.SavedContent as IMappedContentDiagnostics)?.RichEditDocument?.Paragraphs;
			// This is only a live collection after SetMappings has built it from content. While
			// the tree is empty, edits are ignored until Refresh.
			var documentParagraphs = this.DocumentParagraphs as ObservableCollection<DocumentParagraph>;
			if (richEditParagraphs == null || documentParagraphs == null)
				return;

			// Ensure we have a view of all the paragraphs
			SyncCollections(richEditParagraphs, documentParagraphs, (p) => p.Paragraph, (p) => new DocumentParagraph(p), (p) =>
			   {
			   // Ensure we have a view of all the items in the paragraph
			   SyncCollections(p.Paragraph.Runs.OfType<Object>().ToArray(), p.Children, (c) => DocumentParagraph.GetChildModel(c), (c) => DocumentParagraph.NewChild(c), (c) =>
				  {
					  // Join any mappings for runs
					  if (c is DocumentRun run)
						  SyncCollections(run.Run.Mappings, run.Mappings, (m) => m.Mapping, (m) => new DocumentMapping(m));
					  }
			   );
				});

			// Validate everything
			DocumentParagraph.Validate(documentParagraphs);

			// Refresh diagnostics
			foreach (var pg in documentParagraphs)
				{
				// A null property name tells WPF bindings that every property changed. Start, End,
				// Length and ValidStatus are computed and raise nothing themselves, so this
				// re-reads them.
				pg.OnPropertyChanged(null);
				foreach (var ch in pg.Children)
					{
					ch.OnPropertyChanged(null);
					if (ch is DocumentRun dr)
						foreach (var mapping in dr.Mappings)
							mapping.OnPropertyChanged(null);
					}
				}
			}

		/// <summary>
		/// Sync two lists of items
		/// </summary>
		public static void SyncCollections<TM, TVM>(IReadOnlyList<TM> source, ObservableCollection<TVM> collection, Func<TVM, TM> modelAccessor, Func<TM, TVM> viewModelFactory, Action<TVM> matchingItem = null)
			where TM : class
			{
			// Check params
			if (source == null || collection == null)
				return;

			// Ensure we have a view of all the paragraphs
			var models = new HashSet<TM>(source);
			// The HashSet and == compare model references, since TM is a class. After removal
			// every remaining view model maps to a model still in the source.
			var removals = collection.Where(vm => !models.Contains(modelAccessor(vm))).ToArray();
			collection.RemoveRange(removals);

			// Must be a better way to sync!
			var docIndex = 0;
			// Walks the source and the collection in step. Where the view model at the same
			// position wraps a different model, a fresh one is inserted and the existing one
			// shifts down to be compared with the next source item.
			for (var s = 0; s < source.Count; ++s)
				{
				var ds = source[s];
				// Is already at position
				if (collection.Count > docIndex && ds == modelAccessor(collection[docIndex]))
					{
					// Only reused view models are re-synced. Inserted ones were built from the
					// current model by their constructors.
					if (matchingItem != null)
						matchingItem(collection[docIndex]);
					}
				// Insert new paragraph
				else
					{
					collection.Insert(docIndex, viewModelFactory(ds));
					}
				++docIndex;
				}
			}

		/// <summary>
		/// Fetches the mapping from the text viewer, and converts to a nice list of items
		/// </summary>
		private void SetMappings()
			{
			// Ensure have events
			this.EnsureChangeListener();

			// Convert the savedcontent mapped items into the display string
			var content = (IMappedContentDiagnostics)this.DocumentViewer?.DocumentPositionTable?.SavedContent;
			// Replacing the collection rebuilds the whole tree. Edits are synced in place by
			// OnDocumentChanged instead.
			if (content == null)
				this.DocumentParagraphs = null;
			else
				this.DocumentParagraphs = DocumentParagraph.FromDocument(content.RichEditDocument);
			// DocumentParagraphs is an auto-property, so the ElementName binding only sees a new
			// value through this event.
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(this.DocumentParagraphs)));
			}

		/// <summary>
		/// If we can't use binding due to weirdness of toolbox, use this event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ShowSelection_Click(System.Object sender, System.Windows.RoutedEventArgs e) => this.UpdateSelection();

		/// <summary>
		/// A new item was selected, so highlight that range
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ItemsTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<Object> e) => this.UpdateSelection();

		/// <summary>
		/// Set the selection
		/// </summary>
		private void UpdateSelection()
			{
			// Get the item to select
			var item = this.ItemsTree.SelectedItem as DocumentItem;

			// Turn on or off the selection
			var control = this.DocumentViewer?.DocumentControl;
			if (control != null)
				{
				// Show selection?
				if (this.ShowSelection.IsChecked == true && item != null && item.Start >= 0)
					{
					// Highlight the selection
					if (item.Length > 0)
						{
						var range = control.Document.CreateRange(item.Start, item.Length);
						control.Document.Selection = range;
						}
					// Put the caret in position (annoying that show selection only works when there is a selection. here position without a range)
					else if (item.Length == 0)
						{
						// The position is taken now, against the document as it is when the item
						// is selected.
						var position = control.Document.CreatePosition(item.Start);
						// Async dispatch because the message boxes linger
						this.Dispatcher.InvokeAsync(() =>
							{
							// Deferred to Background priority so it runs after the tree has
							// finished handling the selection change. Focus then moves to the
							// editor.
							control.Document.CaretPosition = position;
							control.Focus();
							// Turning the caret off and on makes it show again at the new position
							// even when it was already marked visible.
							control.IsCaretVisible = false;
							control.IsCaretVisible = true;
							}
						, DispatcherPriority.Background);
						}
					}
				}
			}

		#endregion


		}


	/// <summary>
	/// Any general model information, so the column stuff can operate generally
	/// </summary>
	public abstract class DocumentItem : INotifyPropertyChanged
		{
		/// <summary>
		/// The start position
		/// </summary>
		public abstract int Start { get; }

		/// <summary>
		/// The length
		/// </summary>
		public abstract int Length { get; }

		/// <summary>
		/// The last document index, should be ignored alongside Length=0
		/// </summary>
		public abstract int End { get; }

		/// <summary>
		/// The validity
		/// </summary>
		public ValidStatus ValidStatus { get; protected set; }

		/// <summary>
		/// Someone wants to raise a property changed
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Trigger a property change event
		/// </summary>
		/// <param name="propertyName"></param>
		public void OnPropertyChanged(string propertyName) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}


	/// <summary>
	/// View model for Paragraphs, mainly because of internal types and the property editor doesn't allow those in an interface
	/// </summary>
	class DocumentParagraph : DocumentItem
		{
		/// <summary>
		/// Return a list of all the paragraphs and their content specific to the document
		/// </summary>
		/// <returns></returns>
		public static ObservableCollection<DocumentParagraph> FromDocument(IRichEditDocumentDiagnostics document)
			{
			// Statuses are computed before the collection is first shown.
			var list = new ObservableCollection<DocumentParagraph>(document.Paragraphs.Select((p) => new DocumentParagraph(p)));
			Validate(list);
			return list;
			}

		/// <summary>
		/// Check the paragraph are all ordered correctly
		/// </summary>
		/// <param name="paragraphs"></param>
		public static void Validate(IReadOnlyList<DocumentParagraph> paragraphs)
			{
			// Test valid
			int expectedStart = 0;
			int expectedIndex = 0;
			foreach (var p in paragraphs)
				{
				// Each paragraph is checked against where the previous one actually ends, so one
				// bad paragraph does not mark all later ones. For example, paragraph 0 at 0 with
				// length 5 makes 5 the expected start of paragraph 1.
				expectedStart = p.TestValid(expectedStart, expectedIndex);
				expectedIndex++;
				}
			}

		/// <summary>
		/// Make a paragraph
		/// </summary>
		/// <param name="paragraph"></param>
		public DocumentParagraph(RichEditParagraph paragraph)
			{
			this.Paragraph = paragraph;
			this.Children = new ObservableCollection<DocumentItem>(paragraph.Runs.Select((c) => NewChild(c)));
			}

		/// <summary>
		/// Make a matching child
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		/// <exception cref="NotImplementedException"></exception>
		public static DocumentItem NewChild(Object model)
			{
			// Check we know anything about it 
			if (model is RichEditRun run)
				return new DocumentRun(run);

			// What could it be
			else
				throw new NotImplementedException();
			}

		/// <summary>
		/// The child model
		/// </summary>
		public static Object GetChildModel(DocumentItem item)
			{
			// Check we know anything about it 
			if (item is DocumentRun run)
				return run.Run;

			// What could it be
			else
				throw new NotImplementedException();
			}

		/// <summary>
		/// The paragraph detail from RichEdit
		/// </summary>
		public RichEditParagraph Paragraph { get; }

		/// <summary>
		/// The child items (Run, Mapping because of the way this property grid works)
		/// </summary>
		public ObservableCollection<DocumentItem> Children { get; }

		#region Extra properties for UI

		/// <summary>
		/// The paragraph's index
		/// </summary>
		public int Index => this.Paragraph.Paragraph.Index.ToInt();

		/// <summary>
		/// The start position of the paragraph, should match document index exactly
		/// </summary>
		public override int Start => this.Paragraph.Start;

		/// <summary>
		/// The length of the paragraph, including the paragraph mark (which breaks the logic from the other two in some way)
		/// </summary>
		public override int Length => this.Paragraph.Length;

		/// <summary>
		/// The position of the last character in the paragraph
		/// </summary>
		public override int End => this.Paragraph.End;
		#endregion

		/// <summary>
		/// Test thee paragraph is ordered to all others
		/// </summary>
		/// <param name="expectedStart"></param>
		/// <param name="expectedIndex"></param>
		/// <returns></returns>
		public int TestValid(int expectedStart, int expectedIndex)
			{
			// Statuses persist across refreshes and later checks only ever downgrade, so start
			// from Valid on every call.
			this.ValidStatus = ValidStatus.Valid;

			// Ensure our start is right
			if (this.Start != expectedStart)
				this.ValidStatus = ValidStatus.Invalid;

			// End is right
			if (this.End != this.Start + this.Length - 1)
				this.ValidStatus = ValidStatus.Invalid;

			// Paragrash are synced to start & end offset
			if (this.Paragraph.Paragraph.LogPosition.ToInt() != this.Start)
				this.ValidStatus = ValidStatus.Invalid;
			if (this.Paragraph.Paragraph.EndLogPosition.ToInt() != this.End)
				this.ValidStatus = ValidStatus.Invalid;

			// Paragraphs are actually in the correct order
			if (this.Paragraph.Paragraph.Index.ToInt() != expectedIndex)
				this.ValidStatus = ValidStatus.Invalid;

			// Child will try to resolve
			if (this.ValidStatus == ValidStatus.Valid)
				{
				// Runs must be numbered consecutively from the paragraph's first run index. The
				// first run is expected at the paragraph's Start.
				var nextRunIndex = this.Paragraph.Paragraph.FirstRunIndex.ToInt();
				foreach (var c in this.Children)
					{
					if (c is DocumentRun run)
						{
						// Ensure we know start is as we expect and our next expectation is the next item
						expectedStart = run.TestValid(expectedStart, nextRunIndex, this.End);
						nextRunIndex++;
						}
					else
						{
						// NewChild only ever creates DocumentRun, so any other child type here is
						// unexpected.
						throw new NotImplementedException();
						}

					// Number of childrens are bad
					if (c.ValidStatus != ValidStatus.Valid)
						this.ValidStatus = ValidStatus.ChildInvalid;
					}

				// Number of children is wrong
				if (this.Paragraph.Paragraph.LastRunIndex.ToInt() != nextRunIndex - 1)
					this.ValidStatus = ValidStatus.Invalid;
				}

			// The paragraph's own extent is returned whatever its status, which keeps later
			// paragraphs from being misjudged.
			return this.Start + this.Length;
			}
		}

	/// <summary>
	/// View model for a RichEditRun. Its Mappings are validated as consecutive spans starting at
	/// the run's Start.
	/// </summary>
	class DocumentRun : DocumentItem
		{
		/// <summary>
		/// Construct parent
		/// </summary>
		/// <param name="run"></param>
		public DocumentRun(RichEditRun run)
			{
			this.Run = run;
			this.Mappings = new ObservableCollection<DocumentMapping>(run.Mappings.Select((m) => new DocumentMapping(m)));
			}

		/// <summary>
		/// The model value
		/// </summary>
		public RichEditRun Run { get; }

		/// <summary>
		/// The mappings that fall underneath this element
		/// </summary>
		public ObservableCollection<DocumentMapping> Mappings { get; }

		#region Extra

		/// <summary>
		/// Type of mapping
		/// </summary>
		public String Type => this.Run.Run.GetType().Name;

		/// <summary>
		/// The index  in the parent
		/// </summary>
		public int Index => this.Run.Run.GetRunIndex().ToInt();

		/// <summary>
		/// The start position
		/// </summary>
		public override int Start => this.Run.Start;

		/// <summary>
		/// The length
		/// </summary>
		public override int Length => this.Run.Length;

		/// <summary>
		/// The position of the last character in the run
		/// </summary>
		public override int End => this.Run.End;

		#endregion


		/// <summary>
		/// Recursively test all items are valid
		/// </summary>
		/// <param name="expectedStart"></param>
		/// <param name="expectedIndex"></param>
		/// <returns>The next calcualted start position</returns>
		public int TestValid(int expectedStart, int expectedIndex, int maxEnd)
			{
			// Reset on every call, because checks below only downgrade.
			this.ValidStatus = ValidStatus.Valid;

			// Ensure start it as wwe expect
			if (this.Start != expectedStart)
				this.ValidStatus = ValidStatus.Invalid;

			// End is good
			if (this.End != this.Start + this.Length - 1)
				this.ValidStatus = ValidStatus.Invalid;

			// Match index
			if (this.Run.Run.GetRunIndex().ToInt() != expectedIndex)
				this.ValidStatus = ValidStatus.Invalid;

			// Not beyond end
			if (this.End > maxEnd)
				this.ValidStatus = ValidStatus.Invalid;

			//  Child will try to resolve
			if (this.ValidStatus == ValidStatus.Valid)
				{
				// Process children
				foreach (var m in this.Mappings)
					{
					// Ensure we tell next that our start is as we expected
					expectedStart = m.TestValid(expectedStart, this.End);

					// Number of childrens are bad
					if (m.ValidStatus != ValidStatus.Valid)
						this.ValidStatus = ValidStatus.ChildInvalid;
					}
				}

			// The run's own extent becomes the next sibling's expected start, valid or not.
			return this.Start + this.Length;
			}
		}

	/// <summary>
	/// Combining both the common basics of MappingBase and IRunMappingDiagnostic so we can grid out the stuff that PropertyGrid doesn't support in interface so we can display the mappings
	/// </summary>
	abstract class DocumentMappingBase : DocumentItem
		{
		/// <summary>
		/// Make the wrapper
		/// </summary>
		/// <param name="mapping"></param>
		public DocumentMappingBase(Object mapping)
			{
			// DocumentMapping hides this with a typed property holding the same instance. Type and
			// IsDeleted read this one.
			this.Mapping = mapping;
			}

		#region Common interface individual mappings

		/// <summary>
		/// The mapping
		/// </summary>
		public Object Mapping { get; }

		#endregion

		#region Common interface for IRunMappingDiagnostic

		/// <summary>
		/// True if this mapping is deleted
		/// </summary>
		public bool IsDeleted => (this.Mapping as IRunMappingDiagnostic)?.IsDeleted ?? false;

		/// <summary>
		/// True if this text is unmapped
		/// </summary>
		public bool IsUnmapped => this.Mapping is UnmappedMapping;
		#endregion

		/// <summary>
		/// Mapping type
		/// </summary>
		public String Type => this.Mapping.GetType().Name;

		/// <summary>
		/// Check this is sync 
		/// </summary>
		/// <param name="expectedStart"></param>
		/// <param name="maxEnd"></param>
		public int TestValid(int expectedStart, int maxEnd)
			{
			// Reset on every call, because checks below only downgrade.
			this.ValidStatus = ValidStatus.Valid;

			// Start is good
			if (this.Start != expectedStart)
				this.ValidStatus = ValidStatus.Invalid;

			// End is good
			if (this.End != this.Start + this.Length - 1)
				this.ValidStatus = ValidStatus.Invalid;

			// Not beyond end?
			if (this.End > maxEnd)
				this.ValidStatus = ValidStatus.Invalid;

			// The next mapping in the same run is expected here.
			return this.Start + this.Length;
			}
		}

	/// <summary>
	/// Fake mapping for showing in the view
	/// </summary>
	class DocumentMapping : DocumentMappingBase
		{
		/// <summary>
		/// Make wrapper
		/// </summary>
		/// <param name="mapping"></param>
		public DocumentMapping(MappingBase mapping)
			: base(mapping)
			{ this.Mapping = mapping; }


		/// <summary>
		/// The mapping
		/// </summary>
		/// <remarks>Property grid freaks out if the interface property is abstract base class and not the specific decendents</remarks>
		public MappingBase Mapping { get; }


		/// <summary>
		/// Random extra info. Should prob be rolled up into fancy controls somewhere else really though.
		/// </summary>
		public String Info
			{
			// Each part starts with a space so it follows Type directly in the template. RunId 7
			// with offset 12 gives " = #7 @12".
			get
				{
				// Start with nothing
				var extra = String.Empty;

				// Handle id
				if (this.Mapping is IRunMapping individual)
					extra += $" = #{individual.RunId}";

				// Handle non-deleted tet offset
				if (this.Mapping is ITextRunMapping concrete)
					extra += $" @{concrete.ATextRunOffset}";

				// Handle deleted text length
				if (this.Mapping is DeletedTextRunMapping deleted)
					extra += $" λ{deleted.ATextLength}";

				// User more info
				return extra;
				}
			}

		#region Extra

		/// <summary>
		/// Start position
		/// </summary>
		public override int Start => this.Mapping.RichEditRun.Start + this.Mapping.RichEditRunStartOffset;

		/// <summary>
		/// Length
		/// </summary>
		public override int Length => this.Mapping.RichEditLength;

		/// <summary>
		/// Position of thel last character
		/// </summary>
		public override int End => this.Mapping.RichEditRun.Start + this.Mapping.RichEditRunEndOffset;
		#endregion

		}

	/// <summary>
	/// A wrapper for the document listener that can be disposed to stop listening
	/// </summary>
	class ModelChangeListener : DispatcherObject, IDocumentEditingListener, IDisposable
		{
		/// <summary>
		/// The document that we are listening to changes on
		/// </summary>
		private readonly AtlasDocumentModel DocumentModel;

		/// <summary>
		/// Create listener
		/// </summary>
		/// <param name="documentModel"></param>
		public ModelChangeListener(AtlasDocumentModel documentModel)
			{
			this.DocumentModel = documentModel;
			this.DocumentModel.AddDocumentEditingListener(this);
			}

		/// <summary>
		/// Dispose at a safety
		/// </summary>
		~ModelChangeListener()
			{
			this.Dispose();
			}

		/// <summary>
		/// Unregister listener
		/// </summary>
		public void Dispose()
			{
			// Removing the registration stops the model from calling into this listener after
			// disposal.
			this.DocumentModel?.RemoveDocumentEditingListener(this);
			// The registration is already removed, so the finalizer has nothing left to do.
			GC.SuppressFinalize(this);
			}

		#region IDocumentEditingListener
		/// <summary>
		/// Every structural notification, including the start and end of a multiple run split, only
		/// marks the model as changed.
		/// </summary>
		public void OnParagraphInserted(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, TableCell cell, bool isParagraphMerged, ParagraphIndex actualParagraphIndex, int historyNotificationId) => this.OnModelChange();
		public void OnParagraphMerged(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId) => this.OnModelChange();
		public void OnParagraphRemoved(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId) => this.OnModelChange();
		public void OnRunInserted(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex newRunIndex, int length, int historyNotificationId) => this.OnModelChange();
		public void OnRunJoined(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex joinedRunIndex, int splitOffset, int tailRunLength) => this.OnModelChange();
		public void OnRunMerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength) => this.OnModelChange();
		public void OnRunRemoved(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int length, int historyNotificationId) => this.OnModelChange();
		public void OnRunSplit(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int splitOffset) => this.OnModelChange();
		public void OnRunUnmerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength) => this.OnModelChange();
		public void OnBeginMultipleRunSplit(PieceTable pieceTable) => this.OnModelChange();
		public void OnEndMultipleRunSplit(PieceTable pieceTable) => this.OnModelChange();
		#endregion

		/// <summary>
		/// Set a flag that changes have occured
		/// </summary>
		private void OnModelChange()
			{
			this.HadChanges = true;
			// Every model notification queues a Background worker, but the flag lets only the
			// first worker that runs raise Changed. A burst of edits, such as a multiple run
			// split, therefore gives one refresh once higher-priority dispatcher work is done.
			this.Dispatcher.InvokeAsync(() => this.OnModelChangeWorker(),DispatcherPriority.Background);
			}

		/// <summary>
		/// Raise the changed event if changes have occured
		/// </summary>
		private void OnModelChangeWorker()
			{
			if (!this.HadChanges)
				return;
			// The flag is cleared before raising, so edits made while handlers run queue and raise
			// a further Changed.
			this.HadChanges = false;
			this.Changed?.Invoke(this, EventArgs.Empty);
			}

		/// <summary>
		/// Flag the document has been eddited
		/// </summary>
		public event EventHandler Changed;

		private bool HadChanges = false;
		}
	}
