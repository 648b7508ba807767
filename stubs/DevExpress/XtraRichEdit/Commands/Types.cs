// Stand-in for DevExpress.XtraRichEdit.Commands (DevExpress): RichEditCommandId, RichEditCommand, RichEditMenuItemSimpleCommand, NumberingListCommandBase, InsertSimpleListCommand, InsertBulletListCommand, ToggleBulletedListCommand, ToggleSimpleNumberingListCommand, ToggleFontUnderlineCommand, ShowHyperlinkFormCommand, CopySelectionCommand, PasteSelectionCommand.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Commands
{
	/// <summary>Identifies a command of a rich-text control.</summary>
	public enum RichEditCommandId
	{
		/// <summary>None.</summary>
		None,
		/// <summary>CopySelection.</summary>
		CopySelection,
		/// <summary>PasteSelection.</summary>
		PasteSelection,
		/// <summary>ShowHyperlinkForm.</summary>
		ShowHyperlinkForm,
		/// <summary>ToggleFontUnderline.</summary>
		ToggleFontUnderline,
	}

	/// <summary>A command of a rich-text control.</summary>
	public class RichEditCommand : DevExpress.Utils.Commands.Command
	{
	}

	/// <summary>A command that runs once.</summary>
	public class RichEditMenuItemSimpleCommand : RichEditCommand
	{
	}

	/// <summary>A command that changes list numbering.</summary>
	public class NumberingListCommandBase : RichEditMenuItemSimpleCommand
	{
	}

	/// <summary>Makes the selected paragraphs a numbered list.</summary>
	public class InsertSimpleListCommand : NumberingListCommandBase
	{
	}

	/// <summary>Makes the selected paragraphs a bulleted list.</summary>
	public class InsertBulletListCommand : InsertSimpleListCommand
	{
	}

	/// <summary>Turns a bulleted list on or off.</summary>
	public class ToggleBulletedListCommand : RichEditMenuItemSimpleCommand
	{
	}

	/// <summary>Turns a numbered list on or off.</summary>
	public class ToggleSimpleNumberingListCommand : RichEditMenuItemSimpleCommand
	{
	}

	/// <summary>Turns underlining on or off.</summary>
	public class ToggleFontUnderlineCommand : RichEditMenuItemSimpleCommand
	{
	}

	/// <summary>Shows the hyperlink form.</summary>
	public class ShowHyperlinkFormCommand : RichEditMenuItemSimpleCommand
	{
	}

	/// <summary>Copies the selection.</summary>
	public class CopySelectionCommand : RichEditMenuItemSimpleCommand
	{
	}

	/// <summary>Pastes at the selection.</summary>
	public class PasteSelectionCommand : RichEditMenuItemSimpleCommand
	{
	}
}
