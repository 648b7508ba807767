/*
 * Base class for the builder's state machine: each transition method returns the state object the
 * builder moves into. The InvalidOperation helpers let a state reject a transition by throwing,
 * naming both states.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
    internal abstract class State
    {
        public abstract State ParentState { get; }
        public abstract bool ContainerHadContents { get; set; }
        public abstract InDocument StartDocument();
        public abstract Ended EndDocument();
        public abstract InParagraph StartParagraph(ParagraphStyle style, int runId);

        public abstract InListParagraph StartListParagraph(
            ParagraphStyle paragraphStyle, int runId, ListItem listItem,
            CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft,
            int listItemRunId);

        public abstract InParagraphBase EnsureParagraphStarted();
        public abstract InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns);
        public abstract InTableRow StartTableRow();
        public abstract InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan);
        public abstract State EndTable(bool endingDocument);
        protected IDocumentBuilderInternal DocumentBuilder { get; }
        /// <summary>
        /// Defaults to false; a derived state may override it.
        /// </summary>
        public virtual bool IsRightToLeft => false;

        /// <summary>
        /// Every state shares the builder it was given, and a null builder is refused here.
        /// </summary>
        public State(IDocumentBuilderInternal documentBuilder)
        {
            Contract.RequiresNotNull(documentBuilder, nameof(documentBuilder));

            DocumentBuilder = documentBuilder;
        }

        /// <summary>
        /// Never returns normally. The generic return type lets a transition write "return
        /// InvalidOperation&lt;InTable&gt;();". GetType() gives the runtime subclass, so the
        /// message reads, for example, "Cannot transition from 'InDocument' to 'InTable' state."
        /// </summary>
        protected TState InvalidOperation<TState>() where TState : State
        {
            var message = $"Cannot transition from '{GetType().Name}' to '{typeof(TState).Name}' state.";
            throw new InvalidOperationException(message);
        }

        /// <summary>
        /// String overload for targets that have no single state type, such as EndTable, which
        /// returns plain State.
        /// </summary>
        protected State InvalidOperation(string targetState)
        {
            var message = $"Cannot transition from '{GetType().Name}' to '{targetState}' state.";
            throw new InvalidOperationException(message);
        }
    }
}
