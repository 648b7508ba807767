/*
 * Inserts a bullet list whose format comes from a supplied ListStyleModel. The model's abstract
 * numbering list index is passed to the base command. The checked state shows whether the selected
 * paragraphs already use that style. Choosing which list to join or create goes to the shared
 * CustomGetListIndex extension, which reads and writes the ContinueList and NestingLevel members
 * exposed through ICustomInsertSimpleListCommand.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;
using System.Collections.Generic;
using DocumentModel = DevExpress.XtraRichEdit.Model.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal class CustomInsertBulletListCommand : InsertBulletListCommand, ICustomInsertSimpleListCommand, ICustomRichEditCommand
    {
        /// <summary>
        /// These explicit interface members expose the base command's document model and list
        /// settings, so the extension methods can read and set them.
        /// </summary>
        DocumentModel ICustomInsertSimpleListCommand.DocumentModel => DocumentModel;
        bool ICustomInsertSimpleListCommand.ContinueList { get => ContinueList; set => ContinueList = value; }
        int ICustomInsertSimpleListCommand.NestingLevel { get => NestingLevel; set => NestingLevel = value; }

        public ListStyleModel ListStyleModel { get; }

        public AbstractNumberingListIndex AbstractNumberingListIndex => ListStyleModel.AbstractNumberingListIndex;

        public CustomInsertBulletListCommand(IRichEditControl control, ListStyleModel listStyleModel) : base(control)
        {
            ListStyleModel = listStyleModel;
        }

        protected override AbstractNumberingListIndex GetNumberingListIndex()
        {
            return AbstractNumberingListIndex;
        }

        /// <summary>
        /// The enabled state stays as the base sets it. Checked is replaced: it is true only when
        /// every selected paragraph matches this style, and also when there is no single selection
        /// range.
        /// </summary>
        public override void UpdateUIState(ICommandUIState state)
        {
            base.UpdateUIState(state);
            state.Checked = this.AllParagraphsHaveMyListStyle();
        }

        public override string ToString()
        {
            return $"{GetType().Name}: {ListStyleModel}";
        }

        AbstractNumberingList ICustomInsertSimpleListCommand.GetAbstractNumberingList()
        {
            // The model's index is looked up in the template lists. CustomGetListIndex uses the
            // result when no existing list fits.
            return NumberingListsTemplate[AbstractNumberingListIndex];
        }

        /// <summary>
        /// This replaces the base lookup. It may also set ContinueList and NestingLevel before the
        /// list is applied.
        /// </summary>
        protected override NumberingListIndex GetListIndex(List<ParagraphInterval> paragraphIntervals)
        {
            return this.CustomGetListIndex(paragraphIntervals);
        }
    }
}
