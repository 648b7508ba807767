/*
 * Caches the layout tree of a rendered rich-text page so that a document position can be mapped to
 * the innermost layout element covering it, and holds two small helpers of the viewer. CachedPage
 * wraps one LayoutPage in a tree of Element structs whose children ChildCollectorVisitor collects
 * lazily, one level per call, and FindElement walks that tree with a binary search over child
 * ranges. Ranges read from the layout can be wrong, so each element carries a reliability flag,
 * and TryFixUnreliableRanges widens an element to cover its first and last children before a
 * search retries. AnimationMediator turns changes of an animatable dependency property into
 * vertical scroll offsets. SelectionTracker's WithCalculatorDiagnostics runs work inside a fresh
 * diagnostics buffer when the viewer enables it.
 */
using DevExpress.Office.Utils;
using DevExpress.Xpf.Core.ServerMode;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Layout;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Export.WordML;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Menu;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Internals;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Packaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
   using DocType = RENVETIX.ElsaTia.Model.CoreModel.Document;
   using Range = RENVETIX.ElsaTia.Common.Range;

   internal partial class TextDocumentViewer3 : IBoundsResolvingDocumentViewer, IAsyncCapableBoundsResolvingDocumentViewer, ITextDocumentViewer3
   {
      private partial class AnnotationBoundsCalculator
      {
         internal partial class LayoutCache : System.Windows.Threading.DispatcherObject
         {
            internal partial struct ElementResult
            {
               /// <summary>
               /// Checks the two sentinel results first, so they print a fixed label instead of a
               /// page and a null element type.
               /// </summary>
               public override string ToString()
               {
                  if (IsNotRendered)
                     return "Not Rendered".NlsNeutral();

                  if (IsNotFount)
                     return "Not Found".NlsNeutral();

                  // The null-conditional keeps a result with a page but no element printable; its
                  // element type then prints as empty.
                  return $"{Page} --> {Element?.Type}";
               }

               /// <summary>
               /// Placeholder page with index -1 and no LayoutPage, built through the index-only
               /// constructor, so it has no element tree.
               /// </summary>
               private static readonly CachedPage NotRenderedPage = new CachedPage(-1);
               /// <summary>
               /// Sentinel that has the placeholder page but no element; it is told apart from
               /// NotFound because NotFound has no page at all.
               /// </summary>
               public static readonly ElementResult NotRendered = new ElementResult(NotRenderedPage, null);
               public static readonly ElementResult NotFound = new ElementResult(null, null);
            }
         }

         /// <summary>
         /// Wraps one layout page and lazily builds a tree of its ranged elements, so that repeated
         /// position lookups on the same page reuse children that were already collected and
         /// sorted.
         /// </summary>
         internal class CachedPage
         {
            /// <summary>
            /// Root of the element tree. It is a mutable struct, so it is only ever passed by ref;
            /// a copy would drop the children and flags gathered during a search.
            /// </summary>
            private Element PageElement;

            [Flags]
            private enum PageFlags
            {
               None = 0,
               RangeOverlap = 1
            }

            /// <summary>
            /// Bit set behind HasOverlappingRange; RangeOverlap is its only flag.
            /// </summary>
            private PageFlags Flags;


            public LayoutPage Page { get; }
            public int PageIndex { get; }
            public Range Range => PageElement.Range;
            /// <summary>
            /// The first page starts at offset 0; every later page starts at -1 until a value is
            /// assigned.
            /// </summary>
            public int PageOffset { get; set; }
            public bool HasOverlappingRange
            {
               get => (Flags & PageFlags.RangeOverlap) != 0;
               set
               {
                  if (value)
                     Flags |= PageFlags.RangeOverlap;
                  else
                     Flags &= ~PageFlags.RangeOverlap;
               }
            }

            /// <summary>
            /// One visitor per page, reused for every level of the tree. Its internal list is
            /// copied into an array before any recursion, so reuse during the recursive search does
            /// not mix up results.
            /// </summary>
            private readonly ChildCollectorVisitor ChildCollector = new ChildCollectorVisitor();

            public CachedPage(LayoutPage page, int pageIndex)
            {
               Page = page;
               PageIndex = pageIndex;
               PageElement = new Element(page);
               // Only page 0 has a known offset at construction time.
               PageOffset = pageIndex == 0 ? 0 : -1;
            }

            /// <summary>
            /// Used for the NotRendered placeholder: Page stays null and PageElement stays default,
            /// so Range falls back to a zero range through the exception handling in Element.Range.
            /// </summary>
            public CachedPage(int pageIndex)
            {
               PageIndex = pageIndex;
            }

            /// <summary>
            /// Starts the search at the page root; with onlyVerticalCoordinates set, the search
            /// stops at the first LayoutRow that contains the position.
            /// </summary>
            public RangedLayoutElement FindElement(int position, bool onlyVerticalCoordinates)
            {
               return FindElement(position, onlyVerticalCoordinates, ref PageElement);
            }

            /// <summary>
            /// Returns the deepest ranged element under element whose range contains position, or
            /// null when a reliable or repaired range excludes it. Children are sorted and repaired
            /// in place through the ref parameters, so later searches see the improved tree.
            /// </summary>
            private RangedLayoutElement FindElement(int position, bool onlyVerticalCoordinates, ref Element element)
            {
               // A reliable range can reject the position at once. An unreliable one cannot, so
               // the search goes on and the check is repeated after repair near the end.
               if (element.IsRangeReliable)
               {
                  if (!element.Range.Contains(position))
                     return null;
               }

               // A row is enough when only vertical coordinates matter, so its boxes are never
               // collected.
               if (onlyVerticalCoordinates)
               {
                  if (element.LayoutElement is LayoutRow r1)
                     return r1;
               }

               // Children are collected only when a search first passes through an element, so
               // each page builds only the branches that lookups actually visit.
               if (!element.AreChildrenRelaized)
                  ChildCollector.CollectChildren(ref element);

               // Each pass binary-searches the children. If nothing matches, the pass either sorts
               // the children for the first time or repairs the ranges near the last probe, then
               // tries again.
               while (true)
               {
                  int index = 0;
                  int min = 0;
                  int max = element.Children.Length - 1;
                  // A leaf has no children to narrow the result, so the element itself is the
                  // answer.
                  if (max < 0)
                     return element.RangedLayoutElement;

                  while (min <= max)
                  {
                     // The shift binds looser than the subtraction, so this is min + (max - min) /
                     // 2 and avoids overflowing min + max; for min 0 and max 5 the probe is 2.
                     index = min + (max - min >> 1);
                     var range = element.Children[index].Range;

                     // A matching child is searched recursively by ref, so its own children and
                     // flags are stored in this array.
                     if (range.Contains(position))
                        return FindElement(position, onlyVerticalCoordinates, ref element.Children[index]);

                     // A child that starts before the position but does not contain it lies wholly
                     // to the left. For children 0..4, 5..9 and 10..14 and position 12, probe 1
                     // (5..9) moves min to 2, and probe 2 matches.
                     if (range.Start < position)
                        min = index + 1;
                     else
                        max = index - 1;
                  }

                  // The collector gives children in visit order, so the first failed search sorts
                  // them by range and retries before any range is repaired.
                  if (!element.AreChildrenSorted)
                  {
                     Array.Sort(element.Children, (Element a, Element b) => a.Range.CompareTo(b.Range));
                     element.AreChildrenSorted = true;
                  }
                  else
                  {
                     // When the loop ends, index is the last probed child. Repairing it and the
                     // child after it may widen one of them enough to contain the position.
                     bool f = TryFixUnreliableRanges(ref element.Children[index]);
                     // The bounds check keeps index + 1 inside the array when the last probe was
                     // the final child.
                     f |= index + 1 < element.Children.Length && TryFixUnreliableRanges(ref element.Children[index + 1]);

                     // No range changed, so another pass would probe the same children; the search
                     // falls back to the element itself.
                     if (!f)
                        break;

                     // Repaired ranges only widen, but that can change their order, so the
                     // children are sorted again before the next pass.
                     Array.Sort(element.Children, (Element a, Element b) => a.Range.CompareTo(b.Range));
                     element.AreChildrenSorted = true;
                  }
               }

               // No child matched. An element whose range was not trusted at entry is repaired now
               // and must contain the position to be returned.
               if (!element.IsRangeReliable)
               {
                  TryFixUnreliableRanges(ref element);
                  if (!element.Range.Contains(position))
                     return null;
               }

               // The innermost element found. This is null when the layout element is not a
               // RangedLayoutElement.
               return element.RangedLayoutElement;
            }

            /// <summary>
            /// Repairs the page root, which recursively repairs the first and last children at each
            /// level below it.
            /// </summary>
            public void EnsurePageRangeIsReliable()
            {
               TryFixUnreliableRanges(ref PageElement);
            }

            /// <summary>
            /// Widens an unreliable element's range to include the ranges of its first and last
            /// children, repairing those children first. Returns true when this element or any
            /// repaired descendant changed. Ranges only ever grow: for a range 10..15 with children
            /// 8..12 and 14..22, the result is 8..22.
            /// </summary>
            private bool TryFixUnreliableRanges(ref Element element)
            {
               // Reliable elements are never changed, so a child repaired once reports false
               // afterwards.
               if (element.IsRangeReliable)
                  return false;

               if (!element.AreChildrenRelaized)
                  ChildCollector.CollectChildren(ref element);

               // Without children nothing can widen the range, so the element's own range is
               // accepted as reliable.
               if (element.Children.Length == 0)
               {
                  element.IsRangeReliable = true;
                  return false;
               }

               bool modified = false;

               // The current range is the starting point, so the result can only cover more than
               // before.
               int start = element.Range.Start;
               int end = element.Range.End;

               // Only the first and last children are repaired and consulted, not the ones in
               // between.
               modified |= TryFixUnreliableRanges(ref element.Children[0]);

               start = Math.Min(start, element.Children[0].Range.Start);
               end = Math.Max(end, element.Children[0].Range.End);

               if (element.Children.Length > 1)
               {
                  var last = element.Children.Length - 1;
                  modified |= TryFixUnreliableRanges(ref element.Children[last]);

                  start = Math.Min(start, element.Children[last].Range.Start);
                  end = Math.Max(end, element.Children[last].Range.End);
               }

               // The reliable flag is set only when the bounds actually moved. If the children
               // already fit inside, the element keeps its previous flag, and modified reports
               // only changes below it.
               if (start != element.Range.Start || end != element.Range.End)
               {
                  modified = true;

                  // End is inclusive, so the widened range runs from start to end inclusive.
                  element.Range = Range.StartEnd(start, end);
                  element.IsRangeReliable = true;
               }

               return modified;
            }

            /// <summary>
            /// Converts a layout range to the application's Range type by start and length.
            /// </summary>
            private static Range ToRange(FixedRange range)
            {
               return Range.StartLength(range.Start, range.Length);
            }

            /// <summary>
            /// Three exclamation marks flag a page whose range overlaps another.
            /// </summary>
            public override string ToString()
            {
               return $"Page {PageIndex}: {PageElement} (@{PageOffset}) {(HasOverlappingRange ? "!!!" .NlsNeutral() : string.Empty)}";
            }

            /// <summary>
            /// Only the root flag changes: a reliable root lets FindElement reject positions
            /// outside the page range immediately.
            /// </summary>
            public void SetRangeReliable()
            {
               PageElement.IsRangeReliable = true;
            }

            /// <summary>
            /// Makes FindElement search the page even when the position lies outside its recorded
            /// range, with the range check done only after repair.
            /// </summary>
            public void SetRangeUnreliable()
            {
               PageElement.IsRangeReliable = false;
            }

            /// <summary>
            /// Writes a header line for the page, then the element tree indented three spaces per
            /// level.
            /// </summary>
            public void PrintDiagnosticInfo(StringBuilder sb)
            {
               sb.AppendLine($" - Page {PageIndex}, Range {Range}, Offset {PageOffset}, Flags {Flags}");

               PageElement.PrintDiagnosticInfo(sb, 1);
            }

            /// <summary>
            /// One node of the cached tree: a layout element, a lazily read and repairable range,
            /// flags, and a child array that stays null until collected.
            /// </summary>
            private struct Element
            {
               private readonly LayoutElement _LayoutElement;

               /// <summary>
               /// Cached range; it is meaningful only while RangeInitialized is set.
               /// </summary>
               private Range _Range;

               [Flags]
               public enum ElementFlags
               {
                  ChildrenSorted = 1,
                  RangeInitialized = 2,
                  RangeReliable = 4
               }

               /// <summary>
               /// Holds the ChildrenSorted, RangeInitialized and RangeReliable bits.
               /// </summary>
               private ElementFlags _Flags;

               /// <summary>
               /// Null means not collected yet, and an empty array means the element is a leaf;
               /// AreChildrenRelaized tells the two apart.
               /// </summary>
               private Element[] _Children;

               public readonly LayoutElement LayoutElement => _LayoutElement;
               public RangedLayoutElement RangedLayoutElement => LayoutElement as RangedLayoutElement;
               /// <summary>
               /// Reads the layout element's range on first use and caches it in this struct. The
               /// getter mutates, so the value is kept only when it is called on the stored
               /// element, not on a copy.
               /// </summary>
               public Range Range
               {
                  get
                  {
                     // Elements built from a page are initialized in their constructor, so only
                     // ranged child elements reach this lazy read.
                     if (!IsRangeInitialized)
                     {
                        FixedRange range;
                        try
                        {
                           range = RangedLayoutElement.Range;
                        }
                        catch (ArgumentException)
                        {
                           // A range the layout cannot supply becomes an empty range at 0, which
                           // the repair step may later widen.
                           range = new FixedRange(0, 0);
                        }
                        catch (NullReferenceException)
                        {
                           // This also covers an element that is not a RangedLayoutElement, where
                           // the as-cast gives null.
                           range = new FixedRange(0, 0);
                        }
                        _Range = ToRange(range);
                        IsRangeInitialized = true;
                     }

                     return _Range;

                  }
                  // Setting a range also marks it initialized, so the layout is not asked again.
                  set
                  {
                     _Range = value;
                     IsRangeInitialized = true;
                  }
               }

               /// <summary>
               /// The three flag properties below all set or clear a single bit in Flags.
               /// </summary>
               public bool IsRangeInitialized
               {
                  [MethodImpl(MethodImplOptions.AggressiveInlining)]
                  get => (Flags & ElementFlags.RangeInitialized) != 0;
                  set
                  {
                     if (value)
                        Flags |= ElementFlags.RangeInitialized;
                     else
                        Flags &= ~ElementFlags.RangeInitialized;
                  }
               }

               public bool AreChildrenSorted
               {
                  [MethodImpl(MethodImplOptions.AggressiveInlining)]
                  get => (Flags & ElementFlags.ChildrenSorted) != 0;
                  set
                  {
                     if (value)
                        Flags |= ElementFlags.ChildrenSorted;
                     else
                        Flags &= ~ElementFlags.ChildrenSorted;
                  }
               }

               public bool IsRangeReliable
               {
                  [MethodImpl(MethodImplOptions.AggressiveInlining)]
                  get => (Flags & ElementFlags.RangeReliable) != 0;
                  set
                  {
                     if (value)
                        Flags |= ElementFlags.RangeReliable;
                     else
                        Flags &= ~ElementFlags.RangeReliable;
                  }
               }

               /// <summary>
               /// The setter is private: outside code changes flags only through the named bool
               /// properties.
               /// </summary>
               public ElementFlags Flags { readonly get => _Flags; private set => _Flags = value; }
               public Element[] Children { readonly get => _Children; set => _Children = value; }
               /// <summary>
               /// True once children were collected, even if none were found.
               /// </summary>
               public readonly bool AreChildrenRelaized => Children != null;

               /// <summary>
               /// Leaves all flags clear, so the range is read lazily and is not reliable until
               /// repaired.
               /// </summary>
               public Element(RangedLayoutElement layoutElement)
               {
                  _LayoutElement = layoutElement;
               }

               /// <summary>
               /// A page takes its main content range up front. That range is initialized but not
               /// marked reliable, so FindElement checks containment only after repair unless
               /// SetRangeReliable is called.
               /// </summary>
               public Element(LayoutPage page)
               {
                  _LayoutElement = page;
                  _Range = ToRange(page.MainContentRange);
                  IsRangeInitialized = true;
               }

               /// <summary>
               /// Shows the range only when it is already initialized, so printing never triggers
               /// the lazy read.
               /// </summary>
               public override string ToString()
               {
                  var children = !AreChildrenRelaized
                     ? string.Empty :
                       $" ({Children.Length} children)";

                  return IsRangeInitialized
                     ? $"{LayoutElement?.Type}: {Range}{children}"
                     : $"{LayoutElement?.Type}:{children}";
               }

               /// <summary>
               /// Writes this element and its collected children recursively, indenting three
               /// spaces per depth.
               /// </summary>
               public void PrintDiagnosticInfo(StringBuilder sb, int indent)
               {
                  sb.Append(new string(' ', indent * 3));
                  sb.Append(LayoutElement?.Type);

                  if (IsRangeInitialized)
                     sb.Append($", Range {Range} ({(IsRangeReliable ? "Reliable".NlsNeutral() : string.Empty)})");
                  else
                     sb.Append(", Range not initialized".NlsNeutral());

                  sb.AppendLine();

                  // The foreach gives copies of the children, which is harmless here because
                  // printing only reads already initialized ranges.
                  if (AreChildrenRelaized)
                  {
                     foreach (var child in Children)
                        child.PrintDiagnosticInfo(sb, indent + 1);
                  }
                  else
                  {
                     sb.Append(new string(' ', (indent + 1) * 3));
                     sb.AppendLine("... children not initialized ...".NlsNeutral());
                  }
               }
            }

            /// <summary>
            /// Layout visitor that gathers the direct ranged children of one element. Every
            /// override adds the element it meets and stops there; only the parent itself is passed
            /// on to the base visitor, which walks into it.
            /// </summary>
            private class ChildCollectorVisitor : LayoutVisitor
            {
               /// <summary>
               /// Reused buffer; it is cleared on each call and copied into a new array before
               /// returning.
               /// </summary>
               private readonly List<RangedLayoutElement> Elements = new List<RangedLayoutElement>();

               /// <summary>
               /// The parent being expanded, compared by reference to recognise the call for the
               /// parent itself.
               /// </summary>
               private LayoutElement CurrentElement;

               /// <summary>
               /// Visits parent and stores its direct ranged children in parent.Children. When none
               /// are found, the parent becomes a reliable leaf.
               /// </summary>
               public void CollectChildren(ref Element parent)
               {
                  CurrentElement = parent.LayoutElement;

                  Elements.Clear();
                  // Accept dispatches to the matching Visit override below, and base visitors
                  // reach the children through further overrides.
                  CurrentElement.Accept(this);

                  Element[] children;
                  // An empty result counts as reliable because no child can widen the range.
                  if (Elements.Count == 0)
                  {
                     children = Array.Empty<Element>();
                     parent.IsRangeReliable = true;
                  }
                  else
                  {
                     children = new Element[Elements.Count];
                     for (int i = 0; i < children.Length; i++)
                        children[i] = new Element(Elements[i]);
                  }

                  parent.Children = children;
               }

               /// <summary>
               /// Returns true only for the parent, telling the caller to continue into the base
               /// visitor. Any other element is recorded as a child and is not descended into, so
               /// grandchildren wait for a later collection.
               /// </summary>
               private bool VisitElement(RangedLayoutElement element)
               {
                  if (element == CurrentElement)
                     return true;

                  Elements.Add(element);
                  return false;
               }

               #region LayoutVisitor overrides
               /// <summary>
               /// Every override below follows the same pattern: record the element, or, for the
               /// parent, let the base visitor walk its children.
               /// </summary>
               protected override void VisitColumn(LayoutColumn column)
               {
                  if (!VisitElement(column))
                     return;

                  base.VisitColumn(column);
               }

               protected override void VisitColumnBreakBox(PlainTextBox columnBreakBox)
               {
                  if (!VisitElement(columnBreakBox))
                     return;

                  base.VisitColumnBreakBox(columnBreakBox);
               }

               protected override void VisitComment(LayoutComment comment)
               {
                  if (!VisitElement(comment))
                     return;

                  base.VisitComment(comment);
               }

               protected override void VisitCommentHighlightAreaBox(CommentHighlightAreaBox commentHighlightAreaBox)
               {
                  if (!VisitElement(commentHighlightAreaBox))
                     return;

                  base.VisitCommentHighlightAreaBox(commentHighlightAreaBox);
               }

               protected override void VisitFieldHighlightAreaBox(FieldHighlightAreaBox fieldHighlightAreaBox)
               {
                  if (!VisitElement(fieldHighlightAreaBox))
                     return;

                  base.VisitFieldHighlightAreaBox(fieldHighlightAreaBox);
               }

               protected override void VisitFloatingObjectAnchorBox(FloatingObjectAnchorBox floatingObjectAnchorBox)
               {
                  if (!VisitElement(floatingObjectAnchorBox))
                     return;

                  base.VisitFloatingObjectAnchorBox(floatingObjectAnchorBox);
               }

               protected override void VisitFooter(LayoutFooter footer)
               {
                  if (!VisitElement(footer))
                     return;

                  base.VisitFooter(footer);
               }

               protected override void VisitHeader(LayoutHeader header)
               {
                  if (!VisitElement(header))
                     return;

                  base.VisitHeader(header);
               }

               protected override void VisitHiddenTextUnderlineBox(HiddenTextUnderlineBox hiddenTextUnderlineBox)
               {
                  if (!VisitElement(hiddenTextUnderlineBox))
                     return;

                  base.VisitHiddenTextUnderlineBox(hiddenTextUnderlineBox);
               }

               protected override void VisitHighlightAreaBox(HighlightAreaBox highlightAreaBox)
               {
                  if (!VisitElement(highlightAreaBox))
                     return;

                  base.VisitHighlightAreaBox(highlightAreaBox);
               }

               protected override void VisitHyphenBox(PlainTextBox hyphen)
               {
                  if (!VisitElement(hyphen))
                     return;

                  base.VisitHyphenBox(hyphen);
               }

               protected override void VisitInlinePictureBox(InlinePictureBox inlinePictureBox)
               {
                  if (!VisitElement(inlinePictureBox))
                     return;

                  base.VisitInlinePictureBox(inlinePictureBox);
               }

               protected override void VisitLineBreakBox(PlainTextBox lineBreakBox)
               {
                  if (!VisitElement(lineBreakBox))
                     return;

                  base.VisitLineBreakBox(lineBreakBox);
               }

               protected override void VisitPageArea(LayoutPageArea pageArea)
               {
                  if (!VisitElement(pageArea))
                     return;

                  base.VisitPageArea(pageArea);
               }

               protected override void VisitPageBreakBox(PlainTextBox pageBreakBox)
               {
                  if (!VisitElement(pageBreakBox))
                     return;

                  base.VisitPageBreakBox(pageBreakBox);
               }

               protected override void VisitPageNumberBox(PlainTextBox pageNumberBox)
               {
                  if (!VisitElement(pageNumberBox))
                     return;

                  base.VisitPageNumberBox(pageNumberBox);
               }


               protected override void VisitParagraphMarkBox(PlainTextBox paragraphMarkBox)
               {
                  if (!VisitElement(paragraphMarkBox))
                     return;

                  base.VisitParagraphMarkBox(paragraphMarkBox);
               }

               protected override void VisitPlainTextBox(PlainTextBox plainTextBox)
               {
                  if (!VisitElement(plainTextBox))
                     return;

                  base.VisitPlainTextBox(plainTextBox);
               }

               protected override void VisitRangePermissionHighlightAreaBox(RangePermissionHighlightAreaBox rangePermissionHighlightAreaBox)
               {
                  if (!VisitElement(rangePermissionHighlightAreaBox))
                     return;

                  base.VisitRangePermissionHighlightAreaBox(rangePermissionHighlightAreaBox);
               }

               protected override void VisitRow(LayoutRow row)
               {
                  if (!VisitElement(row))
                     return;

                  base.VisitRow(row);
               }

               protected override void VisitSectionBreakBox(PlainTextBox sectionBreakBox)
               {
                  if (!VisitElement(sectionBreakBox))
                     return;

                  base.VisitSectionBreakBox(sectionBreakBox);
               }

               protected override void VisitSpaceBox(PlainTextBox spaceBox)
               {
                  if (!VisitElement(spaceBox))
                     return;

                  base.VisitSpaceBox(spaceBox);
               }

               protected override void VisitSpecialTextBox(PlainTextBox specialTextBox)
               {
                  if (!VisitElement(specialTextBox))
                     return;

                  base.VisitSpecialTextBox(specialTextBox);
               }

               protected override void VisitStrikeoutBox(StrikeoutBox strikeoutBox)
               {
                  if (!VisitElement(strikeoutBox))
                     return;

                  base.VisitStrikeoutBox(strikeoutBox);
               }

               protected override void VisitTable(LayoutTable table)
               {
                  if (!VisitElement(table))
                     return;

                  base.VisitTable(table);
               }

               protected override void VisitTableCell(LayoutTableCell tableCell)
               {
                  if (!VisitElement(tableCell))
                     return;

                  base.VisitTableCell(tableCell);
               }

               protected override void VisitTableRow(LayoutTableRow tableRow)
               {
                  if (!VisitElement(tableRow))
                     return;

                  base.VisitTableRow(tableRow);
               }

               protected override void VisitTabSpaceBox(PlainTextBox tabSpaceBox)
               {
                  if (!VisitElement(tabSpaceBox))
                     return;

                  base.VisitTabSpaceBox(tabSpaceBox);
               }

               protected override void VisitTextBox(LayoutTextBox textBox)
               {
                  if (!VisitElement(textBox))
                     return;

                  base.VisitTextBox(textBox);
               }

               protected override void VisitUnderlineBox(UnderlineBox underlineBox)
               {
                  if (!VisitElement(underlineBox))
                     return;

                  base.VisitUnderlineBox(underlineBox);
               }

               protected override void VisitFrame(LayoutFrame frame)
               {
                  if (!VisitElement(frame))
                     return;

                  base.VisitFrame(frame);
               }

               protected override void VisitCheckBox(DevExpress.XtraRichEdit.API.Layout.CheckBox checkBox)
               {
                  if (!VisitElement(checkBox))
                     return;

                  base.VisitCheckBox(checkBox);
               }

               protected override void VisitInlineDrawingObjectBox(InlineDrawingObjectBox inlineDrawingObjectBox)
               {
                  if (!VisitElement(inlineDrawingObjectBox))
                     return;

                  base.VisitInlineDrawingObjectBox(inlineDrawingObjectBox);
               }


               protected override void VisitDeletedTextMarkBox(DeletedTextMarkBox deletedTextMarkBox)
               {
                  if (!VisitElement(deletedTextMarkBox))
                     return;

                  base.VisitDeletedTextMarkBox(deletedTextMarkBox);
               }


               protected override void VisitSoftHyphenBox(PlainTextBox softHyphen)
               {
                  if (!VisitElement(softHyphen))
                     return;

                  base.VisitSoftHyphenBox(softHyphen);
               }

               #endregion
            }
         }
      }

      /// <summary>
      /// Dependency object whose Offset can be animated with WPF animations; each new value is
      /// forwarded as a vertical scroll offset.
      /// </summary>
      private class AnimationMediator: DependencyObject
      {
         /// <summary>
         /// Starts at 0.0, and each change runs OffsetChanged.
         /// </summary>
         public static readonly DependencyProperty OffsetProperty =
            DependencyProperty.Register(nameof(Offset), typeof(double), typeof(AnimationMediator), new PropertyMetadata(0.0, OffsetChanged));

         private readonly UI.Documents.Internals.ScrollAndZoomManager ScrollAndZoomManager;

         public AnimationMediator(UI.Documents.Internals.ScrollAndZoomManager scrollAndZoomManager)
         {
            ScrollAndZoomManager = scrollAndZoomManager;
         }

         public double Offset
         {
            get => (double)GetValue(OffsetProperty);
            set => SetValue(OffsetProperty, value);
         }

         /// <summary>
         /// WPF calls this only when the value actually changes, so setting an equal offset does
         /// not scroll.
         /// </summary>
         private static void OffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
         {
            ((AnimationMediator)d).ScrollAndZoomManager.SetVerticalOffset((double)e.NewValue);
         }
      }

      private partial class SelectionTracker : UI.Documents.Diagnostics.IMouseDiagnosticItem
      {
         /// <summary>
         /// Buffer of the most recently finished diagnostics run, kept after the run ends.
         /// </summary>
         private StringBuilder CalculatorDiagnostics;
         /// <summary>
         /// Buffer of the run in progress, or the outer run's buffer while no nested run is active.
         /// </summary>
         internal StringBuilder CurrentCalculatorDiagnostics;

         /// <summary>
         /// Runs action directly when calculator diagnostics are off. Otherwise it runs action
         /// against a new buffer and then restores the previous one, so nested calls keep the outer
         /// buffer intact.
         /// </summary>
         private void WithCalculatorDiagnostics(Action action)
         {
            if (!Viewer.EnableCalculatorDiagnostics)
            {
               action();
               return;
            }

            // Saved so the finally block can restore the enclosing run's buffer.
            var current = CurrentCalculatorDiagnostics;
            CurrentCalculatorDiagnostics = new StringBuilder();

            try
            {
               action();
            }
            finally
            {
               // Runs even when action throws, so the buffer of a failed run is still kept for
               // inspection.
               CalculatorDiagnostics = CurrentCalculatorDiagnostics;
               CurrentCalculatorDiagnostics = current;
            }
         }

         /// <summary>
         /// Same as the Action overload, but returns the action's result and keeps the same buffer
         /// handling.
         /// </summary>
         private TResult WithCalculatorDiagnostics<TResult>(Func<TResult> action)
         {
            if (!Viewer.EnableCalculatorDiagnostics)
               return action();

            var current = CurrentCalculatorDiagnostics;
            CurrentCalculatorDiagnostics = new StringBuilder();

            try
            {
               return action();
            }
            finally
            {
               CalculatorDiagnostics = CurrentCalculatorDiagnostics;
               CurrentCalculatorDiagnostics = current;
            }
         }

         private TrackingType Tracking;

         private readonly TextDocumentViewer3 Viewer;

         private RichEditTextLocation LastLocation;

         private ITextSelectionSession Session;

         private bool LazySessionCreation;

         private int ClickCount = 0;
         private System.Windows.Point LastClickPoint;
         private int LastClickTime = 0;

         private bool IsModifyingSelection = false;

         private bool LastSessionCompletedWithSelection = false;

         private DocumentRange DisplayedSelection;

         /// <summary>
         /// Name reported for this tracker through the mouse diagnostics interface.
         /// </summary>
         string UI.Documents.Diagnostics.IMouseDiagnosticItem.Description => "SelectionTracker";
      }
   }
}
