/*
 * Wraps the rich edit copy command so that a supplied delegate can do the copy itself. When no
 * delegate is given, or it returns false, the control's normal copy of the selection runs instead.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal class CustomCopySelectionCommand : CopySelectionCommand, ICustomRichEditCommand
    {
        public delegate bool CustomCopyDelegate();

        private CustomCopyDelegate CustomCopy;

        public CustomCopySelectionCommand(IRichEditControl control, CustomCopyDelegate customCopy) : base(control)
        {
            CustomCopy = customCopy;
        }

        protected override void ExecuteCore()
        {
            var customCopied = false;

            if (CustomCopy != null)
            {
                customCopied = CustomCopy();
            }

            // A true result means the delegate already copied, so the base copy is skipped.
            if (!customCopied)
            {
                base.ExecuteCore();
            }
        }
    }
}
