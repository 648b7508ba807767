// Stand-in for DevExpress.XtraRichEdit.Commands.Internal (DevExpress): RichEditCommandsCreationStrategy, ChangeTableRowHeightCommand, ChangeTableVirtualColumnRightCommand, CopyAndSaveContentCommand, DeleteBackCoreCommand, DeleteCoreCommand, DeleteTableRowsCommand, DocumentModelCopyCommand, FontPropertiesModifier, InsertDeleteTableCellsDispatcherCommandBase, PasteContentCommandBase, SplitTableCellsCommand.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Commands.Internal
{
	/// <summary>Makes the standard commands.</summary>
	public class RichEditCommandsCreationStrategy : DevExpress.XtraRichEdit.Model.ICommandsCreationStrategy
	{
	}

	/// <summary>Changes a table row's height.</summary>
	public class ChangeTableRowHeightCommand : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}

	/// <summary>Moves a table column's right edge.</summary>
	public class ChangeTableVirtualColumnRightCommand : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}

	/// <summary>Copies content and keeps it.</summary>
	public class CopyAndSaveContentCommand : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}

	/// <summary>Deletes backwards.</summary>
	public class DeleteBackCoreCommand : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}

	/// <summary>Deletes.</summary>
	public class DeleteCoreCommand : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}

	/// <summary>Deletes table rows.</summary>
	public class DeleteTableRowsCommand : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}

	/// <summary>Copies a part of a document model.</summary>
	public class DocumentModelCopyCommand
	{
	}

	/// <summary>Changes font properties.</summary>
	public class FontPropertiesModifier
	{
	}

	/// <summary>Inserts or deletes table cells.</summary>
	public class InsertDeleteTableCellsDispatcherCommandBase : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}

	/// <summary>Pastes content.</summary>
	public class PasteContentCommandBase : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}

	/// <summary>Splits table cells.</summary>
	public class SplitTableCellsCommand : DevExpress.XtraRichEdit.Commands.RichEditCommand
	{
	}
}
