// Stand-in for the internal commands of the rich-text library (DevExpress.XtraRichEdit.Commands.Internal,
// DevExpress.XtraRichEdit.Model): the strategy that makes the commands a document model runs, and
// those commands (table, delete, copy and paste, font commands). They do only what the desktop
// program's code asks of them: they are made and handed on.
using System;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>Makes the commands that a document model runs.</summary>
	public interface ICommandsCreationStrategy
	{
	}

	/// <summary>What a copy of a document model takes.</summary>
	public class DocumentModelCopyOptions
	{
		/// <summary>Makes the options of a copy of <paramref name="from"/>, <paramref name="length"/> characters.</summary>
		public DocumentModelCopyOptions(DocumentLogPosition from, int length)
		{
			From = from;
			Length = length;
		}

		/// <summary>The start of the copied range.</summary>
		public DocumentLogPosition From { get; }

		/// <summary>The length of the copied range.</summary>
		public int Length { get; }
	}
}

namespace DevExpress.XtraRichEdit.Commands.Internal
{
	/// <summary>Changes a table row's height.</summary>
	public class ChangeTableRowHeightCommand : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public ChangeTableRowHeightCommand(IRichEditControl control, TableRow row, int value) : base(control) { Row = row; Value = value; }
		/// <summary>The row.</summary>
		public TableRow Row { get; }
		/// <summary>The new height.</summary>
		public int Value { get; }
		/// <inheritdoc/>
		protected override void ExecuteCore() => Row.Properties.Height.Value = Value;
	}

	/// <summary>Moves a table column's right edge.</summary>
	public class ChangeTableVirtualColumnRightCommand : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public ChangeTableVirtualColumnRightCommand(IRichEditControl control, VirtualTableColumn column, int value) : base(control) { Column = column; Value = value; }
		/// <summary>The column.</summary>
		public VirtualTableColumn Column { get; }
		/// <summary>The new right edge.</summary>
		public int Value { get; }
	}

	/// <summary>Copies the selection and keeps it for pasting.</summary>
	public class CopyAndSaveContentCommand : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public CopyAndSaveContentCommand(IRichEditControl control) : base(control) { }
		/// <summary>The copied text.</summary>
		public string Content { get; private set; }
		/// <inheritdoc/>
		protected override void ExecuteCore() => Content = Control.Document.GetText(Control.Document.Selection);
	}

	/// <summary>Pastes content.</summary>
	public class PasteContentCommandBase : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public PasteContentCommandBase(IRichEditControl control) : base(control) { }
	}

	/// <summary>Pastes the content that a copy command kept.</summary>
	public class PasteSavedContentCommand : PasteContentCommandBase
	{
		private readonly CopyAndSaveContentCommand copyCommand;

		/// <summary>Makes the command.</summary>
		public PasteSavedContentCommand(IRichEditControl control, CopyAndSaveContentCommand copyCommand) : base(control) { this.copyCommand = copyCommand; }

		/// <inheritdoc/>
		protected override void ExecuteCore()
		{
			if (copyCommand.Content != null)
				Control.Document.Replace(Control.Document.Selection, copyCommand.Content);
		}
	}

	/// <summary>Deletes the character before the caret or the selection.</summary>
	public class DeleteBackCoreCommand : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public DeleteBackCoreCommand(IRichEditControl control) : base(control) { }
		/// <inheritdoc/>
		protected override void ExecuteCore()
		{
			var document = Control.Document;
			var selection = document.Selection;
			if (selection.Length > 0) document.Delete(selection);
			else if (selection.Start.ToInt() > 0) document.Delete(document.CreateRange(selection.Start.ToInt() - 1, 1));
		}
	}

	/// <summary>Deletes the character after the caret or the selection.</summary>
	public class DeleteCoreCommand : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public DeleteCoreCommand(IRichEditControl control) : base(control) { }
		/// <inheritdoc/>
		protected override void ExecuteCore()
		{
			var document = Control.Document;
			var selection = document.Selection;
			document.Delete(selection.Length > 0 ? selection : document.CreateRange(selection.Start.ToInt(), 1));
		}
	}

	/// <summary>Deletes table rows.</summary>
	public class DeleteTableRowsCommand : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public DeleteTableRowsCommand(IRichEditControl control) : base(control) { }
	}

	/// <summary>Splits table cells.</summary>
	public class SplitTableCellsCommand : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public SplitTableCellsCommand(IRichEditControl control) : base(control) { }
	}

	/// <summary>Inserts or deletes table cells.</summary>
	public class InsertDeleteTableCellsDispatcherCommandBase : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public InsertDeleteTableCellsDispatcherCommandBase(IRichEditControl control) : base(control) { }
	}

	/// <summary>Copies a range of a piece table into another document model.</summary>
	public class DocumentModelCopyCommand
	{
		/// <summary>Makes the command.</summary>
		public DocumentModelCopyCommand(PieceTable sourcePieceTable, DocumentModel target, DocumentModelCopyOptions options)
		{
			SourcePieceTable = sourcePieceTable;
			Target = target;
			Options = options;
		}

		/// <summary>The piece table copied from.</summary>
		public PieceTable SourcePieceTable { get; }
		/// <summary>The model copied to.</summary>
		public DocumentModel Target { get; }
		/// <summary>What is copied.</summary>
		public DocumentModelCopyOptions Options { get; }

		/// <summary>Appends the range's text and formatting to the target's main piece table.</summary>
		public void Execute()
		{
			var target = Target.MainPieceTable;
			var input = new InputPosition(target) { LogPosition = target.DocumentEndLogPosition };
			var from = Options.From.ToInt();
			var end = from + Options.Length;
			foreach (var run in SourcePieceTable.Runs)
			{
				var start = Math.Max(run.StartIndex, from);
				var stop = Math.Min(run.StartIndex + run.Length, end);
				if (stop <= start) continue;
				if (run is ParagraphRun)
				{
					target.InsertParagraphCore(input);
					continue;
				}
				input.CharacterFormatting.CopyFrom(run.CharacterProperties);
				target.InsertTextCore(input, SourcePieceTable.GetText(new DocumentLogPosition(start), stop - start));
			}
		}
	}

	/// <summary>Changes font properties.</summary>
	public class FontPropertiesModifier
	{
	}

	/// <summary>Makes the standard commands that a document model runs.</summary>
	public class RichEditCommandsCreationStrategy : ICommandsCreationStrategy
	{
		/// <summary>Makes the row height command.</summary>
		public ChangeTableRowHeightCommand CreateChangeTableRowHeightCommand(IRichEditControl control, TableRow row, int value) => new ChangeTableRowHeightCommand(control, row, value);
		/// <summary>Makes the column edge command.</summary>
		public ChangeTableVirtualColumnRightCommand CreateChangeTableVirtualColumnRightCommand(IRichEditControl control, VirtualTableColumn column, int value) => new ChangeTableVirtualColumnRightCommand(control, column, value);
		/// <summary>Makes the copy command.</summary>
		public CopyAndSaveContentCommand CreateCopyContentCommand(IRichEditControl control) => new CopyAndSaveContentCommand(control);
		/// <summary>Makes the default paste command.</summary>
		public PasteContentCommandBase CreateDefaultPasteCommand(IRichEditControl control) => new PasteContentCommandBase(control);
		/// <summary>Makes the delete-back command.</summary>
		public DeleteBackCoreCommand CreateDeleteBackCoreCommand(IRichEditControl control) => new DeleteBackCoreCommand(control);
		/// <summary>Makes the delete command.</summary>
		public DeleteCoreCommand CreateDeleteCoreCommand(IRichEditControl control) => new DeleteCoreCommand(control);
		/// <summary>Makes the delete-rows command.</summary>
		public DeleteTableRowsCommand CreateDeleteTableRowsCommand(IRichEditControl control) => new DeleteTableRowsCommand(control);
		/// <summary>Makes the model copy command.</summary>
		public DocumentModelCopyCommand CreateDocumentModelCopyCommand(PieceTable sourcePieceTable, DocumentModel target, DocumentModelCopyOptions options) => new DocumentModelCopyCommand(sourcePieceTable, target, options);
		/// <summary>Makes the font modifier.</summary>
		public FontPropertiesModifier CreateFontPropertiesModifier() => new FontPropertiesModifier();
		/// <summary>Makes the numbering list calculator.</summary>
		public virtual NumberingListIndexCalculator CreateNumberingListIndexCalculator(DocumentModel model, NumberingType numberingListType) => new NumberingListIndexCalculator(model, numberingListType);
		/// <summary>Makes the paste command of a copy command's content.</summary>
		public Command CreatePasteContentCommand(IRichEditControl control, CopyAndSaveContentCommand copyCommand) => new PasteSavedContentCommand(control, copyCommand);
		/// <summary>Makes the split-cells command.</summary>
		public SplitTableCellsCommand CreateSplitTableCellsCommand(IRichEditControl control) => new SplitTableCellsCommand(control);
		/// <summary>Makes the table cells command.</summary>
		public InsertDeleteTableCellsDispatcherCommandBase CreateTableCellsCommand(IRichEditControl control) => new InsertDeleteTableCellsDispatcherCommandBase(control);
	}
}
