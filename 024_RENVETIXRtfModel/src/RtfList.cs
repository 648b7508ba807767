/*
 * Groups list paragraphs and nested lists into one list segment, taking its position and base
 * paragraph from its first list paragraph. Entries are appended through AddEntry, which merges a
 * list paragraph into the previous one when that previous paragraph's last text fragment ends in a
 * vertical tab. Nested lists first sit in Entries beside the paragraphs; RestructureEmbeddedLists
 * then moves each one under the list paragraph before it. Each DoWhile traversal here stops at the
 * first entry whose callback chain returns false, because Enumerable.All short-circuits.
 */
namespace RENVETIX.RtfModel {
  using System;
  using System.Linq;
  using System.Collections.Generic;
  public class RtfList : RtfListEntry, IRtfMainSegmentContainer {
    public Single? LeftIndent;
    /// <summary>
    /// Entries.First throws on an empty list; the constructor adds the starting paragraph, so a
    /// list always has a first entry to read from.
    /// </summary>
    public override  int OriginalStartIndex {
      get { return FirstListPrargraph.OriginalStartIndex; }
    }
    public override RtfParagraph BaseParagraph {
      get { return FirstListPrargraph.BaseParagraph; }
    }
    public List<RtfListEntry> Entries = new List<RtfListEntry>();
    /// <summary>
    /// The starting paragraph is added before the format is copied from it, so First and Last
    /// lookups work from construction on.
    /// </summary>
    public RtfList(RtfListParagraph startListPara) {
      AddEntry(startListPara);
      Format = startListPara.Format;
    }
    /// <summary>
    /// When the last entry is a list paragraph whose final text fragment ends in a vertical tab,
    /// the new entry continues it: a following list paragraph only contributes its base paragraph
    /// to RelatedParagraphs, and any other entry first forces a standard paragraph break on the
    /// previous paragraph and is then added.
    /// </summary>
    public void AddEntry(RtfListEntry entry) {
      if (Entries.Any()) {
        var lastListPara = Entries.Last() as RtfListParagraph;
        if (lastListPara != null && lastListPara.LastTextFragment().IsTerminatedByVerticalTab) {
          var listPara = entry as RtfListParagraph;
          if (listPara == null)
            lastListPara.EnsureStandardParagraphBreak();
          else {
            // Returns early, so the merged list paragraph is neither added to Entries nor given
            // ParentList.
            lastListPara.RelatedParagraphs.Add(listPara.BaseParagraph);
            return;
          }
        }
      }
      Entries.Add(entry);
      // ParentList is set only for entries actually appended here.
      entry.ParentList = this;
    }
    public override  RtfListParagraph FirstListPrargraph {
      get { return Entries.First().FirstListPrargraph; }
    }
    public override  RtfListParagraph LastListPrargraph {
      get { return Entries.Last().LastListPrargraph; }
    }
    public override Boolean WithAllListParagraphsDoWhile(Func<RtfListParagraph, Boolean> action) {
      return Entries.All(listEntry => listEntry.WithAllListParagraphsDoWhile(action));
    }
    public override void Accept(IRtfModelVisitor visitor) {
      visitor.Visit(this);
    }
    /// <summary>
    /// The callback always returns true, so every list paragraph reached through the entries is
    /// truncated.
    /// </summary>
    public void TruncateListNumberFormatting() {
      WithAllListParagraphsDoWhile(listPara => {
        listPara.TruncateListNumberFormatting();
        return true;
      });
    }
    public override Boolean WithAllTextFragmentsDoWhile(Func<RtfTextFragment, Boolean> action) {
      return Entries.All(listEntry => listEntry.WithAllTextFragmentsDoWhile(action));
    }
    /// <summary>
    /// Visits this list before descending into its entries, so outer lists reach the action first.
    /// </summary>
    public override Boolean WithAllListsDoWhile(Func<RtfList, Boolean> action) {
      return action(this) && Entries.All(listEntry => listEntry.WithAllListsDoWhile(action));
    }
    public override Boolean WithAllParaSegmentsDoWhile(Func<RtfParagraph, Boolean> action) {
      return Entries.All(entry => entry.WithAllParaSegmentsDoWhile(action));
    }
    /// <summary>
    /// Rebuilds Entries in the same order, keeping non-list entries and moving each nested list
    /// into EmbeddedLists of the most recent list paragraph before it, then recursing into that
    /// list. Example: [P1, L1, P2, L2, L3] becomes [P1, P2] with P1.EmbeddedLists = [L1] and
    /// P2.EmbeddedLists = [L2, L3]. A nested list with no list paragraph before it throws.
    /// </summary>
    public void RestructureEmbeddedLists() {
      RtfListParagraph listPara = null;
      // The old list is kept and a new one assigned, so the loop walks the original while Entries
      // is refilled.
      var copy = Entries;
      Entries = new List<RtfListEntry>();
      foreach (var entry in copy) {
        var embeddedList = entry as RtfList;
        if (embeddedList == null) {
          listPara = entry as RtfListParagraph;
          Entries.Add(entry);
        } else {
          if (listPara == null) throw new ApplicationException("Illegal list - requires -at least- one paragraph before embedding another list");
          listPara.EmbeddedLists.Add(embeddedList);
          embeddedList.RestructureEmbeddedLists();
        }
      }
    }
    /// <summary>
    /// The cell end tag is looked up on the last list paragraph; the base check is used only when
    /// there is none.
    /// </summary>
    public override Boolean ContainsCellEndTag() {
      var para = LastListPrargraph;
      if (para == null) return base.ContainsCellEndTag();
      return para.ContainsCellEndTag();
    }
    /// <summary>
    /// Maps a container index directly onto Entries, giving null past the end; list paragraphs are
    /// referenced through their base paragraph, nested lists as themselves.
    /// </summary>
    RtfMainSegmentRef IRtfMainSegmentContainer.SegmentRef(int containerSegmentIndex) {
      if (containerSegmentIndex >= Entries.Count) return null;
      var entry = Entries[containerSegmentIndex];
      RtfSegment baseSegment = entry;
      if (entry is RtfListParagraph) baseSegment = entry.BaseParagraph;
      return RtfMainSegmentRef.For(this, containerSegmentIndex, baseSegment);
    }
    /// <summary>
    /// Lists cannot replace their segments through the container interface.
    /// </summary>
    void IRtfMainSegmentContainer.ReplaceSegments(RtfMainSegmentRef fromRef, RtfMainSegmentRef toRef, IEnumerable<RtfSegment> replacingSegments) {
      throw new NotSupportedException();
    }
  }
}
