/*
 * Base of the document builder's state machine: each subclass stands for one nesting level. Every
 * transition method returns the state that should receive the next call, which is a new child, the
 * same level, or a parent after closing. Transitions that are not valid from a state are reported
 * through InvalidOperation.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates {
	internal abstract class State {
		public abstract State ParentState { get; }
		public abstract bool ContainerHadContents { get; set; }

		public State(IDocumentBuilderInternal documentBuilder) {
			Contract.RequiresNotNull(documentBuilder, "documentBuilder");
			this.DocumentBuilder = documentBuilder;
		}

		public abstract InDocument StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation);
		public abstract Ended EndDocument();

		public abstract InParagraph StartParagraph(ParagraphStyle style);
		public abstract InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId);
		public abstract InParagraphBase EnsureParagraphStarted();

		public abstract InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns);
		public abstract InTableRow StartTableRow();
		public abstract InTableCell StartTableCell(DocumentModel.TableCellStyle tableCellStyle, int columnSpan, int rowSpan);
		public abstract State EndTable(bool endingDocument);
		
		/// <summary>
		/// Shared by every state in one build. Set once by the constructor, which rejects null.
		/// </summary>
		protected IDocumentBuilderInternal DocumentBuilder { get; private set; }
		/// <summary>
		/// Left-to-right unless a state overrides it; the table row and cell states ask their
		/// parent.
		/// </summary>
		public virtual bool IsRightToLeft { get { return false; } }

		/// <summary>
		/// Never returns. The generic return type only lets callers write return
		/// this.InvalidOperation&lt;T&gt;().
		/// </summary>
		protected TState InvalidOperation<TState>() where TState : State {
			throw new InvalidOperationException(string.Format("Cannot transition from '{0}' to '{1}' state.", this.GetType().Name, typeof(TState).Name));
		}
		protected State InvalidOperation(string targetState) {
			throw new InvalidOperationException(string.Format("Cannot transition from '{0}' to '{1}' state.", this.GetType().Name, targetState));
		}
	}

}
