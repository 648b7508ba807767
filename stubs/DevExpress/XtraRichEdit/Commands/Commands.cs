// Stand-in for the commands of the rich-text library (DevExpress.XtraRichEdit.Commands,
// DevExpress.XtraRichEdit.Services): command ids, the command base over a control, the list,
// clipboard, underline and hyperlink commands that the desktop program derives from, and the
// factory service that makes commands by id.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Model;
using NumberingType = DevExpress.XtraRichEdit.Model.NumberingType;
using NumberingList = DevExpress.XtraRichEdit.Model.NumberingList;
using AbstractNumberingList = DevExpress.XtraRichEdit.Model.AbstractNumberingList;
using UnderlineType = DevExpress.XtraRichEdit.API.Native.UnderlineType;

namespace DevExpress.XtraRichEdit.Commands
{
	/// <summary>Identifies a command of a rich-text control: a number (callers may make their own).</summary>
	public readonly struct RichEditCommandId : IEquatable<RichEditCommandId>
	{
		/// <summary>Makes the id numbered <paramref name="value"/>.</summary>
		public RichEditCommandId(int value) { Value = value; }

		/// <summary>The id's number.</summary>
		public int Value { get; }

		/// <summary>No command.</summary>
		public static readonly RichEditCommandId None = new RichEditCommandId(0);
		/// <summary>Copies the selection.</summary>
		public static readonly RichEditCommandId CopySelection = new RichEditCommandId(1);
		/// <summary>Pastes at the selection.</summary>
		public static readonly RichEditCommandId PasteSelection = new RichEditCommandId(2);
		/// <summary>Cuts the selection.</summary>
		public static readonly RichEditCommandId CutSelection = new RichEditCommandId(3);
		/// <summary>Shows the hyperlink form.</summary>
		public static readonly RichEditCommandId ShowHyperlinkForm = new RichEditCommandId(4);
		/// <summary>Turns underlining on or off.</summary>
		public static readonly RichEditCommandId ToggleFontUnderline = new RichEditCommandId(5);
		/// <summary>Makes the selected paragraphs a numbered list.</summary>
		public static readonly RichEditCommandId InsertSimpleList = new RichEditCommandId(6);
		/// <summary>Makes the selected paragraphs a bulleted list.</summary>
		public static readonly RichEditCommandId InsertBulletList = new RichEditCommandId(7);

		/// <summary>Equal when the numbers are.</summary>
		public bool Equals(RichEditCommandId other) => Value == other.Value;
		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is RichEditCommandId other && Equals(other);
		/// <inheritdoc/>
		public override int GetHashCode() => Value;
		/// <inheritdoc/>
		public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>Equal when the numbers are.</summary>
		public static bool operator ==(RichEditCommandId a, RichEditCommandId b) => a.Value == b.Value;
		/// <summary>Not equal.</summary>
		public static bool operator !=(RichEditCommandId a, RichEditCommandId b) => a.Value != b.Value;
	}

	/// <summary>A command of a rich-text control.</summary>
	public class RichEditCommand : Command
	{
		/// <summary>Makes a command of <paramref name="control"/>.</summary>
		public RichEditCommand(IRichEditControl control) { Control = control; }

		/// <summary>The control.</summary>
		public IRichEditControl Control { get; }

		/// <summary>The document model of the control.</summary>
		protected DocumentModel DocumentModel => Control?.DocumentModel;

		/// <summary>The piece table the command works on.</summary>
		protected PieceTable ActivePieceTable => DocumentModel?.MainPieceTable;

		/// <summary>Runs the command: calls <see cref="ExecuteCore"/>.</summary>
		public override void ForceExecute(ICommandUIState state) => ExecuteCore();

		/// <summary>What the command does.</summary>
		protected virtual void ExecuteCore() { }

		/// <summary>Enables the command while the control can be edited.</summary>
		public override void UpdateUIState(ICommandUIState state)
		{
			state.Enabled = Control != null;
			state.Visible = true;
		}
	}

	/// <summary>A command that runs once when chosen.</summary>
	public class RichEditMenuItemSimpleCommand : RichEditCommand
	{
		/// <summary>Makes the command.</summary>
		public RichEditMenuItemSimpleCommand(IRichEditControl control) : base(control) { }
	}

	/// <summary>A run of paragraphs: from <see cref="Start"/> to <see cref="End"/>.</summary>
	public class ParagraphInterval
	{
		/// <summary>Makes the run of paragraphs.</summary>
		public ParagraphInterval(ParagraphIndex start, ParagraphIndex end)
		{
			Start = start;
			End = end;
		}

		/// <summary>The first paragraph.</summary>
		public ParagraphIndex Start { get; }

