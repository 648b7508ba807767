/*
 * Terminal state of the builder state machine, reached once the document has been closed. Its
 * constructor closes any open marks and then hands itself to the destination as the finished
 * document, carrying the version id and meta information it was given. Every further structural
 * call is routed to the inherited InvalidOperation helper, so nothing is appended after the end.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;

internal sealed class Ended : State, IDocument
{
    /// <summary>
    /// No parent exists for the ended document; the null-forgiving operator only silences the
    /// nullable warning.
    /// </summary>
    public override State ParentState => null!;
    /// <summary>
    /// Both accessors throw, since there is no container left whose emptiness could be read or
    /// recorded.
    /// </summary>
    public override bool ContainerHadContents { get => throw new InvalidOperationException(); set => throw new InvalidOperationException(); }

    public Guid VersionId { get; }

	public IReadOnlyList<KeyValuePair<string, string>> MetaInformation { get; }

    public Ended(IDocumentBuilderInternal documentBuilder, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) : base(documentBuilder)
    {
        this.VersionId = versionId;
        this.MetaInformation = metaInformation;

        // Pending marks are closed first, so the destination receives their ends before it
        // receives EndDocument.
        this.DocumentBuilder.EnsureMarksEnded();
        this.DocumentBuilder.Destination.EndDocument(this);
    }

    public override InDocument            StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) => InvalidOperation<InDocument>();
    public override Ended                 EndDocument()                                                                              => InvalidOperation<Ended>();
    public override InParagraph           StartParagraph(ParagraphStyle style)                                                       => InvalidOperation<InParagraph>();
    public override InListParagraph       StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId) => InvalidOperation<InListParagraph>();
    public override InParagraphBase       EnsureParagraphStarted()                                                                   => InvalidOperation<InParagraph>();
    public override InTable               StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns)           => InvalidOperation<InTable>();
    public override InTableRow            StartTableRow()                                                                            => InvalidOperation<InTableRow>();
    public override InTableCell           StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan)                 => InvalidOperation<InTableCell>();
    public override State                 EndTable(bool endingDocument)                                                              => InvalidOperation<InDocument>();
}
