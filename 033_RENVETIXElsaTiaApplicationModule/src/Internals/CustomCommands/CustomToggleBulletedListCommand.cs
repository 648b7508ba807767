/*
 * Makes the bulleted-list toggle insert bullets in a chosen ListStyleModel by supplying a
 * CustomInsertBulletListCommand as its inner insertion command. A flag given at construction
 * decides how the button's checked state is judged. It can require the selected paragraphs to
 * share only the same kind of list, or exactly this style.
 */
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal class CustomToggleBulletedListCommand : ToggleBulletedListCommand, ICustomRichEditCommand
    {
        public NumberingListCommandBase InsertNumberingListCommand { get; }
        public ICustomInsertSimpleListCommand CustomInsertNumberingListCommand { get; }

        private readonly bool IsCheckedIfMyListKind;

        public CustomToggleBulletedListCommand(IRichEditControl control, ListStyleModel listStyleModel, bool isCheckedIfMyListKind) : base(control)
        {
            CustomInsertNumberingListCommand = new CustomInsertBulletListCommand(control, listStyleModel);
            // One instance is held under two types. The base type serves InsertNumerationCommand,
            // and the interface serves the style checks.
            InsertNumberingListCommand = CustomInsertNumberingListCommand as NumberingListCommandBase;
            IsCheckedIfMyListKind = isCheckedIfMyListKind;
        }

        protected override NumberingListCommandBase InsertNumerationCommand => InsertNumberingListCommand;

        public override void UpdateUIState(ICommandUIState state)
        {
            base.UpdateUIState(state);
            // Checked is computed from the inner command. It is true when there is no single
            // selection range.
            state.Checked = IsCheckedIfMyListKind
                ? CustomInsertNumberingListCommand.AllParagraphsHaveMyKindOfListStyle()
                : CustomInsertNumberingListCommand.AllParagraphsHaveMyListStyle();
        }

        public override string ToString()
        {
            return $"{GetType().Name}: {InsertNumberingListCommand}";
        }
    }
}
