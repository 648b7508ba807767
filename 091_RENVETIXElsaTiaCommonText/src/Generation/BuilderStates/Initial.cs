/*
 * Starting state, before any document exists. StartDocument creates InDocument, which announces
 * the document. Every other operation first opens a document with Guid.Empty and an empty
 * meta-information list, then forwards the call to it. A caller may therefore begin with a
 * paragraph or table without starting a document explicitly. Operations that are invalid at
 * document level still end up there after the implicit start.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;

internal sealed class Initial : State
{
    /// <summary>
    /// No parent exists before the document starts.
    /// </summary>
    public override State ParentState => null!;

    public override bool ContainerHadContents
    {
        // Both accessors throw, because there is no container yet whose contents could be tracked.
        get => throw new InvalidOperationException();
        set => throw new InvalidOperationException();
    }

    public Initial(IDocumentBuilderInternal documentBuilder) : base(documentBuilder) { }

    public override InDocument StartDocument(Guid                                     versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) => new(this.DocumentBuilder, versionId, metaInformation);

    private InDocument StartDocument() => StartDocument(Guid.Empty, Array.Empty<KeyValuePair<string, string>>());

    /// <summary>
    /// EndDocument on a fresh builder opens and immediately closes an empty document, so the
    /// destination still gets both the start and the end events.
    /// </summary>
    public override Ended                 EndDocument()                                                                  => StartDocument().EndDocument();
    public override InParagraph           StartParagraph(ParagraphStyle           style)                                      => StartDocument().StartParagraph(style);
    public override InListParagraph       StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId) => StartDocument().StartListParagraph(paragraphStyle, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
    public override InParagraphBase       EnsureParagraphStarted()                                                       => StartDocument().EnsureParagraphStarted();
    public override InTable               StartTable(TableStyle          tableStyle,   IReadOnlyList<TableColumnDefinition> columns) => StartDocument().StartTable(tableStyle, columns);
    public override InTableRow            StartTableRow()                                                                => StartDocument().StartTableRow();
    public override InTableCell           StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan)     => StartDocument().StartTableCell(tableCellStyle, columnSpan, rowSpan);
    public override State                 EndTable(bool endingDocument)                                                  => StartDocument().EndTable(endingDocument);
}
