/*
 * Reuses the simple list command to remove list numbering. ModifyParagraphs is overridden to strip
 * numbering from the paragraphs in the current selection. The button counts as checked only when
 * none of the selected paragraphs is in a list.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using System.Collections.Generic;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal class CustomRemoveListCommand : InsertSimpleListCommand, ICustomRichEditCommand
    {
        public CustomRemoveListCommand(IRichEditControl control) : base(control)
        {
        }

        protected override void ModifyParagraphs(List<ParagraphInterval> paragraphIntervals)
        {
            var document = Control?.Document;
            // The paragraph intervals passed in are not used; the range comes from the selection.
            // With no single range nothing changes.
            var documentRange = document?.SingleSelectionSmart();

            if (documentRange == null)
                return;

            // The removal runs on a sub-document opened at the caret. That same object must be
            // handed back to EndUpdateDocument.
            var modelBatchSubDocument = document.CaretPosition.BeginUpdateDocument();
            modelBatchSubDocument.Paragraphs.RemoveNumberingFromParagraphs(documentRange);
            document.CaretPosition.EndUpdateDocument(modelBatchSubDocument);
        }

        public override void UpdateUIState(ICommandUIState state)
        {
            base.UpdateUIState(state);
            state.Checked = this.NoParagraphHasAListStyle();
        }
    }
}
