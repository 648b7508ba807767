/*
 * A WPF developer panel that walks the DevExpress rich-edit layout of the attached viewer's
 * document control and turns it into a flat, depth-annotated list of LayoutItem records, raising
 * PropertyChanged when the list is replaced. A LayoutVisitor subclass collects the items page by
 * page and rebuilds the parent/child tree. It then shifts each page subtree down by the heights of
 * the pages before it. When the user selects an entry, the panel can outline the element's bounds
 * with an adorner on the document control and select the element's text range in the document. The
 * adorner is attached on load or when ShowBounds is checked, and detached on unload or uncheck.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.Common;
using DevExpress.XtraRichEdit.API.Layout;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
public partial class TextViewerLayoutInspector : UserControl, INotifyPropertyChanged
{
	/// <summary>
	/// Set and cleared together by AddDornder and RemoveAdorner; a non-null Adorner means it is
	/// currently added to this AdornerLayer.
	/// </summary>
	private LayoutItemAdorner Adorner;
	private AdornerLayer AdornerLayer;

	/// <summary>
	/// Null when no viewer or layout is available; otherwise each page followed depth-first by its
	/// descendants, pages in index order.
	/// </summary>
	public IReadOnlyList<LayoutItem> LayoutElements { get; private set; }
	
	/// <summary>
	/// If this is still unset when Loaded fires, LayoutElements becomes null and no adorner is
	/// created until Refresh or ShowBounds is clicked after it is set.
	/// </summary>
	internal TextDocumentViewer3 DocumentViewer { get; set; }

	public TextViewerLayoutInspector()
	{
		Loaded += OnLoaded;
		Unloaded += OnUnloaded;
		InitializeComponent();
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		// Takes the overlay off the document control's layer; OnLoaded adds a new one if
		// ShowBounds is still checked when the panel returns.
		RemoveAdorner();
	}

	private void RemoveAdorner()
	{
		// Returns early when nothing is attached, so it can be called repeatedly, as AddDornder
		// does before attaching.
		if (Adorner is null)
			return;
		AdornerLayer.Remove(Adorner);
		Adorner = null;
		AdornerLayer = null;
	}
	

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		SetLayoutItems();
		// The list is rebuilt on every load, so it reflects the layout at that moment.
		if (ShowBounds.IsChecked == true) AddDornder();
	}

	private void AddDornder()
	{
		// Detaching first keeps at most one adorner on the layer when this runs while one is
		// already attached.
		RemoveAdorner();

		if (DocumentViewer?.DocumentControl is { } layoutElement)
		{
			// GetAdornerLayer returns null when no ancestor supplies an adorner layer; then
			// nothing is added, Adorner stays null and UpdateSelection draws nothing.
			AdornerLayer = AdornerLayer.GetAdornerLayer(layoutElement);
			if (AdornerLayer is not null)
			{
				Adorner = new LayoutItemAdorner(layoutElement);
				AdornerLayer.Add(Adorner);
			}
		}
	}

	private void Refresh_Click(object sender, RoutedEventArgs e)
	{
		// The list does not follow document reflows by itself; this button re-walks the current
		// layout.
		SetLayoutItems();
	}

	private void SetLayoutItems()
	{
		var documentLayout = DocumentViewer?.DocumentControl?.DocumentLayout;
		// Replaces the list with a new instance, null if there is no layout, and then notifies
		// listeners of LayoutElements.
		LayoutElements = LayoutElementCollector.GetElements(documentLayout);
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LayoutElements)));
	}

	internal class LayoutElementCollector : LayoutVisitor
	{
		/// <summary>
		/// Visits one page at a time so each page's tree can be built from only that page's items,
		/// then corrects page positions using the heights and indexes recorded during the visits.
		/// </summary>
		public static IReadOnlyList<LayoutItem> GetElements(DocumentLayout documentLayout)
		{
			if (documentLayout is null)
				return null;
			
			var pageCount  = documentLayout.GetPageCount();
			var result = new List<LayoutItem>();
			var collector = new LayoutElementCollector();

			for (var pageIndex = 0; pageIndex < pageCount; pageIndex++)
			{
				collector.Visit(documentLayout.GetPage(pageIndex));
				// GetElementsByLevel must run before the per-page lists are cleared, because it
				// reads Elements to link parents and children.
				result.AddRange(collector.GetElementsByLevel());
				// Elements and Map are reset per page, but PageHeight and PageIndexes are kept,
				// because the offset pass below needs all pages.
				collector.Elements.Clear();
				collector.Map.Clear();
			}

			// Maps each page index to the total height of all earlier pages, e.g. heights 800,
			// 800, 600 give offsets 0, 800, 1600; a page with no recorded height adds 0.
			var dictionary = new Dictionary<int, double>();
			var value = (double)0;
			for (var key = 0; key < pageCount; key++)
			{
				dictionary.Add(key, value);
				value += collector.PageHeight.GetValueOrDefault(key);
			}

			foreach (var element in result)
			{
				// Only page items are shifted explicitly; LayoutItem.Offset recurses into
				// Children, so the whole page subtree moves with its page.
				if (element.Type == LayoutType.Page)
				{
					// A page item missing from PageIndexes falls back to index 0, whose offset is
					// 0, so it is left in place.
					var pageIndex2 = collector.PageIndexes.GetValueOrFallback(element, 0);
					value = dictionary.GetValueOrFallback(pageIndex2, 0.0);
					element.Offset(value);
				}
			}

			return result;
		}
		
		/// <summary>
		/// Elements holds the current page's items in visit order; Map lets a child find the item
		/// of its parent layout element; PageHeight and PageIndexes persist across pages.
		/// </summary>
		private readonly List<LayoutItem> Elements = new();
		private readonly Dictionary<LayoutElement, LayoutItem> Map = new();
		private readonly Dictionary<int, double> PageHeight = new();
		private readonly Dictionary<LayoutItem, int> PageIndexes = new();

		private LayoutElementCollector() { }

		private List<LayoutItem> GetElementsByLevel()
		{
			var result = new List<LayoutItem>();
			GetElementsByLevel(GetRootElements(), result, 0);
			return result;
		}

		/// <summary>
		/// Pre-order walk: each item is emitted before its children and gets its depth as Level,
		/// which PaddedType uses for indentation.
		/// </summary>
		private static void GetElementsByLevel(IReadOnlyList<LayoutItem> elements, List<LayoutItem> result, int level)
		{
			foreach (var element in elements)
			{
				element.Level = level;
				result.Add(element);
				GetElementsByLevel(element.Children, result, level + 1);
			}
		}

		/// <summary>
		/// Items whose Parent is null become roots; all others are grouped under their parent.
		/// Every item then gets a Children list, an empty array when it has none, so the recursive
		/// walk and Offset never meet a null list.
		/// </summary>
		private List<LayoutItem> GetRootElements()
		{
			var result = new List<LayoutItem>();
			var children = new Dictionary<LayoutItem, List<LayoutItem>>();

			foreach (var element in Elements)
				if (element.Parent == null)
					result.Add(element);
				else
					children.GetOrAddValue(element.Parent, _ => new List<LayoutItem>()).Add(element);

			foreach (var e in Elements)
				e.Children = (IReadOnlyList<LayoutItem>)children.GetValueOrDefault(e) ?? Array.Empty<LayoutItem>();
			
			return result;
		}

		/// <summary>
		/// Used for elements recorded without a text range; Start and Length of -1 make
		/// UpdateSelection skip text selection for them. It always returns true, so the calling
		/// override always continues into the base visit.
		/// </summary>
		private bool VisitGenericElement(LayoutElement element)
		{
			var item = VisitElement(element);
			
			item.Start  = -1;
			item.Length = -1;

			if (element is LayoutPage page)
			{
				PageIndexes.Add(item, page.Index);
				// The height is taken from the already converted Bounds, so the page offsets are
				// in the same units as the item bounds they shift.
				PageHeight[page.Index] = item.Bounds.Height;
			}

			return true;
		}

		/// <summary>
		/// Reading Range can throw ArgumentException or NullReferenceException for some elements;
		/// those items get -2, which keeps them distinct from the -1 of range-less elements, and
		/// selection skips both.
		/// </summary>
		private bool VisitRangedElement(RangedLayoutElement element)
		{
			var item = VisitElement(element);
			
			try
			{
				var selectionRange = element.Range;
				item.Start  = selectionRange.Start;
				item.Length = selectionRange.Length;
			}
			catch (ArgumentException)
			{
				item.Start  = -2;
				item.Length = -2;
			}
			catch (NullReferenceException)
			{
				item.Start  = -2;
				item.Length = -2;
			}

			return true;
		}

		private LayoutItem VisitElement(LayoutElement element)
		{
			var item = new LayoutItem();
			// The element is mapped before the base visitor reaches its children, so each child
			// finds this item through Map when it looks up its parent.
			Map[element] = item;

			item.Bounds = element.Bounds.TwipsToWpf();
			item.Type   = element.Type;
			// A parent that was not visited on this page is missing from Map, so the child gets a
			// null Parent and becomes a root in GetRootElements.
			item.Parent = element.Parent != null ? Map.GetValueOrDefault(element.Parent) : null;
			Elements.Add(item);
			return item;
		}

		/// <summary>
		/// Every override below records the element first and only then lets the base visitor
		/// continue into its content, which keeps parents in Map ahead of their children.
		/// </summary>
		protected override void VisitColumn(LayoutColumn column)
		{
			if (!VisitRangedElement(column))
				return;
			base.VisitColumn(column);
		}

		protected override void VisitColumnBreakBox(PlainTextBox columnBreakBox)
		{
			if (!VisitRangedElement(columnBreakBox))
				return;
			base.VisitColumnBreakBox(columnBreakBox);
		}

		protected override void VisitComment(LayoutComment comment)
		{
			if (!VisitRangedElement(comment))
				return;
			base.VisitComment(comment);
		}

		protected override void VisitCommentHighlightAreaBox(CommentHighlightAreaBox commentHighlightAreaBox)
		{
			if (!VisitRangedElement(commentHighlightAreaBox))
				return;
			base.VisitCommentHighlightAreaBox(commentHighlightAreaBox);
		}

		protected override void VisitFieldHighlightAreaBox(FieldHighlightAreaBox fieldHighlightAreaBox)
		{
			if (!VisitRangedElement(fieldHighlightAreaBox))
				return;
			base.VisitFieldHighlightAreaBox(fieldHighlightAreaBox);
		}

		protected override void VisitFloatingObjectAnchorBox(FloatingObjectAnchorBox floatingObjectAnchorBox)
		{
			if (!VisitRangedElement(floatingObjectAnchorBox))
				return;
			base.VisitFloatingObjectAnchorBox(floatingObjectAnchorBox);
		}

		protected override void VisitFooter(LayoutFooter footer)
		{
			if (!VisitRangedElement(footer))
				return;
			base.VisitFooter(footer);
		}

		protected override void VisitHeader(LayoutHeader header)
		{
			if (!VisitRangedElement(header))
				return;
			base.VisitHeader(header);
		}

		protected override void VisitHiddenTextUnderlineBox(HiddenTextUnderlineBox hiddenTextUnderlineBox)
		{
			if (!VisitRangedElement(hiddenTextUnderlineBox))
				return;
			base.VisitHiddenTextUnderlineBox(hiddenTextUnderlineBox);
		}

		protected override void VisitHighlightAreaBox(HighlightAreaBox highlightAreaBox)
		{
			if (!VisitRangedElement(highlightAreaBox))
				return;
			base.VisitHighlightAreaBox(highlightAreaBox);
		}

		protected override void VisitHyphenBox(PlainTextBox hyphen)
		{
			if (!VisitRangedElement(hyphen))
				return;
			base.VisitHyphenBox(hyphen);
		}

		protected override void VisitInlinePictureBox(InlinePictureBox inlinePictureBox)
		{
			if (!VisitRangedElement(inlinePictureBox))
				return;
			base.VisitInlinePictureBox(inlinePictureBox);
		}

		protected override void VisitLineBreakBox(PlainTextBox lineBreakBox)
		{
			if (!VisitRangedElement(lineBreakBox))
				return;
			base.VisitLineBreakBox(lineBreakBox);
		}

		protected override void VisitPageArea(LayoutPageArea pageArea)
		{
			if (!VisitRangedElement(pageArea))
				return;
			base.VisitPageArea(pageArea);
		}

		protected override void VisitPageBreakBox(PlainTextBox pageBreakBox)
		{
			if (!VisitRangedElement(pageBreakBox))
				return;
			base.VisitPageBreakBox(pageBreakBox);
		}

		protected override void VisitPageNumberBox(PlainTextBox pageNumberBox)
		{
			if (!VisitRangedElement(pageNumberBox))
				return;
			base.VisitPageNumberBox(pageNumberBox);
		}

		protected override void VisitParagraphMarkBox(PlainTextBox paragraphMarkBox)
		{
			if (!VisitRangedElement(paragraphMarkBox))
				return;
			base.VisitParagraphMarkBox(paragraphMarkBox);
		}

		protected override void VisitPlainTextBox(PlainTextBox plainTextBox)
		{
			if (!VisitRangedElement(plainTextBox))
				return;
			base.VisitPlainTextBox(plainTextBox);
		}

		protected override void VisitRangePermissionHighlightAreaBox(RangePermissionHighlightAreaBox rangePermissionHighlightAreaBox)
		{
			if (!VisitRangedElement(rangePermissionHighlightAreaBox))
				return;
			base.VisitRangePermissionHighlightAreaBox(rangePermissionHighlightAreaBox);
		}

		protected override void VisitRow(LayoutRow row)
		{
			if (!VisitRangedElement(row))
				return;
			base.VisitRow(row);
		}

		protected override void VisitSectionBreakBox(PlainTextBox sectionBreakBox)
		{
			if (!VisitRangedElement(sectionBreakBox))
				return;
			base.VisitSectionBreakBox(sectionBreakBox);
		}

		protected override void VisitSpaceBox(PlainTextBox spaceBox)
		{
			if (!VisitRangedElement(spaceBox))
				return;
			base.VisitSpaceBox(spaceBox);
		}

		protected override void VisitSpecialTextBox(PlainTextBox specialTextBox)
		{
			if (!VisitRangedElement(specialTextBox))
				return;
			base.VisitSpecialTextBox(specialTextBox);
		}

		protected override void VisitStrikeoutBox(StrikeoutBox strikeoutBox)
		{
			if (!VisitRangedElement(strikeoutBox))
				return;
			base.VisitStrikeoutBox(strikeoutBox);
		}

		protected override void VisitTable(LayoutTable table)
		{
			if (!VisitRangedElement(table))
				return;
			base.VisitTable(table);
		}

		protected override void VisitTableCell(LayoutTableCell tableCell)
		{
			if (!VisitRangedElement(tableCell))
				return;
			base.VisitTableCell(tableCell);
		}

		protected override void VisitTableRow(LayoutTableRow tableRow)
		{
			if (!VisitRangedElement(tableRow))
				return;
			base.VisitTableRow(tableRow);
		}

		protected override void VisitTabSpaceBox(PlainTextBox tabSpaceBox)
		{
			if (!VisitRangedElement(tabSpaceBox))
				return;
			base.VisitTabSpaceBox(tabSpaceBox);
		}

		protected override void VisitTextBox(LayoutTextBox textBox)
		{
			if (!VisitRangedElement(textBox))
				return;
			base.VisitTextBox(textBox);
		}

		protected override void VisitUnderlineBox(UnderlineBox underlineBox)
		{
			if (!VisitRangedElement(underlineBox))
				return;
			base.VisitUnderlineBox(underlineBox);
		}

		protected override void VisitFrame(LayoutFrame frame)
		{
			if (!VisitRangedElement(frame))
				return;
			base.VisitFrame(frame);
		}

		protected override void VisitCheckBox(DevExpress.XtraRichEdit.API.Layout.CheckBox checkBox)
		{
			if (!VisitRangedElement(checkBox))
				return;
			base.VisitCheckBox(checkBox);
		}

		protected override void VisitInlineDrawingObjectBox(InlineDrawingObjectBox inlineDrawingObjectBox)
		{
			if (!VisitRangedElement(inlineDrawingObjectBox))
				return;
			base.VisitInlineDrawingObjectBox(inlineDrawingObjectBox);
		}

		protected override void VisitDeletedTextMarkBox(DeletedTextMarkBox deletedTextMarkBox)
		{
			if (!VisitRangedElement(deletedTextMarkBox))
				return;
			base.VisitDeletedTextMarkBox(deletedTextMarkBox);
		}

		protected override void VisitSoftHyphenBox(PlainTextBox softHyphen)
		{
			if (!VisitRangedElement(softHyphen))
				return;
			base.VisitSoftHyphenBox(softHyphen);
		}

		/// <summary>
		/// Pages go through the generic path so that their index and height are recorded for the
		/// offset pass in GetElements.
		/// </summary>
		protected override void VisitPage(LayoutPage page)
		{
			if (!VisitGenericElement(page))
				return;
			base.VisitPage(page);
		}

		protected override void VisitBookmarkEndBox(BookmarkBox bookmarkEndBox)
		{
			if (!VisitGenericElement(bookmarkEndBox))
				return;
			base.VisitBookmarkEndBox(bookmarkEndBox);
		}

		protected override void VisitBookmarkStartBox(BookmarkBox bookmarkStartBox)
		{
			if (!VisitGenericElement(bookmarkStartBox))
				return;
			base.VisitBookmarkStartBox(bookmarkStartBox);
		}

		protected override void VisitChangedLineMarkBox(ChangedLineMarkBox changedLineMarkBox)
		{
			if (!VisitGenericElement(changedLineMarkBox))
				return;
			base.VisitChangedLineMarkBox(changedLineMarkBox);
		}

		protected override void VisitCommentEndBox(CommentBox commentEndBox)
		{
			if (!VisitGenericElement(commentEndBox))
				return;
			base.VisitCommentEndBox(commentEndBox);
		}

		protected override void VisitCommentsArea(LayoutCommentsArea commentsArea)
		{
			if (!VisitGenericElement(commentsArea))
				return;
			base.VisitCommentsArea(commentsArea);
		}

		protected override void VisitCommentStartBox(CommentBox commentStartBox)
		{
			if (!VisitGenericElement(commentStartBox))
				return;
			base.VisitCommentStartBox(commentStartBox);
		}

		protected override void VisitDrawingObject(LayoutShapeBox drawingObject)
		{
			if (!VisitGenericElement(drawingObject))
				return;
			base.VisitDrawingObject(drawingObject);
		}

		protected override void VisitFloatingPicture(LayoutFloatingPicture floatingPicture)
		{
			if (!VisitGenericElement(floatingPicture))
				return;
			base.VisitFloatingPicture(floatingPicture);
		}

		protected override void VisitLineNumberBox(LineNumberBox lineNumberBox)
		{
			if (!VisitGenericElement(lineNumberBox))
				return;
			base.VisitLineNumberBox(lineNumberBox);
		}

		protected override void VisitNumberingListMarkBox(NumberingListMarkBox numberingListMarkBox)
		{
			if (!VisitGenericElement(numberingListMarkBox))
				return;
			base.VisitNumberingListMarkBox(numberingListMarkBox);
		}

		protected override void VisitNumberingListWithSeparatorBox(NumberingListWithSeparatorBox numberingListWithSeparatorBox)
		{
			if (!VisitGenericElement(numberingListWithSeparatorBox))
				return;
			base.VisitNumberingListWithSeparatorBox(numberingListWithSeparatorBox);
		}

		protected override void VisitParagraphFrameBox(ParagraphFrameBox paragraphFrameBox)
		{
			if (!VisitGenericElement(paragraphFrameBox))
				return;
			base.VisitParagraphFrameBox(paragraphFrameBox);
		}

		protected override void VisitRangePermissionEndBox(RangePermissionBox rangePermissionEndBox)
		{
			if (!VisitGenericElement(rangePermissionEndBox))
				return;
			base.VisitRangePermissionEndBox(rangePermissionEndBox);
		}

		protected override void VisitRangePermissionStartBox(RangePermissionBox rangePermissionStartBox)
		{
			if (!VisitGenericElement(rangePermissionStartBox))
				return;
			base.VisitRangePermissionStartBox(rangePermissionStartBox);
		}
	}

	/// <summary>
	/// Start and Length are -1 for range-less elements and -2 when reading the range failed;
	/// Children is assigned by GetRootElements.
	/// </summary>
	public class LayoutItem
	{
		public int                      Start    { get; set; }
		public int                      Length   { get; set; }
		public Rect                     Bounds   { get; set; }
		public LayoutType               Type     { get; set; }
		public LayoutItem               Parent   { get; set; }
		public IReadOnlyList<LayoutItem> Children { get; set; }
		public int                      Level    { get; set; }

		/// <summary>
		/// Indents by three spaces per level, e.g. Level 2 puts six spaces before the type name.
		/// </summary>
		public string                   PaddedType => $"{new string(' ', Level * 3)}{Type}";

		/// <summary>
		/// A zero offset returns at once, skipping the subtree, whose shift would also be zero.
		/// </summary>
		public void Offset(double offset)
		{
			if (offset == 0.0)
				return;

			// Rect is a struct, so it is copied, shifted and assigned back; calling Offset on the
			// property's value directly would change only a temporary copy.
			var bounds = Bounds;
			bounds.Offset(0.0, offset);
			Bounds = bounds;
			
			foreach (var child in Children)
				child.Offset(offset);
		}
	}

	public event PropertyChangedEventHandler PropertyChanged;

	private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		UpdateSelection();
	}

	private void UpdateSelection()
	{
		// A null selection is passed on to the adorner, which then draws nothing, so deselecting
		// clears the outline.
		var item = ItemsList.SelectedItem as LayoutItem;
		if (DocumentViewer?.DocumentControl is { } richEditControl)
		{
			if (ShowBounds.IsChecked == true && Adorner is not null)
			{
				// Layout bounds are relative to the document; adding the view's padding and
				// subtracting the current scroll position places them over the visible control.
				// These offsets are taken only when this runs, so a later scroll is reflected
				// after the next selection change or checkbox click.
				var horizontalOffset = richEditControl.Views.SimpleView.Padding.Left.DxToWpf() 
				                     - richEditControl.HorizontalScrollValue.TwipsToWpf() - 0.5;
				var verticalOffset   = richEditControl.Views.SimpleView.Padding.Top.DxToWpf()
				                     - richEditControl.VerticalScrollValue.TwipsToWpf();

				Adorner.SetItem(item, horizontalOffset, verticalOffset);
			}

			// Only items with a real range, Start and Length not negative, change the document
			// selection.
			if (ShowSelection.IsChecked == true && item is not null && item.Start >= 0 && item.Length >= 0)
			{
				// CreateRange and the Selection setter are reached through the casts to
				// NativeSubDocument and NativeDocument.
				var selection = ((NativeSubDocument)richEditControl.Document).CreateRange(item.Start, item.Length);
				((NativeDocument)richEditControl.Document).Selection = selection;
			}
		}
	}

	
	private void ShowBounds_Click(object sender, RoutedEventArgs e)
	{
          // After attaching, UpdateSelection draws the current list selection into the new adorner
          // right away.
          if (ShowBounds.IsChecked == true) AddDornder(); else RemoveAdorner();
          UpdateSelection();
	}

	private void ShowSelection_Click(object sender, RoutedEventArgs e)
	{
		UpdateSelection();
	}

	public class LayoutItemAdorner : Adorner
	{
		public LayoutItemAdorner(UIElement adornedElement)
			: base(adornedElement) { }

		/// <summary>
		/// Set only by SetItem; OnRender draws the item's bounds shifted by these offsets.
		/// </summary>
		private LayoutItem LayoutItem;
		private double     VerticalOffset;
		private double     HorizontalOffset;


		public void SetItem(LayoutItem item, double horizontalOffset, double verticalOffset)
		{
			LayoutItem       = item;
			HorizontalOffset = horizontalOffset;
			VerticalOffset   = verticalOffset;
			// Forces OnRender to run again so the outline moves to the new item.
			InvalidateVisual();
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			if (LayoutItem == null)
				return;

			// Width and Height pass through AtLeast(1) before the rectangle is built from the
			// item's bounds plus the stored offsets.
			var itemRect = new Rect
			               {
				               X      = LayoutItem.Bounds.Left + HorizontalOffset,
				               Y      = LayoutItem.Bounds.Top + VerticalOffset,
				               Width  = LayoutItem.Bounds.Width.AtLeast(1),
				               Height = LayoutItem.Bounds.Height.AtLeast(1)
			               };

			// A 1-unit red outline with no fill, so the document content under it stays visible.
			drawingContext.DrawRectangle(null, new Pen(Brushes.Red, 1), itemRect);
		}
	}
}
}
