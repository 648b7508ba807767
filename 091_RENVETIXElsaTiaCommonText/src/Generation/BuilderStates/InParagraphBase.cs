/*
 * Shared state for an open paragraph, plain or list. Every structural call that cannot happen
 * inside a paragraph first closes it and then forwards the call to the parent state; for example,
 * StartTable here ends the paragraph and opens the table in the enclosing document or cell.
 * Closing emits a final run holding U+2029, the paragraph separator, then lets the subclass send
 * its end event and returns the parent. Direction falls back to the parent, and the content flag
 * belongs to the parent.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;

internal abstract class InParagraphBase : State, IParagraph
{
    /// <summary>
    /// Called last while ending, after the separator run, to emit the subclass-specific end event.
    /// </summary>
    protected abstract void EndParagraphOverride();

    ITableCell? IParagraph.TableCell => this.ParentState as ITableCell;
    public bool IsFirst { get; }

    public override State ParentState { get; }

    /// <summary>
    /// A paragraph has no content flag of its own. Reads and writes go to its container, so a
    /// started paragraph marks its document or cell as non-empty.
    /// </summary>
    public override bool ContainerHadContents
    {
        get => this.ParentState.ContainerHadContents;
        set => this.ParentState.ContainerHadContents = value;
    }

    public ParagraphStyle ParagraphStyle { get; }
    public int ParagraphStyleId { get; }

    /// <summary>
    /// An explicit direction wins; any other value asks the parent state.
    /// </summary>
    public override bool IsRightToLeft => ParagraphStyle.Direction switch
    {
        Direction.LeftToRight => false,
        Direction.RightToLeft => true,
        _ => ParentState.IsRightToLeft
    };

    public InParagraphBase(IDocumentBuilderInternal documentBuilder, State parentState, ParagraphStyle style) : base(documentBuilder)
    {
        Contract.RequiresNotNull(parentState, nameof(parentState));
        Contract.RequiresNotNull(style, nameof(style));
        var styleId = this.DocumentBuilder.GetParagraphStyleId(style);

        this.ParentState = parentState;
        this.ParagraphStyle = style;
        this.ParagraphStyleId = styleId;
        // This must follow the ParentState assignment, since ContainerHadContents reads the
        // parent. Subclasses set the flag only afterwards, so IsFirst tells whether the container
        // was empty before this paragraph.
        IsFirst = !ContainerHadContents;
    }

    public override InDocument StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) => this.InvalidOperation<InDocument>();
    /// <summary>
    /// Passing true makes the close also end pending marks before the parent ends the document.
    /// </summary>
    public override Ended EndDocument() => EndParagraph(true).EndDocument();
    public override InParagraph StartParagraph(ParagraphStyle style) => EndParagraph(false).StartParagraph(style);

    public override InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId)
    {
        return EndParagraph(false).StartListParagraph(paragraphStyle, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
    }

    /// <summary>
    /// The builder is already inside a paragraph, so text can go straight here.
    /// </summary>
    public override InParagraphBase EnsureParagraphStarted() => this;
    public override InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns) => EndParagraph(false).StartTable(tableStyle, columns);
    public override InTableRow StartTableRow() => EndParagraph(false).StartTableRow();
    public override InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan) => EndParagraph(false).StartTableCell(tableCellStyle, columnSpan, rowSpan);
    /// <summary>
    /// endingDocument is passed through so that marks are closed when this table end is part of
    /// ending the document.
    /// </summary>
    public override State EndTable(bool endingDocument) => EndParagraph(endingDocument).EndTable(endingDocument);

    /// <summary>
    /// Lets the caller choose the style, run id, language and direction of the closing separator
    /// run.
    /// </summary>
    public State EndParagraph(CharacterStyle characterStyle, int runId, string lang, bool isRtl)
    {
        return EndParagraph(characterStyle, runId, lang, isRtl, false);
    }

    private State EndParagraph(bool endingDocument) 
    {
        // The defaults are the last character style used (or CharacterStyle.Default when there is
        // none), a fresh run id, the builder's default language and this paragraph's own
        // direction.
        return EndParagraph(this.DocumentBuilder.LastCharacterStyle ?? CharacterStyle.Default, this.DocumentBuilder.GetNextRunId(), this.DocumentBuilder.DefaultLanguage, this.IsRightToLeft, endingDocument);
    }

    private State EndParagraph(CharacterStyle characterStyle, int runId, string lang, bool isRtl, bool endingDocument)
    {
        this.DocumentBuilder.RequireValidRunId(runId);
        var styleId = this.DocumentBuilder.GetCharacterStyleId(characterStyle);

        // Enqueued marks are started at the separator's run id before that run is emitted.
        this.DocumentBuilder.StartEnqueuedMarks(runId);
        var run = new TextRun(runId, characterStyle, styleId, global::RENVETIX.ElsaTia.Common.Text.DocumentBuilder.GetIetfLanguage(lang), "\u2029", isRtl);

        this.DocumentBuilder.Destination.EmitNextParagraphRun(this, run);

        if (endingDocument) 
        {
            // All marks are closed only when the document is ending, and this happens before the
            // paragraph end event.
            this.DocumentBuilder.EnsureMarksEnded();
        }

        EndParagraphOverride();

        // Returning the parent lets callers chain the next operation on the enclosing container.
        return ParentState;
    }

    /// <summary>
    /// Immutable run used only for the paragraph-separator run built during closing.
    /// </summary>
    private class TextRun : ITextRun
    {
        public int RunId { get; }
        public CharacterStyle CharacterStyle { get; }
        public int CharacterStyleId { get; }
        public string Language { get; }
        public string Text { get; }
        public bool IsRightToLeft { get; }

        public TextRun(int runId, CharacterStyle characterStyle, int characterStyleId, string lang, string text, bool isRightToLeft)
        {
            RunId = runId;
            CharacterStyle = characterStyle;
            CharacterStyleId = characterStyleId;
            this.Language = lang;
            this.Text = text;
            IsRightToLeft = isRightToLeft;
        }
    }
}