		/// <summary>The last paragraph.</summary>
		public ParagraphIndex End { get; }
	}

	/// <summary>
	/// A command that makes the selected paragraphs items of a numbering list: it finds the list
	/// (<see cref="GetListIndex"/>, a new one from <see cref="GetNumberingListIndex"/> where none is
	/// continued) and puts the paragraphs in it (<see cref="ModifyParagraphs"/>).
	/// </summary>
	public class NumberingListCommandBase : RichEditMenuItemSimpleCommand
	{
		/// <summary>Makes the command.</summary>
		public NumberingListCommandBase(IRichEditControl control) : base(control) { }

		/// <summary>Whether the paragraphs continue the list before them.</summary>
		public bool ContinueList { get; set; }

		/// <summary>The level of the paragraphs in the list.</summary>
		public int NestingLevel { get; set; }

		/// <summary>The kind of list made.</summary>
		protected virtual NumberingType NumberingListType => NumberingType.Simple;

		/// <summary>The abstract lists that new lists are made from: the document model's.</summary>
		protected AbstractNumberingListCollection NumberingListsTemplate => DocumentModel.AbstractNumberingLists;

		/// <summary>The runs of paragraphs that the selection covers.</summary>
		protected List<ParagraphInterval> GetSelectedParagraphIntervals()
		{
			var document = Control.Document;
			var selection = document.Selection;
			var paragraphs = document.Paragraphs.Get(selection);
			if (paragraphs.Count == 0)
				return new List<ParagraphInterval>();
			return new List<ParagraphInterval> { new ParagraphInterval(new ParagraphIndex(paragraphs[0].Index), new ParagraphIndex(paragraphs[paragraphs.Count - 1].Index)) };
		}

		/// <summary>Puts the selected paragraphs in the list.</summary>
		protected override void ExecuteCore() => ModifyParagraphs(GetSelectedParagraphIntervals());

		/// <summary>Puts the paragraphs of <paramref name="paragraphIntervals"/> in the list.</summary>
		protected virtual void ModifyParagraphs(List<ParagraphInterval> paragraphIntervals)
		{
			var listIndex = GetListIndex(paragraphIntervals);
			foreach (var interval in paragraphIntervals)
				for (var index = interval.Start; index <= interval.End; index++)
					ActivePieceTable.AddNumberingListToParagraph(ActivePieceTable.Paragraphs[index], listIndex, NestingLevel);
		}

		/// <summary>The list that the paragraphs join: the one they continue, else a new one.</summary>
		protected virtual NumberingListIndex GetListIndex(List<ParagraphInterval> paragraphIntervals)
		{
			var first = paragraphIntervals.FirstOrDefault();
			if (first != null)
			{
				var calculator = DocumentModel.CommandsCreationStrategy is Internal.RichEditCommandsCreationStrategy strategy
					? strategy.CreateNumberingListIndexCalculator(DocumentModel, NumberingListType)
					: new NumberingListIndexCalculator(DocumentModel, NumberingListType);
				var index = calculator.GetListIndex(first.Start, first.End);
				if (index.ToInt() >= 0)
				{
					ContinueList = calculator.ContinueList;
					NestingLevel = calculator.NestingLevel;
					return index;
				}
			}
			var abstractIndex = GetNumberingListIndex();
			DocumentModel.NumberingLists.Add(new NumberingList(DocumentModel, abstractIndex));
			return new NumberingListIndex(DocumentModel.NumberingLists.Count - 1);
		}

		/// <summary>The abstract list of a new list (a new default list).</summary>
		protected virtual AbstractNumberingListIndex GetNumberingListIndex()
		{
			DocumentModel.AbstractNumberingLists.Add(new AbstractNumberingList(DocumentModel));
			return new AbstractNumberingListIndex(DocumentModel.AbstractNumberingLists.Count - 1);
		}
	}

	/// <summary>Makes the selected paragraphs a numbered list.</summary>
	public class InsertSimpleListCommand : NumberingListCommandBase
	{
		/// <summary>Makes the command.</summary>
		public InsertSimpleListCommand(IRichEditControl control) : base(control) { }
	}

	/// <summary>Makes the selected paragraphs a bulleted list.</summary>
	public class InsertBulletListCommand : InsertSimpleListCommand
	{
		/// <summary>Makes the command.</summary>
		public InsertBulletListCommand(IRichEditControl control) : base(control) { }

		/// <inheritdoc/>
		protected override NumberingType NumberingListType => NumberingType.Bullet;
	}

	/// <summary>
	/// Turns a list on or off for the selected paragraphs: off where they all are in a list, else
	/// on through <see cref="InsertNumerationCommand"/>.
	/// </summary>
	public class ToggleListCommandBase : RichEditMenuItemSimpleCommand
	{
		/// <summary>Makes the command.</summary>
		public ToggleListCommandBase(IRichEditControl control) : base(control) { }

