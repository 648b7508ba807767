using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor
{
    public partial class TextEditorViewModel
    {
        /// <summary>
        /// Makes the paragraph commands: alignment, indentation, and the list commands. The two
        /// toggles stand for the whole family of their styles (any bullet style, any numbering
        /// style) and make a list of the family's first style; the style commands set one style.
        /// </summary>
        private void CreateParagraphCommands()
        {
            AlignLeftCommand = new ParagraphAlignmentCommand(this, TextAlignment.Left);
            AlignCenterCommand = new ParagraphAlignmentCommand(this, TextAlignment.Center);
            AlignRightCommand = new ParagraphAlignmentCommand(this, TextAlignment.Right);
            AlignJustifyCommand = new ParagraphAlignmentCommand(this, TextAlignment.Justify);

            DecreaseIndentationCommand = new Command(this, true,
                p => EditingCommands.DecreaseIndentation.CanExecute(p, RichTextBox),
                p => EditingCommands.DecreaseIndentation.Execute(p, RichTextBox));
            IncreaseIndentationCommand = new Command(this, true,
                p => EditingCommands.IncreaseIndentation.CanExecute(p, RichTextBox),
                p => EditingCommands.IncreaseIndentation.Execute(p, RichTextBox));

            ToggleUnorderedListCommand = new ToggleListCommand(this, TextMarkerStyle.Disc,
                TextMarkerStyle.Disc, TextMarkerStyle.Circle, TextMarkerStyle.Box, TextMarkerStyle.Square);
            ToggleOrderedListCommand = new ToggleListCommand(this, TextMarkerStyle.Decimal,
                TextMarkerStyle.Decimal, TextMarkerStyle.LowerLatin, TextMarkerStyle.UpperLatin, TextMarkerStyle.LowerRoman, TextMarkerStyle.UpperRoman);
            RemoveListCommand = new RemoveListCommandImplementation(this);

            UnorderedListDiscCommand = new SetListCommand(this, TextMarkerStyle.Disc);
            UnorderedListCirceCommand = new SetListCommand(this, TextMarkerStyle.Circle);
            UnorderedListBoxCommand = new SetListCommand(this, TextMarkerStyle.Box);
            UnorderedListSquareCommand = new SetListCommand(this, TextMarkerStyle.Square);
            OrderedListNumericCommand = new SetListCommand(this, TextMarkerStyle.Decimal);
            OrderedListLowerAlphaCommand = new SetListCommand(this, TextMarkerStyle.LowerLatin);
            OrderedListUpperAlphaCommand = new SetListCommand(this, TextMarkerStyle.UpperLatin);
            OrderedListLowerRomanCommand = new SetListCommand(this, TextMarkerStyle.LowerRoman);
            OrderedListUpperRomanCommand = new SetListCommand(this, TextMarkerStyle.UpperRoman);

            UnorderedListStylesCommands = new[] { UnorderedListDiscCommand, UnorderedListCirceCommand, UnorderedListBoxCommand, UnorderedListSquareCommand };
            OrderedListStylesCommands = new[] { OrderedListNumericCommand, OrderedListLowerAlphaCommand, OrderedListUpperAlphaCommand, OrderedListLowerRomanCommand, OrderedListUpperRomanCommand };
        }
    }
}
