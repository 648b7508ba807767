/*
 * Provides first and last text fragment lookups for fragment containers, the table row and cell
 * model, and fake paragraphs created for cells. Rows own their cells and keep them and other
 * segments in Segments; cells point back to their row and reach the table through it. Nested
 * tables inside a cell are grouped into runs of consecutive tables, and replacing a run updates
 * both the cell's and the row's Segments. GenerateFakeContent gives each cell a fake paragraph
 * that forwards position and text to the cell's paragraph, or to the row when there is none.
 */
namespace RENVETIX.RtfModel {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  /// <summary>
  /// Provides helpers for segment containers with fragments
  /// </summary>
  public static class RtfFragmentContainerInterfaceExtension {
    /// <summary>
    /// Stops at the first fragment by returning false; null when the container has no fragments.
    /// </summary>
    public static RtfTextFragment FirstTextFragment(this IRtfFragmentContainer containerInterface) {
      RtfTextFragment myFragment = null;
      containerInterface.WithAllTextFragmentsDoWhile(tf => {
        myFragment = tf;
        return false;
      });
      return myFragment;
    }
    /// <summary>
    /// Visits every fragment and keeps the last one seen; null when the container has none.
    /// </summary>
    public static RtfTextFragment LastTextFragment(this IRtfFragmentContainer containerInterface) {
      RtfTextFragment myFragment = null;
      containerInterface.WithAllTextFragmentsDoWhile(tf => {
        myFragment = tf;
        return true;
      });
      return myFragment;
    }
    public static void EnsureStandardParagraphBreak(this IRtfFragmentContainer containerInterface) {
      var lastFragment = LastTextFragment(containerInterface);
      if (lastFragment==null) return;
      lastFragment.EnsureStandardParagraphBreak();
    }
  }
  /// <summary>
  /// Represents a table cell.
  /// </summary>
  public class RtfTableCell : RtfTableSegment {
    public RtfTableRow Row;
    /// <summary>
    /// The table is derived from the row, so assignments are ignored.
    /// </summary>
    public override RtfTable Table {
      get { return Row == null ? null : Row.Table; }
      set { }
    }
    public int ColumnIndex;
    public List<RtfSegment> FakeSegments = new List<RtfSegment>();
    public Boolean FirstVertMerged = false;
    public Boolean VertMerged = false;
    public Int32? BackgroundColorIndex;
    /// <summary>
    /// Columns covered beyond ColumnIndex; 0 means one column, as used by CoversColumn.
    /// </summary>
    public int HSpan = 0;
    public int VSpan = 0;
    public Boolean Inactive = false;
    public Int32? XPosition = null;
    public RtfTableCell(RtfTableRow row) {
      Row = row;
    }
    public void AddFakeSegment(RtfSegment fakeSegment) {
      FakeSegments.Add(fakeSegment);
    }
    internal void AddSegments(List<RtfSegment> cellSegments) {
      Segments.AddRange(cellSegments);
    }
    public override void Accept(IRtfModelVisitor visitor) {
      visitor.Visit(this);
    }
    /// <summary>
    /// Runs of consecutive tables in traversal order; any other segment closes the current run.
    /// Example: [T1, T2, P, T3] gives [[T1, T2], [T3]].
    /// </summary>
    public IEnumerable<IEnumerable<RtfTable>> NestedTableGroups() {
      var tableGroups = new List<List<RtfTable>>();
      var currentGroup = new List<RtfTable>();
      WithAllSegmentsDoWhile(seg => {
        var nestedTable = seg as RtfTable;
        if (nestedTable != null) currentGroup.Add(nestedTable);
        else if (currentGroup.Any()) {
          tableGroups.Add(currentGroup);
          currentGroup = new List<RtfTable>();
        }
        return true;
      });
      if (currentGroup.Any())
        tableGroups.Add(currentGroup);
      return tableGroups;
    }
    /// <summary>
    /// Replaces the range from the group's first to its last table in the cell's Segments with the
    /// new tables, then repeats the exchange in the owning row. Nothing happens if either group is
    /// null or empty.
    /// </summary>
    public void ReplaceNestedTableGroup(IEnumerable<RtfTable> subTableGroup, List<RtfTable> newSubTableGroup) {
      if (subTableGroup == null ||
        !subTableGroup.Any() ||
        newSubTableGroup == null ||
        !newSubTableGroup.Any()) return;
      var first = subTableGroup.First();
      var last = subTableGroup.Last();
      var firstIndex = Segments.IndexOf(first);
      var lastIndex = Segments.IndexOf(last);
      Segments.RemoveRange(firstIndex, lastIndex - firstIndex + 1);
      Segments.InsertRange(firstIndex, newSubTableGroup);
      if (Row == null) return;
      Row.ExchangeSegments(subTableGroup, newSubTableGroup);
    }
    /// <summary>
    /// Example: ColumnIndex 2 with HSpan 1 covers columns 2 and 3.
    /// </summary>
    internal Boolean CoversColumn(Int32 columnIndex) {
      var colDiff = columnIndex - ColumnIndex;
      return colDiff >= 0 && colDiff <= HSpan;
    }
    /// <summary>
    /// Inactive cells count as empty; otherwise the walk stops at the first fragment that is
    /// neither hidden nor empty.
    /// </summary>
    public Boolean IsEmpty() {
      var allEmpty = true;
      if (Inactive) return true;
      WithAllTextFragmentsDoWhile(tf => {
        if (!tf.IsHidden() && !tf.IsEmpty()) allEmpty = false;
        return allEmpty;
      });
      return allEmpty;
    }
  }
  public class RtfTableRow : RtfTableSegment {
    public int Number;
    public sealed override RtfTable Table {
      get;
      set;
    }
    public Boolean IsEmpty() {
      return Cells.All(cell => cell.IsEmpty());
    }
    public Boolean Inactive = false;
    public List<RtfTableCell> Cells = new List<RtfTableCell>();
    public Int32? LeftOffset = null;
    public Int32? PaddingLeft;
    public Int32? PaddingUnitLeft;
    public Int32? PaddingRight;
    public Int32? PaddingUnitRight;
    /// <summary>
    /// Rows are created only through NewTemp.
    /// </summary>
    private RtfTableRow() { }
    public static RtfTableRow NewTemp() {
      return new RtfTableRow();
    }
    public override Boolean WithAllVisibleParaSegmentsDoWhile(Func<RtfParagraph, Boolean> action) {
      if (Segments.Count < 3) return true; // <trowd><row>
      // don't process <trowd> and <row>.
      for (var i = 1; i < Segments.Count - 1; i++) {
        if (!Segments[i].WithAllVisibleParaSegmentsDoWhile(action)) return false;
      }
      return true;
    }
    public override Boolean WithAllParaSegmentsDoWhile(Func<RtfParagraph, Boolean> action) {
      return Segments.All(segment => segment.WithAllParaSegmentsDoWhile(action));
    }
    /// <summary>
    /// The cell is registered in Cells before it receives its segments; column index and spans keep
    /// their defaults.
    /// </summary>
    public RtfTableCell EstablishNewCell(List<RtfSegment> cellSegments) {
      var cell = new RtfTableCell(this);
      Cells.Add(cell);
      cell.AddSegments(cellSegments);
      return cell;
    }
    public override void Accept(IRtfModelVisitor visitor) {
      visitor.Visit(this);
    }
    /// <summary>
    /// Removes the old tables and inserts the new ones where the first old table stood, or at the
    /// end if it was not found. Except yields distinct items, so repeated segments collapse to one.
    /// </summary>
    internal void ExchangeSegments(IEnumerable<RtfTable> subTableGroup, List<RtfTable> newSubTableGroup) {
      var first = Segments.IndexOf(subTableGroup.First());
      Segments = new List<RtfSegment>(Segments.Except(subTableGroup));
      if (first < 0 || first > Segments.Count) first = Segments.Count;
      Segments.InsertRange(first, newSubTableGroup);
    }
    /// <summary>
    /// Leading run of cells flagged FirstVertMerged, ending at the first cell without the flag.
    /// Example: flags [true, true, false, true] give the first two cells.
    /// </summary>
    internal IEnumerable<RtfTableCell> SequentRowSpanStartingCells() {
      var cells = new List<RtfTableCell>();
      foreach (var cell in Cells) {
        if (!cell.FirstVertMerged) return cells;
        cells.Add(cell);
      }
      return cells;
    }
    public void GenerateFakeContent() {
      foreach (var cell in Cells) {
        cell.AddFakeSegment(new RtfFakeTableCellParagraph(cell, this, cell.Paragraph()));
      }
    }
    /// <summary>
    /// First cell of this row whose span covers the given cell's column; null when none does.
    /// </summary>
    internal RtfTableCell CellMatchingColumnOf(RtfTableCell cell) {
      return Cells.FirstOrDefault(c => c.CoversColumn(cell.ColumnIndex));
    }
  }
  /// <summary>
  /// Represents a fake table cell paragraph that refers to the original paragraph or row.
  /// </summary>
  public class RtfFakeTableCellParagraph : RtfSegment {
    public RtfTableCell HostingCell { get; private set; }
    public RtfTableRow OriginalRow { get; private set; }
    public RtfParagraph OriginalParagraph { get; private set; }
    public RtfFakeTableCellParagraph(RtfTableCell cell, RtfTableRow row, RtfParagraph originalParagraph) {
      HostingCell = cell;
      OriginalRow = row;
      OriginalParagraph = originalParagraph;
    }
    /// <summary>
    /// Without an original paragraph, the row supplies position, base paragraph and text fragments.
    /// </summary>
    public override  int OriginalStartIndex {
      get { return OriginalParagraph == null ? OriginalRow.OriginalStartIndex : OriginalParagraph.OriginalStartIndex; }
    }
    public override  RtfParagraph BaseParagraph {
      get { return OriginalParagraph == null? OriginalRow.BaseParagraph: OriginalParagraph.BaseParagraph; }
    }
    public override Boolean WithAllTextFragmentsDoWhile(Func<RtfTextFragment, Boolean> action) {
      return OriginalParagraph == null ? OriginalRow.WithAllTextFragmentsDoWhile(action) : OriginalParagraph.WithAllTextFragmentsDoWhile(action);
    }
    public override void Accept(IRtfModelVisitor visitor) {
      visitor.Visit(this);
    }
  }
}