		/// <summary>The command that switches the list on.</summary>
		protected virtual NumberingListCommandBase InsertNumerationCommand => null;

		/// <inheritdoc/>
		protected override void ExecuteCore()
		{
			var document = Control.Document;
			var paragraphs = document.Paragraphs.Get(document.Selection);
			if (paragraphs.Count > 0 && paragraphs.All(p => p.IsInList))
				document.Paragraphs.RemoveNumberingFromParagraphs(document.Selection);
			else
				InsertNumerationCommand?.Execute();
		}
	}

	/// <summary>Turns a bulleted list on or off.</summary>
	public class ToggleBulletedListCommand : ToggleListCommandBase
	{
		/// <summary>Makes the command.</summary>
		public ToggleBulletedListCommand(IRichEditControl control) : base(control) { }
	}

	/// <summary>Turns a numbered list on or off.</summary>
	public class ToggleSimpleNumberingListCommand : ToggleListCommandBase
	{
		/// <summary>Makes the command.</summary>
		public ToggleSimpleNumberingListCommand(IRichEditControl control) : base(control) { }
	}

	/// <summary>Turns underlining of the selection on or off.</summary>
	public class ToggleFontUnderlineCommand : RichEditMenuItemSimpleCommand
	{
		/// <summary>Makes the command.</summary>
		public ToggleFontUnderlineCommand(IRichEditControl control) : base(control) { }

		/// <inheritdoc/>
		protected override void ExecuteCore()
		{
			var document = Control.Document;
			var properties = document.BeginUpdateCharacters(document.Selection);
			properties.Underline = properties.Underline == UnderlineType.Single ? UnderlineType.None : UnderlineType.Single;
			document.EndUpdateCharacters(properties);
		}
	}

	/// <summary>Shows the hyperlink form (this stand-in has none: it does nothing).</summary>
	public class ShowHyperlinkFormCommand : RichEditMenuItemSimpleCommand
	{
		/// <summary>Makes the command.</summary>
		public ShowHyperlinkFormCommand(IRichEditControl control) : base(control) { }
	}

	/// <summary>Copies the selection's text to the clipboard.</summary>
	public class CopySelectionCommand : RichEditMenuItemSimpleCommand
	{
		/// <summary>Makes the command.</summary>
		public CopySelectionCommand(IRichEditControl control) : base(control) { }

		/// <inheritdoc/>
		protected override void ExecuteCore()
		{
			var text = Control.Document.GetText(Control.Document.Selection);
			if (!string.IsNullOrEmpty(text))
				System.Windows.Clipboard.SetText(text);
		}
	}

	/// <summary>Pastes the clipboard's text at the selection.</summary>
	public class PasteSelectionCommand : RichEditMenuItemSimpleCommand
	{
		/// <summary>Makes the command.</summary>
		public PasteSelectionCommand(IRichEditControl control) : base(control) { }

		/// <inheritdoc/>
		protected override void ExecuteCore()
		{
			if (!System.Windows.Clipboard.ContainsText())
				return;
			var document = Control.Document;
			document.Replace(document.Selection, System.Windows.Clipboard.GetText());
		}
	}
}

namespace DevExpress.XtraRichEdit.Services
{
	using DevExpress.XtraRichEdit.Commands;

	/// <summary>Makes the commands of a control by id.</summary>
	public interface IRichEditCommandFactoryService
	{
		/// <summary>The command of <paramref name="id"/>, or null.</summary>
		RichEditCommand CreateCommand(RichEditCommandId id);
	}

	/// <summary>Makes the standard commands of a control by id.</summary>
	public class RichEditCommandFactoryService : IRichEditCommandFactoryService
	{
		private readonly IRichEditControl control;

		/// <summary>Makes the factory of <paramref name="control"/>'s commands.</summary>
		public RichEditCommandFactoryService(IRichEditControl control) { this.control = control; }

		/// <inheritdoc/>
		public RichEditCommand CreateCommand(RichEditCommandId id)
		{
			if (id == RichEditCommandId.CopySelection) return new CopySelectionCommand(control);
			if (id == RichEditCommandId.PasteSelection) return new PasteSelectionCommand(control);
			if (id == RichEditCommandId.ShowHyperlinkForm) return new ShowHyperlinkFormCommand(control);
			if (id == RichEditCommandId.ToggleFontUnderline) return new ToggleFontUnderlineCommand(control);
			if (id == RichEditCommandId.InsertSimpleList) return new InsertSimpleListCommand(control);
			if (id == RichEditCommandId.InsertBulletList) return new InsertBulletListCommand(control);
			return null;
		}
	}
}
