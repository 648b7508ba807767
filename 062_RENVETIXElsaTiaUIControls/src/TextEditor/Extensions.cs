/*
 * Extension helpers for the WPF rich-text editor, covering FlowDocument copying, TextPointer and
 * TextRange navigation, and list-item restructuring. The navigation helpers walk upward through
 * TextElement parents or forward through context positions. GetElements is the base for the
 * element and list-item queries. PreservePointer and PreserveRange record a position as an offset
 * from an element's start, run a change, then resolve that offset again, so a selection follows an
 * element that is moved. MoveToList uses this to move list items between lists.
 * ApplyToRangeOrWordOrDocumentIfEmpty uses internal WPF types, reached through reflection, to
 * widen an empty selection to the word at the caret.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor
{
	static class Extensions
	{
		public static bool IsOneOf<TValue>(this TValue value, params TValue[] options)
		{
			// A null options array counts as no match, not as an error.
			if (options == null)
			{
				return false;
			}

			EqualityComparer<TValue> comparer = EqualityComparer<TValue>.Default;

			for (int i = 0; i < options.Length; i++)
			{
				if (comparer.Equals(value, options[i]))
				{
					return true;
				}
			}

			return false;
		}

		public static bool IsOneOf<TValue>(this TValue? value, params TValue[] options) where TValue : struct
		{
			// A null nullable never matches, even when options is empty.
			if (value == null)
			{
				return false;
			}
			return value.Value.IsOneOf(options);
		}

		public static FlowDocument Copy(this FlowDocument self)
		{
			if (self == null)
			{
				return null;
			}

			// The document is saved as a XamlPackage into memory and loaded into a fresh
			// FlowDocument, which gives an independent copy of its content.
			using(MemoryStream stream = new MemoryStream())
			{
				new TextRange(
					self.ContentStart,
					self.ContentEnd
				).Save(stream, DataFormats.XamlPackage);

				// Save leaves the stream at its end, so it is rewound for Load to read the package
				// from the start.
				stream.Position = 0;

				FlowDocument copy = new FlowDocument();

				new TextRange(
					copy.ContentStart,
					copy.ContentEnd
				).Load(stream, DataFormats.XamlPackage);

				// The copy does not inherit the DataContext, so it is carried over by hand.
				copy.DataContext = self.DataContext;

				return copy;
			}
		}

		public static ListItem GetListItem(this TextPointer self)
		{
			// Checks the pointer's direct parent first, then climbs from its enclosing block
			// through each parent block until one sits directly in a ListItem.
			if (self.Parent is ListItem item)
			{
				return item;
			}
			for (Block parentBlock = self.GetParentBlock(); parentBlock != null; parentBlock = (parentBlock.Parent as TextElement)?.GetBlock())
			{
				if (parentBlock.Parent is ListItem itm)
				{
					return itm;
				}
			}
			return null;
		}

		public static IEnumerable<Paragraph> GetParagraphs(this TextRange self)
		{
			if (self != null)
			{
				// Each found paragraph is yielded once: position jumps to the paragraph's end, and
				// the loop's step then moves past it to the next content.
				for (TextPointer position = self.Start; position != null && position.CompareTo(self.End) <= 0; position = position.GetNextContextPosition(LogicalDirection.Forward))
				{
					Paragraph paragraph = position.Paragraph;
					if (paragraph != null)
					{
						yield return paragraph;

						position = paragraph.ElementEnd;
					}
				}
			}
		}

		public static TElement GetParentOfType<TElement>(
			this TextPointer self
		) where TElement : TextElement
		{
			if (self == null)
			{
				return null;
			}

			// The climb stops at the first parent that is not a TextElement, such as the
			// FlowDocument itself, and returns null if no TElement was met.
			for (
				TextElement parent = self.Parent as TextElement;
				parent != null;
				parent = parent.Parent as TextElement
			)
			{
				if (parent is TElement te)
				{
					return te;
				}
			}

			return null;
		}

		public static Block GetParentBlock(this TextPointer self)
		{
			return (self.Parent as TextElement)?.GetBlock();
		}

		public static Block GetBlock(this TextElement self)
		{
			// Returns self when it is already a Block, otherwise the nearest Block ancestor, or
			// null.
			for (
				TextElement element = self;
				element != null;
				element = element.Parent as TextElement
			)
			{
				if (element is Block block)
				{
					return block;
				}
			}

			return null;
		}

		public static string ToPrintString(this DependencyObject self)
		{
			if (self == null)
			{
				return null;
			}

			if (self is FrameworkContentElement fce)
			{
				// Both framework element kinds get their Name appended, for example
				// "System.Windows.Documents.Paragraph #intro".
				return $"{fce} #{fce.Name}";
			}
			if (self is FrameworkElement fe)
			{
				return $"{fe} #{fe.Name}";
			}

			return self.ToString();
		}

		/// <summary>
		/// These reflect into internal WPF types: GetAutoWord returns a segment for the word around
		/// a position, and Start and End read that segment's bounds.
		/// </summary>
		private static readonly Type TextRangeBase = typeof(TextElement).Assembly.GetType(
			"System.Windows.Documents.TextRangeBase"
		);
		private static readonly MethodInfo GetAutoWord = TextRangeBase.GetMethod(
			"GetAutoWord",
			BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.InvokeMethod
		);
		private static readonly Type TextSegment = typeof(TextElement).Assembly.GetType(
			"System.Windows.Documents.TextSegment"
		);
		private static readonly PropertyInfo GetStart = TextSegment.GetProperty(
			"Start",
			BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty
		);
		private static readonly PropertyInfo GetEnd = TextSegment.GetProperty(
			"End",
			BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty
		);

		public static IEnumerable<DependencyObject> GetElements(this TextRange range)
		{
			Contract.RequiresNotNull(range, nameof(range));

			TextPointer pointer = range.Start;

			// The set makes each element appear once: the start pointer's parent first, then each
			// element met while stepping forward to the range end.
			HashSet<DependencyObject> visitedElements = new HashSet<DependencyObject>();

			DependencyObject startElement = pointer.Parent;

			if (startElement != null)
			{
				visitedElements.Add(startElement);
				yield return startElement;
			}

			while (pointer.CompareTo(range.End) < 0)
			{
				DependencyObject adjacentElement = pointer.GetAdjacentElement(LogicalDirection.Forward);
				if (adjacentElement != null && visitedElements.Contains(adjacentElement) == false)
				{
					visitedElements.Add(adjacentElement);
					yield return adjacentElement;
				}

				pointer = pointer.GetNextContextPosition(LogicalDirection.Forward);
			}
		}

		public static IEnumerable<TElement>
			GetElementsAndContainingElements<TElement>(
				this TextRange range
			) where TElement : TextElement
		{
			Contract.RequiresNotNull(range, nameof(range));

			// The elements containing the range's start and end may lie outside GetElements'
			// output, so they are found separately. The start comes first, the end last, and both
			// are skipped in the middle pass so neither repeats.
			TElement start = range.Start.GetParentOfType<TElement>();

			TElement end = range.End.GetParentOfType<TElement>();

			if (start != null)
			{
				yield return start;
			}

			foreach (TElement element in
					range.GetElements().OfType<TElement>())
			{
				if (element != start && element != end)
				{
					yield return element;
				}
			}

			if (end != null && end != start)
			{
				yield return end;
			}
		}

		public static void InsertBefore(this Block newSibling, Block sibling) =>
			sibling.SiblingBlocks.InsertBefore(sibling, newSibling);
		public static void InsertAfter(this Block newSibling, Block sibling) =>
			sibling.SiblingBlocks.InsertAfter(sibling, newSibling);
		public static void InsertBefore(this Inline newSibling, Inline sibling) =>
			sibling.SiblingInlines.InsertBefore(sibling, newSibling);
		public static void InsertAfter(this Inline newSibling, Inline sibling) =>
			sibling.SiblingInlines.InsertAfter(sibling, newSibling);

		public static void CopyPropertiesTo(this DependencyObject source, DependencyObject target)
		{
			// Copies only locally set values and skips read-only properties, which cannot be set.
			LocalValueEnumerator enumerator = source.GetLocalValueEnumerator();
			while (enumerator.MoveNext())
			{
				LocalValueEntry entry = enumerator.Current;
				if (!entry.Property.ReadOnly)
				{
					target.SetValue(entry.Property, entry.Value);
				}
			}
		}

		public static ListItem[] GetPreviousSiblings(this ListItem self)
		{
			List<ListItem> siblings = new List<ListItem>();

			// Walks from the first sibling until self is reached, returning the items before self
			// in document order.
			for (ListItem sibling = self.SiblingListItems.FirstListItem;
				sibling != null;
				sibling = sibling.NextListItem)
			{
				if (sibling == self)
				{
					break;
				}
				siblings.Add(sibling);
			}

			return siblings.ToArray();
		}
		public static ListItem[] GetNextSiblings(this ListItem self)
		{
			List<ListItem> siblings = new List<ListItem>();

			for (ListItem sibling = self.NextListItem;
				sibling != null;
				sibling = sibling.NextListItem)
			{
				siblings.Add(sibling);
			}

			return siblings.ToArray();
		}

		public static TextRange MoveToList(this ListItem[] items, List newParentList, TextRange selection = null)
		{
			foreach (ListItem item in items)
			{
				// Each item is moved while the selection is kept attached to its content, and the
				// updated selection is passed on to the next item.
				selection = item.PreserveRange(selection, () =>
				{
					item.SiblingListItems.Remove(item);
					newParentList.ListItems.Add(item);
				});
			}

			return selection;
		}

		public static List CopyList(this List existingList)
		{
			List newList = new List();
			// Only the list's own local properties are copied; the new list starts with no items.
			existingList.CopyPropertiesTo(newList);
			return newList;
		}

		public static ListItem[] GetListItems(this TextRange range)
		{
			ListItem[] items = range.GetListItemsWorker();

			HashSet<ListItem> uniqueItems = new HashSet<ListItem>();
			// The worker can return one item twice, for example when start and end fall in the
			// same item. The array is rebuilt in first-seen order only after a duplicate is found;
			// otherwise it is returned as is.
			for (int i = 0; i < items.Length; i++)
			{
				ListItem item = items[i];
				if (uniqueItems.Add(item) == false)
				{
					List<ListItem> distinctItems = new List<ListItem>();
					uniqueItems.Clear();
					foreach (ListItem itm in items)
					{
						if (uniqueItems.Add(itm))
						{
							distinctItems.Add(itm);
						}
					}
					return distinctItems.ToArray();
				}
			}

			return items;
		}

		private static ListItem[] GetListItemsWorker(this TextRange range)
		{
			ListItem startListItem = range.Start.GetListItem();
			ListItem endListItem = range.End.GetListItem();

			ListItem[] rangeItems = range.GetElements()
						.OfType<ListItem>().ToArray();

			// With no ListItem inside the range, the result comes from the items containing the
			// two ends: none, one of them, or both when they differ.
			if (rangeItems.Length == 0)
			{
				if (startListItem == null && endListItem == null)
				{
					return rangeItems;
				}
				else if (startListItem != null && endListItem == null)
				{
					return new ListItem[]
					{
						startListItem
					};
				}
				else if (startListItem == null && endListItem != null)
				{
					return new ListItem[]
					{
						endListItem
					};
				}
				else if (startListItem == endListItem)
				{
					return new ListItem[]
					{
						startListItem
					};
				}

				return new ListItem[]
				{
					startListItem,
					endListItem
				};
			}

			// A containing item is added only when it is not already at that end of the array. For
			// example, with a selection from inside item A to inside item C, where the walk found
			// only B, the result is A, B, C.
			bool includeStart = startListItem != null && startListItem != rangeItems[0];
			bool includeEnd =
				endListItem != null
				&& endListItem != startListItem
				&& endListItem != rangeItems[rangeItems.Length - 1];

			if (includeStart)
			{
				if (includeEnd)
				{
					return
						startListItem
						.ConcatWith(rangeItems)
						.ConcatWith(endListItem)
						.ToArray();
				}
				return
					startListItem
					.ConcatWith(rangeItems)
					.ToArray();
			}
			if (includeEnd)
			{
				return
					rangeItems
					.ConcatWith(endListItem)
					.ToArray();
			}

			return rangeItems;
		}

		public static void ApplyToRangeOrWordIfEmpty(
			this TextRange self,
			System.Action<TextRange> action
		)
		{
			self.ApplyToRangeOrWordOrDocumentIfEmpty(action, null);
		}
		public static void ApplyToRangeOrWordOrDocumentIfEmpty(
			this TextRange self,
			System.Action<TextRange> action,
			System.Action documentAction
		)
		{
			if (self == null)
			{
				return;
			}

			if (action == null)
			{
				// A null action becomes a no-op, so the later calls need no null checks.
				action = (x) => { };
			}

			if (self.IsEmpty)
			{
				TextRange outerRange = new TextRange(
					self.Start.DocumentStart, self.End.DocumentEnd
				);

				// An empty document has no word to expand to, so documentAction runs if given, and
				// otherwise action gets the empty whole-document range.
				if (outerRange.IsEmpty)
				{
					if (documentAction != null)
					{
						documentAction();
					}
					else
					{
						action(outerRange);
					}
					return;
				}

				object segment = GetAutoWord.Invoke(null, new object[] { self });
				TextPointer start = GetStart.GetValue(segment) as TextPointer;
				TextPointer end = GetEnd.GetValue(segment) as TextPointer;

				// If the segment has no bounds, the action falls back to the original empty range.
				if (start != null && end != null)
				{
					outerRange = new TextRange(start, end);

					// A single trailing space of the word is dropped, so "word " becomes "word"; a
					// range that is only one space is kept.
					if (outerRange.Text.EndsWith(" ") && outerRange.Text.Length > 1)
					{
						outerRange = new TextRange(
							outerRange.Start,
							outerRange.End.GetPositionAtOffset(-1)
						);
					}

					action(outerRange);
				}
				else
				{
					action(self);
				}
			}
			else
			{
				action(self);
			}
		}

		public static bool SpansMultipleParagraphs(
			this TextRange self
		)
		{
			if (self == null)
			{
				return false;
			}

			// Two null paragraphs count as the same, so a range wholly outside paragraphs is not
			// treated as spanning several.
			return self.Start.Paragraph != self.End.Paragraph;
		}

		public static bool ContainsPointer(this TextElement self, TextPointer pointer)
		{
			if (self == null)
			{
				return false;
			}
			if (pointer == null)
			{
				return false;
			}

			// Positions in different documents cannot be compared, so they are rejected before
			// CompareTo; the bounds themselves are inclusive.
			if (pointer.IsInSameDocument(self.ElementStart) == false
				|| pointer.IsInSameDocument(self.ElementEnd) == false)
			{
				return false;
			}

			return
				pointer.CompareTo(self.ElementStart) >= 0
				&& pointer.CompareTo(self.ElementEnd) <= 0;
		}

		public static TextPointer PreservePointer(this TextElement self, TextPointer pointer, System.Action action)
		{
			if (self.ContainsPointer(pointer))
			{
				LogicalDirection direction = pointer.LogicalDirection;
				// The offset is measured from the element's start, so the position can be found
				// again after the action moves the element elsewhere.
				int offset = self.ElementStart.GetOffsetToPosition(pointer);

				action();

				TextPointer result = self.ElementStart.GetPositionAtOffset(offset, direction);
				// If the offset no longer resolves in the pointer's document, the original pointer
				// is returned unchanged.
				if (result == null || result.IsInSameDocument(pointer) == false)
				{
					return pointer;
				}
				return result;
			}
			else
			{
				action();
				return pointer;
			}
		}

		public static TextRange PreserveRange(this TextElement self, TextRange range, System.Action action)
		{
			if (range == null)
			{
				action();
				return null;
			}

			TextPointer start = null;
			TextPointer end = null;

			// The end is preserved inside the start's callback, so the action runs exactly once
			// while both positions are tracked.
			start = self.PreservePointer(range.Start, () =>
			{
				end = self.PreservePointer(range.End, action);
			});

			// Each end that could not be resolved again falls back to its original position.
			start = (start == null || start.IsInSameDocument(range.Start) == false)
				? range.Start
				: start;
			end = (end == null || end.IsInSameDocument(range.End) == false)
				? range.End
				: end;

			return new TextRange(start, end);
		}
	}
}
