/*
 * Changes paste so that clipboard content flagged with the QuotationData format is inserted from
 * its RTF text, replacing the selection. Any other clipboard content goes through the normal paste
 * command.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal class CustomPasteSelectionCommand : PasteSelectionCommand, ICustomRichEditCommand
    {
        public CustomPasteSelectionCommand(IRichEditControl control) : base(control)
        {
        }

        public override void ForceExecute(DevExpress.Utils.Commands.ICommandUIState state)
        {
            // The flag must be a boxed true. A missing entry or a value of another type gives null
            // and falls through to the normal paste.
            if ((Clipboard.GetData(DragDropFormats.QuotationData) as bool?) == true)
            {
                var data = Clipboard.GetText(TextDataFormat.Rtf);
                var document = Control?.Document;

                // With no document or empty RTF text the flagged paste does nothing, and the base
                // paste is not tried either.
                if (document != null && !string.IsNullOrEmpty(data))
                {
                    // The replacement is grouped into one update. The finally block makes
                    // EndUpdate run even when the RTF insertion throws.
                    document.BeginUpdate();

                    try
                    {
                        document.ReplaceSelectionByNativeRtfText(data);
                    }
                    finally
                    {
                        document.EndUpdate();
                    }
                }
            }
            else
            {
                base.ForceExecute(state);
            }
        }
    }
}
