/*
 * Turns an AttributedString into calls on a DocumentBuilder. Emit first reshapes the substrings
 * through AttributedStringExtensions and precomputes column widths for each table id. It then
 * walks the substrings in order, opening and closing hyperlinks, tables, rows, cells, paragraphs
 * and list paragraphs, and emitting images and text runs. Table structure is tracked by comparing
 * each substring's text table blocks with those of the previous substring, which are held in the
 * OldTextTableBlocks and NewTextTableBlocks fields. Each table start is counted, so that Emit can
 * check before EndDocument that the number of started tables equals the number of distinct table
 * ids. Paragraph and text-run calls are wrapped in small command objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using Attribute = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Attribute;
using Border = RENVETIX.ElsaTia.Common.Text.DocumentModel.Border;
using ParagraphStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources
{
  public class AttributedStringSource : ISource
  {
    /// <summary>
    /// Passed to the AttributedStringExtensions helpers in Emit for their effect on it, and read
    /// again by TableStyleForTableId to look up per-table alignment and indent.
    /// </summary>
    private readonly AttributedString AttributedString;
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// The table blocks of the substring processed just before the current one, copied from
    /// NewTextTableBlocks at the top of each loop pass, so that the two can be compared.
    /// </summary>
    private RepeatedField<TextTableBlock>? OldTextTableBlocks;
    /// <summary>
    /// The table blocks of the current substring; after the pass they become the next pass's old
    /// blocks.
    /// </summary>
    private RepeatedField<TextTableBlock>? NewTextTableBlocks;
    /// <summary>
    /// Incremented once per StartTable call; Emit compares it with the number of table ids in
    /// TableColumnDefinitions before ending the document.
    /// </summary>
    private int NumberOfStartedTables;
    /// <summary>
    /// Column definitions keyed by table id, computed once per Emit from the joined substrings,
    /// before they are split at paragraph boundaries.
    /// </summary>
    private Dictionary<int, List<TableColumnDefinition>>? TableColumnDefinitions;

    public AttributedStringSource(AttributedString attributedString)
    {
      AttributedString = attributedString;
    }

    /// <summary>
    /// A paragraph is opened lazily: shouldStartParagraphForNextSubstring stays true until a
    /// substring with an image or text arrives. It becomes true again whenever emitted text ended
    /// with a newline.
    /// </summary>
    public void Emit(DocumentBuilder documentBuilder)
    {
      Contract.RequiresNotNull(documentBuilder, nameof(documentBuilder));

      if (Log.IsTraceEnabled) { Log.Trace("StartDocument"); }

      documentBuilder.StartDocument();

      string? activeHyperlink = null;
      var shouldStartParagraphForNextSubstring = true;
      CharacterStyle? previousCharacterStyle = null;
      ParagraphStyle? paragraphStyle = null;
      TextList? previousTextList = null;
      ListItem? previousListItem = null;

      // Column definitions are computed from the substrings as they are after joining equal
      // attributes, but before the paragraph split and list-marker joining that follow. The loop
      // length is taken only after all three steps.
      AttributedStringExtensions.JoinSubstringsWithSameAttributes(AttributedString);
      var joinedSubstrings = AttributedString.Substrings;
      TableColumnDefinitions = CalculateTableColumnDefinitions(joinedSubstrings);
      AttributedStringExtensions.SplitSubstringsAtParagraphBoundaries(AttributedString);
      AttributedStringExtensions.JoinMultipleSubstringsForListMarkers(AttributedString);

      var numberOfSubstrings = joinedSubstrings.Count;
      for (var substringIndex = 0; substringIndex < numberOfSubstrings; substringIndex++)
      {
        var substring = joinedSubstrings[substringIndex];

        if (Log.IsTraceEnabled) { Log.Trace("================================================================================"); }

        if (Log.IsTraceEnabled) { Log.Trace($"{nameof(substring)}: {substring}, {nameof(shouldStartParagraphForNextSubstring)} == {shouldStartParagraphForNextSubstring}"); }

        // ProcessTextTableBlocksIfNeeded must be invoked at the beginning of the loop which means carrying over the textTableBlocks between substrings.
        OldTextTableBlocks = new RepeatedField<TextTableBlock>();
        
        if (NewTextTableBlocks is not null) {
          OldTextTableBlocks.AddRange(NewTextTableBlocks);
        }
        
        // Each substring's blocks are compared with the previous substring's before anything else
        // is emitted for it. This closes or opens table cells ahead of the hyperlink, image or
        // text that belongs inside them.
        NewTextTableBlocks = substring.ExtractTextTableBlocks();
        ProcessTextTableBlocksIfNeeded(OldTextTableBlocks, NewTextTableBlocks, documentBuilder);

        // Substrings that share the same link string keep a single hyperlink open across them;
        // nothing is ended or started in that case.
        var hyperlink = substring.ExtractHyperlink();
        // A change between having no link and having a link starts or ends one. If the next
        // substring carries a different link while one is already active, the active link is
        // ended and the new one started.
        if (hyperlink != null && activeHyperlink != null && hyperlink != activeHyperlink)
        {
          if (Log.IsTraceEnabled) { Log.Trace($"EndHyperlink: '{activeHyperlink}'"); }

          activeHyperlink = null;
          documentBuilder.EndHyperlink();
        }

        if (hyperlink != null && activeHyperlink == null)
        {
          if (Log.IsTraceEnabled) { Log.Trace($"StartHyperlink: '{hyperlink}'"); }
          
          activeHyperlink = hyperlink;
          documentBuilder.StartHyperlink(activeHyperlink);
        }
        else if (hyperlink == null && activeHyperlink != null)
        {
          if (Log.IsTraceEnabled) { Log.Trace($"EndHyperlink: '{activeHyperlink}'"); }
          
          activeHyperlink = null;
          documentBuilder.EndHyperlink();
        }

        var (imageStream, imageWidth, imageHeight) = substring.ExtractImage();
        // An image opens a paragraph with the default style if none is open, and is emitted as PNG
        // with pixel sizes converted to twips. Skipping the rest of the pass leaves
        // previousCharacterStyle and previousListItem unchanged, and keeps the paragraph open for
        // the next substring.
        if (imageStream is not null)
        {
          if (shouldStartParagraphForNextSubstring)
          {
            documentBuilder.StartParagraph(documentBuilder.DefaultParagraphStyle);
          }

          if (Log.IsTraceEnabled) { Log.Trace("{DocumentBuilderEmitImage} {ImageWidth}×{ImageHeight} px, continuing", nameof(DocumentBuilder.EmitImage), imageWidth, imageHeight); }
          
          documentBuilder.EmitImage(
            Twip.FromPixels(imageWidth),
            Twip.FromPixels(imageHeight),
            ImageType.Png,
            () => imageStream);
          
          shouldStartParagraphForNextSubstring = false;
          if (Log.IsTraceEnabled) { Log.Trace("Found image, {ShouldStartParagraphForNextSubstringName} --> {ShouldStartParagraphForNextSubstring}", nameof(shouldStartParagraphForNextSubstring), shouldStartParagraphForNextSubstring); }
          
          continue;
        }

        var text = substring.PlainText;
        // A substring without text (and without image) changes no paragraph state. A pending
        // paragraph start therefore carries over to the next substring.
        if (text.Length <= 0)
        {
          if (Log.IsTraceEnabled) { Log.Trace("Not text, continuing."); }
          continue;
        }

        /*
         * A SemanticLinkAttribute can contain a Language. We expect the language for a whole
         * paragraph (i.e. in the first substring of a paragraph) to be in a `.Language` field.
         * Therefore, we search for the first SemanticLinkAttribute with a Language name,
         * and ignore any other substring attributes with Language name.
         */
        var language = substring.Attributes
          .Where(attribute => attribute.PropertyCase == Attribute.PropertyOneofCase.Language)
          .Select(attribute => attribute.Language)
          .FirstOrDefault();

        // Read on every text substring, so paragraphStyle ends the loop holding the style of the
        // last text substring; the closing StartParagraphCommand after the loop uses it.
        paragraphStyle = substring.ExtractParagraphStyle();
        if (Log.IsTraceEnabled) { Log.Trace("{AttributedStringExtensionsExtractParagraphStyleName}: {ParagraphStyle}", nameof(AttributedStringExtensions.ExtractParagraphStyle), paragraphStyle); }
        
        if (paragraphStyle is null)
        {
          paragraphStyle = documentBuilder.DefaultParagraphStyle;
          if (Log.IsTraceEnabled) { Log.Trace("Using default paragraph style: {ParagraphStyle}", paragraphStyle); }
        }

        var characterStyle = substring.ExtractCharacterStyle();
        if (Log.IsTraceEnabled) { Log.Trace("{AttributedStringExtensionsExtractCharacterStyleName}: {CharacterStyle}", nameof(AttributedStringExtensions.ExtractCharacterStyle), characterStyle); }
        
        // For the first text substring there is no earlier style, so the paragraph it opens is
        // started with its own character style as the "previous" one.
        if (previousCharacterStyle is null)
        {
          previousCharacterStyle = characterStyle;
          if (Log.IsTraceEnabled) { Log.Trace("Using current character style for previous substring"); }
        }

        ListItem? currentListItem = null;
        // Only the first text substring of a paragraph can carry a list marker. ExtractListItem
        // returns the text to use, the updated current list and the list item, or null when the
        // paragraph is not a list item.
        if (shouldStartParagraphForNextSubstring)
        {
          shouldStartParagraphForNextSubstring = false;

          (text, previousTextList, currentListItem) =
            substring.ExtractListItem(previousTextList, previousListItem);
          if (Log.IsTraceEnabled) { Log.Trace("{AttributedStringExtensionsExtractListItemName}: '{ListItemText}'", nameof(AttributedStringExtensions.ExtractListItem), currentListItem?.Text); }

          if (currentListItem is null)
          {
            var command = new StartParagraphCommand(documentBuilder, previousCharacterStyle, paragraphStyle);
            if (Log.IsTraceEnabled) { Log.Trace("StartParagraph"); }
            command.Execute();
          }
          else
          {
            var command = new StartListParagraphCommand(documentBuilder, previousCharacterStyle, paragraphStyle, characterStyle, currentListItem, language);
            if (Log.IsTraceEnabled) { Log.Trace("StartListParagraph"); }
            command.Execute();
          }
        }

        var textToEmit = text;
        if (Log.IsTraceEnabled) { Log.Trace("{TextToEmitName}: '{TextToEmit}'", nameof(textToEmit), textToEmit); }
        
        // A trailing newline marks the end of a paragraph: it is cut off and the next text
        // substring opens a new paragraph. Example: "Total\n" is emitted as "Total" and sets the
        // flag to true.
        if (textToEmit != null && textToEmit.EndsWith("\n"))
        {
          if (Log.IsTraceEnabled) { Log.Trace("shouldStartParagraphForNextSubstring --> True"); }
          
          shouldStartParagraphForNextSubstring = true;
          textToEmit = textToEmit?[..^1];
          if (Log.IsTraceEnabled) { Log.Trace("Removed trailing newline --> {TextToEmitName}: '{TextToEmit}'", nameof(textToEmit), textToEmit); }
        }
        
        // The marker text is assumed to lead the substring as a tab plus the item text. For an
        // item text "1." the prefix "\t1." is 3 characters, so "\t1.Apples" becomes "Apples". A
        // text shorter than the prefix would make the range throw.
        if (currentListItem is not null)
        {
          var listItemText = $"\t{currentListItem.Text}";
          textToEmit = textToEmit?[listItemText.Length..];
          if (Log.IsTraceEnabled) { Log.Trace("Removed list item text '{ListItemText}' --> {TextToEmitName}: '{TextToEmit}'", listItemText, nameof(textToEmit), textToEmit); }
        }
        
        // Empty or null text is dropped inside the command. A substring that held only a list
        // marker or only a newline therefore emits no run.
        var emitTextRunCommand = new EmitTextRunCommand(documentBuilder, characterStyle, textToEmit,
          language, paragraphStyle.Direction);
        emitTextRunCommand.Execute();

        previousCharacterStyle = characterStyle;
        // For substrings that continue a paragraph, currentListItem is null. As a result
        // previousListItem only holds an item when the substring just before started that list
        // paragraph.
        previousListItem = currentListItem;
      }

      /*
      * An empty document would have no paragraph started, which violates the expectation
      * that a document builder always starts with a paragraph.
      * For a non-empty paragraph, only start a paragraph at the end if we haven't ended with
      * starting a new paragraph.
      */
      if (shouldStartParagraphForNextSubstring)
      {
        if (numberOfSubstrings == 0)
        {
          if (Log.IsTraceEnabled) { Log.Trace("StartParagraph (last in empty document)"); }
          documentBuilder.StartParagraph(documentBuilder.DefaultParagraphStyle);
        }
        else
        {
          // Uses the last joined substring: when it carries table blocks in its paragraph style,
          // no trailing paragraph is started after the table content.
          var endsWithTable = joinedSubstrings.Last().Attributes.Any(attr => attr.ParagraphStyle?.TextTableBlocks is not null && attr.ParagraphStyle.TextTableBlocks.Count > 0);
          if (Log.IsTraceEnabled) { Log.Trace($"{nameof(endsWithTable)}: {endsWithTable}"); }
          
          if (!endsWithTable)
          {
            var command = new StartParagraphCommand(documentBuilder, previousCharacterStyle, paragraphStyle);
            if (Log.IsTraceEnabled) { Log.Trace("StartParagraph (last)"); }
            command.Execute();
          }
        }
      }

      // Every distinct table id found in the substrings must have been started exactly as many
      // times in total as there are ids. For example, two tables with ids 0 and 1 require exactly
      // two StartTable calls.
      Contract.RequiresEqual(TableColumnDefinitions.Count, NumberOfStartedTables);

      if (Log.IsTraceEnabled) { Log.Trace("EndDocument"); }

      documentBuilder.EndDocument();
    }

    /// <summary>
    /// Called once per substring, with the previous and current block lists ordered from outermost
    /// to innermost table. It emits the EndTable, StartTable, StartTableRow and StartTableCell
    /// calls that move the builder from the old nesting to the new one.
    /// </summary>
    private void ProcessTextTableBlocksIfNeeded(RepeatedField<TextTableBlock>? oldTextTableBlocks, RepeatedField<TextTableBlock>? newTextTableBlocks, DocumentBuilder documentBuilder)
    {
      /*
       * This algorithm is based on finding the common hierarchical ancestors between the old and the new series of text
       * table blocks. No changes are made to these. All blocks between the last common ancestor and the end of the list
       * are ended. All blocks between the last common ancestor and the end of the list are started. Note that special
       * care is needed for table slices, if a table block has the same table id as the last (common) ancestor. The new
       * table slice is started, if necessary to create the new structure.
       *
       * This algorithm is designed for nested table blocks which is not possible in rich text formatting (RTF) (the
       * format targeted for this document builder), but must be included for a potential implementation targeted for
       * WordprocessingML (WORD), which supports nested table cells.
       */

      // Careful: Upstream could pass nulls
      oldTextTableBlocks ??= new RepeatedField<TextTableBlock>();
      newTextTableBlocks ??= new RepeatedField<TextTableBlock>();

      var numberOfOldTableBlocks = oldTextTableBlocks.Count;
      var oldTableBlocksString = oldTextTableBlocks.ToString();
      if (Log.IsTraceEnabled) { Log.Trace($"{nameof(oldTextTableBlocks)} ({numberOfOldTableBlocks}): {oldTableBlocksString}"); }

      var numberOfNewTableBlocks = newTextTableBlocks.Count;
      var newTableBlocksString = newTextTableBlocks.ToString();
      if (Log.IsTraceEnabled) { Log.Trace($"{nameof(newTextTableBlocks)} ({numberOfNewTableBlocks}): {newTableBlocksString}"); }

      var oldIsNotEmpty = numberOfOldTableBlocks > 0;
      var newIsNotEmpty = numberOfNewTableBlocks > 0;

      // Both lists empty means the text is outside any table both before and after, so nothing is
      // emitted.
      if (!oldIsNotEmpty && !newIsNotEmpty) { return; }

      /*
       * First, we compute the common ancestors of the old and the new series of text table blocks.
       * This array is all common ancestors for text table blocks from the oldTextTableBlocks
       * and the newTextTableBlocks. (The array might contain just one element.)
       * Note that text tables might only be located in cells, and the last element of the array
       * therefore be a text table block of table cell type (i.e. having a text table id > 0).
       */
      List<TextTableBlock> newCommonAncestorTableBlocks = [];
      // The common prefix is the run of leading positions whose table ids match. Example: old [T2
      // r0 c0] and new [T2 r1 c0] share one ancestor; old [T2] and new [T5] share none.
      var numberOfCommonAncestors = Math.Min(numberOfOldTableBlocks, numberOfNewTableBlocks);

      for (var commonAncestorIndex = 0; commonAncestorIndex < numberOfCommonAncestors; commonAncestorIndex++)
      {
        var oldTextTableBlock = oldTextTableBlocks[commonAncestorIndex];
        var newTextTableBlock = newTextTableBlocks[commonAncestorIndex];

        var tableIdsDiffer = oldTextTableBlock.TableId != newTextTableBlock.TableId;
        if (tableIdsDiffer) { break; } // No more common ancestors

        // tableIdsIsEqual
        newCommonAncestorTableBlocks.Add(newTextTableBlock);
      }

      var numberOfNewCommonAncestorTableBlocks = newCommonAncestorTableBlocks.Count;
      var newCommonAncestorTableBlocksString = string.Join(", ", newCommonAncestorTableBlocks);
      
      if (Log.IsTraceEnabled) { Log.Trace($"{nameof(newCommonAncestorTableBlocks)} ({numberOfNewCommonAncestorTableBlocks}): [ {newCommonAncestorTableBlocksString} ]"); }
      
      /*
       * Second, the table cells of the old series of table blocks still open, i.e. the structure
       * below the newly computed common ancestors, are ended from the bottom of the list.
       * (The walk-up in RENVETIX.ElsaTia.BusinessFramework.Text.ITextTableBlock.ParentTableBlock
       * is equitable to the walk-down of TextTableBlocks, and therefore ending the table cells
       * below the common ancestors can be done by ending the blocks from the bottom of the list.)
       *
       * The stack of closed (and not nested) table blocks replaces the previously open tables.
       * (There is no need to end the table blocks in the builder model using WholeTableStyle.)
       */
      for (var i = numberOfOldTableBlocks - 1; i >= numberOfNewCommonAncestorTableBlocks; i--)
      {
        var oldTextTableBlock = oldTextTableBlocks[i];
        if (Log.IsTraceEnabled) { Log.Trace($"EndTable {oldTextTableBlock}"); }
        documentBuilder.EndTable();
      }

      /*
       * Third, the table cells below the newly computed common ancestors, i.e. the structure not
       * related between the old and the new series of table blocks, must be started again.
       * (The walk-up in RENVETIX.ElsaTia.BusinessFramework.Text.ITextTableBlock.ParentTableBlock
       * is equitable to the walk-down of TextTableBlocks, and therefore starting the first table
       * cells below the common ancestors must be done by starting the block from the top of the
       * list, and the second to last with the element before last in the list.)
       *
       * No table structure that has been closed must be re-started, since these table blocks have
       * been closed and not nested.
       *
       * The list of old or new text table blocks might contain a single element. This element is
       * necessarily a common ancestor table cell and has previously, and should still, be started.
       */
      if (numberOfNewCommonAncestorTableBlocks > 0)
      {
        var indexOfLastCommonAncestorTableBlock = numberOfNewCommonAncestorTableBlocks - 1;
        var oldLastCommonAncestorTableBlock = oldTextTableBlocks[indexOfLastCommonAncestorTableBlock];
        var newLastCommonAncestorTableBlock = newTextTableBlocks[indexOfLastCommonAncestorTableBlock];

        var oldRow = oldLastCommonAncestorTableBlock.Row;
        var oldColumn = oldLastCommonAncestorTableBlock.Column;
        var oldColumnSpan = oldLastCommonAncestorTableBlock.ColumnSpan;
        var newRow = newLastCommonAncestorTableBlock.Row;
        var newColumn = newLastCommonAncestorTableBlock.Column;
        var newRowSpan = newLastCommonAncestorTableBlock.RowSpan;
        var newColumnSpan = newLastCommonAncestorTableBlock.ColumnSpan;

        var rowIsSame = oldRow == newRow;
        var columnIsSame = oldColumn == newColumn;

        if (rowIsSame && columnIsSame)
        {
          if (Log.IsTraceEnabled) { Log.Trace("Same cell (r {NewRow}, c {NewColumn}, rs {NewRowSpan}, cs {NewColumnSpan})", newRow, newColumn, newRowSpan, newColumnSpan); }
        }
        else if (rowIsSame)
        {
          if (Log.IsTraceEnabled) { Log.Trace("New cell (same row {NewRow}, c {OldColumn} --> {NewColumn}, rs {NewRowSpan}, cs {OldColumnSpan} --> {NewColumnSpan})", newRow, oldColumn, newColumn, newRowSpan, oldColumnSpan, newColumnSpan); }
          StartTableCellWithTextTableBlock(newLastCommonAncestorTableBlock, documentBuilder);
        }
        else if (columnIsSame)
        {
          if (Log.IsTraceEnabled) { Log.Trace("New cell (row {OldRow} --> {NewRow}, same column {NewColumn})", oldRow, newRow, newColumn); }
          
          if (Log.IsTraceEnabled) { Log.Trace($"StartTableRow"); }
          documentBuilder.StartTableRow();
          
          StartTableCellWithTextTableBlock(newLastCommonAncestorTableBlock, documentBuilder);
        }
        else
        {
          if (Log.IsTraceEnabled) { Log.Trace("New cell (row {OldRow} --> {NewRow}, column {OldColumn} --> {NewColumn})", oldRow, newRow, oldColumn, newColumn); }

          if (Log.IsTraceEnabled) { Log.Trace($"StartTableRow"); }
          documentBuilder.StartTableRow();
          
          StartTableCellWithTextTableBlock(newLastCommonAncestorTableBlock, documentBuilder);
        }
      }

      // Each block below the shared prefix opens a new table, followed by padding up to its
      // position. It emits Row + 1 rows, each with Column + 1 cells, all styled and spanned from
      // this block. Example: Row 1, Column 2 gives 2 rows and 6 StartTableCell calls. A block at
      // row 0, column 0 gives one row and one cell.
      for (var i = numberOfNewCommonAncestorTableBlocks; i < numberOfNewTableBlocks; i++)
      {
        var newTextTableBlock = newTextTableBlocks[i];

        StartTableWithTextTableBlock(newTextTableBlock, documentBuilder);

        for (var row = 0; row <= newTextTableBlock.Row; row++)
        {
          if (Log.IsTraceEnabled) { Log.Trace($"StartTableRow"); }
          documentBuilder.StartTableRow();
          
          for (var column = 0; column <= newTextTableBlock.Column; column++)
          {
            StartTableCellWithTextTableBlock(newTextTableBlock, documentBuilder);
          }
        }
      }
    }

    /// <summary>
    /// The column definitions come from the table-id map built at the start of Emit. The counter is
    /// raised before StartTable so the trace shows the table's ordinal.
    /// </summary>
    private void StartTableWithTextTableBlock(TextTableBlock textTableBlock, DocumentBuilder documentBuilder)
    {
      var tableId = textTableBlock.TableId;
      var tableStyle = TableStyleForTableId(tableId);
      var columnDefinitions = TableColumnDefinitions?[tableId];
      
      NumberOfStartedTables++;

      if (Log.IsTraceEnabled) { Log.Trace($"StartTable ({columnDefinitions?.Count} columns, table #{NumberOfStartedTables}), {nameof(tableStyle)}: {tableStyle}"); }
      documentBuilder.StartTable(tableStyle, columnDefinitions);
    }

    /// <summary>
    /// Row and column are only traced. The builder receives the cell style and the spans, with
    /// column span before row span.
    /// </summary>
    private void StartTableCellWithTextTableBlock(TextTableBlock textTableBlock, DocumentBuilder documentBuilder)
    {
      var tableCellStyle = TableCellStyleForTextTableBlock(textTableBlock);
      var row = textTableBlock.Row;
      var column = textTableBlock.Column;
      var rowSpan = textTableBlock.RowSpan;
      var columnSpan = textTableBlock.ColumnSpan;

      if (Log.IsTraceEnabled) { Log.Trace($"StartTableCell (row {row}, column {column}, rowSpan {rowSpan}, columnSpan {columnSpan})"); }
      documentBuilder.StartTableCell(tableCellStyle, columnSpan, rowSpan);
    }

    /// <summary>
    /// Left and Right alignment map to their builder values; any other TextAlignment becomes
    /// Unspecified. The table's left indent is converted from points to twips, and the second
    /// indent argument is fixed at zero.
    /// </summary>
    private TableStyle TableStyleForTableId(int tableId)
    {
      var textTable = AttributedString.TextTables[tableId];

      var horizontalAlignment = textTable.Alignment switch
      {
        TextAlignment.Left => HorizontalAlignment.LeftAligned,
        TextAlignment.Right => HorizontalAlignment.RightAligned,
        _ => HorizontalAlignment.Unspecified
      };

      return new TableStyle(horizontalAlignment).DeriveWithIndent(Twip.FromPoints(textTable.LeftIndent), Twip.Zero);
    }

    /// <summary>
    /// Sides without a source border keep a zero-width border with no style and the default color.
    /// Each source border replaces its side with a single-line border; a later border for the same
    /// side replaces an earlier one. A side outside the four known values throws.
    /// </summary>
    private TableCellStyle TableCellStyleForTextTableBlock(TextTableBlock textTableBlock)
    {
      var border = new Border(Twip.Zero, BorderStyle.None, Color.Default);
      var leftBorder = border;
      var rightBorder = border;
      var topBorder = border;
      var bottomBorder = border;

      foreach (var sourceBorder in textTableBlock.Borders)
      {
        var destinationBorder = new Border(
          Twip.FromPoints(sourceBorder.Width),
          BorderStyle.Single,
          Color.FromHex(sourceBorder.Color));

        switch (sourceBorder.Side)
        {
          case Side.LeftSide: leftBorder = destinationBorder; break;
          case Side.RightSide: rightBorder = destinationBorder; break;
          case Side.TopSide: topBorder = destinationBorder; break;
          case Side.BottomSide: bottomBorder = destinationBorder; break;
          default: throw new ArgumentOutOfRangeException();
        }
      }

      var verticalAlignment = VerticalAlignment.Center;
      var backgroundColor = Color.FromHex(textTableBlock.BackgroundColor);
      // Vertical alignment is always centered, and the borders are passed in the order left,
      // bottom, right, top.
      var tableCellStyle = new TableCellStyle(verticalAlignment, leftBorder, bottomBorder, rightBorder, topBorder,
        backgroundColor);
      return tableCellStyle;
    }

    /// <summary>
    /// Produces one entry per distinct table id that appears in any substring's text table blocks.
    /// The number of entries is what Emit later checks against NumberOfStartedTables.
    /// </summary>
    private static Dictionary<int, List<TableColumnDefinition>> CalculateTableColumnDefinitions(IEnumerable<AttributedSubstring> substrings)
    {
      var textTableBlocksByTableId = TextTableBlocksByTableId(substrings);
      var result = new Dictionary<int, List<TableColumnDefinition>>();

      foreach (var (tableId, textTableBlocks) in textTableBlocksByTableId)
      {
        var columnDefinitionsForTable = TableColumnDefinitionsForTable(tableId, textTableBlocks);
        result[tableId] = columnDefinitionsForTable;
      }

      foreach (var (tableId, columnDefinitionsForTable) in result)
      {
        if (Log.IsTraceEnabled) { Log.Trace("{KvpKey} -->", tableId); }

        foreach (var columnDefinition in columnDefinitionsForTable)
        {
          if (Log.IsTraceEnabled) { Log.Trace("    {ColumnDefinition}", columnDefinition); }
        }
      }

      return result;
    }

    /// <summary>
    /// Picks one representative cell per column and turns its width into a column width in twips.
    /// Widths are in points, including left and right border widths as computed by
    /// ColumnWidthForTextTableBlock.
    /// </summary>
    private static List<TableColumnDefinition> TableColumnDefinitionsForTable(int tableId, List<TextTableBlock> textTableBlocks)
    {
      if (Log.IsTraceEnabled) { Log.Trace("Processing {TextTableBlocksName} for {TableIdName} {TableId}", nameof(textTableBlocks), nameof(tableId), tableId); }

      var cellDefinitionsByColumn = TableCellDefinitionsByRowByColumn(textTableBlocks);
      var bestCellDefinitions = new List<TableCellDefinition>();

      foreach (var (column, cellDefinitionsForColumn) in cellDefinitionsByColumn)
      {
        if (Log.IsTraceEnabled) { Log.Trace("Searching for cell definitions in column {Column}", column); }

        // The starting value, with width 0 and span int.MaxValue, loses to any real cell. The loop
        // prefers the smallest column span and, among equal spans, the largest width. Example:
        // cells (span 2, width 200), (span 1, width 80) and (span 1, width 90) select span 1,
        // width 90.
        var bestCellDefinition = new TableCellDefinition(0f, column, int.MaxValue);

        foreach (var (row, currentCellDefinition) in cellDefinitionsForColumn)
        {
          if (Log.IsTraceEnabled) { Log.Trace("Found cell definition for row {Row}", row); }

          if (currentCellDefinition.ColSpan > bestCellDefinition.ColSpan)
          {
            if (Log.IsTraceEnabled) { Log.Trace("Column span {CurrentCellDefinitionColSpan} is greater than minimum {BestCellDefinitionColSpan}, skipping", currentCellDefinition.ColSpan, bestCellDefinition.ColSpan); }
          }
          else if (currentCellDefinition.ColSpan < bestCellDefinition.ColSpan || currentCellDefinition.Width > bestCellDefinition.Width)
          {
            bestCellDefinition = currentCellDefinition;
            if (Log.IsTraceEnabled) { Log.Trace("Found new maximum column width {BestCellDefinitionWidth} and minimum column span {BestCellDefinitionColSpan}", bestCellDefinition.Width, bestCellDefinition.ColSpan); }
          }
        }

        // If no usable cell was found (width below 1 point, or a span of 0 or still the starting
        // value), the column falls back to 100 points with span 1.
        if (Math.Abs(bestCellDefinition.Width) < 1 || bestCellDefinition.ColSpan is 0 or int.MaxValue)
        {
          bestCellDefinition = new TableCellDefinition(100f, column, 1);
          if (Log.IsTraceEnabled) { Log.Trace("Using default column width {BestCellDefinitionWidth} and column span {BestCellDefinitionColSpan}", bestCellDefinition.Width, bestCellDefinition.ColSpan); }
        }

        bestCellDefinitions.Add(bestCellDefinition);
        if (Log.IsTraceEnabled) { Log.Trace("Added {BestCellDefinition} for column {Column}", bestCellDefinition, column); }
      }

      var columnDefinitions = new List<TableColumnDefinition>();
      // The list position is used as the column number, so this relies on the column entries
      // having been enumerated in column order.
      for (var column = 0; column < bestCellDefinitions.Count; column++)
      {
        var cellDefinition = bestCellDefinitions[column];
        var width = cellDefinition.Width;
        var colSpan = cellDefinition.ColSpan;

        // A width that covers several columns is shared equally. Example: width 200 with span 2
        // gives 100 points for this column.
        if (colSpan > 1)
        {
          width /= colSpan;
          if (Log.IsTraceEnabled) { Log.Trace("Divided width for column {Column} by column span {ColSpan} --> single column width {Width}", column, colSpan, width); }
        }

        var columnDefinition = new TableColumnDefinition(Twip.FromPoints(width));
        columnDefinitions.Add(columnDefinition);
        if (Log.IsTraceEnabled) { Log.Trace("Added {ColumnDefinition} for column {Column}", columnDefinition, column); }
      }

      return columnDefinitions;
    }

    /// <summary>
    /// Mutable record of one cell's width in points, its first column and its column span, shared
    /// by every grid position the cell covers.
    /// </summary>
    private class TableCellDefinition
    {
      internal float Width;
      internal int Column;
      internal int ColSpan;

      public TableCellDefinition(float width, int column, int colSpan)
      {
        Width = width;
        Column = column;
        ColSpan = colSpan;
      }

      public override string ToString()
      {
        return $"{nameof(TableCellDefinition)} (W {Width}, C {Column}, S {ColSpan})";
      }
    }

    /// <summary>
    /// The outer key is the column and the inner key is the row. A spanning block is stored under
    /// every column and row it covers, as the same definition instance. Example: row 0, column 1,
    /// row span 2, column span 2 fills (1,0), (1,1), (2,0) and (2,1).
    /// </summary>
    private static Dictionary<int, Dictionary<int, TableCellDefinition>> TableCellDefinitionsByRowByColumn(
      List<TextTableBlock> textTableBlocks)
    {
      var cellDefinitionsByRow = new Dictionary<int, Dictionary<int, TableCellDefinition>>();

      foreach (var textTableBlock in textTableBlocks)
      {
        var width = ColumnWidthForTextTableBlock(textTableBlock);
        var colSpan = textTableBlock.ColumnSpan;

        var firstRow = textTableBlock.Row;
        // With a row span of 0 the last row falls before the first. The column entry is still
        // created, but no rows are added to it.
        var lastRow = firstRow + textTableBlock.RowSpan - 1;

        var firstColumn = textTableBlock.Column;
        var lastColumn = firstColumn + colSpan - 1;

        var cellDefinition = new TableCellDefinition(width, firstColumn, colSpan);

        for (var column = firstColumn; column <= lastColumn; column++)
        {
          if (!cellDefinitionsByRow.TryGetValue(column, out var cellDefinitionsForColumn))
          {
            cellDefinitionsForColumn = new Dictionary<int, TableCellDefinition>();
            cellDefinitionsByRow[column] = cellDefinitionsForColumn;

            if (Log.IsTraceEnabled) { Log.Trace("Added empty {CellDefinitionsByRowName} for column {Column}", nameof(cellDefinitionsByRow), column); }
          }

          for (var row = firstRow; row <= lastRow; row++)
          {
            // A later block at an already filled position replaces the earlier definition.
            cellDefinitionsForColumn[row] = cellDefinition;

            if (Log.IsTraceEnabled) { Log.Trace("Added {CellDefinitionName} {CellDefinition} for column {Column} and row {Row}", nameof(cellDefinition), cellDefinition, column, row); }
          }
        }
      }

      return cellDefinitionsByRow;
    }

    /// <summary>
    /// The content width is widened by the left and right border widths only when it is positive;
    /// zero or negative widths are returned unchanged. Example: width 100 with left border 1 and
    /// right border 1.5 gives 102.5.
    /// </summary>
    private static float ColumnWidthForTextTableBlock(TextTableBlock textTableBlock)
    {
      if (Log.IsTraceEnabled) { Log.Trace("Computing column width for {TextTableBlockName} {TextTableBlock}", nameof(textTableBlock), textTableBlock); }

      var contentWidth = textTableBlock.Width;
      if (Log.IsTraceEnabled) { Log.Trace($"{nameof(contentWidth)}: {contentWidth}"); }
      
      var columnWidth = contentWidth;

      if (contentWidth > 0)
      {
        var totalOuterBorderWidth = 0f;

        foreach (var border in textTableBlock.Borders)
        {
          if (border.Side is Side.LeftSide or Side.RightSide)
          {
            totalOuterBorderWidth += border.Width;
          }
        }

        columnWidth += totalOuterBorderWidth;
      }

      return columnWidth;
    }

    /// <summary>
    /// Groups the blocks of all substrings by table id, keeping substring order within each group.
    /// Substrings with no or null blocks add nothing.
    /// </summary>
    private static Dictionary<int, List<TextTableBlock>> TextTableBlocksByTableId(
      IEnumerable<AttributedSubstring> substrings)
    {
      var textTableBlocksByTableId = new Dictionary<int, List<TextTableBlock>>();
      foreach (var substring in substrings)
      {
        if (Log.IsTraceEnabled) { Log.Trace($"{nameof(substring)}: {substring}"); }
        
        var textTableBlocksForSubstring = substring.ExtractTextTableBlocks();
        
        if (textTableBlocksForSubstring == null || textTableBlocksForSubstring.Count == 0)
        {
          if (Log.IsTraceEnabled) { Log.Trace("No {TextTableBlocksForSubstringName}, skipping", nameof(textTableBlocksForSubstring)); }
          continue;
        }

        foreach (var textTableBlock in textTableBlocksForSubstring)
        {
          var tableId = textTableBlock.TableId;
          if (!textTableBlocksByTableId.TryGetValue(tableId, out var textTableBlocksForTable))
          {
            textTableBlocksForTable = new List<TextTableBlock>();
            textTableBlocksByTableId.Add(tableId, textTableBlocksForTable);

            if (Log.IsTraceEnabled) { Log.Trace("Added empty {TextTableBlocksForTableName} for {TableIdName} {TableId}", nameof(textTableBlocksForTable), nameof(tableId), tableId); }
          }

          textTableBlocksForTable.Add(textTableBlock);
          if (Log.IsTraceEnabled) { Log.Trace("Added {TextTableBlockName} {TextTableBlock}", nameof(textTableBlock), textTableBlock); }
        }
      }

      return textTableBlocksByTableId;
    }

    /// <summary>
    /// Paragraph starts and text runs are built as commands with their arguments and then executed
    /// at once.
    /// </summary>
    private interface ICommand
    {
      void Execute();
    }

    /// <summary>
    /// Starts a plain paragraph. The character style passed along is the one of the substring
    /// processed before the paragraph, not the style of the paragraph's own text.
    /// </summary>
    private class StartParagraphCommand : ICommand
    {
      private readonly DocumentBuilder DocumentBuilder;
      private readonly CharacterStyle PreviousParagraphCharacterStyle;
      private readonly ParagraphStyle ParagraphStyle;

      public StartParagraphCommand(DocumentBuilder documentBuilder, CharacterStyle previousParagraphCharacterStyle, ParagraphStyle paragraphStyle)
      {
        DocumentBuilder = documentBuilder;
        PreviousParagraphCharacterStyle = previousParagraphCharacterStyle;
        ParagraphStyle = paragraphStyle;
      }

      public void Execute()
      {
        DocumentBuilder.StartParagraph(PreviousParagraphCharacterStyle, ParagraphStyle);
      }
    }
    
    /// <summary>
    /// Starts a list paragraph. The list item's own character style and the paragraph's language
    /// are passed along with the previous substring's style.
    /// </summary>
    private class StartListParagraphCommand : ICommand
    {
      private readonly DocumentBuilder DocumentBuilder;
      private readonly CharacterStyle PreviousParagraphCharacterStyle;
      private readonly ParagraphStyle ParagraphStyle;
      private readonly CharacterStyle CharacterStyle;
      private readonly ListItem ListItem;
      private readonly string Language;

      public StartListParagraphCommand(DocumentBuilder documentBuilder, CharacterStyle previousParagraphCharacterStyle, ParagraphStyle paragraphStyle, CharacterStyle characterStyle, ListItem listItem, string language)
      {
        DocumentBuilder = documentBuilder;
        PreviousParagraphCharacterStyle = previousParagraphCharacterStyle;
        ParagraphStyle = paragraphStyle;
        CharacterStyle = characterStyle;
        ListItem = listItem;
        Language = language;
      }

      public void Execute()
      {
        DocumentBuilder.StartListParagraph(PreviousParagraphCharacterStyle, ParagraphStyle, ListItem, 
          listItemStyle: CharacterStyle, lang: Language);
      }
    }
    
    /// <summary>
    /// Emits one run with its style, language and the paragraph's text direction.
    /// </summary>
    private class EmitTextRunCommand : ICommand
    {
      private readonly DocumentBuilder DocumentBuilder;
      private readonly CharacterStyle CharacterStyle;
      private readonly string? Text;
      private readonly string? Language;
      private readonly Direction? Direction;

      public EmitTextRunCommand(DocumentBuilder documentBuilder, CharacterStyle characterStyle, string? text, string? language, Direction? direction)
      {
        DocumentBuilder = documentBuilder;
        CharacterStyle = characterStyle;
        Text = text;
        Language = language;
        Direction = direction;
      }

      public void Execute()
      {
        // Text left empty after the newline and list-marker removal produces no builder call.
        if (string.IsNullOrEmpty(Text))
        {
          if (Log.IsTraceEnabled) { Log.Trace("Skipping empty text run"); }
          return;
        }

        if (Log.IsTraceEnabled) { Log.Trace($"EmitTextRun: '{Text}'"); }
        DocumentBuilder.EmitTextRun(CharacterStyle, Text, Language, Direction);
      }
    }
  }
}
