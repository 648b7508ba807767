/*
 * Root container state for an open document. Its constructor announces the document to the
 * destination. Paragraphs, list paragraphs and tables opened from here get this state as their
 * parent. EndDocument moves on to Ended, which emits the document end. Table rows, cells and table
 * ends have no meaning directly in the document and go to InvalidOperation.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;

internal sealed class InDocument : State, IDocument
{
    public override State ParentState => null!;

    /// <summary>
    /// Plain stored flag for the root container. Child paragraphs write it through their delegating
    /// property and tables set it when they start. New children read it to decide whether they are
    /// first.
    /// </summary>
    public override bool ContainerHadContents { get; set; }

    public Guid VersionId { get; }

    public IReadOnlyList<KeyValuePair<string, string>> MetaInformation { get; }

    public InDocument(IDocumentBuilderInternal documentBuilder, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) : base(documentBuilder)
    {
        this.VersionId       = versionId;
        this.MetaInformation = metaInformation;

        // The event is emitted from the constructor, so creating this state is what starts the
        // document at the destination.
        this.DocumentBuilder.Destination.StartDocument(this);
    }

    public override InDocument StartDocument(Guid                                     versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) => this.InvalidOperation<InDocument>();
    /// <summary>
    /// VersionId and MetaInformation are carried over so that Ended reports the same document
    /// identity.
    /// </summary>
    public override Ended      EndDocument() => new(this.DocumentBuilder, VersionId, MetaInformation);

    public override InParagraph StartParagraph(ParagraphStyle style)
    {
        return new(this.DocumentBuilder, this, style);
    }

    public override InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId)
    {
        return new(this.DocumentBuilder, this, paragraphStyle, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
    }

    public override InParagraphBase EnsureParagraphStarted()
    {
        // Used when text arrives without an explicit paragraph: an ordinary paragraph with the
        // builder's default paragraph style is opened.
        return new InParagraph(this.DocumentBuilder, this, this.DocumentBuilder.DefaultParagraphStyle);
    }

    public override InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns)
    {
        return new(this.DocumentBuilder, this, tableStyle, columns);
    }

    public override InTableRow  StartTableRow()                                                 => this.InvalidOperation<InTableRow>();
    public override InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan) => this.InvalidOperation<InTableCell>();
    public override State       EndTable(bool endingDocument)                                   => this.InvalidOperation<InDocument>();
}
