/*
 * Wraps one or more document paragraphs as a single list item with its number, nesting level,
 * format and the lists embedded under it. ForParagraph is the entry point: it uses a list format
 * read from the paragraph when there is one, and can otherwise try to recognize a typed bullet or
 * number prefix at the start of the text. Both paths place the item on a caller-owned level stack,
 * which DetectLevel compares against by leading spaces and indentation and which UpdateLevelStack
 * then truncates and pushes to. TruncateListNumberFormatting later hides a detected prefix by
 * advancing text fragment offsets.
 */
namespace RENVETIX.RtfModel {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  public class RtfListParagraph : RtfListEntry {
    /// <summary>
    /// Values run from -2 to 2 in declaration order, so Before &lt; BeforeButSimilar &lt; Equal
    /// &lt; AfterButSimilar &lt; After.
    /// </summary>
    public enum ComparisonResult {
      Before = -2,
      BeforeButSimilar,
      Equal,
      AfterButSimilar,
      After,
    }
    /// <summary>
    /// Scanner states, passed through in order: spaces before the marker, the marker characters,
    /// the spaces after it, then done.
    /// </summary>
    private enum DetectTextualListStates {
      grabLeadingWhiteSpaces = 1,
      grabListLeadingPart,
      grabMiddleWhiteSpaces,
      finished,
    }
    /// <summary>
    /// _Number stays null until assigned; Number then reads 1, and HasNumber tells the two cases
    /// apart.
    /// </summary>
    private int? _Number;
    public int Number {
      get { return _Number ?? 1; }
      set { _Number = value; }
    }
    public bool HasNumber {
      get { return _Number != null; }
    }
    /// <summary>
    /// Copies the format's start value into an unset number; if Start is null the number stays
    /// unset and still reads 1.
    /// </summary>
    public int ValidateNumber() {
      if (!HasNumber) _Number = Format.Start;
      return Number;
    }
    /// <summary>
    /// Unordered formats and already numbered items keep Number; a start above 1 is taken as is;
    /// otherwise the item continues the other paragraph's numbering only when both formats describe
    /// the same list and that list starts at 1. Example: other item numbered 3, same list, both
    /// starts 1 gives 4; a different list gives 1.
    /// </summary>
    public int ValidateNumber(RtfListParagraph otherListPara) {
      if (HasNumber || Format.IsUnordered) return Number;
      var start = Format.Start ?? 1;
      if (start > 1) _Number = start;
      else if (Format.DescribesSameListAs(otherListPara.Format)) {
        var otherStart = otherListPara.Format.Start ?? 1;
        if (otherStart == 1) _Number = otherListPara.Number + 1;
        else _Number = 1;
      } else _Number = 1;
      return Number;
    }
    private Int32? _Level;
    public Int32 Level {
      get { return _Level ?? 0; }
      set { _Level = value; }
    }
    public bool HasLevel {
      get { return _Level != null; }
    }
    /// <summary>
    /// BaseParagraph reads First, which throws on an empty list; both constructors add one. Later
    /// items are paragraphs merged in by RtfList.AddEntry.
    /// </summary>
    public List<RtfParagraph> RelatedParagraphs = new List<RtfParagraph>();
    public List<RtfList> EmbeddedLists = new List<RtfList>();
    /// <summary>
    /// LeadingSpaces counts the whitespace before the marker; OffsetToTextBody counts everything
    /// before the text body: leading spaces, marker and following spaces.
    /// </summary>
    public int LeadingSpaces;
    public int OffsetToTextBody;
    public override  int ValidStartIndex {
      get { return OriginalStartIndex + OffsetToTextBody; }
    }
    public override  int OriginalStartIndex {
      get { return BaseParagraph.OriginalStartIndex; }
    }
    public override  RtfParagraph BaseParagraph {
      get { return RelatedParagraphs.First(); }
    }
    public RtfListParagraph(RtfListFormat format, RtfParagraph para) {
      RelatedParagraphs.Add(para);
      Format = format;
    }
    public RtfListParagraph(RtfParagraph para) : this(RtfListFormat.Default(), para) {
    }
    /// <summary>
    /// Whitespace inside a line; carriage return, line feed and vertical tab end a line and do not
    /// count as spacing.
    /// </summary>
    private static Boolean IsInnerWhiteSpace(char ch) {
      return Char.IsWhiteSpace(ch) && ch != '\r' && ch != '\n' && ch != '\v';
    }
    /// <summary>
    /// Reads a typed bullet or number prefix from the visible characters and returns null when the
    /// paragraph does not look like a list item. Every result passes through EstablishPara, which
    /// applies offsets and decorator and updates the level stack only when an item is returned.
    /// </summary>
    private static RtfListParagraph DetectTextualListParagraph(RtfParagraph paragraph, List<RtfListParagraph> listParaLevelStack) {
      Int32 offsetToTextBody = 0;
      Int32 leadingSpaces = 0;
      Char? decoChar = null;
      // These closures capture the locals, so they see the offsets and decorator assigned after
      // the scan, not the initial values.
      Func<RtfListParagraph, RtfListParagraph> DecorateParagraph = para => {
        if (para == null) return null;
        para.OffsetToTextBody = offsetToTextBody;
        para.LeadingSpaces = leadingSpaces;
        if (decoChar != null) para.Format.SetDecorator(decoChar);
        return para;
      };
      Func<RtfListParagraph, RtfListParagraph> EstablishPara = para => {
        if (para == null) return null;
        DecorateParagraph(para);
        para.UpdateLevelStack(listParaLevelStack);
        return para;
      };
      var leadingWhiteSpaces = new List<Char>();
      var leadingPart = new List<Char>();
      var middleWhiteSpaces = new List<Char>();
      Boolean listSpaceIsDetected = false;
      DetectTextualListStates state = DetectTextualListStates.grabLeadingWhiteSpaces;
      var count = 0;
      // One call can pass through several states: the first non-space character ends the leading
      // spaces and is taken as marker at once, and the first space after the marker is counted as
      // middle space at once. The walk's result is kept in textStarts for the check below.
      var textStarts = paragraph.WithVisibleCharsDoWhile(ch => {
        count++;
        if (state == DetectTextualListStates.grabLeadingWhiteSpaces) {
          if (IsInnerWhiteSpace(ch)) leadingWhiteSpaces.Add(ch);
          else state = DetectTextualListStates.grabListLeadingPart;
        }
        if (state == DetectTextualListStates.grabListLeadingPart) {
          if (!IsInnerWhiteSpace(ch)) {
            // A marker character at position 11 or later, leading spaces included, aborts the
            // scan.
            if (count > 10) return false;
            leadingPart.Add(ch);
          } else state = DetectTextualListStates.grabMiddleWhiteSpaces;
        }
        if (state == DetectTextualListStates.grabMiddleWhiteSpaces) {
          if (IsInnerWhiteSpace(ch)) {
            middleWhiteSpaces.Add(ch);
            // A list gap needs a tab or at least two spaces; a single space after a marker is
            // treated as ordinary text.
            listSpaceIsDetected |= middleWhiteSpaces.Count() > 1 || ch == '\t';
          } else state = DetectTextualListStates.finished;
        }
        return state != DetectTextualListStates.finished;
      });
      // Example: two spaces, "1.", then a tab give leadingSpaces 2 and offsetToTextBody 5.
      offsetToTextBody = leadingWhiteSpaces.Count() + leadingPart.Count() + middleWhiteSpaces.Count();
      leadingSpaces = leadingWhiteSpaces.Count();
      // If the scan never reached the text body, the prefix survives only when a marker was read
      // and the walk returned true.
      if (state != DetectTextualListStates.finished && !(leadingPart.Count() > 0 & textStarts)) return EstablishPara(null);
      if (!listSpaceIsDetected) return EstablishPara(null);
      // A single bullet character makes a bullet item directly, with no numbering checks.
      if (leadingPart.Count() == 1)
        if ((new Char[] { '*', '+', '⦁', '·' }).Contains(leadingPart[0]))
          return EstablishPara(new RtfListParagraph(RtfListFormat.Bullet(leadingPart[0], paragraph), paragraph));
      // Index of the last number character: a trailing '.' or ')' is kept as decorator and
      // excluded, any other ending clears the decorator. Example: "12)" gives decorator ')' and
      // index 1, while ")" alone drops to -1 and is rejected.
      Int32 endPosOfTextNumbers = leadingPart.Count() - 1;
      decoChar = leadingPart.Last();
      var wasMainDeco = (new Char[] { '.', ')' }).Contains(decoChar.Value);
      if (wasMainDeco) endPosOfTextNumbers--;
      else decoChar = null;
      if (endPosOfTextNumbers < 0) return EstablishPara(null);
      var leadingPartStr = new String(leadingPart.ToArray());
      Int32 arabicNumbers, romanNumbers, alphaNumbers;
      Boolean upperCase;
      // The counts are compared with 1 below: a count of 1 starts a new decimal, roman or
      // alphabetic list.
      var success = ListNumberConvertion.DetectNumbersAtEnd(leadingPartStr, ref endPosOfTextNumbers, out arabicNumbers, out romanNumbers, out alphaNumbers, out upperCase);
      if (!success) return EstablishPara(null);
      var listStyle = RtfListStyle.None;
      if (arabicNumbers == 1) listStyle = RtfListStyle.Decimal;
      else if (romanNumbers == 1) listStyle = upperCase ? RtfListStyle.UpperRoman : RtfListStyle.Roman;
      else if (alphaNumbers == 1) listStyle = upperCase ? RtfListStyle.UpperAlpha : RtfListStyle.Alpha;
      // Provisional item used only to find the level the prefix would take; it gets offsets and
      // decorator but is not pushed onto the stack.
      var newPara = DecorateParagraph(new RtfListParagraph(paragraph));
      var listParaLevel = DetectLevel(newPara, listParaLevelStack);
      var parallelListPara = listParaLevelStack.ElementAtOrDefault(listParaLevel);
      // Without a count of 1 the prefix is accepted only as the continuation of a non-native item
      // already at the same level; with no such item it is rejected.
      if (parallelListPara == null || parallelListPara.IsNativeListEntry) if (listStyle == RtfListStyle.None) return EstablishPara(null);
      // A count of 1 starts a fresh item numbered 1, whether or not a parallel item exists.
      if (listStyle != RtfListStyle.None) {
        var newParaOnly = new RtfListParagraph(new RtfListFormat(listStyle), paragraph) { Number = 1 };
        return EstablishPara(newParaOnly);
      }
      // we have to have an existing parallel paragraph
      var numberOfParallelPara = 0;
      // Only the count matching the parallel item's style and letter case is taken; any other
      // style leaves 0.
      var parallelListStyle = parallelListPara.Format.Style;
      switch (parallelListStyle) {
        case RtfListStyle.Decimal:
          if (arabicNumbers > 0) numberOfParallelPara = arabicNumbers;
          break;
        case RtfListStyle.Roman:
          if (romanNumbers > 0 && !upperCase) numberOfParallelPara = romanNumbers;
          break;
        case RtfListStyle.UpperRoman:
          if (romanNumbers > 0 & upperCase) numberOfParallelPara = romanNumbers;
          break;
        case RtfListStyle.Alpha:
          if (alphaNumbers > 0 && !upperCase) numberOfParallelPara = alphaNumbers;
          break;
        case RtfListStyle.UpperAlpha:
          if (alphaNumbers > 0 & upperCase) numberOfParallelPara = alphaNumbers;
          break;
      }
      // Accepted only if the count is exactly one above the parallel item's number. Example:
      // parallel item numbered 2 and a matching count of 3 give a new item numbered 3 in the
      // parallel style; a count of 2 or 4 gives null.
      if (numberOfParallelPara - parallelListPara.Number == 1) {
        listStyle = parallelListStyle;
        var newParaOnly = new RtfListParagraph(new RtfListFormat(listStyle), paragraph) { Number = numberOfParallelPara };
        return EstablishPara(newParaOnly);
      } else return EstablishPara(null);
    }
    /// <summary>
    /// A format read from the paragraph wins; without one, text detection runs only when requested,
    /// else null. The stack object carries nesting state between calls, so successive paragraphs
    /// must share it, and it changes only when an item is returned.
    /// </summary>
    public static RtfListParagraph ForParagraph(RtfParagraph paragraph, List<RtfListParagraph> listParaLevelStack, Boolean detectTextualLists) {
      var listFormat = RtfListFormat.ForParagraph(paragraph);
      if (listFormat == null) return detectTextualLists ? DetectTextualListParagraph(paragraph, listParaLevelStack) : null;
      var rtfListPara = new RtfListParagraph(listFormat, paragraph);
      rtfListPara.UpdateLevelStack(listParaLevelStack);
      return rtfListPara;
    }
    /// <summary>
    /// Walks the stack from deepest to shallowest and stops at the first item this one is not
    /// clearly Before: After gives level i + 1, Equal or similar gives level i, and Before
    /// everywhere gives 0. Example with equal leading spaces, no first-line indents and stack
    /// indents [0, 36]: a new item at 36 is level 1, at 72 level 2, at 0 level 0.
    /// </summary>
    private static Int32 DetectLevel(RtfListParagraph rtfListParagraph, List<RtfListParagraph> listParaLevelStack) {
      if (listParaLevelStack.Count() == 0) return 0;
      var level = 0;
      var cont = false;
      for (var i = listParaLevelStack.Count() - 1; !cont && i >= 0; i--) {
        var comparison = rtfListParagraph.CompareInsertion(listParaLevelStack.ElementAt(i));
        if (comparison == ComparisonResult.After) {
          cont = true;
          level = i + 1;
        } else if (comparison != ComparisonResult.Before) {
          cont = true;
          level = i;
        }
      }
      return level;
    }
    /// <summary>
    /// Typed leading spaces decide first; otherwise the effective left indents are compared. A
    /// difference below 5% of the other item's first-line indent magnitude, or of 18 when that is
    /// 0, counts as similar. Example: first-line indent -18, indents 36.5 vs 36 give 0.5 / 18 ≈
    /// 0.028, so AfterButSimilar.
    /// </summary>
    public ComparisonResult CompareInsertion(RtfListParagraph otherParagraph) {
      if (LeadingSpaces != otherParagraph.LeadingSpaces) return LeadingSpaces < otherParagraph.LeadingSpaces ? ComparisonResult.Before : ComparisonResult.After;
      float indenter = LeftIndent();
      float otherIndenter = otherParagraph.LeftIndent();
      if (indenter == otherIndenter) return ComparisonResult.Equal;
      var diff = indenter - otherIndenter;
      var spaceLeft = Math.Abs(otherParagraph.BaseParagraph.Format.FirstLineIndent ?? 0);
      if (spaceLeft == 0) spaceLeft = 18f;
      var ratio = Math.Abs(diff) / spaceLeft;
      if (ratio < 0.05f)
        return diff < 0 ? ComparisonResult.BeforeButSimilar : ComparisonResult.AfterButSimilar;
      else
        return diff < 0 ? ComparisonResult.Before : ComparisonResult.After;
    }
    /// <summary>
    /// Effective first-line start: left indent plus first-line indent, missing values as 0.
    /// Example: 36 and -18 give 18.
    /// </summary>
    public Single LeftIndent() {
      return (BaseParagraph.Format.LeftIndent ?? 0) + (BaseParagraph.Format.FirstLineIndent ?? 0);
    }
    /// <summary>
    /// Drops every stack item at this level or deeper, then pushes this item, so afterwards this
    /// item sits at index Level on the stack. Example: [A, B, C] with level 1 becomes [A, this].
    /// </summary>
    private void UpdateLevelStack(List<RtfListParagraph> listParaLevelStack) {
      var level = DetectLevel(this, listParaLevelStack);
      if (level < listParaLevelStack.Count()) listParaLevelStack.RemoveRange(level, listParaLevelStack.Count() - level);
      listParaLevelStack.Add(this);
      this.Level = level;
    }
    public override void Accept(IRtfModelVisitor visitor) {
      visitor.Visit(this);
    }
    public override  RtfListParagraph FirstListPrargraph {
      get { return this; }
    }
    public override  RtfListParagraph LastListPrargraph {
      get { return this; }
    }
    public Boolean DirectionIsRightToLeft {
      get { return BaseParagraph.DirectionIsRightToLeft; }
    }
    public override Boolean WithAllListParagraphsDoWhile(Func<RtfListParagraph, Boolean> action) {
      return action(this);
    }
    /// <summary>
    /// Own paragraphs first, then embedded lists in order; a false result anywhere stops the walk.
    /// </summary>
    public override Boolean WithAllParaSegmentsDoWhile(Func<RtfParagraph, Boolean> action) {
      foreach (var para in RelatedParagraphs)
        if (!action(para))
          return false;
      foreach (var list in EmbeddedLists)
        if (!list.WithAllParaSegmentsDoWhile(action))
          return false;
      return true;
    }
    public override Boolean ContainsCellEndTag() {
      var para = RelatedParagraphs.LastOrDefault();
      if (para == null) return base.ContainsCellEndTag();
      return para.ContainsCellEndTag();
    }
    /// <summary>
    /// Hides the detected prefix through fragment offsets: fragments lying wholly inside the prefix
    /// get an offset equal to their length, and the fragment where the prefix ends gets the
    /// remainder. Example: offset 4 over fragments of lengths 3 and 5 gives offsets 3 and 1.
    /// </summary>
    internal void TruncateListNumberFormatting() {
      if (OffsetToTextBody == 0) return;
      var pendingOffset = OffsetToTextBody;
      var cont = true;
      WithAllTextFragmentsDoWhile(textFragment => {
        var textLength = textFragment.TextLength;
        if (pendingOffset >= textLength) {
          textFragment.Offset = textLength;
          pendingOffset -= textLength;
        } else {
          textFragment.Offset = pendingOffset;
          cont = false;
        }
        return cont;
      });
    }
  }
}
