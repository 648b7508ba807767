/*
 * Terminal builder state. Constructing it checks that all marks have been ended, then tells the
 * builder's destination that the document is finished, passing the new state itself as the
 * IDocument. It has no parent state. Each transition overridden here returns the result of
 * InvalidOperation instead of a new state, so a builder that reaches this state cannot start or
 * end a document, paragraph, list paragraph or table element.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
    /// <summary>
    /// Represents the ended state.
    /// </summary>
    internal sealed class Ended : State, IDocument
    {
        /// <inheritdoc />
        public override State ParentState => null;

        /// <inheritdoc />
        public override bool ContainerHadContents
        {
            // This state is not a container, so both reading and writing the flag throw
            // NotSupportedException rather than yielding a value.
            get => throw new System.NotSupportedException();
            set => throw new System.NotSupportedException();
        }

        /// <summary>
        /// Initializes a state that represents the document *ending*.
        /// Will validate that the correct tags have been terminated.
        /// </summary>
        public Ended(IDocumentBuilderInternal documentBuilder) : base(documentBuilder)
        {
            // This check runs before the destination is notified, so any failure it reports
            // happens before the destination learns that the document has ended.
            DocumentBuilder.EnsureMarksEnded();
            // Passes this state, which implements IDocument, as the ended document.
            DocumentBuilder.Destination.EndDocument(this);
        }

        /// <inheritdoc />
        public override InDocument StartDocument() =>
            InvalidOperation<InDocument>();

        /// <inheritdoc />
        public override Ended EndDocument() =>
            InvalidOperation<Ended>();

        /// <inheritdoc />
        public override InParagraph StartParagraph(
            DocumentModel.ParagraphStyle style, int runId) =>
            InvalidOperation<InParagraph>();

        /// <inheritdoc />
        public override InListParagraph StartListParagraph(
            DocumentModel.ParagraphStyle paragraphStyle, int runId,
            DocumentModel.ListItem listItem, DocumentModel.CharacterStyle listItemStyle,
            string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId) =>
            InvalidOperation<InListParagraph>();

        /// <inheritdoc />
        public override InParagraphBase EnsureParagraphStarted() =>
            InvalidOperation<InParagraph>();

        /// <inheritdoc />
        public override InTable StartTable(
            DocumentModel.TableStyle tableStyle, System.Collections.Generic.IReadOnlyList<DocumentModel.TableColumnDefinition> columns) =>
            InvalidOperation<InTable>();

        /// <inheritdoc />
        public override InTableRow StartTableRow() =>
            InvalidOperation<InTableRow>();

        /// <inheritdoc />
        public override InTableCell StartTableCell(
            DocumentModel.TableCellStyle tableCellStyle, int columnSpan, int rowSpan) =>
            InvalidOperation<InTableCell>();

        /// <inheritdoc />
        public override State EndTable(bool endingDocument) =>
            InvalidOperation<InDocument>();
    }
}
