/*
 * Base of the builder's state machine. Each steering method returns the state that becomes
 * current. A subclass produces that state by creating a child state, by closing itself and
 * repeating the call on its parent, or by throwing. ParentState links each state to its container,
 * and ContainerHadContents carries the fact that content was written upward through that chain.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates {
	internal abstract class State {

		#region Parent and Stack

		public abstract State ParentState { get; }

		public abstract bool ContainerHadContents { get; set; }

		#endregion

		#region Steering Methods

		public abstract InDocument StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation);

		public abstract Ended EndDocument();

		public abstract InParagraph StartParagraph(ParagraphStyle style);

		public abstract InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, string listItemText,
			bool listItemTextIsRightToLeft, int listItemRunId);

		public abstract InParagraphBase EnsureParagraphStarted();

		public abstract InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns);

		public abstract InTableRow StartTableRow();

		public abstract InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan);

		public abstract State EndTable(bool endingDocument);

		#endregion

		#region Fields and Parameters

		protected IDocumentBuilderInternal DocumentBuilder { get; }

		/// <summary>
		/// Defaults to left-to-right. The row and cell states take this value from their parent
		/// instead.
		/// </summary>
		public virtual bool IsRightToLeft {
			get { return false; }
		}

		#endregion

		#region Construction

		public State(IDocumentBuilderInternal documentBuilder) {
			Contract.RequiresNotNull(documentBuilder, nameof(documentBuilder));
			this.DocumentBuilder = documentBuilder;
		}

		#endregion

		/// <summary>
		/// This always throws, so a subclass can write return this.InvalidOperation&lt;T&gt;()
		/// wherever a state of that type is expected. The message names the current state type and
		/// the target state type.
		/// </summary>
		protected TState InvalidOperation<TState>() where TState: State {
			throw new InvalidOperationException("Cannot transition from '" + this.GetType().Name + "' to '" + typeof(TState).Name + "' state.");
		}

		protected State InvalidOperation(string targetState) {
			throw new InvalidOperationException("Cannot transition from '" + this.GetType().Name + "' to '" + targetState + "' state.");
		}
	}
}
